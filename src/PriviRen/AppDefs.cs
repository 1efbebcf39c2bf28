/*
 * Holds the shared constants: the Triple DES key and IV, the image-list keys for the toolbar icons
 * and their masks, the registry key and value names for the settings, and the portal URL template.
 */
using System;

namespace PriviRen
{
    /// <summary>
    /// Application's constants
    /// </summary>
    class AppDefs
    {
        #region Encryption
        /// <summary>
        /// 24 bytes, the length Triple DES takes for a key made of three 8-byte parts.
        /// </summary>
        public static readonly Byte[] TRIPLE_DES_BYTE_KEY = { 0x3A, 0x91, 0x5C, 0x07, 0xE4, 0x2B, 0x68, 0xD1,
            0x16, 0xAF, 0x73, 0x4E, 0xC9, 0x02, 0xB5, 0x8D, 0x5F, 0x30, 0xEA, 0x61, 0x9C, 0x27, 0xF8, 0x44 };
        /// <summary>
        /// 8 bytes, one Triple DES block, which is the length an IV for that cipher must have.
        /// </summary>
        public static readonly Byte[] TRIPLE_DES_BYTE_IV = { 0x6B, 0x12, 0xD7, 0x80, 0x3E, 0xA5, 0x59, 0xC4 };
        #endregion

        #region Image list keys
        /// <summary>
        /// Each icon key has a partner ending in _Mask that names the image used as its mask.
        /// </summary>
        public const string ICON_SETTINGS = "Settings";
        public const string ICON_SETTINGS_MASK = "Settings_Mask";
        public const string ICON_WHITELIST = "Whitelist";
        public const string ICON_WHITELIST_MASK = "Whitelist_Mask";
        public const string ICON_SPAM = "Spam";
        public const string ICON_SPAM_MASK = "Spam_Mask";
        public const string ICON_PERFORMANCE = "Performance";
        public const string ICON_PERFORMANCE_MASK = "Performance_Mask";
        public const string ICON_INVESTIGATE = "Investigate";
        public const string ICON_INVESTIGATE_MASK = "Investigate_Mask";
        #endregion

        #region Registry
        public const string KEY_ADDINNAME = @"Software\OWN\PriviRen";
        public const string KEY_USER_NAME = "email";
        public const string KEY_USER_PASSWORD = "passwd";
        public const string KEY_PORTAL_ADDRESS = "PortalAddress";
        public const string KEY_PROMPT_USER = "PromptUser";
        public const string KEY_INSTALL_PATH = "InstallPath";
        #endregion

        /// <summary>
        /// Portal URL template; $PORTAL is replaced by the portal address
        /// </summary>
        public const string DEFAULT_URL_ADDRESS = "https://$PORTAL/reportoutlook.php";
    }
}
