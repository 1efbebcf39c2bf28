namespace PriviRen
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Variables
        private Telerik.WinControls.UI.RadTabStrip tcSpam;
        private Telerik.WinControls.UI.TabItem tabSpam;
        private Telerik.WinControls.UI.TabItem tabSurespam;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadButton btnRefresh;
        private Telerik.WinControls.Themes.TelerikTheme telerikTheme1;
        private Telerik.WinControls.Themes.VistaTheme vistaTheme1;
        private System.Windows.Forms.GroupBox gbSelected;
        private Telerik.WinControls.UI.RadButton btnTrust;
        private Telerik.WinControls.UI.RadButton btnRelease;
        private System.Windows.Forms.GroupBox gbReview;
        private Telerik.WinControls.UI.RadButton btnReviewed;
        private Telerik.WinControls.UI.RadMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        private Telerik.WinControls.UI.RadPanel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlSPAMMAIN;
        private Telerik.WinControls.UI.RadTextBox txtSearch;
        private System.Windows.Forms.PictureBox pbSearch;
        private System.Windows.Forms.Panel pnlSpamSearch;
        private Telerik.WinControls.UI.RadMenuItem miSelect;
        private Telerik.WinControls.UI.RadMenuItem miExamine;
        private Telerik.WinControls.UI.RadGridView dataGridView1;
        private System.Windows.Forms.PictureBox pbLogo;
        private Telerik.WinControls.UI.RadComboBox cbDate;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem3;
        private System.Windows.Forms.PictureBox pbCalendar;
        private System.Windows.Forms.Panel pnlDateSearch;
        private System.Windows.Forms.Panel pnlTRUSTEDMAIN;
        private Telerik.WinControls.UI.RadGridView dgvTrustedSenders;
        private System.Windows.Forms.Panel pnlTrustedTopMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private Telerik.WinControls.UI.RadButton btnRemoveUser;
        private System.Windows.Forms.PictureBox pbAddSender;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadButton btnTrustSender;
        private Telerik.WinControls.UI.RadTextBox txtTrustedUser;
        private System.Windows.Forms.BindingSource source_spam = new System.Windows.Forms.BindingSource();
        private Telerik.WinControls.UI.RadGridView dataGridView2;
        private System.Windows.Forms.BindingSource source_surespam = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource source_trusted = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.Panel pnlSTATSMAIN;
        private System.Windows.Forms.WebBrowser wbStats;
        private System.Windows.Forms.Timer tmrCheck;
        private System.Windows.Forms.Panel pnlSETTINGS;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.GroupBox gbUserSettings;
        private Telerik.WinControls.UI.RadButton sbtnSubmit;
        private Telerik.WinControls.UI.RadTextBox txtPasswd;
        private Telerik.WinControls.UI.RadTextBox txtEmail;
        private System.Windows.Forms.PictureBox pbError1;
        private System.Windows.Forms.PictureBox pbError2;
        private System.Windows.Forms.Panel pnlSPAMbottom;


        //Create a place to store required strings
        private string _SpamInformation;
        private string _SureSpamInformation;
        private string _TrustedSenders;
        private string _Username;
        private string _Password;
        protected bool suspended = false;
        private readonly System.Windows.Forms.NotifyIcon notifyIcon = new System.Windows.Forms.NotifyIcon();
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tcSpam = new Telerik.WinControls.UI.RadTabStrip();
            this.tabSpam = new Telerik.WinControls.UI.TabItem();
            this.dataGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.tabSurespam = new Telerik.WinControls.UI.TabItem();
            this.dataGridView2 = new Telerik.WinControls.UI.RadGridView();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.btnRefresh = new Telerik.WinControls.UI.RadButton();
            this.telerikTheme1 = new Telerik.WinControls.Themes.TelerikTheme();
            this.vistaTheme1 = new Telerik.WinControls.Themes.VistaTheme();
            this.gbSelected = new System.Windows.Forms.GroupBox();
            this.btnTrust = new Telerik.WinControls.UI.RadButton();
            this.btnRelease = new Telerik.WinControls.UI.RadButton();
            this.gbReview = new System.Windows.Forms.GroupBox();
            this.btnReviewed = new Telerik.WinControls.UI.RadButton();
            this.pnlSTATSMAIN = new System.Windows.Forms.Panel();
            this.wbStats = new System.Windows.Forms.WebBrowser();
            this.pnlTRUSTEDMAIN = new System.Windows.Forms.Panel();
            this.dgvTrustedSenders = new Telerik.WinControls.UI.RadGridView();
            this.pnlTrustedTopMain = new System.Windows.Forms.Panel();
            this.pbAddSender = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTrustSender = new Telerik.WinControls.UI.RadButton();
            this.txtTrustedUser = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRemoveUser = new Telerik.WinControls.UI.RadButton();
            this.pnlSPAMMAIN = new System.Windows.Forms.Panel();
            this.pnlDateSearch = new System.Windows.Forms.Panel();
            this.pbCalendar = new System.Windows.Forms.PictureBox();
            this.pnlSpamSearch = new System.Windows.Forms.Panel();
            this.txtSearch = new Telerik.WinControls.UI.RadTextBox();
            this.pbSearch = new System.Windows.Forms.PictureBox();
            this.cbDate = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.miSelect = new Telerik.WinControls.UI.RadMenuItem();
            this.miExamine = new Telerik.WinControls.UI.RadMenuItem();
            this.tmrCheck = new System.Windows.Forms.Timer(this.components);
            this.pnlSETTINGS = new System.Windows.Forms.Panel();
            this.pnlSPAMbottom = new System.Windows.Forms.Panel();
            this.sbtnSubmit = new Telerik.WinControls.UI.RadButton();
            this.gbUserSettings = new System.Windows.Forms.GroupBox();
            this.pbError2 = new System.Windows.Forms.PictureBox();
            this.pbError1 = new System.Windows.Forms.PictureBox();
            this.txtPasswd = new Telerik.WinControls.UI.RadTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tcSpam)).BeginInit();
            this.tcSpam.SuspendLayout();
            this.tabSpam.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1.MasterGridViewTemplate)).BeginInit();
            this.tabSurespam.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).BeginInit();
            this.gbSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelease)).BeginInit();
            this.gbReview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReviewed)).BeginInit();
            this.pnlSTATSMAIN.SuspendLayout();
            this.pnlTRUSTEDMAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustedSenders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustedSenders.MasterGridViewTemplate)).BeginInit();
            this.pnlTrustedTopMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrustSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrustedUser)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveUser)).BeginInit();
            this.pnlSPAMMAIN.SuspendLayout();
            this.pnlDateSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).BeginInit();
            this.pnlSpamSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDate)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlSETTINGS.SuspendLayout();
            this.pnlSPAMbottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbtnSubmit)).BeginInit();
            this.gbUserSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbError2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tcSpam
            // 
            this.tcSpam.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tcSpam.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tcSpam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tcSpam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSpam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcSpam.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabSpam,
            this.tabSurespam});
            this.tcSpam.Location = new System.Drawing.Point(0, 58);
            this.tcSpam.Name = "tcSpam";
            this.tcSpam.ScrollOffsetStep = 5;
            this.tcSpam.Size = new System.Drawing.Size(543, 166);
            this.tcSpam.TabIndex = 0;
            this.tcSpam.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.TopRight;
            this.tcSpam.Text = "radTabStrip1";
            this.tcSpam.ThemeName = "Telerik";
            this.tcSpam.TabSelected += new Telerik.WinControls.UI.TabEventHandler(this.tcSpam_TabSelected);
            // 
            // tabSpam
            // 
            this.tabSpam.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabSpam.CanFocus = true;
            this.tabSpam.Class = "TabItem";
            // 
            // tabSpam.ContentPanel
            // 
            this.tabSpam.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabSpam.ContentPanel.CausesValidation = true;
            this.tabSpam.ContentPanel.Controls.Add(this.dataGridView1);
            this.tabSpam.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabSpam.IsSelected = true;
            this.tabSpam.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabSpam.Name = "tabSpam";
            this.tabSpam.StretchHorizontally = false;
            this.tabSpam.Text = "Spam";
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackColor = System.Drawing.Color.Transparent;
            this.dataGridView1.BeginEditMode = Telerik.WinControls.RadGridViewBeginEditMode.BeginEditOnF2;
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataGridView1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            // 
            // dataGridView1
            // 
            this.dataGridView1.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dataGridView1.MasterGridViewTemplate.AllowColumnChooser = false;
            this.dataGridView1.MasterGridViewTemplate.AllowColumnReorder = false;
            this.dataGridView1.MasterGridViewTemplate.AllowDeleteRow = false;
            this.dataGridView1.MasterGridViewTemplate.AllowDragToGroup = false;
            this.dataGridView1.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn1.AllowGroup = false;
            gridViewCheckBoxColumn1.AllowResize = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.DataType = typeof(bool);
            gridViewCheckBoxColumn1.FieldAlias = "column1";
            gridViewCheckBoxColumn1.FieldName = "ISCHECKED";
            gridViewCheckBoxColumn1.HeaderText = " ";
            gridViewCheckBoxColumn1.UniqueName = "ISCHECKED";
            gridViewCheckBoxColumn1.Width = 25;
            gridViewTextBoxColumn1.FieldAlias = "FROM";
            gridViewTextBoxColumn1.FieldName = "FROM";
            gridViewTextBoxColumn1.HeaderText = "From";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.UniqueName = "FROM";
            gridViewTextBoxColumn1.Width = 197;
            gridViewTextBoxColumn2.FieldAlias = "SUBJECT";
            gridViewTextBoxColumn2.FieldName = "SUBJECT";
            gridViewTextBoxColumn2.HeaderText = "Subject";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.UniqueName = "SUBJECT";
            gridViewTextBoxColumn2.Width = 197;
            gridViewTextBoxColumn3.FieldAlias = "RECEIVED";
            gridViewTextBoxColumn3.FieldName = "RECEIVED";
            gridViewTextBoxColumn3.HeaderText = "Received";
            gridViewTextBoxColumn3.MaxWidth = 120;
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.SortOrder = Telerik.WinControls.UI.RadSortOrder.Descending;
            gridViewTextBoxColumn3.UniqueName = "RECEIVED";
            gridViewTextBoxColumn3.Width = 120;
            gridViewTextBoxColumn4.AllowGroup = false;
            gridViewTextBoxColumn4.AllowResize = false;
            gridViewTextBoxColumn4.AllowSort = false;
            gridViewTextBoxColumn4.FieldAlias = "column2";
            gridViewTextBoxColumn4.FieldName = "VALUEID";
            gridViewTextBoxColumn4.HeaderText = "valueID";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.UniqueName = "valueID";
            gridViewTextBoxColumn4.VisibleInColumnChooser = false;
            gridViewTextBoxColumn4.Width = 47;
            this.dataGridView1.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.dataGridView1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dataGridView1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dataGridView1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dataGridView1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dataGridView1.MasterGridViewTemplate.EnableGrouping = false;
            this.dataGridView1.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridView1.ShowGroupPanel = false;
            this.dataGridView1.Size = new System.Drawing.Size(543, 144);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.Text = "radGridViewPreview";
            this.dataGridView1.ThemeName = "Telerik";
            this.dataGridView1.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // tabSurespam
            // 
            this.tabSurespam.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabSurespam.CanFocus = true;
            this.tabSurespam.Class = "TabItem";
            // 
            // tabSurespam.ContentPanel
            // 
            this.tabSurespam.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabSurespam.ContentPanel.CausesValidation = true;
            this.tabSurespam.ContentPanel.Controls.Add(this.dataGridView2);
            this.tabSurespam.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabSurespam.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabSurespam.Name = "tabSurespam";
            this.tabSurespam.StretchHorizontally = false;
            this.tabSurespam.Text = "SureSpam";
            // 
            // dataGridView2
            // 
            this.dataGridView2.BackColor = System.Drawing.Color.Transparent;
            this.dataGridView2.BeginEditMode = Telerik.WinControls.RadGridViewBeginEditMode.BeginEditOnF2;
            this.dataGridView2.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataGridView2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridView2.Location = new System.Drawing.Point(0, 0);
            // 
            // dataGridView2
            // 
            this.dataGridView2.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dataGridView2.MasterGridViewTemplate.AllowColumnChooser = false;
            this.dataGridView2.MasterGridViewTemplate.AllowColumnReorder = false;
            this.dataGridView2.MasterGridViewTemplate.AllowDeleteRow = false;
            this.dataGridView2.MasterGridViewTemplate.AllowDragToGroup = false;
            this.dataGridView2.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn2.AllowGroup = false;
            gridViewCheckBoxColumn2.AllowResize = false;
            gridViewCheckBoxColumn2.AllowSort = false;
            gridViewCheckBoxColumn2.DataType = typeof(bool);
            gridViewCheckBoxColumn2.FieldAlias = "column1";
            gridViewCheckBoxColumn2.FieldName = "ISCHECKED";
            gridViewCheckBoxColumn2.HeaderText = " ";
            gridViewCheckBoxColumn2.UniqueName = "ISCHECKED";
            gridViewCheckBoxColumn2.Width = 25;
            gridViewTextBoxColumn5.FieldAlias = "FROM";
            gridViewTextBoxColumn5.FieldName = "FROM";
            gridViewTextBoxColumn5.HeaderText = "From";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.UniqueName = "FROM";
            gridViewTextBoxColumn5.Width = 197;
            gridViewTextBoxColumn6.FieldAlias = "SUBJECT";
            gridViewTextBoxColumn6.FieldName = "SUBJECT";
            gridViewTextBoxColumn6.HeaderText = "Subject";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.UniqueName = "SUBJECT";
            gridViewTextBoxColumn6.Width = 197;
            gridViewTextBoxColumn7.FieldAlias = "RECEIVED";
            gridViewTextBoxColumn7.FieldName = "RECEIVED";
            gridViewTextBoxColumn7.HeaderText = "Received";
            gridViewTextBoxColumn7.MaxWidth = 120;
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.SortOrder = Telerik.WinControls.UI.RadSortOrder.Descending;
            gridViewTextBoxColumn7.UniqueName = "RECEIVED";
            gridViewTextBoxColumn7.Width = 120;
            gridViewTextBoxColumn8.AllowGroup = false;
            gridViewTextBoxColumn8.AllowResize = false;
            gridViewTextBoxColumn8.AllowSort = false;
            gridViewTextBoxColumn8.FieldAlias = "column2";
            gridViewTextBoxColumn8.FieldName = "VALUEID";
            gridViewTextBoxColumn8.HeaderText = "valueID";
            gridViewTextBoxColumn8.IsVisible = false;
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.UniqueName = "valueID";
            gridViewTextBoxColumn8.VisibleInColumnChooser = false;
            gridViewTextBoxColumn8.Width = 47;
            this.dataGridView2.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn2);
            this.dataGridView2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dataGridView2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.dataGridView2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.dataGridView2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.dataGridView2.MasterGridViewTemplate.EnableGrouping = false;
            this.dataGridView2.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridView2.ShowGroupPanel = false;
            this.dataGridView2.Size = new System.Drawing.Size(543, 144);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.Text = "radGridViewPreview";
            this.dataGridView2.ThemeName = "Telerik";
            this.dataGridView2.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dataGridView2_CellClick);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.AutoSize = true;
            this.radStatusStrip1.LayoutStyle = Telerik.WinControls.UI.RadStatusBarLayoutStyle.StackHorizontally;
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 405);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radStatusStrip1.Size = new System.Drawing.Size(543, 24);
            this.radStatusStrip1.SizingGrip = true;
            this.radStatusStrip1.TabIndex = 1;
            this.radStatusStrip1.Text = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "Office2007Blue";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(145, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(55, 20);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.ThemeName = "Telerik";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click_1);
            // 
            // gbSelected
            // 
            this.gbSelected.BackColor = System.Drawing.Color.Transparent;
            this.gbSelected.Controls.Add(this.btnTrust);
            this.gbSelected.Controls.Add(this.btnRelease);
            this.gbSelected.Location = new System.Drawing.Point(3, 3);
            this.gbSelected.Name = "gbSelected";
            this.gbSelected.Size = new System.Drawing.Size(176, 47);
            this.gbSelected.TabIndex = 15;
            this.gbSelected.TabStop = false;
            this.gbSelected.Text = "Selected";
            // 
            // btnTrust
            // 
            this.btnTrust.BackColor = System.Drawing.Color.Transparent;
            this.btnTrust.Location = new System.Drawing.Point(70, 18);
            this.btnTrust.Name = "btnTrust";
            this.btnTrust.Size = new System.Drawing.Size(97, 23);
            this.btnTrust.TabIndex = 23;
            this.btnTrust.Text = "Trust Sender";
            this.btnTrust.ThemeName = "Telerik";
            this.btnTrust.Click += new System.EventHandler(this.btnTrust_Click_1);
            // 
            // btnRelease
            // 
            this.btnRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnRelease.Location = new System.Drawing.Point(7, 18);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(57, 23);
            this.btnRelease.TabIndex = 22;
            this.btnRelease.Text = "Release";
            this.btnRelease.ThemeName = "Telerik";
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click_1);
            // 
            // gbReview
            // 
            this.gbReview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReview.BackColor = System.Drawing.Color.Transparent;
            this.gbReview.Controls.Add(this.btnReviewed);
            this.gbReview.Location = new System.Drawing.Point(389, 4);
            this.gbReview.Name = "gbReview";
            this.gbReview.Size = new System.Drawing.Size(140, 46);
            this.gbReview.TabIndex = 21;
            this.gbReview.TabStop = false;
            this.gbReview.Text = "Review Spam";
            // 
            // btnReviewed
            // 
            this.btnReviewed.BackColor = System.Drawing.Color.Transparent;
            this.btnReviewed.Location = new System.Drawing.Point(6, 17);
            this.btnReviewed.Name = "btnReviewed";
            this.btnReviewed.Size = new System.Drawing.Size(129, 23);
            this.btnReviewed.TabIndex = 24;
            this.btnReviewed.Text = "Dismiss Messages";
            this.btnReviewed.ThemeName = "Telerik";
            this.btnReviewed.Click += new System.EventHandler(this.btnReviewed_Click_1);
            // 
            // pnlSTATSMAIN
            // 
            this.pnlSTATSMAIN.BackColor = System.Drawing.Color.Transparent;
            this.pnlSTATSMAIN.Controls.Add(this.wbStats);
            this.pnlSTATSMAIN.Location = new System.Drawing.Point(525, 202);
            this.pnlSTATSMAIN.Name = "pnlSTATSMAIN";
            this.pnlSTATSMAIN.Size = new System.Drawing.Size(535, 54);
            this.pnlSTATSMAIN.TabIndex = 25;
            this.pnlSTATSMAIN.Visible = false;
            // 
            // wbStats
            // 
            this.wbStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbStats.Location = new System.Drawing.Point(0, 0);
            this.wbStats.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbStats.Name = "wbStats";
            this.wbStats.Size = new System.Drawing.Size(535, 54);
            this.wbStats.TabIndex = 0;
            this.wbStats.Url = new System.Uri("", System.UriKind.Relative);
            this.wbStats.WebBrowserShortcutsEnabled = false;
            // 
            // pnlTRUSTEDMAIN
            // 
            this.pnlTRUSTEDMAIN.BackColor = System.Drawing.Color.Transparent;
            this.pnlTRUSTEDMAIN.Controls.Add(this.dgvTrustedSenders);
            this.pnlTRUSTEDMAIN.Controls.Add(this.pnlTrustedTopMain);
            this.pnlTRUSTEDMAIN.Controls.Add(this.groupBox2);
            this.pnlTRUSTEDMAIN.Location = new System.Drawing.Point(525, 259);
            this.pnlTRUSTEDMAIN.Name = "pnlTRUSTEDMAIN";
            this.pnlTRUSTEDMAIN.Size = new System.Drawing.Size(545, 49);
            this.pnlTRUSTEDMAIN.TabIndex = 24;
            this.pnlTRUSTEDMAIN.Visible = false;
            // 
            // dgvTrustedSenders
            // 
            this.dgvTrustedSenders.BackColor = System.Drawing.Color.Transparent;
            this.dgvTrustedSenders.BeginEditMode = Telerik.WinControls.RadGridViewBeginEditMode.BeginEditOnF2;
            this.dgvTrustedSenders.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvTrustedSenders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrustedSenders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgvTrustedSenders.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvTrustedSenders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dgvTrustedSenders.Location = new System.Drawing.Point(0, 71);
            // 
            // dgvTrustedSenders
            // 
            this.dgvTrustedSenders.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.AllowColumnChooser = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.AllowColumnReorder = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.AllowDeleteRow = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.AllowDragToGroup = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn3.AllowGroup = false;
            gridViewCheckBoxColumn3.AllowResize = false;
            gridViewCheckBoxColumn3.AllowSort = false;
            gridViewCheckBoxColumn3.DataType = typeof(bool);
            gridViewCheckBoxColumn3.FieldAlias = "column1";
            gridViewCheckBoxColumn3.FieldName = "ISCHECKED";
            gridViewCheckBoxColumn3.HeaderText = " ";
            gridViewCheckBoxColumn3.UniqueName = "ISCHECKED";
            gridViewCheckBoxColumn3.Width = 25;
            gridViewTextBoxColumn9.FieldAlias = "RECEIVED";
            gridViewTextBoxColumn9.FieldName = "TRUSTED";
            gridViewTextBoxColumn9.HeaderText = "Trusted Senders";
            gridViewTextBoxColumn9.MaxWidth = 120;
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.SortOrder = Telerik.WinControls.UI.RadSortOrder.Descending;
            gridViewTextBoxColumn9.UniqueName = "Trusted";
            gridViewTextBoxColumn9.Width = 120;
            this.dgvTrustedSenders.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn3);
            this.dgvTrustedSenders.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.dgvTrustedSenders.MasterGridViewTemplate.EnableGrouping = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgvTrustedSenders.Name = "dgvTrustedSenders";
            this.dgvTrustedSenders.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgvTrustedSenders.ShowGroupPanel = false;
            this.dgvTrustedSenders.Size = new System.Drawing.Size(545, 0);
            this.dgvTrustedSenders.TabIndex = 24;
            this.dgvTrustedSenders.Text = "radGridViewPreview";
            this.dgvTrustedSenders.ThemeName = "Telerik";
            this.dgvTrustedSenders.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgvTrustedSenders_CellClick);
            // 
            // pnlTrustedTopMain
            // 
            this.pnlTrustedTopMain.Controls.Add(this.pbAddSender);
            this.pnlTrustedTopMain.Controls.Add(this.label2);
            this.pnlTrustedTopMain.Controls.Add(this.btnTrustSender);
            this.pnlTrustedTopMain.Controls.Add(this.txtTrustedUser);
            this.pnlTrustedTopMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTrustedTopMain.Location = new System.Drawing.Point(0, 0);
            this.pnlTrustedTopMain.Name = "pnlTrustedTopMain";
            this.pnlTrustedTopMain.Size = new System.Drawing.Size(545, 71);
            this.pnlTrustedTopMain.TabIndex = 25;
            // 
            // pbAddSender
            // 
            this.pbAddSender.Image = ((System.Drawing.Image)(resources.GetObject("pbAddSender.Image")));
            this.pbAddSender.Location = new System.Drawing.Point(55, 3);
            this.pbAddSender.Name = "pbAddSender";
            this.pbAddSender.Size = new System.Drawing.Size(64, 64);
            this.pbAddSender.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAddSender.TabIndex = 26;
            this.pbAddSender.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(127, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 15);
            this.label2.TabIndex = 25;
            this.label2.Text = "(i.e.: ebay.com or ebay@ebay.com)";
            // 
            // btnTrustSender
            // 
            this.btnTrustSender.Location = new System.Drawing.Point(323, 42);
            this.btnTrustSender.Name = "btnTrustSender";
            this.btnTrustSender.Size = new System.Drawing.Size(90, 23);
            this.btnTrustSender.TabIndex = 24;
            this.btnTrustSender.Text = "Add Sender";
            this.btnTrustSender.ThemeName = "Telerik";
            this.btnTrustSender.Click += new System.EventHandler(this.btnTrustSender_Click);
            // 
            // txtTrustedUser
            // 
            this.txtTrustedUser.Location = new System.Drawing.Point(125, 13);
            this.txtTrustedUser.Name = "txtTrustedUser";
            this.txtTrustedUser.Size = new System.Drawing.Size(286, 20);
            this.txtTrustedUser.TabIndex = 27;
            this.txtTrustedUser.ThemeName = "Desert";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRemoveUser);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(545, 47);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Selected";
            // 
            // btnRemoveUser
            // 
            this.btnRemoveUser.Location = new System.Drawing.Point(6, 18);
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size(96, 23);
            this.btnRemoveUser.TabIndex = 5;
            this.btnRemoveUser.Text = "Remove User";
            this.btnRemoveUser.ThemeName = "Telerik";
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // pnlSPAMMAIN
            // 
            this.pnlSPAMMAIN.BackColor = System.Drawing.Color.Transparent;
            this.pnlSPAMMAIN.Controls.Add(this.tcSpam);
            this.pnlSPAMMAIN.Controls.Add(this.pnlDateSearch);
            this.pnlSPAMMAIN.Controls.Add(this.pnlBottom);
            this.pnlSPAMMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSPAMMAIN.Location = new System.Drawing.Point(0, 123);
            this.pnlSPAMMAIN.Name = "pnlSPAMMAIN";
            this.pnlSPAMMAIN.Size = new System.Drawing.Size(543, 282);
            this.pnlSPAMMAIN.TabIndex = 23;
            // 
            // pnlDateSearch
            // 
            this.pnlDateSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnlDateSearch.Controls.Add(this.pbCalendar);
            this.pnlDateSearch.Controls.Add(this.pnlSpamSearch);
            this.pnlDateSearch.Controls.Add(this.btnRefresh);
            this.pnlDateSearch.Controls.Add(this.cbDate);
            this.pnlDateSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDateSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlDateSearch.Name = "pnlDateSearch";
            this.pnlDateSearch.Size = new System.Drawing.Size(543, 58);
            this.pnlDateSearch.TabIndex = 29;
            // 
            // pbCalendar
            // 
            this.pbCalendar.Image = ((System.Drawing.Image)(resources.GetObject("pbCalendar.Image")));
            this.pbCalendar.Location = new System.Drawing.Point(0, 0);
            this.pbCalendar.Name = "pbCalendar";
            this.pbCalendar.Size = new System.Drawing.Size(24, 24);
            this.pbCalendar.TabIndex = 28;
            this.pbCalendar.TabStop = false;
            // 
            // pnlSpamSearch
            // 
            this.pnlSpamSearch.Controls.Add(this.txtSearch);
            this.pnlSpamSearch.Controls.Add(this.pbSearch);
            this.pnlSpamSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSpamSearch.Location = new System.Drawing.Point(0, 35);
            this.pnlSpamSearch.Name = "pnlSpamSearch";
            this.pnlSpamSearch.Size = new System.Drawing.Size(543, 23);
            this.pnlSpamSearch.TabIndex = 26;
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.Location = new System.Drawing.Point(27, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(516, 20);
            this.txtSearch.TabIndex = 24;
            this.txtSearch.ThemeName = "Desert";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged_1);
            // 
            // pbSearch
            // 
            this.pbSearch.BackColor = System.Drawing.Color.Transparent;
            this.pbSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbSearch.Image = ((System.Drawing.Image)(resources.GetObject("pbSearch.Image")));
            this.pbSearch.Location = new System.Drawing.Point(0, 0);
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.Size = new System.Drawing.Size(27, 23);
            this.pbSearch.TabIndex = 25;
            this.pbSearch.TabStop = false;
            // 
            // cbDate
            // 
            this.cbDate.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2,
            this.radComboBoxItem3});
            this.cbDate.Location = new System.Drawing.Point(33, 4);
            this.cbDate.Name = "cbDate";
            // 
            // 
            // 
            this.cbDate.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cbDate.Size = new System.Drawing.Size(106, 20);
            this.cbDate.TabIndex = 27;
            this.cbDate.Text = "Select Date";
            this.cbDate.ThemeName = "Telerik";
            this.cbDate.SelectedIndexChanged += new System.EventHandler(this.cbDate_SelectedIndexChanged);
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.Name = "radComboBoxItem1";
            this.radComboBoxItem1.Text = "Today";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.Name = "radComboBoxItem2";
            this.radComboBoxItem2.Text = "Yesterday";
            // 
            // radComboBoxItem3
            // 
            this.radComboBoxItem3.Name = "radComboBoxItem3";
            this.radComboBoxItem3.Text = "Last 7 Days";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.gbSelected);
            this.pnlBottom.Controls.Add(this.gbReview);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 224);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(543, 58);
            this.pnlBottom.TabIndex = 22;
            // 
            // radMenu1
            // 
            this.radMenu1.AllItemsEqualHeight = true;
            this.radMenu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuItem2,
            this.radMenuItem3,
            this.radMenuItem4});
            this.radMenu1.Location = new System.Drawing.Point(0, 80);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(543, 43);
            this.radMenu1.TabIndex = 22;
            this.radMenu1.Text = "radMenu1";
            this.radMenu1.ThemeName = "Vista";
            ((Telerik.WinControls.UI.RadMenuElement)(this.radMenu1.GetChildAt(0))).AllItemsEqualHeight = true;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radMenu1.GetChildAt(0).GetChildAt(1).GetChildAt(0))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(179)))), ((int)(((byte)(233)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radMenu1.GetChildAt(0).GetChildAt(1).GetChildAt(0))).BottomShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(195)))), ((int)(((byte)(236)))));
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem1.Image")));
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "SPAM Quarantine";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem2.Image")));
            this.radMenuItem2.Name = "radMenuItem2";
            this.radMenuItem2.Text = "Trusted Senders";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem3.Image")));
            this.radMenuItem3.Name = "radMenuItem3";
            this.radMenuItem3.Text = "Statistics";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem4.Image")));
            this.radMenuItem4.Name = "radMenuItem4";
            this.radMenuItem4.Text = "Settings";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.Click += new System.EventHandler(this.radMenuItem4_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.pbLogo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(543, 80);
            this.pnlTop.TabIndex = 24;
            // 
            // pbLogo
            // 
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(340, 80);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // miSelect
            // 
            this.miSelect.Name = "miSelect";
            this.miSelect.Text = "Select";
            // 
            // miExamine
            // 
            this.miExamine.Name = "miExamine";
            this.miExamine.Text = "Examine";
            // 
            // tmrCheck
            // 
            this.tmrCheck.Interval = 3600000;
            this.tmrCheck.Tick += new System.EventHandler(this.tmrCheck_Tick);
            // 
            // pnlSETTINGS
            // 
            this.pnlSETTINGS.BackColor = System.Drawing.Color.Transparent;
            this.pnlSETTINGS.Controls.Add(this.pnlSPAMbottom);
            this.pnlSETTINGS.Controls.Add(this.gbUserSettings);
            this.pnlSETTINGS.Location = new System.Drawing.Point(525, 139);
            this.pnlSETTINGS.Name = "pnlSETTINGS";
            this.pnlSETTINGS.Size = new System.Drawing.Size(545, 48);
            this.pnlSETTINGS.TabIndex = 27;
            this.pnlSETTINGS.Visible = false;
            // 
            // pnlSPAMbottom
            // 
            this.pnlSPAMbottom.Controls.Add(this.sbtnSubmit);
            this.pnlSPAMbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSPAMbottom.Location = new System.Drawing.Point(0, -17);
            this.pnlSPAMbottom.Name = "pnlSPAMbottom";
            this.pnlSPAMbottom.Size = new System.Drawing.Size(545, 65);
            this.pnlSPAMbottom.TabIndex = 17;
            // 
            // sbtnSubmit
            // 
            this.sbtnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.sbtnSubmit.Location = new System.Drawing.Point(455, 36);
            this.sbtnSubmit.Name = "sbtnSubmit";
            this.sbtnSubmit.Size = new System.Drawing.Size(75, 23);
            this.sbtnSubmit.TabIndex = 16;
            this.sbtnSubmit.Text = "Save";
            this.sbtnSubmit.ThemeName = "Vista";
            this.sbtnSubmit.Click += new System.EventHandler(this.sbtnSubmit_Click);
            // 
            // gbUserSettings
            // 
            this.gbUserSettings.Controls.Add(this.pbError2);
            this.gbUserSettings.Controls.Add(this.pbError1);
            this.gbUserSettings.Controls.Add(this.txtPasswd);
            this.gbUserSettings.Controls.Add(this.lblEmail);
            this.gbUserSettings.Controls.Add(this.txtEmail);
            this.gbUserSettings.Controls.Add(this.lblPassword);
            this.gbUserSettings.Location = new System.Drawing.Point(3, 3);
            this.gbUserSettings.Name = "gbUserSettings";
            this.gbUserSettings.Size = new System.Drawing.Size(391, 90);
            this.gbUserSettings.TabIndex = 14;
            this.gbUserSettings.TabStop = false;
            this.gbUserSettings.Text = "User Information";
            // 
            // pbError2
            // 
            this.pbError2.Image = global::PriviRen.Properties.Resources.hijack_16;
            this.pbError2.Location = new System.Drawing.Point(367, 21);
            this.pbError2.Name = "pbError2";
            this.pbError2.Size = new System.Drawing.Size(16, 16);
            this.pbError2.TabIndex = 18;
            this.pbError2.TabStop = false;
            this.pbError2.Visible = false;
            // 
            // pbError1
            // 
            this.pbError1.Image = global::PriviRen.Properties.Resources.hijack_16;
            this.pbError1.Location = new System.Drawing.Point(368, 56);
            this.pbError1.Name = "pbError1";
            this.pbError1.Size = new System.Drawing.Size(16, 16);
            this.pbError1.TabIndex = 17;
            this.pbError1.TabStop = false;
            this.pbError1.Visible = false;
            // 
            // txtPasswd
            // 
            this.txtPasswd.Location = new System.Drawing.Point(92, 54);
            this.txtPasswd.Name = "txtPasswd";
            this.txtPasswd.PasswordChar = '*';
            this.txtPasswd.Size = new System.Drawing.Size(271, 20);
            this.txtPasswd.TabIndex = 17;
            this.txtPasswd.ThemeName = "Desert";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(6, 19);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(76, 13);
            this.lblEmail.TabIndex = 12;
            this.lblEmail.Text = "Email Address:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.Location = new System.Drawing.Point(92, 19);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(271, 20);
            this.txtEmail.TabIndex = 16;
            this.txtEmail.ThemeName = "Desert";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(26, 54);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 13;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 429);
            this.Controls.Add(this.pnlSETTINGS);
            this.Controls.Add(this.pnlTRUSTEDMAIN);
            this.Controls.Add(this.pnlSTATSMAIN);
            this.Controls.Add(this.pnlSPAMMAIN);
            this.Controls.Add(this.radMenu1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPAM Quarantine";
            this.ThemeName = "Office2007Blue";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tcSpam)).EndInit();
            this.tcSpam.ResumeLayout(false);
            this.tabSpam.ContentPanel.ResumeLayout(false);
            this.tabSpam.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabSurespam.ContentPanel.ResumeLayout(false);
            this.tabSurespam.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).EndInit();
            this.gbSelected.ResumeLayout(false);
            this.gbSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelease)).EndInit();
            this.gbReview.ResumeLayout(false);
            this.gbReview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReviewed)).EndInit();
            this.pnlSTATSMAIN.ResumeLayout(false);
            this.pnlTRUSTEDMAIN.ResumeLayout(false);
            this.pnlTRUSTEDMAIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustedSenders.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustedSenders)).EndInit();
            this.pnlTrustedTopMain.ResumeLayout(false);
            this.pnlTrustedTopMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrustSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrustedUser)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveUser)).EndInit();
            this.pnlSPAMMAIN.ResumeLayout(false);
            this.pnlDateSearch.ResumeLayout(false);
            this.pnlDateSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).EndInit();
            this.pnlSpamSearch.ResumeLayout(false);
            this.pnlSpamSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDate)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlSETTINGS.ResumeLayout(false);
            this.pnlSPAMbottom.ResumeLayout(false);
            this.pnlSPAMbottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbtnSubmit)).EndInit();
            this.gbUserSettings.ResumeLayout(false);
            this.gbUserSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbError2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
