/*
 * Tests the settings layer: AppCurrentContext.Init loading images, defaults and branding,
 * AppGeneralOperations writing and reading registry values, and AppTripleDES round trips. Each
 * test starts from Fresh(), and GetInstance is called only after any registry setup, so Init reads
 * what the test wrote.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PriviRen;
using Xunit;
using static Support;

public class SettingsTests
{
    public SettingsTests()
    {
        Fresh();
    }

    [Fact]
    public void FirstRunInitLoadsImagesAndDefaults()
    {
        AppCurrentContext context = AppCurrentContext.GetInstance();

        // On a first run Init succeeds, loads ten images and falls back to the default portal
        // address with an empty user name.
        Assert.True(context.Init());
        Assert.Equal(10, context.ImageList.Images.Count);
        Assert.Equal("admin.quarantine.example", context.Settings.PortalAddress);
        Assert.Equal("", context.Settings.UserName);
    }

    [Fact]
    public void SavedSettingsAndBrandingComeBack()
    {
        // The install path is set because the branding names are not part of the saved options;
        // Init reads them from files under InstallPath.
        Registry.CurrentUser.CreateSubKey(AppDefs.KEY_ADDINNAME).SetValue(AppDefs.KEY_INSTALL_PATH, InstallPath);
        AppPluginOptions saved = new AppPluginOptions { UserName = User, Password = Password, PortalAddress = "portal.example", PromptUser = "False" };
        Assert.True(new AppGeneralOperations().SaveSettingsToRegistry(saved));
        // The password is stored transformed, yet Init hands it back as typed.
        Assert.NotEqual(Password, Registry.CurrentUser.OpenSubKey(AppDefs.KEY_ADDINNAME).GetValue(AppDefs.KEY_USER_PASSWORD));

        AppCurrentContext context = AppCurrentContext.GetInstance();
        Assert.True(context.Init());
        AppPluginOptions read = context.Settings;
        Assert.Equal(new[] { User, Password, "portal.example", "False", "Example Software", "PriviRen" },
            new[] { read.UserName, read.Password, read.PortalAddress, read.PromptUser, read.CustomBranding_CompanyName, read.CustomBranding_ProductName });
    }

    [Fact]
    public void EmptyCaptionsKeepTheDefaults()
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(AppDefs.KEY_ADDINNAME);
        // An empty caption keeps the default of a new AppPluginOptions, while a non-empty one
        // replaces it.
        key.SetValue("[ButtonText]", "");
        key.SetValue("[GroupText]", "Quarantine");

        AppPluginOptions options = new AppGeneralOperations().GetSettingsFromRegistry();
        Assert.Equal(new AppPluginOptions().ButtonText, options.ButtonText);
        Assert.Equal("Quarantine", options.GroupText);
    }

    [Fact]
    public void MissingBrandingFileFailsInit()
    {
        // A new, non-existent folder under the temp path leaves Init without its branding file, so
        // it returns false with this error.
        Registry.CurrentUser.CreateSubKey(AppDefs.KEY_ADDINNAME).SetValue(AppDefs.KEY_INSTALL_PATH, Path.GetTempPath() + Guid.NewGuid() + "/");
        AppCurrentContext context = AppCurrentContext.GetInstance();

        Assert.False(context.Init());
        Assert.Equal("Could not retrieve addin settings!", Get<string>(context.Error, "message"));
    }

    [Fact]
    public void TripleDesRoundTripsAndEmptiesBadInput()
    {
        AppTripleDES des = new AppTripleDES(AppDefs.TRIPLE_DES_BYTE_KEY, AppDefs.TRIPLE_DES_BYTE_IV);
        // A non-ASCII password survives the round trip.
        string secret = des.Encrypt("pässword");

        Assert.NotEqual("pässword", secret);
        Assert.Equal("pässword", des.Decrypt(secret));
        // Empty, non-Base64 and truncated input all decrypt to an empty string instead of
        // throwing.
        Assert.Equal("", des.Decrypt(""));
        Assert.Equal("", des.Decrypt("not base64!"));
        Assert.Equal("", des.Decrypt(secret.Substring(4)));
    }
}
