// Stand-in host for Outlook, which can't be had here: does Outlook's part and no more. It loads
// the .eml files of a folder into the stand-in inbox, shows them in the explorer window, starts
// the add-in, runs the message loop and shuts the add-in down at exit. The setting PORTAL_PORT
// (an environment variable, 8765 when unset) points the portal's address at the portal stand-in.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;
using PriviRen;
using StandIns;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            PortalRedirect.Register(int.Parse(Environment.GetEnvironmentVariable("PORTAL_PORT") ?? "8765"));
            Application outlook = new Application();
            LoadInbox(outlook, args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inbox"));
            ThisAddIn addIn = new ThisAddIn { HostApplication = outlook };
            addIn.OnStartup();
            System.Windows.Forms.Application.Run(outlook.ActiveExplorer());
            addIn.OnShutdown();
        }

        /// <summary>
        /// Loads each .eml file of the folder into the inbox: headers, sender, subject and body
        /// </summary>
        public static void LoadInbox(Application outlook, string folder)
        {
            foreach (string file in Directory.GetFiles(folder, "*.eml").OrderBy(f => f))
            {
                string text = File.ReadAllText(file).Replace("\r\n", "\n");
                int end = text.IndexOf("\n\n");
                string headers = end < 0 ? text : text.Substring(0, end + 1);
                MailItem item = new MailItem
                {
                    SenderEmailAddress = Regex.Match(Header(headers, "From"), @"[^<\s]+@[^>\s]+").Value,
                    Subject = Header(headers, "Subject"),
                    Body = end < 0 ? "" : text.Substring(end + 2)
                };
                item.MAPIOBJECT[0x007D001E] = headers;
                outlook.GetNamespace("MAPI").Inbox.Add(item);
            }
        }

        private static string Header(string headers, string name)
        {
            return Regex.Match(headers, "^" + name + @":[ \t]*(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }
    }
}
