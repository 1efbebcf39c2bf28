/*
 * Runs a quarantine manager that lives in the system tray, reading credentials from the current
 * user's registry and talking to a remote quarantine service through plain HTTP GET requests. The
 * constructor loads the saved credentials and either shows the Settings panel or hides to the
 * tray; with credentials present it also starts an hourly timer and runs its first tick at once.
 * Each tick logs in and stores three raw XML replies (spam, sure spam, trusted senders) in string
 * fields. PopulateDataGrids later parses those cached strings and binds them to the grids through
 * BindingSources. The menu items swap which of four panels fills the window, and the action
 * buttons send the checked rows to the service, then fetch and rebind on an "OK" reply.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Web;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Win32;
using PriviRen.Properties;

namespace PriviRen
{
	/// <summary>
	/// The main frmMain for the PriviRen outllok plugin
	/// </summary>
	public partial class frmMain : Telerik.WinControls.RadForm
	{
        /// <summary>
        /// Basic constructor of form
        /// </summary>
        ///
        /// 
        public frmMain()
		{
			// The caches start as empty strings rather than null, so StringReader and later string
			// calls always receive a value before the first fetch has run.
			_SpamInformation = "";
			_SureSpamInformation = "";
			_TrustedSenders = "";
            _Username = "";
            _Password = "";
			// This must run before the tray icon is added, because InitializeComponent is what
			// creates the components container; before this call it is still null.
			InitializeComponent();
            // Because the icon is registered with components, the designer's Dispose disposes it
            // together with the form.
            components.Add(notifyIcon);
            notifyIcon.Icon = this.Icon;
            // Double-clicking the tray icon goes to showForm, which rebinds the spam grids from
            // the cached data and restores the window.
            notifyIcon.DoubleClick += new EventHandler(showForm);
          
            //if either username or password == "" then we show this thing
            RegistryKey OurKey = Registry.CurrentUser.CreateSubKey("Software\\OWN\\Outlook SMTP Security"); 
            
            // A missing value falls back to the "" default passed to GetValue, so an empty
            // registry leaves both settings boxes blank.
            txtEmail.Text = Convert.ToString(OurKey.GetValue("email",""));
            // The stored value passes through UnprotectPassword here and is written through
            // ProtectPassword in sbtnSubmit_Click, so these two calls have to stay paired.
            txtPasswd.Text = AppGeneralOperations.UnprotectPassword(Convert.ToString(OurKey.GetValue("passwd","")));
            OurKey.Close();
           
            // The form is hidden before InitializeForm runs, and InitializeForm then decides
            // whether it becomes visible.
            this.Visible = false;
            // The bool result is ignored; on failure InitializeForm has already shown the
            // exception text in a message box.
            InitializeForm();
            
            // This is the same trimmed test that sbtnSubmit_Click uses, so whitespace-only values
            // count as missing here.
            if ( (txtEmail.Text.Trim().Length > 0 &&  txtPasswd.Text.Trim().Length > 0))
            {
                // The designer sets the interval to 3600000 ms, which is one hour, so the first
                // automatic tick would not come for an hour.
                tmrCheck.Enabled = true;
                // Calling the tick directly fetches data at once. Its requests are synchronous, so
                // construction does not finish until the login and the three list requests have
                // returned.
                tmrCheck_Tick(this, null);
            }
            
            
		}

        /// <summary>
        /// Initalization method that laods registry keys and shows
        /// the first form of the plugin
        /// </summary>
        public bool InitializeForm()
		{
            // Any registry or UI exception in this block is reported in a message box and turns
            // into a false return.
            try
            {
                // In case we need to change where the data is stored
                RegistryKey OurKey = Registry.CurrentUser.CreateSubKey("Software\\OWN\\Outlook SMTP Security");               
                
                // These properties back every request URL. They receive the same values the
                // constructor put into the text boxes, but without trimming.
                Username = Convert.ToString(OurKey.GetValue("email",""));
                Password = AppGeneralOperations.UnprotectPassword(Convert.ToString(OurKey.GetValue("passwd","")));
                OurKey.Close();

                // This check does not trim, so a password made only of spaces passes here and the
                // form stays hidden.
                if (Username.Length <= 0 || Password.Length <= 0)
                {
                    // With no credentials, the form is brought up normally and InvalidateAccess
                    // locks the other menus on the Settings panel.
                    this.Visible = true;
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                    this.ShowInTaskbar = true;

                    InvalidateAccess();
                }
                else
                {
                    // Hide form again
                    this.Visible = false;
                    // The tray icon is turned on only in this branch; showForm turns it off again
                    // when the window is restored.
                    notifyIcon.Visible = true;
                }

                
                // LoadLogo returns null when the key, or the value inside it, is missing.
                String strInstallPath = LoadLogo();

                if (strInstallPath != null)
                {
                    // The path is joined straight onto the file name, so InstallPath has to end
                    // with a separator: "C:\App\" gives "C:\App\logo.png", but "C:\App" gives
                    // "C:\Applogo.png".
                    pbLogo.ImageLocation = String.Format("{0}logo.png", strInstallPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Application Error", MessageBoxButtons.OK);
                return false;
            }

            return true;
		}

        /// <summary>
        /// Read registry key for path and filename of logo.png
        /// </summary>
        /// <returns>Returns an absolute path that can be used to load the logo</returns>
        private String LoadLogo()
        {
            // This initial "" is always overwritten or bypassed, because the try either assigns
            // the registry value or returns null.
            String absText = "";

           // Try to open the key
            try
            {        

                // OpenSubKey returns null for a missing key; the resulting NullReferenceException
                // on GetValue lands in the catch. A non-string value fails the cast and lands
                // there too.
                RegistryKey OurKey = Registry.CurrentUser.OpenSubKey("Software\\OWN\\Outlook SMTP Security");
                absText = (String) OurKey.GetValue("InstallPath");
                OurKey.Close();

                
            }
           catch (Exception)
           {
               // Null tells InitializeForm to leave the logo box empty.
               return null;
           }
            
            // This can also be null, because GetValue returns null for a missing value name
            // without throwing.
            return absText;
        }

        /// <summary>
        /// Method to handle spam quarantine button click
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The associated event for the button click</param>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            // Every menu handler follows the same pattern: undock and hide the other three panels,
            // then bring the chosen one forward, dock it Fill and show it. The designer parks the
            // inactive panels off to the side with Dock None.
            this.Text = "SPAM Quarantine";
            
            pnlSTATSMAIN.Visible = false;
            pnlSTATSMAIN.Dock = DockStyle.None;

            pnlTRUSTEDMAIN.Visible = false;
            pnlTRUSTEDMAIN.Dock = DockStyle.None;

            pnlSETTINGS.Visible = false;
            pnlSETTINGS.Dock = DockStyle.None;

            // Both grids are rebound from the cached strings without any network call, so they
            // show whatever the last tick or refresh fetched.
            PopulateDataGrids(0);
            PopulateDataGrids(1);

            // BringToFront puts the panel first in the z-order, and WinForms docks the front
            // control last. That lets Fill take only the space left below the top panel and the
            // menu and above the status strip.
            pnlSPAMMAIN.BringToFront();
            pnlSPAMMAIN.Dock = DockStyle.Fill;
            pnlSPAMMAIN.Visible = true;
        }

        /// <summary>
        /// Method to handle trusted list button click
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The associated event for the button click</param>
        private void radMenuItem2_Click(object sender, EventArgs e)
        {
            //Trusted senders is Item 2

            this.Text = "Trusted Senders";
            // Same panel switch as the spam item, here for the trusted list.
            pnlSTATSMAIN.Visible = false;
            pnlSTATSMAIN.Dock = DockStyle.None;

            pnlSPAMMAIN.Visible = false;
            pnlSPAMMAIN.Dock = DockStyle.None;

            pnlSETTINGS.Visible = false;
            pnlSETTINGS.Dock = DockStyle.None;

            // The trusted grid uses cache type 2. A parse failure there shows the exception in a
            // message box, unlike the silent spam cases.
            PopulateDataGrids(2);

            pnlTRUSTEDMAIN.BringToFront();
            pnlTRUSTEDMAIN.Dock = DockStyle.Fill;
            pnlTRUSTEDMAIN.Visible = true;

        }

        /// <summary>
        /// Method to handle statistics button click
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The associated event for the button click</param>
        private void radMenuItem3_Click(object sender, EventArgs e)
        {
            //Statistics is number 3
            this.Text = "Statistics";
            // Same panel switch, here for the statistics browser.
            pnlSPAMMAIN.Visible = false;
            pnlSPAMMAIN.Dock = DockStyle.None;

            pnlTRUSTEDMAIN.Visible = false;
            pnlTRUSTEDMAIN.Dock = DockStyle.None;

            pnlSETTINGS.Visible = false;
            pnlSETTINGS.Dock = DockStyle.None;

            // The statistics page is reloaded on every click, with both credentials UrlEncoded
            // into the query string of the request.
            wbStats.Url = new Uri(String.Format("https://admin.quarantine.example/agentchart.php?username={0}&password={1}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password)));
            pnlSTATSMAIN.BringToFront();
            pnlSTATSMAIN.Dock = DockStyle.Fill;
            pnlSTATSMAIN.Visible = true;
        }

        /// <summary>
        /// Method to handle settings button click
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The associated event for the button click</param>
        private void radMenuItem4_Click(object sender, EventArgs e)
        {
            //Settings is Item 4
            this.Text = "Settings";
            
            // The settings panel needs no data, so nothing is fetched or rebound here.
            pnlSPAMMAIN.Visible = false;
            pnlSPAMMAIN.Dock = DockStyle.None;

            pnlTRUSTEDMAIN.Visible = false;
            pnlTRUSTEDMAIN.Dock = DockStyle.None;

            pnlSTATSMAIN.Visible = false;
            pnlSTATSMAIN.Dock = DockStyle.None;

            pnlSETTINGS.BringToFront();
            pnlSETTINGS.Dock = DockStyle.Fill;
            pnlSETTINGS.Visible = true;

        }

        /// <summary>
        /// Gets and sets the spam information variable
        /// </summary>
        public string SpamInformation
		{
			// Holds the raw text of the last viewspam reply, or "FAIL" when that request failed;
			// PopulateDataGrids(0) parses it as XML.
			get {
				return this._SpamInformation;
			}
			set {
				this._SpamInformation = value;
			}
		}

        /// <summary>
        /// Gets and sets the SureSpam Information Variable
        /// </summary>
        public string SureSpamInformation
        {
            get
            {
                // Holds the raw text of the last viewsurespam reply, which PopulateDataGrids(1)
                // parses.
                return this._SureSpamInformation;
            }
            set
            {
                this._SureSpamInformation = value;
            }
        }

        /// <summary>
        /// Gets and sets the Trusted Senders list
        /// </summary>
        public string TrustedSenders
        {
            get
            {
                // Holds the raw whitelist reply, which PopulateDataGrids(2) parses and
                // getSelectedMessages(3) reads back through the grid.
                return this._TrustedSenders;
            }
            set
            {
                this._TrustedSenders = value;
            }
        }

        #region User Variables
        /// <summary>
        /// Gets and sets the username (email address)
        /// </summary>
        public string Username
        {
            get
            {
                // The email address from the registry or the Save button, UrlEncoded into every
                // request.
                return this._Username;
            }
            set
            {
                this._Username = value;
            }
        }

        /// <summary>
        /// Gets and sets the password
        /// </summary>
        public string Password
        {
            get
            {
                // Kept in memory as typed, after UnprotectPassword; only the registry copy passes
                // through ProtectPassword.
                return this._Password;
            }
            set
            {
                this._Password = value;
            }
        }
        #endregion


        /// <summary>
        /// Removes special characters from a text string to allow better filtering
        /// </summary>
        /// <param name="newstring">the string to have its special characters removed</param>
        /// <returns></returns>
        private string RemoveSpecialCharacters(string newstring)
        {
            // The result goes inside a quoted LIKE literal in a DataView filter, so characters
            // that could end the literal or act as wildcards and brackets in that syntax are
            // stripped. For example, "O'Neil [sale]*" becomes "ONeil sale".
            newstring = newstring.Replace(@"!", "");
            newstring = newstring.Replace(@"#", "");
            newstring = newstring.Replace(@"$", "");
            newstring = newstring.Replace(@"%", "");
            newstring = newstring.Replace(@"^", "");
            newstring = newstring.Replace(@"&", "");
            newstring = newstring.Replace(@"*", "");
            newstring = newstring.Replace(@"(", "");
            newstring = newstring.Replace(@")", "");
            newstring = newstring.Replace(@"/", "");
            newstring = newstring.Replace(@"\", "");
            newstring = newstring.Replace(@"[", "");
            newstring = newstring.Replace(@"]", "");
            newstring = newstring.Replace(@"{", "");
            newstring = newstring.Replace(@"}", "");
            newstring = newstring.Replace(@"~", "");
            newstring = newstring.Replace(@"<", "");
            newstring = newstring.Replace(@">", "");
            // The single quote matters most, because it would close the '%...%' literal built in
            // txtSearch_TextChanged_1.
            newstring = newstring.Replace(@"'", "");


            // Characters that are not listed, such as letters, digits, '@', '.' and '-', pass
            // through unchanged.
            return newstring;
        }

        /// <summary>
        /// Retrieves a web page from the URL passed and returns the resulting string
        /// </summary>
        /// <param name="URL">The URL to retrieve</param>
        /// <returns></returns>
        private string GetWebData(string URL)
        {
            // Every service call goes through this method: a synchronous GET run on the UI thread,
            // with the reply body returned as text.
            HttpWebRequest wrGETURL = null;

            // The Uri is built outside the try, so a malformed URL throws to the caller instead of
            // returning "FAIL".
            Uri newURL = new Uri(URL);

            // The cast holds because the URLs passed in are http or https.
            wrGETURL = (HttpWebRequest)WebRequest.Create(newURL);
            wrGETURL.Method = "GET";

            string text = string.Empty;

            // Fetch the response from wrWEBPage
            try
            {
                // The nested usings dispose the reader, the stream and the response even if
                // ReadToEnd throws. The body is decoded as UTF-8 whatever the response headers
                // say.
                using (HttpWebResponse response = (HttpWebResponse)wrGETURL.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    // Read the response into a string variable
                    text = reader.ReadToEnd();
                }
            }

            catch 
            { 
                // Any failure, including an HTTP error status (which GetResponse raises as an
                // exception), becomes the literal "FAIL". Callers cannot tell this apart from a
                // server that replies "FAIL".
                return "FAIL"; 
            }

            return text;
        }

        /// <summary>
        /// Returns a list of selected messages to hand to operations like release or trust
        /// </summary>
        /// <param name="spam_type">The type of messages to operate on</param>
        /// <returns></returns>
        private string getSelectedMessages(int spam_type)
        {
            // The numbering here is 1 = spam grid, 2 = sure spam grid, 3 = trusted grid, which is
            // one higher than PopulateDataGrids uses. Any other value returns "".
            StringBuilder messages = new StringBuilder();
            Boolean firstValue = true;

            // The checked rows' values are joined with "<br />". Checking rows whose VALUEID is 17
            // and 42 yields "17<br />42", and checking nothing yields "", which callers treat as
            // "no prompt, no request".
            switch (spam_type)
            {
                //Get Selected Messages from SPAM
                case 1:
                    Telerik.WinControls.UI.GridViewRowCollection spamRows = dataGridView1.Rows;

                    if (spamRows.Count > 0)
                    {
                        foreach (Telerik.WinControls.UI.GridViewRowInfo row in spamRows)
                        {
                            // Comparing ToString with "True" accepts both a bool true and the
                            // string "True" written by the CellClick handlers.
                            if(row.Cells[0].Value.ToString() == "True")
                            {
                                if (firstValue)
                                {
                                    // Cell 4 is the hidden VALUEID column, the fifth column
                                    // defined in the designer.
                                    messages.Append(row.Cells[4].Value.ToString());
                                    firstValue = false;
                                }
                                else
                                {
                                    // The separator is added only before the second and later
                                    // values, so there is never a leading or trailing separator.
                                    messages.Append("<br />");
                                    messages.Append(row.Cells[4].Value.ToString());
                                }
                            }
                        }
                    }

                    break;

                //Get Selected Messages from SureSPAM
                case 2:
                    Telerik.WinControls.UI.GridViewRowCollection sureSpamRows = dataGridView2.Rows;

                    if (sureSpamRows.Count > 0)
                    {
                        foreach (Telerik.WinControls.UI.GridViewRowInfo row in sureSpamRows)
                        {
                            if (row.Cells[0].Value.ToString() == "True")
                            {
                                if (firstValue)
                                {
                                    // Sure spam rows use the same layout, so cell 4 is again
                                    // VALUEID.
                                    messages.Append(row.Cells[4].Value.ToString());
                                    firstValue = false;
                                }
                                else
                                {
                                    messages.Append("<br />");
                                    messages.Append(row.Cells[4].Value.ToString());
                                }
                            }
                        }
                    }

                    break;

                //Get Selected Messages from Trusted Senders
                case 3:
                    Telerik.WinControls.UI.GridViewRowCollection trustedRows = dgvTrustedSenders.Rows;

                    if (trustedRows.Count > 0)
                    {
                        foreach (Telerik.WinControls.UI.GridViewRowInfo row in trustedRows)
                        {
                            if (row.Cells[0].Value.ToString() == "True")
                            {
                                if (firstValue)
                                {
                                    // In the trusted grid, cell 1 is the TRUSTED column, so sender
                                    // addresses or domains are collected instead of IDs.
                                    messages.Append(row.Cells[1].Value.ToString());
                                    firstValue = false;
                                }
                                else
                                {
                                    messages.Append("<br />");
                                    messages.Append(row.Cells[1].Value.ToString());
                                }
                            }
                        }
                    }

                    break;
            }
            
            // Return String value
            return messages.ToString();
        }

        /// <summary>
        /// Fills the selected gridview with all messages in the cache
        /// </summary>
        /// <param name="Type">The type of messages to get out of cache</param>
        public void PopulateDataGrids(int Type)
        {
            // The numbering here is 0 = spam, 1 = sure spam, 2 = trusted senders. Each case parses
            // its cached string with schema inference and binds the first table through a DataView
            // and a BindingSource.
            switch (Type)
            {
                //Should we populate the datagrid for spam?
                case 0:
                    try{

                        DataSet spamDataSet = new DataSet();
                        // Empty or "FAIL" text is not XML, so ReadXml throws. The empty catch then
                        // leaves the grid bound to its previous data.
                        spamDataSet.ReadXml(new StringReader(SpamInformation), System.Data.XmlReadMode.Auto);

                        // XML that parses into no tables unbinds the grid instead.
                        if (spamDataSet.Tables.Count > 0)
                        {
                            DataTableCollection collection = spamDataSet.Tables;
                            DataView view = new DataView(collection[0]);

                            // The BindingSource wraps the DataView so that the search box can
                            // filter it later through source_spam.Filter.
                            source_spam.DataSource = view;
                            // With generation turned off, only the designer's columns show, filled
                            // from fields named ISCHECKED, FROM, SUBJECT, RECEIVED and VALUEID.
                            dataGridView1.MasterGridViewTemplate.AutoGenerateColumns = false;
                            dataGridView1.DataSource = source_spam;

                            // This moves the current row to the first row; it does not tick the
                            // checkbox.
                            dataGridView1.GridNavigator.SelectFirstRow();
                        }
                        else
                        {
                            dataGridView1.DataSource = null;
                        }
                    }
                    catch(Exception)
                    {
                    }
                    
                break; 

                //Should we populate the datagrid for surespam?
                case 1:
                    try
                    {
                        DataSet sureSpamDataSet = new DataSet();
                        // Same parse and bind as case 0, but from the sure spam cache into
                        // dataGridView2.
                        sureSpamDataSet.ReadXml(new StringReader(SureSpamInformation), System.Data.XmlReadMode.Auto);

                        if (sureSpamDataSet.Tables.Count > 0)
                        {
                            DataTableCollection collection = sureSpamDataSet.Tables;
                            DataView view = new DataView(collection[0]);

                            source_surespam.DataSource = view;
                            dataGridView2.MasterGridViewTemplate.AutoGenerateColumns = false;
                            dataGridView2.DataSource = source_surespam;

                            dataGridView2.GridNavigator.SelectFirstRow();
                        }
                        else
                        {
                            // A sure spam reply with no tables clears the grid.
                            dataGridView2.DataSource = null;
                        }

                        
                    }

                    
                    catch(Exception)
                    {
                    }
                break;

                 //Populate the datagrid for trusted senders
                case 2:
                    try
                    {
                        DataSet trustedDataSet = new DataSet();                        
                        // Trusted senders parse the same way from the whitelist cache.
                        trustedDataSet.ReadXml(new StringReader(TrustedSenders), System.Data.XmlReadMode.Auto);
                                                                        
                        // There is no table-count check here, so XML without tables makes
                        // collection[0] throw into the catch below.
                        DataTableCollection collection = trustedDataSet.Tables;
                        DataView view = new DataView(collection[0]);

                        source_trusted.DataSource = view;
                        dgvTrustedSenders.MasterGridViewTemplate.AutoGenerateColumns = false;
                        dgvTrustedSenders.DataSource = source_trusted;
                        dgvTrustedSenders.GridNavigator.SelectFirstRow();
                    }
                    catch (Exception ex)
                    {
                        // Unlike the spam cases, a failure here shows the full exception text.
                        MessageBox.Show(ex.ToString());
                    }

                break;
            }
        }

       
        
        /// <summary>
        /// Gets information from quarantine.
        /// </summary>
        /// <param name="Range"></param>
        /// <param name="Type"></param>
        public void UpdateSpamInformation(int Range, int Type)
        {
            // This only refreshes a cache string; the grid changes only when PopulateDataGrids
            // runs afterward. Callers pass cbDate.SelectedIndex + 1, so Today gives 1, Yesterday
            // 2, Last 7 Days 3, and no selection (-1) gives 0.
            switch (Type)
            {
                case 0:
                    // A "FAIL" reply still replaces the cache, so the next populate fails to parse
                    // and keeps the old rows.
                    SpamInformation = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=viewspam&range={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), Range));
                break;

                case 1:
                SureSpamInformation = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=viewsurespam&range={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), Range));
                break;

                case 2:
                    // The whitelist request has no range, so Range is ignored for type 2.
                    TrustedSenders = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=whitelist", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password)));
                    break;
            }
        }

        /// <summary>
        /// Method to handle the filtering of spam in the gridview
        /// </summary>
        /// <param name="sender">The Textbox</param>
        /// <param name="e">The eventhandler for the textbox change</param>
        private void txtSearch_TextChanged_1(object sender, EventArgs e)
        {

            // One exact lowercased phrase opens frmEasterEgg as a modal dialog. The filtering
            // below still runs with the same text afterward.
            if(txtSearch.Text.ToLower() == "this shit fucking sucks, sam"  || txtSearch.Text.ToLower() == "this shit fucking sucks sam")
            {
                frmEasterEgg easterEgg = new frmEasterEgg();
                easterEgg.ShowDialog();
            }
            // The text is stripped of filter-breaking characters before it goes into the
            // expression.
            string data = RemoveSpecialCharacters(txtSearch.Text);

            // Only the visible tab's source is filtered; the other tab keeps its filter until
            // tcSpam_TabSelected clears both.
            if (tabSpam.IsSelected)
            {
                // For "ebay" this becomes "From Like '%ebay%' OR Subject Like '%ebay%'", matched
                // against the FROM and SUBJECT columns. An empty box gives '%%', which matches
                // every row that has a non-null From or Subject.
                source_spam.Filter = String.Format("From Like '%{0}%' OR Subject Like '%{0}%'", data);

            }
            else
            {
                // Same filter expression, applied to the sure spam view.
                source_surespam.Filter = String.Format("From Like '%{0}%' OR Subject Like '%{0}%'", data);
            }
        }

        /// <summary>
        /// Method to handle the tabselected event for the tab items
        /// </summary>
        /// <param name="sender">The tabstrip</param>
        /// <param name="args">The tabselected event</param>
        private void tcSpam_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs args)
        {
            // Clearing the box fires TextChanged and sets a '%%' filter; the two assignments after
            // it then remove the filters from both views.
            txtSearch.Text = "";
            
            source_spam.Filter = null;
            source_surespam.Filter = null;
        }

        /// <summary>
        /// Method to handle the refresh button click event
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The click event associated with the button</param>
        private void btnRefresh_Click_1(object sender, EventArgs e)
        {
            // Refresh fetches and rebinds only the visible tab, using the chosen date range.
            if (tabSpam.IsSelected)
            {
                UpdateSpamInformation((cbDate.SelectedIndex+1),0);
                PopulateDataGrids(0);
            }
            else
            {
                UpdateSpamInformation((cbDate.SelectedIndex + 1), 1);
                PopulateDataGrids(1);
            }
        }

        /// <summary>
        /// Method to catch the event for dismiss messages button
        /// </summary>
        /// <param name="sender">The Button</param>
        /// <param name="e">The associated click event</param>
        private void btnReviewed_Click_1(object sender, EventArgs e)
        {
            // The result stays "" when the user answers No, so the "OK" check below fails and
            // nothing is fetched.
            String result = "";

            if (tabSpam.IsSelected)
            {
                DialogResult dialogResult;

                // Confirmation window
                dialogResult = MessageBox.Show("Mark all of the current Spam messages as reviewed?",
                    "Review Messages", //Title of Message Box
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    // Review the messages
                    result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=review&spamtype=viewspam", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password)));
                }

                // This check runs even when the dialog was declined; it passes only after a
                // confirmed request that returned exactly "OK".
                if (result == "OK")
                {
                    // After dismissal the list is fetched with range 1, whatever is selected in
                    // cbDate.
                    UpdateSpamInformation(1, 0);
                    PopulateDataGrids(0);
                }

            }
            else
            {
                DialogResult dialogResult;

                // Confirmation window
                dialogResult = MessageBox.Show("Mark all of the current Sure Spam messages as reviewed?",
                    "Review Messages", //Title of Message Box
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=review&spamtype=viewsurespam", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password)));

                }

                // Same flow as the spam branch, here for sure spam messages.
                if (result == "OK")
                {
                    UpdateSpamInformation(1, 1);
                    PopulateDataGrids(1);
                }
            }
        }

        /// <summary>
        /// Method to catch the event for release button
        /// </summary>
        /// <param name="sender">The Button</param>
        /// <param name="e">The associated click event</param>
        private void btnRelease_Click_1(object sender, EventArgs e)
        {
           //This needs to check spam or surespam based on the active tab control
            if (tabSpam.IsSelected)
            {
                // Release sends the checked VALUEIDs of the visible tab; with nothing checked, no
                // prompt appears.
                String messages = getSelectedMessages(1);

                if (messages != "")
                {
                    //Are you sure dialog
                    DialogResult dialogResult;

                    // Confirmation window
                    dialogResult = MessageBox.Show("Are you sure you want to release the selected messages?",
                        "Release Messages", //Title of Message Box
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                    {

                        // The ID list goes into the query as-is, without UrlEncode, so the Uri
                        // constructor escapes characters such as the space in "<br />".
                        String result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=release&mailitems={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), messages));

                        // Any reply other than exactly "OK", including a network "FAIL", shows the
                        // generic error box.
                        if (result == "OK")
                        {
                            // On success the list is fetched again with the current date range and
                            // rebound, so released messages drop out of the grid.
                            UpdateSpamInformation((cbDate.SelectedIndex+1), 0);
                            PopulateDataGrids(0);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
            }
            else
            {
                // The sure spam branch repeats the same release flow against dataGridView2.
                String messages = getSelectedMessages(2);

                if (messages != "")
                {
                    //Are you sure dialog
                    DialogResult dialogResult;

                    // Confirmation window
                    dialogResult = MessageBox.Show("Are you sure you want to release the selected messages?",
                        "Release Messages", //Title of Message Box
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                    {
                        String result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=release&mailitems={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), messages));

                        if (result == "OK")
                        {
                            // The refetch uses the same date range, here for the sure spam cache.
                            UpdateSpamInformation((cbDate.SelectedIndex+1), 1);
                            PopulateDataGrids(1);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to catch the event for trust sender button
        /// </summary>
        /// <param name="sender">The Button</param>
        /// <param name="e">The associated click event</param>
        private void btnTrust_Click_1(object sender, EventArgs e)
        {
            // Trust sends message IDs, not sender addresses, using action=trust; the spam and sure
            // spam branches differ only in grid and cache.
            if (tabSpam.IsSelected)
            {
                String messages = getSelectedMessages(1);

                if (messages != "")
                {
                    //Are you sure dialog
                    DialogResult dialogResult;

                    // Confirmation window
                    dialogResult = MessageBox.Show("Are you sure you want to trust the selected users?",
                        "Trust Users", //Title of Message Box
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                    {
                        String result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=trust&mailitems={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), messages));

                        if (result == "OK")
                        {
                            UpdateSpamInformation((cbDate.SelectedIndex+1), 0);
                            PopulateDataGrids(0);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
            }
            else if (tabSurespam.IsSelected)
            {
                // Selected sure spam IDs are collected the same way as for the spam tab.
                String messages = getSelectedMessages(2);

                if (messages != "")
                {
                    //Are you sure dialog
                    DialogResult dialogResult;

                    // Confirmation window
                    dialogResult = MessageBox.Show("Are you sure you want to trust the selected users?",
                        "Trust Users", //Title of Message Box
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                    {
                        String result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=trust&mailitems={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), messages));

                        if (result == "OK")
                        {
                            UpdateSpamInformation((cbDate.SelectedIndex+1), 1);
                            PopulateDataGrids(1);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to handle the input of username and password, checks 
        /// for empty strings and validation of correct username/password
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The eventhandler for the button's click</param>
        private void sbtnSubmit_Click(object sender, EventArgs e)
        {
            // When both fields are blank, only the username message shows, because the email is
            // checked first.
            if (txtEmail.Text.Trim().Length <= 0 || txtPasswd.Text.Trim().Length <= 0)
            {
                
                if (txtEmail.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("Your username cannot be empty!", "Error", MessageBoxButtons.OK);

                }
                else
                {
                    MessageBox.Show("Your password cannot be empty!", "Error", MessageBoxButtons.OK);
                }


                // A failed check locks the menus again, even if earlier credentials had worked.
                InvalidateAccess();
            }
            else
            {
                // Writes the values to the registry
                RegistryKey OurKey = Registry.CurrentUser.CreateSubKey("Software\\OWN\\Outlook SMTP Security");
                // The untrimmed text is stored and also becomes Username for all later requests.
                OurKey.SetValue("email", txtEmail.Text);
                Username = txtEmail.Text;
                // Only the registry copy is protected; Password keeps the text as typed.
                OurKey.SetValue("passwd", AppGeneralOperations.ProtectPassword(txtPasswd.Text));
                OurKey.Close();
                Password = txtPasswd.Text;
            }

            // This repeats the else-branch condition, so a successful save immediately triggers a
            // login through the tick. The tick calls ValidAccess or InvalidateAccess, and the
            // Settings panel stays in view either way.
            if (txtEmail.Text.Trim().Length > 0 && txtPasswd.Text.Trim().Length > 0)
            {
                tmrCheck.Enabled = true;
                tmrCheck_Tick(this, null);
            }


        }

        /// <summary>
        /// Method to handle adding a sender to the whitelist database
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The event associated with the button click</param>
        private void btnTrustSender_Click(object sender, EventArgs e)
        {
            // Whatever is in the text box, even nothing, goes to the prompt and then to the
            // request.
            DialogResult dialogResult;

                // Confirmation window
                dialogResult = MessageBox.Show(String.Format("Are you sure you want to add {0} to you trusted list?", txtTrustedUser.Text),
                    "Trust Senders", //Title of Message Box
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    String result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=addsender&trustedsender={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), HttpUtility.UrlEncode(txtTrustedUser.Text)));

                    
                    if (result == "OK")
                    {
                        // The box is cleared only on success, so a failed entry stays in place for
                        // another try.
                        txtTrustedUser.Clear();
                        // Range 0 is ignored for type 2; this fetches the whitelist again and
                        // rebinds it.
                        UpdateSpamInformation(0, 2);
                        PopulateDataGrids(2);
                    }
                    else
                    {
                        MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
        }

        /// <summary>
        /// Method to handle removing a sender from the whitelist database
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The event associated with the button click</param>
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            String users = getSelectedMessages(3);

            if (users != "")
            {
                //Are you sure dialog
                DialogResult dialogResult;

                // Confirmation window
                dialogResult = MessageBox.Show("Are you sure you want to remove the selected users from your trusted sender list?",
                    "Removed Trusted Senders", //Title of Message Box
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    // The server receives the joined list as the senderlist parameter and must
                    // reply exactly "OK".
                    String result = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=deletesenders&senderlist={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), HttpUtility.UrlEncode(users)));

                    if (result == "OK")
                    {
                        // On success the trusted list is fetched again and rebound, so removed
                        // senders disappear from the grid.
                        UpdateSpamInformation(0, 2);
                        PopulateDataGrids(2);
                    }
                    else
                    {
                        MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }



        }
        
        /// <summary>
        /// An event method that handles the showing of the form
        /// </summary>
        /// <param name="sender">The notifyIcon</param>
        /// <param name="e">The eventhandler for the notifyIcon dbl click</param>
        public void showForm(object sender, EventArgs e)
        {
            //First populat the data grids with the data I've downloaded
            PopulateDataGrids(0);
            // The spam grids are rebound first so that data fetched by ticks while the form was
            // hidden appears. The trusted grid is not rebound here.
            PopulateDataGrids(1);

            // The tray icon and the visible window are kept mutually exclusive; FormClosing
            // reverses this step.
            notifyIcon.Visible = false;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Visible = true;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Hourly timer for updating spam and surespam data and displaying response alerts.
        /// </summary>
        /// <param name="sender">The timer that called this method</param>
        /// <param name="e">The eventArgs</param>
        private void tmrCheck_Tick(object sender, EventArgs e)
        {
            ArrayList pfields = new ArrayList();
            pfields.Add("email");
            pfields.Add("password");
            Hashtable pvalues = new Hashtable();
            pvalues.Add("email", Username);
            pvalues.Add("password", Password);
            
            //You need to do authentication or you cannot get the other things
            
            String str = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=login", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password)));

            // The login reply is checked with Contains, so a network failure and any reply
            // containing "FAIL" both lock the UI; every other reply counts as valid.
            if (str.Contains("FAIL"))
            {
                // The timer keeps running after this, so each hourly tick retries with the same
                // stored credentials.
                InvalidateAccess();
            }
            else
            {
                // After a valid login the three caches are replaced but not rebound. The grids
                // show the new data only after showForm, a menu click or a button action.
                ValidAccess();
                // The tick always fetches range 1, regardless of cbDate. A WinForms timer ticks on
                // the UI thread, so these four sequential requests block the window.
                SpamInformation = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=viewspam&range={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password),1));
                SureSpamInformation = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=viewsurespam&range={2}", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password), 1));

                // The whitelist cache is replaced in the same tick but shown only when the Trusted
                // Senders item rebinds it.
                TrustedSenders = GetWebData(String.Format("https://admin.quarantine.example/quarantineoutlook.php?username={0}&password={1}&action=whitelist", HttpUtility.UrlEncode(Username), HttpUtility.UrlEncode(Password)));

            }
        }

        /// <summary>
        /// An event method that handles the closing of the form 
        /// </summary>
        /// <param name="sender">The frmMain</param>
        /// <param name="e">The eventhandler for the form closing event</param>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into hide-to-tray; closes for other reasons, such as a
            // shutdown or an application exit, go ahead normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form alive so that the timer and the cached data survive
                // while it sits in the tray.
                e.Cancel = true;
                this.Visible = false;
                this.ShowInTaskbar = false;
                notifyIcon.Visible = true;
            }
        }

        /// <summary>
        /// Toggles the UI to a state where the user cannot move on until they input
        /// working username and password
        /// </summary>
        private void InvalidateAccess() 
        {
            // Menu item 4 (Settings) stays enabled, so the user can always reach the credential
            // fields.
            radMenuItem1.Enabled = false;
            radMenuItem2.Enabled = false;
            radMenuItem3.Enabled = false;
            // Both error icons sit next to the email and password boxes to mark them as rejected.
            pbError1.Visible = true;
            pbError2.Visible = true;

            this.Text = "Settings";

            
            pnlSTATSMAIN.Dock = DockStyle.None;
            pnlSTATSMAIN.Visible = false;
            
            pnlTRUSTEDMAIN.Dock = DockStyle.None;
            pnlTRUSTEDMAIN.Visible = false;

            pnlSPAMMAIN.Dock = DockStyle.None;
            pnlSPAMMAIN.Visible = false;

            // Unlike the menu handlers, this does not call BringToFront; it relies on the Settings
            // panel's existing z-order.
            pnlSETTINGS.Dock = DockStyle.Fill;
            pnlSETTINGS.Visible = true;
        }
        
        /// <summary>
        /// Toggles the UI to a state where the user can begin using the controls for
        /// this plugin
        /// </summary>
        private void ValidAccess()
        {
            // This only re-enables the menus and hides the error icons; whatever panel is showing
            // stays in place.
            radMenuItem1.Enabled = true;
            radMenuItem2.Enabled = true;
            radMenuItem3.Enabled = true;

            pbError1.Visible = false;
            pbError2.Visible = false;

        }


        /// <summary>
        /// The method that catches the select and deselect in the GridView
        /// </summary>
        /// <param name="sender">The Grid</param>
        /// <param name="e">The associated click event for the content in the gridview</param>
        private void dataGridView1_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            //select row item
            if (Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value) == "True")
                dataGridView1.Rows[e.RowIndex].Cells[0].Value = "False";
            else
                dataGridView1.Rows[e.RowIndex].Cells[0].Value = "True";
        }

        /// <summary>
        /// The method that catches the select and deselect in the GridView
        /// </summary>
        /// <param name="sender">The Grid</param>
        /// <param name="e">The associated click event for the content in the gridview</param>
        private void dataGridView2_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            //select row item
            if (Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[0].Value) == "True")
                dataGridView2.Rows[e.RowIndex].Cells[0].Value = "False";
            else
                dataGridView2.Rows[e.RowIndex].Cells[0].Value = "True";
        }

        /// <summary>
        /// Method to handle the showing of the form
        /// </summary>
        public void ShowSettings()
        {
            // This public entry point opens the window directly on the Settings panel.
            this.Text = "Settings";
            pnlSPAMMAIN.Dock = DockStyle.None;
            pnlSPAMMAIN.Visible = false;

            pnlTRUSTEDMAIN.Dock = DockStyle.None;
            pnlTRUSTEDMAIN.Visible = false;

            pnlSTATSMAIN.Dock = DockStyle.None;
            pnlSTATSMAIN.Visible = false;

            pnlSETTINGS.Dock = DockStyle.Fill;
            pnlSETTINGS.Visible = true;

            // showForm also rebinds the spam grids and hides the tray icon, so passing null event
            // args is harmless here.
            this.showForm(this, null);

        }

        /// <summary>
        /// The method that catches the select and deselect in the GridView
        /// </summary>
        /// <param name="sender">The Grid</param>
        /// <param name="e">The associated click event for the content in the gridview</param>
        private void dgvTrustedSenders_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            //select row item
            if (Convert.ToString(dgvTrustedSenders.Rows[e.RowIndex].Cells[0].Value) == "True")
                dgvTrustedSenders.Rows[e.RowIndex].Cells[0].Value = "False";
            else
                dgvTrustedSenders.Rows[e.RowIndex].Cells[0].Value = "True";
        }

        /// <summary>
        /// The handler is empty; the date choice takes effect only when Refresh, Release or Trust
        /// reads cbDate.SelectedIndex.
        /// </summary>
        private void cbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }



        
        
       

	}
}
