// Stand-in for the notifier's online updater, another program of the vendor that can't be had.
// OnlineUpdaterLauncher starts it beside RenvaBex.exe: with /quiet (the check at start) it ends
// silently; otherwise it tells the user that no update is available.
using System;
using System.Windows.Forms;

namespace OnlineUpdater
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (Array.IndexOf(args, "/quiet") >= 0)
                return;
            MessageBox.Show("No update is available.", "Online Updater", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
