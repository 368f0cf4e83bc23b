using System;
using System.Windows.Forms;
using mxLaserForm;

namespace HostExample
{
    /// <summary>
    /// Does the part of the host program (an ERP client that loads the form through COM): it
    /// listens to the form's events, shows it, and calls its public members when a laser connects
    /// or a key is pressed on it.
    /// </summary>
    static class Program
    {
        private static LaserDevicesForm form;
        private static int disconnections;
        private static int keysPressed;

        /// <summary>
        /// The optional argument is a language file for init.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            form = new LaserDevicesForm();
            form.init(args.Length > 0 ? args[0] : "");
            form.LaserConnectionChanged += OnConnectionChanged;
            form.LaserValueReceived += value => Console.WriteLine("LaserValueReceived: " + value);
            form.LaserKeyPressed += OnKeyPressed;
            form.CoordinateMeasured += (x, y, z) => Console.WriteLine("CoordinateMeasured: " + x + " / " + y + " / " + z);
            form.ErrorReceived += message => Console.WriteLine("ErrorReceived: " + message);
            // Shown modally until the window is closed; Finden searches for the lasers.
            form.LaserExecute(true);
        }

        /// <summary>
        /// On a connection: asks for the lasers and, for a 3D Disto, turns it to 45°/-10° and
        /// measures a coordinate. After the first disconnection, reconnects once.
        /// </summary>
        private static void OnConnectionChanged(bool connected, bool isDisto3D)
        {
            Console.WriteLine("LaserConnectionChanged: " + (connected ? "connected" : "disconnected") + (isDisto3D ? " (3D Disto)" : ""));
            if (!connected)
            {
                if (disconnections++ == 0)
                {
                    // The form notes the disconnected port after this handler returns.
                    Console.WriteLine("LaserReconnect");
                    form.BeginInvoke(new MethodInvoker(form.LaserReconnect));
                }
                return;
            }
            foreach (string portName in form.getLaserPortNames())
            {
                string deviceName, deviceType;
                bool isConnected;
                form.getLaserInfo(portName, out deviceName, out deviceType, out isConnected);
                Console.WriteLine("getLaserInfo(" + portName + "): " + deviceName + ", " + deviceType + ", " + (isConnected ? "connected" : "not connected"));
            }
            if (isDisto3D)
            {
                Console.WriteLine("CallLaserCommand 1 and 3");
                form.CallLaserCommand(1, "45", "-10");
                form.CallLaserCommand(3);
            }
        }

        /// <summary>
        /// The first key pressed on the laser disconnects it.
        /// </summary>
        private static void OnKeyPressed(int keyNo, string portName)
        {
            Console.WriteLine("LaserKeyPressed: " + keyNo + " at " + portName);
            if (keysPressed++ == 0)
            {
                Console.WriteLine("LaserDisconnect");
                form.LaserDisconnect();
            }
        }
    }
}
