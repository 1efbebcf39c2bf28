#region Using directives

using System.Xml.Serialization;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Runtime.InteropServices;

#endregion

[assembly: System.Reflection.AssemblyTitleAttribute("PriviRen")]
[assembly: System.Reflection.AssemblyDescriptionAttribute("Outlook SMTP Security Quarantine Manager")]
[assembly: System.Reflection.AssemblyConfigurationAttribute("Release")]
[assembly: System.Reflection.AssemblyCompanyAttribute("Example Software")]
[assembly: System.Reflection.AssemblyProductAttribute("PriviRen")]
[assembly: System.Reflection.AssemblyCopyrightAttribute("Copyright © 2010")]
[assembly: System.Reflection.AssemblyTrademarkAttribute("")]
[assembly: System.Reflection.AssemblyVersionAttribute("1.0.6.0")]
[assembly: System.Runtime.InteropServices.ComVisibleAttribute(false)]
[assembly: System.Runtime.InteropServices.GuidAttribute("acfcd075-889f-4428-8e29-82683037f3c8")]
[assembly: InternalsVisibleTo("PriviRen.Tests")]
