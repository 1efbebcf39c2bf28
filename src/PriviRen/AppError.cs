using System;
using System.Windows.Forms;

namespace PriviRen
{
    /// <summary>
    /// Application's error: a number (0 means no error), a message and the
    /// exception behind it
    /// </summary>
    public class AppError
    {
        #region Private attributes
        private int errorNumber;
        private string message;
        private Exception exception;
        #endregion

        /// <summary>
        /// Default constructor, no error
        /// </summary>
        public AppError()
        {
            this.errorNumber = 0;
            this.message = String.Empty;
            this.exception = null;
        }

        /// <summary>
        /// Error with a message
        /// </summary>
        /// <param name="message">What went wrong</param>
        public AppError(string message) : this(message, null)
        {
        }

        /// <summary>
        /// Error with a message and the exception that caused it
        /// </summary>
        /// <param name="message">What went wrong</param>
        /// <param name="ex">The exception behind it</param>
        public AppError(string message, Exception ex)
        {
            this.errorNumber = 1;
            this.message = message;
            this.exception = ex;
        }

        /// <summary>
        /// Show the error to the user
        /// </summary>
        public void HandleError()
        {
            string text = (this.exception == null) ? this.message :
                String.Format("{0}\n\n{1}", this.message, this.exception.Message);
            MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Error number, 0 means no error
        /// </summary>
        public int ErrorNumber
        {
            get { return this.errorNumber; }
        }
    }
}
