// Stand-in for the Telerik WinControls library, which can't be had here: the types and members
// that frmMain uses, built on Windows Forms controls. Theme names are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum TabScrollButtonsPosition { TopRight }

    public enum GridViewAutoSizeColumnsMode { Fill }

    public enum RadSortOrder { Descending }

    public enum RadStatusBarLayoutStyle { StackHorizontally }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RadTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        /// <summary>
        /// This LayoutStyle hides the base property and is only stored, so the strip keeps the
        /// StatusStrip layout. In Telerik, StackHorizontally lays the items out side by side.
        /// </summary>
        public new RadStatusBarLayoutStyle LayoutStyle { get; set; }
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadMenuElement : RadElement
    {
        public RadMenuElement(params RadElement[] children) : base(children) { }

        public bool AllItemsEqualHeight { get; set; }
    }

    /// <summary>
    /// A menu bar whose items are RadMenuItems
    /// </summary>
    public class RadMenu : MenuStrip, ISupportInitialize
    {
        private readonly RadElement root = new RadElement(
            new RadMenuElement(new RadElement(), new RadElement(new Primitives.BorderPrimitive())));

        public RadMenu()
        {
            Items = new RadCollection<RadItem>(item => base.Items.Add(((RadMenuItem)item).MenuItem));
        }

        public new RadCollection<RadItem> Items { get; private set; }
        public bool AllItemsEqualHeight { get; set; }
        public string ThemeName { get; set; }

        /// <summary>
        /// Reads a fixed element tree that is built above and never joined to the drawn MenuStrip.
        /// Settings made on those elements therefore leave the menu as it is, unlike Telerik, whose
        /// element tree draws the menu.
        /// </summary>
        public RadElement GetChildAt(int index)
        {
            return root.GetChildAt(index);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public readonly ToolStripMenuItem MenuItem = new ToolStripMenuItem();

        public override string Text
        {
            get { return MenuItem.Text; }
            set { MenuItem.Text = value; }
        }

        public Image Image
        {
            get { return MenuItem.Image; }
            set { MenuItem.Image = value; }
        }

        public bool Enabled
        {
            get { return MenuItem.Enabled; }
            set { MenuItem.Enabled = value; }
        }

        public TextImageRelation TextImageRelation
        {
            get { return MenuItem.TextImageRelation; }
            set { MenuItem.TextImageRelation = value; }
        }

        public event EventHandler Click
        {
            add { MenuItem.Click += value; }
            remove { MenuItem.Click -= value; }
        }
    }

    public class TabEventArgs : EventArgs { }

    public delegate void TabEventHandler(object sender, TabEventArgs args);

    /// <summary>
    /// A tab control whose items are TabItems
    /// </summary>
    public class RadTabStrip : TabControl, ISupportInitialize
    {
        public RadTabStrip()
        {
            Items = new RadCollection<RadItem>(item => TabPages.Add(((TabItem)item).ContentPanel));
        }

        public RadCollection<RadItem> Items { get; private set; }
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }
        /// <summary>
        /// ScrollOffsetStep and TabScrollButtonsPosition are only stored here, unlike Telerik,
        /// which uses them to scroll tabs that don't fit.
        /// </summary>
        public int ScrollOffsetStep { get; set; }
        public TabScrollButtonsPosition TabScrollButtonsPosition { get; set; }
        public string ThemeName { get; set; }

        public event TabEventHandler TabSelected;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (TabSelected != null) { TabSelected(this, new TabEventArgs()); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class TabItem : RadItem
    {
        public readonly TabPage ContentPanel = new TabPage();

        public override string Text
        {
            get { return ContentPanel.Text; }
            set { ContentPanel.Text = value; }
        }

        public bool IsSelected
        {
            get { return ((TabControl)ContentPanel.Parent).SelectedTab == ContentPanel; }
            set { if (value) { ((TabControl)ContentPanel.Parent).SelectedTab = ContentPanel; } }
        }

        public ContentAlignment Alignment { get; set; }
        public bool CanFocus { get; set; }
        public string Class { get; set; }
        public Padding Margin { get; set; }
        public bool StretchHorizontally { get; set; }
    }

    public class RadComboBox : ComboBox, ISupportInitialize
    {
        public RadComboBox()
        {
            // A pick list: Mono's editable combo box fails on text longer than an item
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items = new RadCollection<RadItem>(item => base.Items.Add(item));
        }

        public new RadCollection<RadItem> Items { get; private set; }
        public readonly RadElement RootElement = new RadElement();
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadComboBoxItem : RadItem
    {
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// A column of the grid, bound to the data by FieldName
    /// </summary>
    public abstract class GridViewDataColumn
    {
        /// <summary>
        /// Only FieldName, UniqueName, HeaderText, IsVisible and Width reach the grid column, and
        /// Width becomes a fill weight rather than pixels. The other settings, such as ReadOnly,
        /// MaxWidth and SortOrder, are only stored, unlike Telerik, which applies them.
        /// </summary>
        public bool AllowGroup { get; set; }
        public bool AllowResize { get; set; }
        public bool AllowSort { get; set; }
        public Type DataType { get; set; }
        public string FieldAlias { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get; set; }
        public string UniqueName { get; set; }
        public int Width { get; set; }
        public int MaxWidth { get; set; }
        public bool ReadOnly { get; set; }
        public RadSortOrder SortOrder { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool VisibleInColumnChooser { get; set; }

        internal abstract DataGridViewColumn CreateColumn();
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateColumn()
        {
            return new DataGridViewCheckBoxColumn { CellTemplate = new CheckCell() };
        }

        /// <summary>
        /// Shows the data's text "True" or "False" as a check box
        /// </summary>
        private class CheckCell : DataGridViewCheckBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2),
                    Convert.ToString(value) == "True" ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                    : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateColumn()
        {
            return new DataGridViewTextBoxColumn();
        }
    }

    /// <summary>
    /// The grid's column layout
    /// </summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView grid;

        public GridViewTemplate(DataGridView grid)
        {
            this.grid = grid;
            Columns = new RadCollection<GridViewDataColumn>(column =>
            {
                DataGridViewColumn view = column.CreateColumn();
                view.DataPropertyName = column.FieldName;
                view.Name = column.UniqueName;
                view.HeaderText = column.HeaderText;
                view.Visible = column.IsVisible;
                view.FillWeight = column.Width;
                grid.Columns.Add(view);
            });
        }

        public RadCollection<GridViewDataColumn> Columns { get; private set; }
        /// <summary>
        /// These flags are only stored, unlike Telerik, where they change what the grid allows. The
        /// grid's behavior here comes from the RadGridView constructor instead.
        /// </summary>
        public bool AllowAddNewRow { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowDragToGroup { get; set; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public bool EnableGrouping { get; set; }
        public bool ShowRowHeaderColumn { get; set; }

        public bool AutoGenerateColumns
        {
            get { return grid.AutoGenerateColumns; }
            set { grid.AutoGenerateColumns = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GridViewRowInfo
    {
        private readonly DataGridViewRow row;

        public GridViewRowInfo(DataGridViewRow row)
        {
            this.row = row;
        }

        public DataGridViewCellCollection Cells
        {
            get { return row.Cells; }
        }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly DataGridView grid;

        public GridViewRowCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.Rows.Count; }
        }

        public GridViewRowInfo this[int index]
        {
            get { return new GridViewRowInfo(grid.Rows[index]); }
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) { yield return this[i]; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GridNavigator
    {
        private readonly DataGridView grid;

        public GridNavigator(DataGridView grid)
        {
            this.grid = grid;
        }

        public void SelectFirstRow()
        {
            grid.ClearSelection();
            if (grid.Rows.Count > 0) { grid.Rows[0].Selected = true; }
        }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        public int RowIndex { get; private set; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    /// <summary>
    /// A read-only data grid; a click on a data row raises CellClick, and the form decides what
    /// it toggles
    /// </summary>
    public class RadGridView : DataGridView, ISupportInitialize
    {
        public RadGridView()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            MasterGridViewTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(this);
            GridNavigator = new GridNavigator(this);
        }

        public GridViewTemplate MasterGridViewTemplate { get; private set; }
        public new GridViewRowCollection Rows { get; private set; }
        public GridNavigator GridNavigator { get; private set; }
        /// <summary>
        /// BeginEditMode and ShowGroupPanel are only stored; Telerik uses them to start cell
        /// editing and to show the grouping panel.
        /// </summary>
        public RadGridViewBeginEditMode BeginEditMode { get; set; }
        public bool ShowGroupPanel { get; set; }
        public string ThemeName { get; set; }

        public new event GridViewCellEventHandler CellClick;

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && CellClick != null) { CellClick(this, new GridViewCellEventArgs(e.RowIndex)); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
