/*
 * Holds the add-in's settings, all as strings, with no checks in the setters. Every field starts
 * either empty or with a default: the portal address, the prompt flag, and the toolbar's button,
 * group and tooltip texts have defaults.
 */
using System;

namespace PriviRen
{
    /// <summary>
    /// Plug-in options
    /// </summary>
    class AppPluginOptions
    {
        #region Private attributes
        /// <summary>
        /// User name and password start empty rather than null, and the setters accept null as well
        /// as any text.
        /// </summary>
        private string userName = String.Empty;
        private string password = String.Empty;
        private string portalAddress = "admin.quarantine.example";
        /// <summary>
        /// Boolean.TrueString is "True", so by default a report asks the user first. The setter
        /// takes any text, so only the reader's comparison decides what counts as true.
        /// </summary>
        private string promptUser = Boolean.TrueString;
        private string installPath = String.Empty;
        private string companyName = String.Empty;
        private string productName = String.Empty;
        /// <summary>
        /// Defaults for the toolbar's button caption, group (bar) name and tooltip; they stay in
        /// effect until other values are set.
        /// </summary>
        private string buttonText = "Report Spam";
        private string groupText = "Spam Quarantine";
        private string toolTipText = "Report the selected messages as spam";
        #endregion

        #region Accessors and Mutators
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        public string PortalAddress
        {
            get { return this.portalAddress; }
            set { this.portalAddress = value; }
        }

        /// <summary>
        /// "True" when a report is confirmed by the user first
        /// </summary>
        public string PromptUser
        {
            get { return this.promptUser; }
            set { this.promptUser = value; }
        }

        public string InstallPath
        {
            get { return this.installPath; }
            set { this.installPath = value; }
        }

        public string CustomBranding_CompanyName
        {
            get { return this.companyName; }
            set { this.companyName = value; }
        }

        public string CustomBranding_ProductName
        {
            get { return this.productName; }
            set { this.productName = value; }
        }

        public string ButtonText
        {
            get { return this.buttonText; }
            set { this.buttonText = value; }
        }

        public string GroupText
        {
            get { return this.groupText; }
            set { this.groupText = value; }
        }

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value; }
        }
        #endregion
    }
}
