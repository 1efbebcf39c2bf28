/*
 * Exercises the main window on its own, without the add-in. Each test starts from Fresh(), and
 * most build the form through SpamView, which stores working credentials, shows the window and
 * opens the spam view. Tests drive controls by their private names through Get, Click and ClickRow
 * and answer message boxes through Answer. They read grid columns as text, where column 0 holds
 * the check box and column 2 the subject. Portal state is checked or changed directly with
 * AskPortal, using the Credentials query plus an action, so a test can see what the form sent or
 * make a later request fail.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using PriviRen;
using Telerik.WinControls.UI;
using Xunit;
using static Support;

public class FrmMainTests
{
    /// <summary>
    /// Query prefix for the portal's quarantine page with the test account; tests append an action
    /// and its parameters.
    /// </summary>
    private const string Credentials = "quarantineoutlook.php?username=user@example.com&password=secret";

    public FrmMainTests()
    {
        Fresh();
    }

    private static frmMain SpamView()
    {
        StoreCredentials(Password);
        frmMain form = new frmMain();
        form.showForm(form, null);
        // radMenuItem1 opens the spam view whose grids the tests read.
        Click(form, "radMenuItem1");
        return form;
    }

    [Fact]
    public void FirstStartShowsSettingsWithErrorMarkers()
    {
        // With nothing stored, the constructor alone shows the window on the settings panel with
        // both error markers and keeps the spam menu disabled.
        frmMain form = new frmMain();

        Assert.True(form.Visible);
        Assert.Equal("Settings", form.Text);
        Assert.True(Get<Panel>(form, "pnlSETTINGS").Visible);
        Assert.True(Get<PictureBox>(form, "pbError1").Visible && Get<PictureBox>(form, "pbError2").Visible);
        Assert.NotNull(Get<PictureBox>(form, "pbError1").Image);
        Assert.False(Get<RadMenuItem>(form, "radMenuItem1").Enabled);
    }

    [Fact]
    public void SaveChecksAndStoresCredentials()
    {
        frmMain form = new frmMain();
        RadMenuItem spamMenu = Get<RadMenuItem>(form, "radMenuItem1");

        // Each empty field gives its own error in turn, and nothing is written under the portal
        // key.
        Assert.Equal(new[] { "Error: Your username cannot be empty!" }, Answer("OK", () => Click(form, "sbtnSubmit")));
        Get<RadTextBox>(form, "txtEmail").Text = User;
        Assert.Equal(new[] { "Error: Your password cannot be empty!" }, Answer("OK", () => Click(form, "sbtnSubmit")));
        Assert.Null(Registry.CurrentUser.OpenSubKey(PortalKey).GetValue("email"));

        // A rejected password is still stored, though not as typed, while the spam menu stays
        // disabled and the marker stays shown.
        Get<RadTextBox>(form, "txtPasswd").Text = "wrong";
        Click(form, "sbtnSubmit");
        Assert.NotEqual("wrong", Registry.CurrentUser.OpenSubKey(PortalKey).GetValue("passwd"));
        Assert.False(spamMenu.Enabled);
        Assert.True(Get<PictureBox>(form, "pbError1").Visible);

        // Accepted credentials enable the spam menu and fill SpamInformation and TrustedSenders.
        Get<RadTextBox>(form, "txtPasswd").Text = Password;
        Click(form, "sbtnSubmit");
        Assert.True(spamMenu.Enabled);
        Assert.False(Get<PictureBox>(form, "pbError1").Visible);
        Assert.Contains("Cheap watches", form.SpamInformation);
        Assert.Contains("friend@example.com", form.TrustedSenders);

        // Characters that mean something in a query string (plus, ampersand, hash, space) are
        // still accepted, both here and in a new form reading the stored values.
        Get<RadTextBox>(form, "txtEmail").Text = "first+last@example.com";
        Get<RadTextBox>(form, "txtPasswd").Text = "p&ss #1+";
        Click(form, "sbtnSubmit");
        Assert.True(spamMenu.Enabled);
        Assert.True(Get<RadMenuItem>(new frmMain(), "radMenuItem1").Enabled);
    }

    [Fact]
    public void QuarantineListsEachTabAndRange()
    {
        frmMain form = SpamView();
        // Default range: two spam rows and one surespam row.
        Assert.Equal(new[] { "Cheap watches", "Weekly offers" }, Column(form, "dataGridView1", 2));
        Assert.Equal(new[] { "Verify your account" }, Column(form, "dataGridView2", 2));

        // A new range applies through Refresh on the selected tab; index 1 shows a different spam
        // set and index 2 a longer surespam list.
        Get<RadComboBox>(form, "cbDate").SelectedIndex = 1;
        Click(form, "btnRefresh");
        Assert.Equal(new[] { "You have won" }, Column(form, "dataGridView1", 2));

        Get<TabItem>(form, "tabSurespam").IsSelected = true;
        Get<RadComboBox>(form, "cbDate").SelectedIndex = 2;
        Click(form, "btnRefresh");
        Assert.Equal(new[] { "Verify your account", "Business proposal" }, Column(form, "dataGridView2", 2));
    }

    [Fact]
    public void SearchFiltersTheTabUntilTabsSwitch()
    {
        frmMain form = SpamView();

        // The filter ignores the apostrophe and exclamation mark, and it matches outside the
        // subject: "letters" finds Weekly offers by its sender, the one trusted in
        // CheckedRowsAreReleasedTrustedAndDismissed.
        Get<RadTextBox>(form, "txtSearch").Text = "ch'eap!";
        Assert.Equal(new[] { "Cheap watches" }, Column(form, "dataGridView1", 2));
        Get<RadTextBox>(form, "txtSearch").Text = "letters";
        Assert.Equal(new[] { "Weekly offers" }, Column(form, "dataGridView1", 2));

        // Switching tabs clears the search box, and the spam grid shows both rows again.
        Get<TabItem>(form, "tabSurespam").IsSelected = true;
        Assert.Equal("", Get<RadTextBox>(form, "txtSearch").Text);
        Assert.Equal(2, Column(form, "dataGridView1", 2).Length);
    }

    [Fact]
    public void CheckedRowsAreReleasedTrustedAndDismissed()
    {
        frmMain form = SpamView();
        // Each row click toggles the check box, so two clicks leave it clear and a third sets it.
        ClickRow(form, "dataGridView1", 0);
        ClickRow(form, "dataGridView1", 0);
        Assert.Equal(new[] { "False", "False" }, Column(form, "dataGridView1", 0));
        ClickRow(form, "dataGridView1", 0);
        Assert.Equal(new[] { "True", "False" }, Column(form, "dataGridView1", 0));

        // After a Yes, Release removes only the checked row.
        Answer("Yes", () => Click(form, "btnRelease"));
        Assert.Equal(new[] { "Weekly offers" }, Column(form, "dataGridView1", 2));

        ClickRow(form, "dataGridView1", 0);
        // Trusting removes the row and adds its sender to the portal's whitelist.
        Answer("Yes", () => Click(form, "btnTrust"));
        Assert.Empty(Column(form, "dataGridView1", 2));
        Assert.Contains("news@letters.example", AskPortal(Credentials + "&action=whitelist"));

        Get<TabItem>(form, "tabSurespam").IsSelected = true;
        // Reviewed empties the surespam tab with no row checked, and the portal stops listing that
        // message in range 3.
        Answer("Yes", () => Click(form, "btnReviewed"));
        Assert.Empty(Column(form, "dataGridView2", 2));
        Assert.DoesNotContain("prince@", AskPortal(Credentials + "&action=viewsurespam&range=3"));
    }

    [Fact]
    public void FailedRequestLeavesTheList()
    {
        frmMain form = SpamView();
        // A release sent straight to the portal beforehand makes the form's own release fail;
        // "Yes|OK" answers the confirmation and then the error box, which is entry 1, and both
        // rows stay.
        AskPortal(Credentials + "&action=release&mailitems=1");

        ClickRow(form, "dataGridView1", 0);
        Assert.Equal("Error!: There was an error sending your request, please try again later.",
            Answer("Yes|OK", () => Click(form, "btnRelease"))[1]);
        Assert.Equal(new[] { "Cheap watches", "Weekly offers" }, Column(form, "dataGridView1", 2));
    }

    [Fact]
    public void TrustedSendersAreAddedAndRemoved()
    {
        StoreCredentials(Password);
        frmMain form = new frmMain();
        form.showForm(form, null);
        Click(form, "radMenuItem2");
        // Column 1 of the trusted grid holds both full addresses and bare domains.
        Assert.Equal(new[] { "friend@example.com", "example.org" }, Column(form, "dgvTrustedSenders", 1));

        Get<RadTextBox>(form, "txtTrustedUser").Text = "partner.example";
        // Adding appends to the end of the list and clears the input box.
        Answer("Yes", () => Click(form, "btnTrustSender"));
        Assert.Equal(new[] { "friend@example.com", "example.org", "partner.example" }, Column(form, "dgvTrustedSenders", 1));
        Assert.Equal("", Get<RadTextBox>(form, "txtTrustedUser").Text);

        ClickRow(form, "dgvTrustedSenders", 0);
        // Remove drops only the clicked row.
        Answer("Yes", () => Click(form, "btnRemoveUser"));
        Assert.Equal(new[] { "example.org", "partner.example" }, Column(form, "dgvTrustedSenders", 1));
    }

    [Fact]
    public void StatisticsAndSettingsPanelsOpen()
    {
        frmMain form = SpamView();
        Click(form, "radMenuItem3");
        Assert.True(Get<Panel>(form, "pnlSTATSMAIN").Visible);
        Assert.Equal("Statistics", form.Text);
        // The statistics figures are checked on the portal's chart page with the same account.
        Assert.Contains("<td>Spam held</td><td>4</td>", AskPortal("agentchart.php?username=user@example.com&password=secret"));

        // Switching to settings also hides the statistics panel.
        Click(form, "radMenuItem4");
        Assert.Equal("Settings", form.Text);
        Assert.True(Get<Panel>(form, "pnlSETTINGS").Visible);
        Assert.False(Get<Panel>(form, "pnlSTATSMAIN").Visible);
    }

    [Fact]
    public void HourlyCheckFetchesAgainAndFailInvalidates()
    {
        frmMain form = SpamView();
        // Marking spam as reviewed on the portal changes what the next check fetches.
        AskPortal(Credentials + "&action=review&spamtype=viewspam");

        // The timer handler is called directly; a successful check replaces SpamInformation and
        // keeps the spam menu enabled.
        Call(form, "tmrCheck_Tick", form, null);
        Assert.DoesNotContain("Cheap watches", form.SpamInformation);
        Assert.True(Get<RadMenuItem>(form, "radMenuItem1").Enabled);

        // A password the portal rejects makes the next check disable the spam menu and return to
        // the settings panel.
        form.Password = "changed";
        Call(form, "tmrCheck_Tick", form, null);
        Assert.False(Get<RadMenuItem>(form, "radMenuItem1").Enabled);
        Assert.True(Get<Panel>(form, "pnlSETTINGS").Visible);
    }
}
