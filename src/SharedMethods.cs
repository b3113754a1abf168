/*
 * Static helpers: a network availability check, and a message box that shows a header, a blank
 * line, then the body.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace KingdomOfDeath
{
    public static class SharedMethods
    {
        public static bool IsNetworkAvailable() { return NetworkInterface.GetIsNetworkAvailable(); }

        public static void ShowMessage(string title, string header, string body) { MessageBox.Show(header + "\n\n" + body, title); }
    }
}
