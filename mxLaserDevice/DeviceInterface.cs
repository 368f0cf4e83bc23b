using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using mxLaserSettings;

namespace mxLaserDevice
{
    /// <summary>
    /// Schnittstelle zu den gefundenen Laser-Geräten: wertet ihre
    /// Zeilen aus, sendet Befehle, überwacht die Verbindungen und
    /// überträgt Messwerte als Tastatureingaben.
    /// </summary>
    public class DeviceInterface : DeviceDiscover
    {
        private const int MONITOR_INTERVAL = 3000;

        /// <summary>
        /// Ein Datenwort: Kennung, zwei Punkte, zwei Ziffern, Wert in mm mit Vorzeichen.
        /// </summary>
        private static readonly Regex dataWord = new Regex(@"^(\d{2})\.\.\d{2}([+-]\d{8})$");

        /// <summary>
        /// Umrechnung von cm in die gewählte Einheit.
        /// </summary>
        public static double UnitFactor = 1.0;

        public event MonitorEventHandler onMonitor;
        public event DataEventHandler onData;
        public event KeyPressedEventHandler onKeyPressed;
        public event DoubleDataEventHandler onDistance;
        public event DoubleDataEventHandler onInclination;
        public event DoubleDataEventHandler onTemperature;

        /// <summary>
        /// Tastatureingaben sind erlaubt (das Formular ist nicht aktiv).
        /// </summary>
        public bool CanSendKey = false;

        /// <summary>
        /// Die Übertragung als Tastatureingaben ist eingeschaltet.
        /// </summary>
        public bool EnableSendKey = Convert.ToBoolean(Settings.Base.Base["enable_sendkey"].Value);

        private readonly System.Threading.Timer monitor;

        public DeviceInterface(StringResources resources) : base(resources)
        {
            monitor = new System.Threading.Timer(Monitor, null, MONITOR_INTERVAL, MONITOR_INTERVAL);
        }

        public void EnableDevice(string portName, bool enable)
        {
            DeviceItem item = Device(portName);
            if (item != null)
                item.Enabled = enable;
        }

        public void AutoConnectDevice(string portName, bool autoConnect)
        {
            DeviceItem item = Device(portName);
            if (item != null)
                item.AutoConnect = autoConnect;
        }

        /// <summary>
        /// Sendet die durch das Trennzeichen getrennten Befehle einzeln an das Gerät.
        /// </summary>
        public void Send(string portName, PortCommand cmd)
        {
            DeviceItem item = Device(portName);
            if (item == null || !item.IsOpen)
                return;
            string delimiter = Settings.Base.Send["delimiter"].Value;
            foreach (string part in cmd.cmd.Split(delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                item.Write(part);
                Message(portName, part, MessageEventArgs.MessageEventType.command);
            }
        }

        /// <summary>
        /// Prüft die Geräte: aktualisiert die Prüfzeit und verbindet ein
        /// verlorenes Gerät mit automatischer Verbindung neu.
        /// </summary>
        private void Monitor(object state)
        {
            // A pass still running, e.g. waiting for the form, makes this one skip.
            if (!System.Threading.Monitor.TryEnter(monitor))
                return;
            try
            {
                foreach (string portName in PortNames)
                {
                    DeviceItem item = Device(portName);
                    if (item.Lost && item.AutoConnect && item.Enabled)
                        item.Open(false);
                    item.Time = SystemSettings.Time;
                    if (onMonitor != null)
                        onMonitor(this, new MonitorEventArgs(portName));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(monitor);
            }
        }

        public override void Abort()
        {
            monitor.Change(Timeout.Infinite, Timeout.Infinite);
            base.Abort();
        }

        /// <summary>
        /// Wertet eine Zeile aus: Datenwörter, Fehler (@E), Tasten (@K), sonst Meldung.
        /// </summary>
        internal override void Received(DeviceItem item, string line)
        {
            if (line.StartsWith("@E"))
            {
                Message(item.PortName, line, MessageEventArgs.MessageEventType.error);
                return;
            }
            int keyCode;
            if (line.StartsWith("@K") && int.TryParse(line.Substring(2), out keyCode))
            {
                if (onKeyPressed != null)
                    onKeyPressed(this, new KeyPressedEventArgs(keyCode, item.PortName));
                return;
            }
            string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (!dataWord.IsMatch(words[0]))
            {
                base.Received(item, line);
                return;
            }
            foreach (string word in words)
            {
                Match match = dataWord.Match(word);
                if (match.Success)
                    Data(item, int.Parse(match.Groups[1].Value), long.Parse(match.Groups[2].Value));
            }
        }

        /// <summary>
        /// Meldet einen Messwert und überträgt ihn als Tastatureingaben.
        /// </summary>
        private void Data(DeviceItem item, int id, long millimeters)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["device_time"] = SystemSettings.Date + " " + SystemSettings.Time;
            param["device_port"] = item.PortName;
            param["device_name"] = item.DeviceName;
            param["device_value"] = (millimeters / 10.0 * UnitFactor).ToString(CultureInfo.CurrentCulture);
            if (onData != null)
                onData(this, new DataEventArgs(item.PortName, id, param));
            if (EnableSendKey && CanSendKey)
                SendKey(param);
        }

        /// <summary>
        /// Tippt den Messwert nach dem aktiven Layout: Typ 1 das genannte
        /// Datenfeld, Typ 2 die Taste.
        /// </summary>
        private static void SendKey(Dictionary<string, string> param)
        {
            SendKeyLayout layout = Settings.SendKey.Layout;
            if (layout == null)
                return;
            for (int i = 0; i < layout.Keys.Count; i++)
            {
                SendKeyKeyElement key = layout.Keys[i];
                if (key.Type == 1 && param.ContainsKey(key.Value))
                    SendKeys.SendWait(param[key.Value]);
                else if (key.Type == 2)
                    SendKeys.SendWait(key.Value);
            }
        }
    }
}
