using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace mxLaserDevice
{
    /// <summary>
    /// Ein gefundenes Laser-Gerät an einer seriellen Schnittstelle.
    /// Solange die Verbindung offen ist, liest ein eigener Thread
    /// die Zeilen des Geräts.
    /// </summary>
    public class DeviceItem
    {
        private readonly DeviceDiscover owner;
        private SerialPort port;

        /// <summary>
        /// Die Verbindung wurde durch einen Fehler beendet, nicht durch Close.
        /// </summary>
        internal bool Lost;
        internal bool AutoConnect;
        public bool Enabled = true;

        internal DeviceItem(DeviceDiscover owner, string portName, string deviceType, string deviceNumber, string deviceName)
        {
            this.owner = owner;
            PortName = portName;
            DeviceType = deviceType;
            DeviceNumber = deviceNumber;
            DeviceName = deviceName;
        }

        public string PortName { get; private set; }
        public string DeviceName { get; private set; }
        public string DeviceType { get; private set; }
        public string DeviceNumber { get; private set; }

        /// <summary>
        /// Zeit der letzten Prüfung.
        /// </summary>
        public string Time { get; internal set; }

        public string Tooltip
        {
            get { return DeviceName + " " + DeviceNumber + " (" + PortName + ")"; }
        }

        public bool IsOpen
        {
            get { return port != null && port.IsOpen; }
        }

        public bool Is3DDisto
        {
            get { return DeviceType == "3DD"; }
        }

        /// <summary>
        /// Öffnet eine Schnittstelle mit den Werten des Protokolls: 9600 Baud, 8N1, CR LF.
        /// </summary>
        internal static SerialPort OpenPort(string portName)
        {
            SerialPort serialPort = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
            serialPort.NewLine = "\r\n";
            serialPort.ReadTimeout = 1000;
            serialPort.Open();
            return serialPort;
        }

        /// <summary>
        /// Verbindung herstellen oder trennen
        /// </summary>
        public void Toggle()
        {
            if (IsOpen)
                Close();
            else
                Open(true);
        }

        /// <summary>
        /// Verbindung herstellen; Fehler werden nur gemeldet, wenn report gesetzt ist.
        /// </summary>
        internal void Open(bool report)
        {
            try
            {
                port = OpenPort(PortName);
            }
            catch (Exception e)
            {
                if (report)
                    owner.Message(PortName, string.Format(owner.resources.PORT_ERROR, e.Message), MessageEventArgs.MessageEventType.error);
                return;
            }
            Lost = false;
            Thread reader = new Thread(Read);
            reader.IsBackground = true;
            reader.Start(port);
            owner.Message(PortName, owner.resources.CONNECTED, MessageEventArgs.MessageEventType.success);
        }

        /// <summary>
        /// Verbindung trennen
        /// </summary>
        public void Close()
        {
            Lost = false;
            if (ClosePort())
                owner.Message(PortName, owner.resources.DISCONNECTED, MessageEventArgs.MessageEventType.message);
        }

        private bool ClosePort()
        {
            SerialPort serialPort = port;
            port = null;
            if (serialPort == null)
                return false;
            serialPort.Close();
            return true;
        }

        /// <summary>
        /// Schaltet den 3D-Disto aus; eine geschlossene Schnittstelle wird dafür kurz geöffnet.
        /// </summary>
        public void ShutdownDisto3D()
        {
            if (IsOpen)
            {
                Write("OFF");
                return;
            }
            try
            {
                using (SerialPort serialPort = OpenPort(PortName))
                    serialPort.WriteLine("OFF");
            }
            catch (Exception)
            {
                // A laser that is gone cannot be shut down.
            }
        }

        internal void Write(string text)
        {
            SerialPort serialPort = port;
            if (serialPort != null)
                serialPort.WriteLine(text);
        }

        /// <summary>
        /// Liest die Zeilen des Geräts, bis die Verbindung endet.
        /// </summary>
        private void Read(object state)
        {
            SerialPort serialPort = (SerialPort)state;
            byte[] buffer = new byte[256];
            StringBuilder line = new StringBuilder();
            while (true)
            {
                int count;
                try
                {
                    count = serialPort.BaseStream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    count = 0;
                }
                if (count == 0)
                {
                    // The end of the stream means the device is gone, unless Close has already
                    // taken the port away from this item.
                    if (serialPort == port)
                    {
                        Lost = true;
                        ClosePort();
                        owner.Message(PortName, owner.resources.CONNECTION_LOST, MessageEventArgs.MessageEventType.error);
                    }
                    return;
                }
                foreach (char c in Encoding.ASCII.GetString(buffer, 0, count))
                {
                    if (c != '\n')
                    {
                        line.Append(c);
                        continue;
                    }
                    if (line.ToString().Trim().Length > 0)
                        owner.Received(this, line.ToString().Trim());
                    line.Length = 0;
                }
            }
        }
    }
}
