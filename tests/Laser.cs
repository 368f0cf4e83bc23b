using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace mxLaserTests
{
    /// <summary>
    /// Runs the laser stand-in of stubs/ and talks to its standard input.
    /// </summary>
    public sealed class Laser : IDisposable
    {
        private readonly Process process;

        public string Port { get; private set; }

        public Laser(string arguments = "")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "laser")))
                dir = Path.GetDirectoryName(dir);
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(dir, "stubs", "laser"), arguments);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            Port = process.StandardOutput.ReadLine();
        }

        public void Input(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Input("q");
                process.WaitForExit(5000);
            }
        }

        /// <summary>
        /// Waits up to ten seconds for the condition.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }
    }
}
