// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which can't be had
// here: an application with one inbox and one explorer window, and the mail item members that
// the add-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        private readonly NameSpace nameSpace = new NameSpace();
        private Explorer explorer;

        public NameSpace GetNamespace(string Type)
        {
            return nameSpace;
        }

        public Explorer ActiveExplorer()
        {
            if (explorer == null) { explorer = new Explorer(nameSpace.Inbox); }
            return explorer;
        }
    }

    public class NameSpace
    {
        public readonly Items Inbox = new Items();
    }

    /// <summary>
    /// A folder's items; an added item knows its folder, so that Delete takes it out
    /// </summary>
    public class Items : BindingList<MailItem>
    {
        protected override void InsertItem(int index, MailItem item)
        {
            item.Parent = this;
            base.InsertItem(index, item);
        }
    }

    public class MailItem
    {
        /// <summary>
        /// The message's MAPI properties by tag
        /// </summary>
        public readonly Dictionary<int, object> MAPIOBJECT = new Dictionary<int, object>();

        public Items Parent { get; internal set; }
        public string Subject { get; set; }
        public string SenderEmailAddress { get; set; }
        public string Body { get; set; }
        public bool Saved { get; private set; }

        public void Save()
        {
            Saved = true;
        }

        public void Delete()
        {
            Parent.Remove(this);
        }
    }

    public class Selection : List<object> { }

    /// <summary>
    /// The explorer window: the inbox as a list where one or more messages can be selected, and
    /// the command bars that add-ins add above it
    /// </summary>
    public class Explorer : Form
    {
        private readonly Items inbox;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public Explorer(Items inbox)
        {
            this.inbox = inbox;
            Text = "Inbox";
            Width = 640;
            list.Columns.Add("From", 200);
            list.Columns.Add("Subject", 400);
            Controls.Add(list);
            CommandBars = new CommandBars(this);
            inbox.ListChanged += (sender, e) => ShowInbox();
            ShowInbox();
        }

        public CommandBars CommandBars { get; private set; }

        public Selection Selection
        {
            get
            {
                Selection selection = new Selection();
                foreach (ListViewItem row in list.SelectedItems) { selection.Add(row.Tag); }
                return selection;
            }
        }

        private void ShowInbox()
        {
            list.Items.Clear();
            foreach (MailItem item in inbox)
            {
                list.Items.Add(new ListViewItem(new[] { item.SenderEmailAddress, item.Subject }) { Tag = item });
            }
        }
    }
}
