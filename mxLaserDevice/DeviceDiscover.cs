using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using mxLaserSettings;

namespace mxLaserDevice
{
    /// <summary>
    /// Suche nach Laser-Geräten an den seriellen Schnittstellen:
    /// zuerst an den bevorzugten, dann an den übrigen des Systems.
    /// </summary>
    public class DeviceDiscover
    {
        internal readonly StringResources resources;
        private readonly Dictionary<string, DeviceItem> devices = new Dictionary<string, DeviceItem>();
        private Thread discoverThread;
        private volatile bool stopDiscover;

        public event EventHandler onBeginDiscover;
        public event EventHandler onEndDiscover;
        public event DiscoverEventHandler onDiscover;
        public event DiscoverEventHandler onIdentification;
        public event MessageEventHandler onMessage;

        public DeviceDiscover(StringResources resources)
        {
            this.resources = resources;
        }

        /// <summary>
        /// Startet die Suche in einem eigenen Thread; läuft sie schon, wird sie beendet.
        /// </summary>
        public void Discover()
        {
            if (discoverThread != null && discoverThread.IsAlive)
            {
                stopDiscover = true;
                return;
            }
            stopDiscover = false;
            discoverThread = new Thread(DoDiscover);
            discoverThread.IsBackground = true;
            discoverThread.Start();
        }

        private void DoDiscover()
        {
            if (onBeginDiscover != null)
                onBeginDiscover(this, EventArgs.Empty);
            List<string> portNames = new List<string>();
            foreach (PortName portName in Settings.Device.PortNamesPreferred)
                portNames.Add(portName.Name);
            foreach (string portName in SystemSettings.PortNames)
                if (!portNames.Contains(portName))
                    portNames.Add(portName);
            foreach (string portName in portNames)
            {
                if (stopDiscover)
                    break;
                Message(portName, string.Format(resources.SEARCH_AT, portName), MessageEventArgs.MessageEventType.discovering);
                // A connected laser is reported again without probing its port.
                DeviceItem item = Device(portName);
                if (item == null || !item.IsOpen)
                {
                    string[] id = Identify(portName);
                    lock (devices)
                    {
                        devices.Remove(portName);
                        if (id == null)
                            continue;
                        item = new DeviceItem(this, portName, id[1], id[2], id[3]);
                        devices[portName] = item;
                    }
                    Message(portName, string.Format(resources.DEVICE_FOUND, item.DeviceName), MessageEventArgs.MessageEventType.success);
                }
                item.Time = SystemSettings.Time;
                if (onDiscover != null)
                    onDiscover(this, new DiscoverEventArgs(item.DeviceName, portName, item.DeviceType));
            }
            if (onEndDiscover != null)
                onEndDiscover(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fragt die Kennung ab: ID;Typ;Nummer;Name, oder null ohne Antwort.
        /// </summary>
        private static string[] Identify(string portName)
        {
            try
            {
                using (SerialPort port = DeviceItem.OpenPort(portName))
                {
                    port.WriteLine("ID");
                    // Other lines are skipped until the answer comes or the time is up.
                    DateTime end = DateTime.Now.AddMilliseconds(port.ReadTimeout);
                    while (DateTime.Now < end)
                    {
                        string[] fields = port.ReadLine().Trim().Split(';');
                        if (fields.Length == 4 && fields[0] == "ID")
                            return fields;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Das an der Schnittstelle gefundene Gerät oder null
        /// </summary>
        public DeviceItem Device(string portName)
        {
            lock (devices)
            {
                DeviceItem item;
                devices.TryGetValue(portName, out item);
                return item;
            }
        }

        /// <summary>
        /// Die Schnittstellen der gefundenen Geräte
        /// </summary>
        public string[] PortNames
        {
            get
            {
                lock (devices)
                {
                    return new List<string>(devices.Keys).ToArray();
                }
            }
        }

        /// <summary>
        /// Beendet die Suche und schließt alle Verbindungen.
        /// </summary>
        public virtual void Abort()
        {
            stopDiscover = true;
            foreach (string portName in PortNames)
                Device(portName).Close();
        }

        internal void Message(string portName, string value, MessageEventArgs.MessageEventType type)
        {
            if (onMessage != null)
                onMessage(this, new MessageEventArgs(portName, value, type));
        }

        /// <summary>
        /// Eine Zeile des Geräts; ohne weitere Auswertung eine Meldung.
        /// </summary>
        internal virtual void Received(DeviceItem item, string line)
        {
            Message(item.PortName, line, MessageEventArgs.MessageEventType.message);
        }
    }
}
