/*
 * Builds a fixed-size modal confirmation dialog in code, with a message label above OK and Cancel
 * buttons. The caller fills it through InitializeForm, shows it modally and then reads OkPressed.
 * If InitializeForm gets no message, it returns false and leaves an error in Error instead. Enter
 * and Esc act as OK and Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace PriviRen
{
    /// <summary>
    /// Dialog that shows a message and asks the user to accept it
    /// </summary>
    class GeneralMessage : Telerik.WinControls.RadForm
    {
        private Label lblMessage;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private AppError error;
        private bool okPressed;

        public GeneralMessage()
        {
            // Error starts as a fresh AppError and is replaced only when InitializeForm rejects a
            // null message.
            this.error = new AppError();
            this.okPressed = false;
            this.lblMessage = new Label();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();

            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Size = new System.Drawing.Size(330, 60);
            this.btnOk.Location = new System.Drawing.Point(186, 80);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.ThemeName = "Telerik";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(267, 80);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "Telerik";
            // Cancel needs no click handler, because its DialogResult closes a modal dialog on
            // click and leaves okPressed false.
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 115);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ThemeName = "Office2007Blue";
        }

        /// <summary>
        /// Fill the dialog with a message
        /// </summary>
        /// <param name="msg">Message object</param>
        /// <returns>False, with Error set, when the message can't be shown</returns>
        public bool InitializeForm(AppGeneralCustomMessage msg)
        {
            if (msg == null)
            {
                this.error = new AppError("There is no message to show!");
                return false;
            }
            // Caption becomes the window title and Text the label body. The label is fixed at 330
            // by 60 pixels and does not grow, so longer text is clipped.
            this.Text = msg.Caption;
            this.lblMessage.Text = msg.Text;
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. okPressed records the choice even for
            // callers that ignore the returned DialogResult; a close by Cancel, Esc or the
            // title-bar button leaves it false.
            this.okPressed = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Dialog's error
        /// </summary>
        public AppError Error
        {
            get { return this.error; }
        }

        /// <summary>
        /// True only when the user pressed OK
        /// </summary>
        public bool OkPressed
        {
            get { return this.okPressed; }
        }
    }
}
