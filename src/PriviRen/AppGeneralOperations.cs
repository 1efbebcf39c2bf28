/*
 * Stores and loads the add-in's settings under a current-user registry key, reports an Outlook
 * item to a portal with an HTTP post, and protects a password with DPAPI. Stored setting text
 * passes through the TripleDes object of the AppCurrentContext singleton on save and load.
 * PostItem takes the portal address from that singleton's Settings, so settings must be in the
 * context before posting. Each public instance method catches its own exceptions, records them in
 * the shared error field and reports failure by returning false or null rather than throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Web;
using Microsoft.Win32;

using Outlook = Microsoft.Office.Interop.Outlook;
using Redemption;

namespace PriviRen
{
    class AppGeneralOperations
    {
        #region Properties
        /// <summary>
        /// Holds the most recent failure; it starts as an empty AppError, and successful calls
        /// never reset it, so read it only after a method has reported failure.
        /// </summary>
        private AppError error;
        private Object myMissing = System.Reflection.Missing.Value;
        #endregion
        #region Construstor_Destructor
        public AppGeneralOperations()
        {
            error = new AppError();
        }
        #endregion
        #region Miscelaneous Operations
        public bool SaveSettingsToRegistry(AppPluginOptions pluginOptions)
        {
            //Save settings on registry
            RegistryKey subKey = null;
            try
            {
                // Opened with write access because every value below is written through this
                // handle.
                subKey = Registry.CurrentUser.OpenSubKey(AppDefs.KEY_ADDINNAME, true);
                if (subKey == null)
                {
                    // When the key does not exist yet, it is created, closed and opened again for
                    // writing, so the SetValue calls always run on a handle opened with write
                    // access.
                    subKey = Registry.CurrentUser.CreateSubKey(AppDefs.KEY_ADDINNAME);
                    subKey.Close();
                    subKey = Registry.CurrentUser.OpenSubKey(AppDefs.KEY_ADDINNAME, true);
                }
                // **Properties
                subKey.SetValue(AppDefs.KEY_USER_NAME, AppCurrentContext.GetInstance().TripleDes.Encrypt(pluginOptions.UserName));
                subKey.SetValue(AppDefs.KEY_USER_PASSWORD, AppCurrentContext.GetInstance().TripleDes.Encrypt(pluginOptions.Password));
                subKey.SetValue(AppDefs.KEY_PORTAL_ADDRESS, AppCurrentContext.GetInstance().TripleDes.Encrypt(pluginOptions.PortalAddress));
                // PromptUser is written without encryption, and GetSettingsFromRegistry reads it
                // back as a plain string.
                subKey.SetValue(AppDefs.KEY_PROMPT_USER, pluginOptions.PromptUser);

            }
            catch (Exception ex)
            {
                // Values written before the failing call stay in the registry, so a failed save
                // can leave a mix of new and old settings.
                error = new AppError("Could not save settings!", ex);
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path, so the handle is closed exactly
                // once either way.
                if (subKey != null)
                {
                    subKey.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null only when reading fails; otherwise it always returns an options object,
        /// with the defaults where nothing is stored.
        /// </summary>
        public AppPluginOptions GetSettingsFromRegistry()
        {
            //Read settings from registry
            RegistryKey subKey = null;
            AppPluginOptions pluginOptions = null;
            try
            {
                // CreateSubKey opens the key, or creates it if absent, so on a first run this
                // reads an empty key and the method returns defaults instead of null.
                subKey = Registry.CurrentUser.CreateSubKey(AppDefs.KEY_ADDINNAME);
                // **Properties
                string value = (string)subKey.GetValue(AppDefs.KEY_USER_NAME);
                // The string casts throw for values stored with a non-string registry type, which
                // sends the whole read to the catch and returns null.
                if (value != null)
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    // The value is decrypted even when it is an empty string, since only null is
                    // skipped.
                    pluginOptions.UserName = AppCurrentContext.GetInstance().TripleDes.Decrypt(value);
                }
                value = (string)subKey.GetValue(AppDefs.KEY_USER_PASSWORD);
                if (value != null)
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    pluginOptions.Password = AppCurrentContext.GetInstance().TripleDes.Decrypt(value);
                }
                // From here on pluginOptions is non-null, so a key holding no user name or
                // password still yields an options object with its defaults.
                if (pluginOptions == null)
                {
                    pluginOptions = new AppPluginOptions();
                }
                value = (string)subKey.GetValue(AppDefs.KEY_PORTAL_ADDRESS);
                if (value != null)
                {
                    pluginOptions.PortalAddress = AppCurrentContext.GetInstance().TripleDes.Decrypt(value);
                }

                value = (string)subKey.GetValue(AppDefs.KEY_INSTALL_PATH);
                if (value != null)
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    pluginOptions.InstallPath = value;
                    // The file name is appended directly to the stored path, so the path must end
                    // with a separator: "X\" gives "X\config.xml". A missing or unreadable file
                    // throws and makes the whole read return null.
                    xmlLoader xmlConfig = xmlLoader.Deserialize(String.Format("{0}config.xml", value));
                    pluginOptions.CustomBranding_CompanyName = xmlConfig.CompanyName;
                    pluginOptions.CustomBranding_ProductName = xmlConfig.ProductName;
                }
                value = (string)subKey.GetValue(AppDefs.KEY_PROMPT_USER);
                if (value != null)
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    pluginOptions.PromptUser = value;
                }
                // These bracketed names are read literally and without decryption, and empty
                // values are skipped so the defaults of AppPluginOptions remain.
                value = (string)subKey.GetValue("[ButtonText]");
                if (!String.IsNullOrEmpty(value))
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    pluginOptions.ButtonText = value;
                }

                value = (string)subKey.GetValue("[GroupText]");
                if (!String.IsNullOrEmpty(value))
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    pluginOptions.GroupText = value;
                }

                value = (string)subKey.GetValue("[TooltipText]");
                if (!String.IsNullOrEmpty(value))
                {
                    if (pluginOptions == null)
                    {
                        pluginOptions = new AppPluginOptions();
                    }
                    pluginOptions.ToolTipText = value;
                }
            }
            catch (Exception ex)
            {
                error = new AppError("Could not retrieve addin settings!", ex);
                return null;
            }
            finally
            {
                if (subKey != null)
                {
                    subKey.Close();
                }
            }
            return pluginOptions;
        }

        public String PostItem(Object olItem, Boolean deletemessage)
        {
            String responsestr = null;
            try
            {

                // Without loaded settings there is no portal address to post to, so the call fails
                // before anything is read from the item.
                if (AppCurrentContext.GetInstance().Settings == null)
                {
                    error = new AppError("Settings are not correctly defined!");
                    return null;
                }
                // A null item returns null without posting and without setting an error, so
                // callers cannot tell it apart from a failure by the return value alone.
                if (olItem != null)
                {
                    PostSubmitter post = new PostSubmitter();
                    // Only the "$PORTAL" placeholder is substituted: a template "A$PORTALB" with
                    // address "p" gives "ApB".
                    post.Url = AppDefs.DEFAULT_URL_ADDRESS.Replace("$PORTAL", AppCurrentContext.GetInstance().Settings.PortalAddress);
                    // Credentials are read from this fixed key, not from the add-in key used by
                    // the settings methods, the password as frmMain protected it; missing values are
                    // posted as empty strings.
                    RegistryKey subKey = Registry.CurrentUser.CreateSubKey(@"Software\OWN\Outlook SMTP Security");
                    string username = Convert.ToString(subKey.GetValue("email", String.Empty));
                    string password = UnprotectPassword(Convert.ToString(subKey.GetValue("passwd", String.Empty)));
                    subKey.Close();
                    post.PostItems.Add("username", username);
                    post.PostItems.Add("password", password);
                    Outlook.MailItem mailitem = null;
                    if (olItem is Outlook.MailItem)
                    {
                        mailitem = (olItem as Outlook.MailItem);
                        // Pending changes are committed first, so the MAPI object read below
                        // reflects the stored item.
                        if (mailitem.Saved == false)
                        {
                            mailitem.Save();
                        }
                        post.PostItems.Add("item", "email");
                        MAPIUtils lib = new MAPIUtilsClass();
                        // The property tag is parsed from hexadecimal text into the int that
                        // HrGetOneProp expects.
                        int PR_TRANSPORT_MESSAGEHEADERS = int.Parse("007D001E", System.Globalization.NumberStyles.HexNumber);
                        string spamHeader = lib.HrGetOneProp(mailitem.MAPIOBJECT, PR_TRANSPORT_MESSAGEHEADERS).ToString();
                        post.PostItems.Add("msgheader", spamHeader);
                        // The investigation flag is sent only when the message is kept; a deleting
                        // report omits the field entirely.
                        if (!deletemessage)
                        {
                            post.PostItems.Add("investigate", "YES"); // "YES" if we need this to be flagged for investigation
                        }
                        string senderEmailAddress = string.Empty;
                        // The sender address and body are read through the Redemption SafeMailItem
                        // wrapper, while the subject comes from the Outlook item directly.
                        SafeMailItem safeItem = new SafeMailItemClass();
                        safeItem.Item = mailitem;
                        if (!String.IsNullOrEmpty(safeItem.SenderEmailAddress))
                        {
                            senderEmailAddress = safeItem.SenderEmailAddress;
                        }
                        post.PostItems.Add("from", senderEmailAddress);
                        string subject = string.Empty;
                        if (!String.IsNullOrEmpty(mailitem.Subject))
                        {
                            subject = mailitem.Subject;
                        }
                        post.PostItems.Add("subject", subject);
                        string body = string.Empty;
                        if (!String.IsNullOrEmpty(safeItem.Body))
                        {
                            body = safeItem.Body;
                        }
                        post.PostItems.Add("body", body);
                        // The wrapper is released here rather than left to the collector.
                        if (System.Runtime.InteropServices.Marshal.IsComObject(safeItem))
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(safeItem);
                        }
                    }
                    // An item that is not a mail item is still posted, carrying only the
                    // credential fields.
                    post.Type = PostSubmitter.PostTypeEnum.Post;
                    responsestr = post.Post();
                    if (!string.IsNullOrEmpty(responsestr))
                    {
                        // Every "ERR:" occurrence is removed to form the message: a reply "ERR:bad
                        // login" records "bad login" and returns null.
                        if (responsestr.StartsWith("ERR:"))
                        {
                            error = new AppError(responsestr.Replace("ERR:", string.Empty));
                            return null;
                        }
                        // Deletion happens only after a non-empty reply that is not an error, so a
                        // failed or empty post keeps the message; only a mail item is deleted.
                        if (deletemessage && mailitem != null)
                        {
                            // user wants the email deleted anyway, so go ahead and do it
                            mailitem.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = new AppError("Cannot Post Item to Portal!", ex);
                return null;
            }
            finally
            {
                // Forcing a collection and waiting for finalizers lets runtime wrappers of COM
                // objects not released explicitly, such as the mail item and MAPIUtils, be
                // finalized; this runs on every exit, including the early returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return responsestr;
        }

        /// <summary>
        /// Protects the account password for the current Windows user (DPAPI) before it is stored
        /// </summary>
        /// <param name="password">Plain password</param>
        /// <returns>The protected password as base64 text</returns>
        public static string ProtectPassword(string password)
        {
            // No extra entropy is used, so any process running as the same Windows user can
            // unprotect the result, and no other user can. A null password throws from GetBytes.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Reads a password stored by ProtectPassword
        /// </summary>
        /// <param name="stored">Protected password as base64 text</param>
        /// <returns>The plain password, or an empty string when it cannot be read</returns>
        public static string UnprotectPassword(string stored)
        {
            // Invalid base64 or data protected by another user yields an empty string, so PostItem
            // then posts an empty password rather than failing.
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// The setter lets callers replace or clear the recorded error before a new call.
        /// </summary>
        public AppError Error
        {
            get { return error; }
            set { error = value; }
        }
        #endregion
    }
}
