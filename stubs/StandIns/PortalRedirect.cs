// Not a library stand-in: the setting that points the quarantine portal's address at the portal
// stand-in on this machine. The host (or a test) registers it with the stand-in's port.
using System;
using System.Net;

namespace StandIns
{
    public class PortalRedirect : IWebRequestCreate
    {
        public const string Prefix = "https://admin.quarantine.example/";

        public static int Port;

        public static void Register(int port)
        {
            Port = port;
            WebRequest.RegisterPrefix(Prefix, new PortalRedirect());
        }

        public WebRequest Create(Uri uri)
        {
            return WebRequest.CreateHttp(String.Format("http://127.0.0.1:{0}{1}", Port, uri.PathAndQuery));
        }
    }
}
