// Stand-in for the Office tools runtime, which can't be had here: the add-in base class that the
// host hands its application to and starts and shuts down, and the attribute that marks the
// add-in's startup class.
using System;

namespace Microsoft.Office.Tools
{
    public class AddIn
    {
        /// <summary>
        /// The host's application object, handed in by the host before Startup
        /// </summary>
        public object HostApplication { get; set; }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public void OnStartup()
        {
            if (Startup != null) { Startup(this, EventArgs.Empty); }
        }

        public void OnShutdown()
        {
            if (Shutdown != null) { Shutdown(this, EventArgs.Empty); }
        }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }
}
