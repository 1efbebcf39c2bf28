/*
 * Sends a form-encoded HTTP POST and returns the reply body. The caller sets Url, adds pairs to
 * PostItems and then calls Post. Post encodes the pairs as UTF-8, writes them to the request and
 * reads the whole response as UTF-8 text; network and HTTP errors surface as exceptions from
 * WebRequest.
 */
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace PriviRen
{
    /// <summary>
    /// Posts name/value pairs to a URL
    /// </summary>
    class PostSubmitter
    {
        public enum PostTypeEnum { Post }

        #region Private attributes
        private string url = string.Empty;
        private NameValueCollection postItems = new NameValueCollection();
        private PostTypeEnum type = PostTypeEnum.Post;
        #endregion

        /// <summary>
        /// Send the items URL-encoded to Url
        /// </summary>
        /// <returns>The reply text</returns>
        public string Post()
        {
            StringBuilder data = new StringBuilder();
            foreach (string key in postItems.AllKeys)
            {
                // Pairs are joined with '&', and both key and value are URL-encoded. For example,
                // user="a b" and pass="x&y" give user=a+b&pass=x%26y. A key added twice appears
                // once, with its values joined by commas before encoding.
                if (data.Length > 0) { data.Append('&'); }
                data.AppendFormat("{0}={1}", HttpUtility.UrlEncode(key), HttpUtility.UrlEncode(postItems[key]));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(data.ToString());

            WebRequest request = WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the byte count of the UTF-8 body, not the character count, and it
            // must be set before the request stream is opened.
            request.ContentLength = bytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        #region Accessors and Mutators
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public NameValueCollection PostItems
        {
            get { return postItems; }
        }

        public PostTypeEnum Type
        {
            get { return type; }
            set { type = value; }
        }
        #endregion
    }
}
