/*
 * Runs the add-in end to end inside a host Application. Each test starts from Fresh(), writes the
 * install path under both registry keys, loads the inbox from the install folder and shows the
 * explorer. Start() then runs the add-in's startup and hands back its main form. Press selects a
 * message in the explorer's list and clicks a command-bar button, answering every dialog with one
 * button and returning the dialog texts. Tests check those prompts, the inbox count and what the
 * portal recorded, read back through AskPortal. The last test calls AppGeneralOperations.PostItem
 * directly to show when a message is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using PriviRen;
using StandIns;
using Xunit;
using static Support;

public class AddInTests
{
    /// <summary>
    /// Query that reads the portal's chart page with the test account; tests look for a label and
    /// count cell pair such as Reported then 0 in its reply.
    /// </summary>
    private const string Chart = "agentchart.php?username=user@example.com&password=secret";
    private readonly Microsoft.Office.Interop.Outlook.Application outlook = new Microsoft.Office.Interop.Outlook.Application();
    private readonly Items inbox;
    private ThisAddIn addIn;

    /// <summary>
    /// Installs the add-in and fills the inbox as the host does
    /// </summary>
    public AddInTests()
    {
        Fresh();
        foreach (string key in new[] { AppDefs.KEY_ADDINNAME, PortalKey })
        {
            // Both the add-in key and PortalKey point at the same InstallPath.
            Registry.CurrentUser.CreateSubKey(key).SetValue(AppDefs.KEY_INSTALL_PATH, InstallPath);
        }
        // The inbox is loaded before any add-in starts; the tests rely on three messages, the
        // first being the watch offer that gets reported.
        Host.Program.LoadInbox(outlook, Path.Combine(InstallPath, "inbox"));
        inbox = outlook.GetNamespace("MAPI").Inbox;
        outlook.ActiveExplorer().Show();
    }

    private frmMain Start()
    {
        // A new ThisAddIn on each call, so a test can shut one down and start another against the
        // same host; the field lets tests reach OnShutdown.
        addIn = new ThisAddIn { HostApplication = outlook };
        addIn.OnStartup();
        // mainForm is private and read through Get, so Start returns the form that OnStartup
        // created.
        return Get<frmMain>(addIn, "mainForm");
    }

    private IEnumerable<ToolStripItem> Buttons()
    {
        // Every item of every ToolStrip on the explorer; after OnShutdown this is empty, which is
        // how the first test sees the buttons removed.
        return outlook.ActiveExplorer().Controls.OfType<ToolStrip>().SelectMany(bar => bar.Items.Cast<ToolStripItem>());
    }

    /// <summary>
    /// Selects a message and presses a button of the command bar; the dialogs that open are
    /// answered with the given button
    /// </summary>
    private List<string> Press(int message, string caption, string answer)
    {
        Get<ListView>(outlook.ActiveExplorer(), "list").Items[message].Selected = true;
        // First throws when no button has the caption, so a missing button fails the test
        // outright.
        return Answer(answer, () => Buttons().First(b => b.Text == caption).PerformClick());
    }

    [Fact]
    public void StartShowsSettingsFirstThenStaysInTheTray()
    {
        // Without stored credentials the form opens on the settings panel, and the command bar
        // holds exactly these three buttons in this order.
        frmMain form = Start();
        Assert.True(form.Visible && Get<Panel>(form, "pnlSETTINGS").Visible);
        Assert.Equal(new[] { "Report Spam", "Investigate", "Settings" }, Buttons().Select(b => b.Text));
        addIn.OnShutdown();
        Assert.Empty(Buttons());

        // Once credentials are stored, a restart keeps the window hidden and shows only the tray
        // icon.
        StoreCredentials(Password);
        form = Start();
        Assert.False(form.Visible);
        Assert.True(Get<NotifyIcon>(form, "notifyIcon").Visible);
    }

    [Fact]
    public void ReportAsksThenPostsAndDeletes()
    {
        StoreCredentials(Password);
        frmMain form = Start();

        // Cancel at the confirmation yields just that one prompt and leaves all three messages.
        Assert.Equal(new[] { "Report Spam: Report \"Last chance: 90% off watches\" as spam and delete it?" }, Press(0, "Report Spam", "Cancel"));
        Assert.Equal(3, inbox.Count);

        // OK posts and deletes the selected message; the spam view then lists its subject after a
        // refresh.
        Press(0, "Report Spam", "OK");
        Assert.Equal(new[] { "Your invoice is overdue", "Lunch tomorrow?" }, inbox.Select(m => m.Subject));
        form.showForm(form, null);
        Click(form, "radMenuItem1");
        Click(form, "btnRefresh");
        Assert.Contains("Last chance: 90% off watches", Column(form, "dataGridView1", 2));
    }

    [Fact]
    public void InvestigatePostsAndKeepsTheMessage()
    {
        StoreCredentials(Password);
        Start();

        // Investigate opens no dialog, keeps the message and raises the portal's Under
        // investigation count to 1.
        Assert.Empty(Press(1, "Investigate", "OK"));
        Assert.Equal(3, inbox.Count);
        Assert.Contains("<td>Under investigation</td><td>1</td>", AskPortal(Chart));
    }

    [Fact]
    public void PortalErrorIsShownAndTheMessageStays()
    {
        StoreCredentials("wrong");
        Start();

        // With a rejected password the last dialog carries the portal's message, and nothing is
        // deleted.
        Assert.Equal("Error: Your username or password is wrong.", Press(0, "Report Spam", "OK").Last());
        Assert.Equal(3, inbox.Count);
    }

    [Fact]
    public void SettingsButtonAndTrayIconShowTheWindow()
    {
        StoreCredentials(Password);
        frmMain form = Start();
        NotifyIcon icon = Get<NotifyIcon>(form, "notifyIcon");

        // The Settings button shows the window on the settings panel and hides the tray icon;
        // closing hides the window and brings the icon back, and a double-click raised through
        // OnDoubleClick shows the window again.
        Press(0, "Settings", "OK");
        Assert.True(form.Visible && Get<Panel>(form, "pnlSETTINGS").Visible);
        Assert.False(icon.Visible);

        form.Close();
        Assert.False(form.Visible);
        Assert.True(icon.Visible);
        Call(icon, "OnDoubleClick", EventArgs.Empty);
        Assert.True(form.Visible);
    }

    [Fact]
    public void PostItemDeletesOnlyAfterAnAnswer()
    {
        StoreCredentials("wrong");
        // Init loads the settings PostItem uses; no add-in or form is started here.
        AppCurrentContext.GetInstance().Init();
        MailItem item = inbox[0];

        AppGeneralOperations operations = new AppGeneralOperations();
        // A portal refusal returns null and keeps the portal's message; a null item also returns
        // null, and the chart still counts zero reports.
        Assert.Null(operations.PostItem(item, true));
        Assert.Equal("Your username or password is wrong.", Get<string>(operations.Error, "message"));
        Assert.Null(new AppGeneralOperations().PostItem(null, true));
        Assert.Contains("<td>Reported</td><td>0</td>", AskPortal(Chart));

        StoreCredentials(Password);
        // Pointing the address elsewhere gives the generic error instead of a portal message.
        AppCurrentContext.GetInstance().Settings.PortalAddress = "admin.quarantine.example/elsewhere";
        operations = new AppGeneralOperations();
        Assert.Null(operations.PostItem(item, true));
        Assert.Equal("Cannot Post Item to Portal!", Get<string>(operations.Error, "message"));

        // This listener accepts one request and closes it without a body, so the post gets an
        // empty reply.
        int port = FreePort();
        HttpListener silent = new HttpListener();
        silent.Prefixes.Add(String.Format("http://127.0.0.1:{0}/", port));
        silent.Start();
        silent.BeginGetContext(request => silent.EndGetContext(request).Response.Close(), null);
        PortalRedirect.Register(port);
        AppCurrentContext.GetInstance().Settings.PortalAddress = "admin.quarantine.example";
        // The empty reply comes back as an empty string and, although the delete flag is set, all
        // three messages remain.
        Assert.Equal("", new AppGeneralOperations().PostItem(item, true));
        Assert.Equal(3, inbox.Count);
    }
}
