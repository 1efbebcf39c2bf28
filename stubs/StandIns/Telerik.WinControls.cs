// Stand-in for the Telerik WinControls library, which can't be had here: the types and members
// that frmMain uses, built on Windows Forms controls. Theme names are accepted and ignored.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadGridViewBeginEditMode { BeginEditOnF2 }

    public enum RadAutoSizeMode { WrapAroundChildren }

    /// <summary>
    /// A node of a control's element tree
    /// </summary>
    public class RadElement
    {
        private readonly RadElement[] children;

        public RadElement(params RadElement[] children)
        {
            this.children = children;
        }

        public RadAutoSizeMode AutoSizeMode { get; set; }

        public RadElement GetChildAt(int index)
        {
            return children[index];
        }
    }

    /// <summary>
    /// An item of a tab strip, menu or combo box
    /// </summary>
    public class RadItem : RadElement
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
    }

    /// <summary>
    /// A collection that hands each added member to its owner control
    /// </summary>
    public class RadCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        public RadCollection(Action<T> added)
        {
            this.added = added;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items) { Add(item); }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }

    public class RadForm : Form, ISupportInitialize
    {
        public string ThemeName { get; set; }

        /// <summary>
        /// Mono recreates the window when this changes and maps it again even while the form is
        /// hidden; a hidden window is in no taskbar, so the change is left to the next showing
        /// </summary>
        public new bool ShowInTaskbar
        {
            get { return base.ShowInTaskbar; }
            set { if (Visible || !IsHandleCreated) { base.ShowInTaskbar = value; } }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace Telerik.WinControls.Themes
{
    public class TelerikTheme { }

    public class VistaTheme { }
}

namespace Telerik.WinControls.Primitives
{
    public class BorderPrimitive : RadElement
    {
        public Color BottomColor { get; set; }
        public Color BottomShadowColor { get; set; }
    }
}
