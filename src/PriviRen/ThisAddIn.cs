/*
 * Runs the add-in's life cycle in Outlook. On startup it hands the Outlook application and its
 * MAPI namespace to the shared AppCurrentContext and initializes it. Only if that succeeds does it
 * create the main form and a top command bar with Report, Investigate and Settings buttons. On
 * shutdown it removes the bar and disposes the form. Report and Investigate both walk the active
 * explorer's selection and post each mail item, differing only in the flag they pass.
 */
using System;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

namespace PriviRen
{
    /// <summary>
    /// The add-in that Outlook creates: loads the settings, keeps the quarantine
    /// window and adds the report, investigate and settings buttons
    /// </summary>
    [StartupObject(0)]
    public class ThisAddIn : Microsoft.Office.Tools.AddIn
    {
        #region Private attributes
        private frmMain mainForm = null;
        private Office.CommandBar commandBar = null;
        private Office.CommandBarButton btnReport = null;
        private Office.CommandBarButton btnInvestigate = null;
        private Office.CommandBarButton btnSettings = null;
        #endregion

        public ThisAddIn()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
            this.Shutdown += new EventHandler(ThisAddIn_Shutdown);
        }

        /// <summary>
        /// Outlook application
        /// </summary>
        private Outlook.Application Application
        {
            get { return (Outlook.Application)this.HostApplication; }
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            AppCurrentContext context = AppCurrentContext.GetInstance();
            context.OutlookApplication = this.Application;
            context.NameSpace = this.Application.GetNamespace("MAPI");
            // Init runs after both Outlook objects are set. On failure the handler returns early,
            // so mainForm and the buttons are never created and Shutdown finds null fields.
            if (!context.Init())
            {
                context.Error.HandleError();
                return;
            }

            mainForm = new frmMain();

            // The bar is added at the top of the explorer that is active at startup and is named
            // by GroupText. The final true marks it temporary, and Office drops a temporary bar
            // when Outlook closes.
            commandBar = this.Application.ActiveExplorer().CommandBars.Add(context.Settings.GroupText,
                Office.MsoBarPosition.msoBarTop, context.myMissing, true);
            btnReport = AddButton(context.Settings.ButtonText, btnReport_Click);
            btnReport.TooltipText = context.Settings.ToolTipText;
            btnInvestigate = AddButton("Investigate", btnInvestigate_Click);
            btnSettings = AddButton("Settings", btnSettings_Click);
        }

        /// <summary>
        /// Add a button to the add-in's command bar
        /// </summary>
        /// <param name="caption">Button caption</param>
        /// <param name="click">Click handler</param>
        /// <returns>The button</returns>
        private Office.CommandBarButton AddButton(string caption, Office._CommandBarButtonEvents_ClickEventHandler click)
        {
            object missing = AppCurrentContext.GetInstance().myMissing;
            // Buttons are appended in call order, so Report, Investigate and Settings appear left
            // to right; missing fills the Id, Parameter and Before arguments.
            Office.CommandBarButton button = commandBar.Controls.Add(Office.MsoControlType.msoControlButton, missing, missing, missing, true);
            button.Caption = caption;
            button.Click += click;
            return button;
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            // Both fields are null when startup stopped early, hence the checks. Clearing them
            // afterwards keeps a second call from deleting or disposing twice.
            if (commandBar != null) { commandBar.Delete(); }
            if (mainForm != null) { mainForm.Dispose(); }
            commandBar = null;
            mainForm = null;
        }

        private void btnReport_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            PostSelection(true);
        }

        private void btnInvestigate_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            PostSelection(false);
        }

        private void btnSettings_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            mainForm.ShowSettings();
        }

        /// <summary>
        /// Post each selected mail item to the portal
        /// </summary>
        /// <param name="deleteMessage">True to report and delete, false to investigate</param>
        private void PostSelection(bool deleteMessage)
        {
            AppCurrentContext context = AppCurrentContext.GetInstance();
            // The selection can hold items that are not mail, such as meeting requests or
            // contacts; those fail the cast and are skipped.
            foreach (object item in this.Application.ActiveExplorer().Selection)
            {
                Outlook.MailItem mailItem = item as Outlook.MailItem;
                if (mailItem == null) { continue; }
                // Only a report asks first, and only when PromptUser reads "True" in any letter
                // case; for example, "true" prompts and "yes" does not. A declined prompt skips
                // that one item, and the loop goes on.
                if (deleteMessage && Boolean.TrueString.Equals(context.Settings.PromptUser, StringComparison.OrdinalIgnoreCase) &&
                    !context.ShowMessage(new AppGeneralCustomMessage(context.Settings.ButtonText,
                        String.Format("Report \"{0}\" as spam and delete it?", mailItem.Subject))))
                {
                    continue;
                }
                // Each item gets its own operations object. An error on one item is handled there,
                // and the rest of the selection is still posted.
                AppGeneralOperations generalOps = new AppGeneralOperations();
                if (generalOps.PostItem(mailItem, deleteMessage) == null)
                {
                    generalOps.Error.HandleError();
                }
            }
        }
    }
}
