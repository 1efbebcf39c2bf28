/*
 * AppTripleDES turns bytes or text into Triple DES ciphertext and back with one fixed key and IV;
 * the text overloads go through UTF-8 and Base64 and turn any exception into an empty string.
 * AppCurrentContext is one lazily created shared object that holds the error record, an
 * AppTripleDES built from AppDefs constants, the plugin options, the Outlook namespace and
 * application references, and an image list. After GetInstance, Init fills the image list and
 * replaces the default options with any found in the registry. If Init fails it records the error
 * and returns false. The Outlook references stay null until callers assign them through the
 * properties.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Tools;
using Microsoft.Office.Interop.Outlook;
using PriviRen.Properties;

namespace PriviRen
{
    /// <summary>
    /// Triple DES encryption class
    /// </summary>
    public class AppTripleDES
    {
        #region Private attributes

        /// <summary>
        /// Byte array of encryption key
        /// </summary>
        private Byte[] m_key = null;

        /// <summary>
        /// Byte array of iv
        /// </summary>
        private Byte[] m_iv = null;

        /// <summary>
        /// Triple des provider
        /// </summary>
        TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();

        /// <summary>
        /// UTF8 encode
        /// </summary>
        UTF8Encoding m_utf8 = new UTF8Encoding();
        #endregion

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="key">Byte array of key</param>
        /// <param name="iv">Byte array of IV</param>
        public AppTripleDES(Byte[] key, Byte[] iv)
        {
            // The arrays are kept by reference, and every call builds a fresh transform from them.
            // Equal input therefore always gives equal output, and changing the arrays later
            // changes every later result.
            m_key = key;
            m_iv = iv;
        }

        /// <summary>
        /// Byte array encryption
        /// </summary>
        /// <param name="input">Byte array of input</param>
        /// <returns>Byte array of output</returns>
        public Byte[] Encrypt(Byte[] input)
        {
            // Unlike the string overloads, exceptions from building the transform or from the
            // stream reach the caller.
            return Transform(input, m_des.CreateEncryptor(m_key, m_iv));
        }

        /// <summary>
        /// Byte array decryption
        /// </summary>
        /// <param name="input">Byte array of input</param>
        /// <returns>Byte array of output</returns>
        public Byte[] Decrypt(Byte[] input)
        {
            // Input that is not whole 8-byte blocks, or whose padding does not check out after
            // decryption, raises an exception here.
            return Transform(input, m_des.CreateDecryptor(m_key, m_iv));
        }

        /// <summary>
        /// String encryption
        /// </summary>
        /// <param name="text">String that needs to be protected</param>
        /// <returns>Encrypted text</returns>
        public string Encrypt(string text)
        {
            try
            {
                // Null text makes GetBytes throw, which is caught below. For example, "abc" gives
                // 3 bytes, padded to one 8-byte block, which becomes 12 Base64 characters. Even
                // empty text pads to a full block, so it also yields 12 characters.
                Byte[] input = m_utf8.GetBytes(text);
                Byte[] temp = Transform(input, m_des.CreateEncryptor(m_key, m_iv));
                
                return Convert.ToBase64String(temp);
            }
            catch (System.Exception)
            {
                // Because any successful encryption yields at least one block, an empty result
                // here only comes from a failure.
                return String.Empty;
            }
        }

        /// <summary>
        /// String decryption
        /// </summary>
        /// <param name="text">Encrypted text</param>
        /// <returns>Decrypted text</returns>
        public string Decrypt(string text)
        {
            try
            {
                // Empty input skips decryption entirely. Null input throws on Equals and is
                // caught, so both give an empty string.
                if (text.Equals(String.Empty)) { return String.Empty; }

                //Figure out input
                Byte[] input = Convert.FromBase64String(text);
                // Malformed Base64, a wrong key or damaged ciphertext all throw inside this try
                // and end as an empty string.
                Byte[] temp = Transform(input, m_des.CreateDecryptor(m_key, m_iv));

                // The bytes are read back as UTF-8, the same encoding Encrypt used, so a round
                // trip returns the original text.
                return m_utf8.GetString(temp);
            }
            catch (System.Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Perform the encryption or decryption function
        /// </summary>
        /// <param name="input">Byte array of input</param>
        /// <param name="CryptoTransform">Method to be employed</param>
        /// <returns>Output byte array</returns>
        private Byte[] Transform(Byte[] input, ICryptoTransform CryptoTransform)
        {
            //Setup stream
            MemoryStream memStream = new MemoryStream();
            // In Write mode, whatever is written to cryptStream is transformed and pushed into
            // memStream.
            CryptoStream cryptStream = new CryptoStream(memStream, CryptoTransform, CryptoStreamMode.Write);

            //Perform transform transform
            cryptStream.Write(input, 0, input.Length);
            // FlushFinalBlock emits the last partial block with its padding on encryption, or
            // checks and strips the padding on decryption. Without it the tail of the data would
            // be missing from memStream.
            cryptStream.FlushFinalBlock();
            memStream.Position = 0;

            //Write output to buffer
            Byte[] result = memStream.ToArray();
            memStream.Close();
            cryptStream.Close();

            return result;
        }
    };

    /// <summary>
    /// Application's settings singlton
    /// </summary>
    class AppCurrentContext
    {
        #region Private attributes

        /// <summary>
        /// Current context singleton
        /// </summary>
        static AppCurrentContext _AppSettings;

        /// <summary>
        /// Application's error
        /// </summary>
        private AppError error;

        /// <summary>
        /// Triple DES helper
        /// </summary>
        private AppTripleDES tripleDes;

        /// <summary>
        /// Plug-in setting
        /// </summary>
        private AppPluginOptions pluginSettings;

        /// <summary>
        /// Outlook namespace
        /// </summary>
        private NameSpace olNameSpace = null;

        /// <summary>
        /// Outlook application pointer
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application oApp = null;

        /// <summary>
        /// Image list for settings dialog
        /// </summary>
        private ImageList pictureList = null;
        #endregion

        //Missing value for use in interop calls
        public object myMissing = System.Reflection.Missing.Value;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AppCurrentContext()
        {
            // Every instance starts with an empty error record and default plugin options.
            this.error = new AppError();
            // The key and IV come from AppDefs, so all text encrypted by the shared instance can
            // be decrypted by any other instance.
            this.tripleDes = new AppTripleDES(AppDefs.TRIPLE_DES_BYTE_KEY,
                AppDefs.TRIPLE_DES_BYTE_IV);
            this.pluginSettings = new AppPluginOptions();
            this.olNameSpace = null;
            this.oApp = null;
            // The list is empty until Init adds the icons.
            this.pictureList = new ImageList();
        }

        /// <summary>
        /// Get an instance of the application context
        /// </summary>
        /// <returns>An instance of the current context</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static AppCurrentContext GetInstance()
        {
            // The first call creates the object and later calls return that same object. Settings,
            // errors and Outlook references set by one caller are seen by all.
            if (_AppSettings == null) { _AppSettings = new AppCurrentContext(); }

            return _AppSettings;
        }

        /// <summary>
        /// Display a user defined message box
        /// </summary>
        /// <param name="msg">Message object</param>
        /// <returns>Whether the user accepted the message or not</returns>
        public bool ShowMessage(AppGeneralCustomMessage msg)
        {
            //Create and populate form
            GeneralMessage generalMessage = new GeneralMessage();
            // This creates the form's window and child controls before InitializeForm fills them
            // from msg.
            generalMessage.CreateControl();

            // If setup fails, the dialog is never shown. A recorded error (non-zero ErrorNumber)
            // is reported through HandleError first; otherwise the method returns false silently.
            if (!generalMessage.InitializeForm(msg))
            {
                if (generalMessage.Error.ErrorNumber != 0)
                {
                    generalMessage.Error.HandleError();
                    return false;
                }
                return false;
            }
            // TopMost keeps the modal message above other windows while ShowDialog blocks.
            generalMessage.TopMost = true;
            generalMessage.ShowDialog();
            generalMessage.Dispose();

            // The return value is the OkPressed flag as the form left it when the modal loop
            // ended.
            return generalMessage.OkPressed;
        }

        /// <summary>
        /// Perform initialization by loading up any resources that the class
        /// may need
        /// </summary>
        /// <returns>True if the initialization was successful,
        /// false otherwise</returns>
        public bool Init()
        {
            //Try to initialize the application
            try
            {
                //Load pictures into list
                this.pictureList.Images.Add(AppDefs.ICON_SETTINGS, Resources.Settings);
                // Each icon is stored next to its mask under an AppDefs key, so the settings
                // dialog can fetch images by name.
                this.pictureList.Images.Add(AppDefs.ICON_SETTINGS_MASK, Resources.Settings_Mask);
                this.pictureList.Images.Add(AppDefs.ICON_WHITELIST, Resources.Whitelist);
                this.pictureList.Images.Add(AppDefs.ICON_WHITELIST_MASK, Resources.Whitelist_Mask);
                this.pictureList.Images.Add(AppDefs.ICON_SPAM, Resources.Spam);
                this.pictureList.Images.Add(AppDefs.ICON_SPAM_MASK, Resources.Spam_Mask);
                this.pictureList.Images.Add(AppDefs.ICON_PERFORMANCE, Resources.Performance);
                this.pictureList.Images.Add(AppDefs.ICON_PERFORMANCE_MASK, Resources.Performance_Mask);
                this.pictureList.Images.Add(AppDefs.ICON_INVESTIGATE, Resources.investigate);
                this.pictureList.Images.Add(AppDefs.ICON_INVESTIGATE_MASK, Resources.investigate_mask);

                //Get settings from registry
                AppGeneralOperations generalOps = new AppGeneralOperations();
                // A null result means either a failed read or no stored settings; the error number
                // tells the two apart.
                AppPluginOptions options = generalOps.GetSettingsFromRegistry();
                if (options == null)
                {
                    //Check if there was an error
                    if (generalOps.Error.ErrorNumber != 0)
                    {
                        //Store error and return
                        this.error = generalOps.Error;
                        // The generalOps error is kept, and pluginSettings keeps the constructor
                        // defaults.
                        return false;
                    }
                    //Nothing to do, just use default settings
                }
                else
                {
                    // Registry options replace the defaults as a whole object.
                    this.pluginSettings = options;    
                }
                
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a missing resource, is wrapped with a fixed message in a
                // new AppError.
                this.error = new AppError("Application failed to initialize!", ex);
                return false;
            }

            // True means the icons are loaded and either the registry options or the defaults are
            // in place.
            return true;
        }


        #region Accessors and Mutators

        /// <summary>
        /// Get application's error storage
        /// </summary>
        public AppError Error
        {
            get { return this.error; }
            // The setter lets callers clear or replace the shared error record.
            set { this.error = value; }
        }

        /// <summary>
        /// Triple DES helper
        /// </summary>
        public AppTripleDES TripleDes
        {
            get { return this.tripleDes; }
            // Replacing the helper changes the key used by every user of the shared instance.
            set { this.tripleDes = value; }
        }

        /// <summary>
        /// Plugin options storage
        /// </summary>
        public AppPluginOptions Settings
        {
            get { return this.pluginSettings; }
            // Settings changed here are seen by all callers, because the context is shared.
            set { this.pluginSettings = value; }
        }

        /// <summary>
        /// Outlook namespace
        /// </summary>
        public NameSpace NameSpace
        {
            // This stays null until a caller assigns it, since neither the constructor nor Init
            // sets it.
            get { return this.olNameSpace; }
            set { this.olNameSpace = value; }
        }

        /// <summary>
        /// Outlook application
        /// </summary>
        public Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            // Like NameSpace, this stays null until assigned.
            get { return this.oApp; }
            set { this.oApp = value; }
        }

        /// <summary>
        /// Image list for settings dialog
        /// </summary>
        public ImageList ImageList
        {
            // There is no setter, so callers always get the one list that Init fills.
            get { return this.pictureList; }
        }
        #endregion
    }
}
