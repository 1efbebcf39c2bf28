namespace PriviRen
{
    /// <summary>
    /// A message for the user: a caption and a text
    /// </summary>
    class AppGeneralCustomMessage
    {
        private string caption;
        private string text;

        public AppGeneralCustomMessage(string caption, string text)
        {
            this.caption = caption;
            this.text = text;
        }

        public string Caption
        {
            get { return this.caption; }
        }

        public string Text
        {
            get { return this.text; }
        }
    }
}
