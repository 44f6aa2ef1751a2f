using System;
using System.Diagnostics;
using System.IO;

namespace RenvaBex
{
    /// <summary>
    /// Starts the online updater that ships beside RenvaBex.exe as a process of its own.
    /// </summary>
    public class OnlineUpdaterLauncher
    {
        private static String FILENAME_UPDATER = "OnlineUpdater.exe";

        /// <summary>
        /// quiet is true for the check at start, which must not bother the user. Returns the
        /// updater's process, or null when the updater isn't there.
        /// </summary>
        public Process DoLaunch(bool quiet)
        {
            String updaterPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILENAME_UPDATER);
            if (!File.Exists(updaterPath))
                return null;
            ProcessStartInfo startInfo = new ProcessStartInfo(updaterPath, quiet ? "/quiet" : "");
            startInfo.UseShellExecute = false;
            return Process.Start(startInfo);
        }
    }
}
