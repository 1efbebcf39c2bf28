#!/bin/bash
# Starts the add-in as Outlook would, on the current display: builds everything, writes the
# install path as the installer would, starts the portal stand-in and the Outlook stand-in host
# with the sample inbox, and stops the portal when the host exits.
set -e
cd "$(dirname "$0")"
dotnet build PriviRen.slnx -v q -nologo
export PORTAL_PORT=${PORTAL_PORT:-8765}
addin="$PWD/stubs/Host/bin/Debug/net48/"
csharp -e "foreach (string key in new[] { @\"Software\OWN\PriviRen\", @\"Software\OWN\Outlook SMTP Security\" })
    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key).SetValue(\"InstallPath\", \"$addin\");"
mono stubs/Portal/bin/Debug/net48/Portal.exe "$PORTAL_PORT" &
trap 'kill $!' EXIT
mono "$addin/Host.exe" "$addin/inbox"
