using System.IO;
using System.Xml.Serialization;

namespace PriviRen
{
    /// <summary>
    /// Custom branding, read from config.xml in the install path
    /// </summary>
    [XmlRoot("config")]
    public class xmlLoader
    {
        public string CompanyName;
        public string ProductName;

        /// <summary>
        /// Read the branding file
        /// </summary>
        /// <param name="path">Path of config.xml</param>
        /// <returns>The branding names</returns>
        public static xmlLoader Deserialize(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return (xmlLoader)new XmlSerializer(typeof(xmlLoader)).Deserialize(reader);
            }
        }
    }
}
