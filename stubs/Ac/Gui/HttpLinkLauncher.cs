// Stand-in for the maker's Ac.Gui.Controls library: opens a link with the system's handler,
// run as the program `xdg-open <url>` (Debian's xdg-utils).
using System.Diagnostics;

namespace Ac.Gui.Controls
{
    public class HttpLinkLauncher
    {
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
        }
    }
}
