using System;
using System.Diagnostics;

namespace CrmDemo
{
    /// <summary>
    /// Opens a file or web address with the program the desktop has for it. Mono's shell execute tries to
    /// run a document itself and fails, so off Windows the target is handed to xdg-open.
    /// </summary>
    static class ShellOpen
    {
        public static void Start(Process process)
        {
            ProcessStartInfo info = process.StartInfo;
            if (info.UseShellExecute && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                info.Arguments = "\"" + info.FileName + "\"";
                info.FileName = "xdg-open";
                info.UseShellExecute = false;
            }
            process.Start();
        }

        public static void Start(string target)
        {
            Process process = new Process();
            process.StartInfo.FileName = target;
            process.StartInfo.UseShellExecute = true;
            Start(process);
        }
    }
}
