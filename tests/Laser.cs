/*
 * Starts the laser program from the stubs folder with redirected input and output, and reads its
 * first output line as the port name. A background thread then collects every later line into
 * Received under a lock, while HasReceived and WaitFor poll it and keep the UI thread's messages
 * moving. Dispose sends q and waits for the program to exit. Tests share one cached configuration,
 * one config file and one stubs process, so test parallelization is switched off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mxLaserTests
{
    /// <summary>
    /// Runs the laser stand-in of stubs/ and talks to its standard input.
    /// </summary>
    public sealed class Laser : IDisposable
    {
        private readonly Process process;

        public string Port { get; private set; }

        /// <summary>
        /// The lines the laser received, as it prints them.
        /// </summary>
        public readonly List<string> Received = new List<string>();

        public static string StubsFolder
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs parent folders until one holds stubs; past the root GetDirectoryName
                // returns null and Path.Combine throws.
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "stubs");
            }
        }

        public Laser(string arguments = "")
        {
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(StubsFolder, "laser"), arguments);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            // Blocks until the program prints its first line; the reader thread starts only after
            // it, so that line never reaches Received.
            Port = process.StandardOutput.ReadLine();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                    lock (Received) Received.Add(line);
            });
            reader.IsBackground = true;
            reader.Start();
        }

        public void Input(string line)
        {
            process.StandardInput.WriteLine(line);
            // Flushing makes the program see the line at once instead of when the buffer fills.
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            // q asks the program to quit; it gets up to five seconds to exit.
            if (!process.HasExited)
            {
                Input("q");
                process.WaitForExit(5000);
            }
        }

        public bool HasReceived(string line)
        {
            return WaitFor(() => { lock (Received) return Received.Contains(line); });
        }

        /// <summary>
        /// Waits up to ten seconds for the condition, handling the window messages of this thread.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // At most 100 checks, 100 ms apart, about ten seconds; DoEvents lets form timers and
            // UI callbacks run meanwhile, and the condition is checked once more after the loop.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }
    }
}
