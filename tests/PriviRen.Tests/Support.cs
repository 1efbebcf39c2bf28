using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PriviRen;
using StandIns;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: a fresh portal stand-in and registry per test, a user who answers
/// dialogs, and reach into the form's controls
/// </summary>
static class Support
{
    public const string User = "user@example.com";
    public const string Password = "secret";
    public const string PortalKey = @"Software\OWN\Outlook SMTP Security";

    /// <summary>
    /// The tests' folder, which holds the add-in with its config.xml, as an installer stores it
    /// </summary>
    public static readonly string InstallPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

    /// <summary>
    /// Starts a portal stand-in with the shipped data, points the portal address at it and
    /// empties the registry and the add-in's context
    /// </summary>
    public static void Fresh()
    {
        int port = FreePort();
        new Portal.PortalServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "portal.xml"), port).Start();
        PortalRedirect.Register(port);
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\OWN", false);
        typeof(AppCurrentContext).GetField("_AppSettings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public static void StoreCredentials(string password)
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(PortalKey);
        key.SetValue("email", User);
        key.SetValue("passwd", AppGeneralOperations.ProtectPassword(password));
    }

    /// <summary>
    /// Runs the action; each dialog that opens meanwhile is answered with the first of the
    /// buttons (texts joined by "|") that it has. Returns the dialogs' captions and texts.
    /// </summary>
    public static List<string> Answer(string buttons, Action action)
    {
        List<string> seen = new List<string>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                Button answer = dialog.Controls.OfType<Button>().FirstOrDefault(b => buttons.Split('|').Contains(b.Text.Replace("&", "")));
                if (answer == null) { continue; }
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(dialog.Text + ": " + (text != null ? text.GetValue(dialog) : dialog.Controls.OfType<Label>().First().Text));
                answer.PerformClick();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); }
        return seen;
    }

    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static void Call(object owner, string name, params object[] args)
    {
        owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
    }

    /// <summary>
    /// Clicks a menu item or button as the user would
    /// </summary>
    public static void Click(object owner, string name)
    {
        object control = Get<object>(owner, name);
        if (control is Telerik.WinControls.UI.RadMenuItem) { ((Telerik.WinControls.UI.RadMenuItem)control).MenuItem.PerformClick(); }
        else { ((Button)control).PerformClick(); }
    }

    /// <summary>
    /// Clicks a row of a grid as the user would
    /// </summary>
    public static void ClickRow(frmMain form, string grid, int row)
    {
        Call(Get<DataGridView>(form, grid), "OnCellClick", new DataGridViewCellEventArgs(1, row));
    }

    /// <summary>
    /// One column of a grid's rows
    /// </summary>
    public static string[] Column(frmMain form, string grid, int column)
    {
        return Get<Telerik.WinControls.UI.RadGridView>(form, grid).Rows.Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
    }

    /// <summary>
    /// Asks the portal directly, as another client would
    /// </summary>
    public static string AskPortal(string query)
    {
        return new WebClient().DownloadString(PortalRedirect.Prefix + query);
    }
}
