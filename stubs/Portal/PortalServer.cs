// Stand-in for the quarantine portal, which can't be had here: a small HTTP server on 127.0.0.1
// that keeps users, their quarantined messages and trusted senders in memory, loaded at start
// from portal.xml, and answers the add-in's quarantineoutlook.php, agentchart.php and report
// requests from that state.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace Portal
{
    public class PortalServer
    {
        private class Message
        {
            public int Id;
            public string Kind, From, Subject;
            public DateTime Received;
            public bool Reviewed, Investigate;
        }

        private class User
        {
            public string Password;
            public int Delivered, Released, Reported;
            public List<Message> Messages = new List<Message>();
            public List<string> Trusted = new List<string>();
        }

        private readonly Dictionary<string, User> users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly HttpListener listener = new HttpListener();
        private int lastId;

        public PortalServer(string dataFile, int port)
        {
            DateTime start = DateTime.Now;
            foreach (XElement u in XDocument.Load(dataFile).Root.Elements("user"))
            {
                User user = new User { Password = (string)u.Attribute("password"), Delivered = (int)u.Attribute("delivered") };
                foreach (XElement m in u.Elements("message"))
                {
                    user.Messages.Add(new Message { Id = ++lastId, Kind = (string)m.Attribute("kind"), From = (string)m.Attribute("from"),
                        Subject = (string)m.Attribute("subject"), Received = start.AddDays(-(int)m.Attribute("days")) });
                }
                user.Trusted.AddRange(u.Elements("trusted").Select(t => t.Value));
                users[(string)u.Attribute("email")] = user;
            }
            listener.Prefixes.Add(String.Format("http://127.0.0.1:{0}/", port));
        }

        public static void Main(string[] args)
        {
            new PortalServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "portal.xml"), int.Parse(args[0])).Start();
            Console.WriteLine("Portal stand-in listening on http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                NameValueCollection query = context.Request.QueryString;
                if (context.Request.HttpMethod == "POST")
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        query = HttpUtility.ParseQueryString(reader.ReadToEnd());
                    }
                }
                string answer = Answer(context.Request.Url.AbsolutePath, query);
                if (answer == null) { context.Response.StatusCode = 404; answer = "Not found"; }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = answer.StartsWith("<html>") ? "text/html; charset=utf-8" : "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, NameValueCollection query)
        {
            User user;
            bool known = users.TryGetValue(query["username"] ?? "", out user) && user.Password == query["password"];
            switch (path)
            {
                case "/quarantineoutlook.php":
                    return known ? Action(user, query) : "FAIL";
                case "/agentchart.php":
                    return known ? Chart(query["username"], user) : "FAIL";
                case "/reportoutlook.php":
                    if (!known) { return "ERR:Your username or password is wrong."; }
                    user.Messages.Add(new Message { Id = ++lastId, Kind = "spam", From = query["from"], Subject = query["subject"],
                        Received = DateTime.Now, Investigate = query["investigate"] == "YES" });
                    user.Reported++;
                    return "OK";
            }
            return null;
        }

        private string Action(User user, NameValueCollection query)
        {
            switch (query["action"])
            {
                case "login":
                    return "OK";
                case "viewspam":
                case "viewsurespam":
                    return List(user, query["action"].Substring(4), query["range"]);
                case "whitelist":
                    return Table(new[] { "ISCHECKED", "TRUSTED" }, user.Trusted.Select(t => new object[] { "False", t }));
                case "release":
                case "trust":
                    List<Message> messages = new List<Message>();
                    foreach (string id in Split(query["mailitems"]))
                    {
                        Message message = user.Messages.FirstOrDefault(m => m.Id.ToString() == id);
                        if (message == null) { return "ERROR"; }
                        messages.Add(message);
                    }
                    foreach (Message message in messages)
                    {
                        if (query["action"] == "trust" && !user.Trusted.Contains(message.From)) { user.Trusted.Add(message.From); }
                        user.Messages.Remove(message);
                        user.Released++;
                    }
                    return "OK";
                case "addsender":
                    string sender = (query["trustedsender"] ?? "").Trim();
                    if (sender.Length == 0 || user.Trusted.Contains(sender)) { return "ERROR"; }
                    user.Trusted.Add(sender);
                    return "OK";
                case "deletesenders":
                    string[] senders = Split(query["senderlist"]);
                    if (senders.Length == 0 || !senders.All(user.Trusted.Contains)) { return "ERROR"; }
                    user.Trusted.RemoveAll(senders.Contains);
                    return "OK";
                case "review":
                    string kind = (query["spamtype"] ?? "").Replace("view", "");
                    if (kind != "spam" && kind != "surespam") { return "ERROR"; }
                    user.Messages.Where(m => m.Kind == kind).ToList().ForEach(m => m.Reviewed = true);
                    return "OK";
            }
            return "ERROR";
        }

        private static string[] Split(string list)
        {
            return (list ?? "").Split(new[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The messages of a kind not yet reviewed, received in range 1 (today), 2 (yesterday)
        /// or 3 (the last 7 days)
        /// </summary>
        private static string List(User user, string kind, string range)
        {
            DateTime today = DateTime.Today;
            Func<DateTime, bool> inRange = range == "2" ? (Func<DateTime, bool>)(d => d.Date == today.AddDays(-1))
                : range == "3" ? (Func<DateTime, bool>)(d => d.Date > today.AddDays(-7)) : (d => d.Date == today);
            return Table(new[] { "ISCHECKED", "FROM", "SUBJECT", "RECEIVED", "VALUEID" },
                user.Messages.Where(m => m.Kind == kind && !m.Reviewed && inRange(m.Received)).Select(m =>
                    new object[] { "False", m.From, m.Subject, m.Received.ToString("yyyy-MM-dd HH:mm"), m.Id.ToString() }));
        }

        /// <summary>
        /// Rows as an XML DataSet with its schema, so that an empty list still has its table
        /// </summary>
        private static string Table(string[] columns, IEnumerable<object[]> rows)
        {
            DataTable table = new DataTable("Table");
            foreach (string column in columns) { table.Columns.Add(column); }
            foreach (object[] row in rows) { table.Rows.Add(row); }
            DataSet dataSet = new DataSet("NewDataSet");
            dataSet.Tables.Add(table);
            StringWriter writer = new StringWriter();
            dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
            return writer.ToString();
        }

        private static string Chart(string email, User user)
        {
            StringBuilder html = new StringBuilder("<html><body><h2>Statistics for " + HttpUtility.HtmlEncode(email) + "</h2><table>");
            Action<string, int> row = (name, count) => html.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", name, count);
            row("Delivered", user.Delivered);
            row("Spam held", user.Messages.Count(m => m.Kind == "spam" && !m.Reviewed));
            row("Sure spam held", user.Messages.Count(m => m.Kind == "surespam" && !m.Reviewed));
            row("Reviewed", user.Messages.Count(m => m.Reviewed));
            row("Released", user.Released);
            row("Reported", user.Reported);
            row("Under investigation", user.Messages.Count(m => m.Investigate));
            row("Trusted senders", user.Trusted.Count);
            return html.Append("</table></body></html>").ToString();
        }
    }
}
