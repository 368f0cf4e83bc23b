using System;
using System.Collections.Generic;

namespace mxLaserDevice
{
    public delegate void DiscoverEventHandler(object sender, DiscoverEventArgs e);
    public delegate void MonitorEventHandler(object sender, MonitorEventArgs e);
    public delegate void MessageEventHandler(object sender, MessageEventArgs e);
    public delegate void DataEventHandler(object sender, DataEventArgs e);
    public delegate void KeyPressedEventHandler(object sender, KeyPressedEventArgs e);
    public delegate void DoubleDataEventHandler(object sender, DoubleDataEventArgs e);
    public delegate void PortCommandEventHandler(object sender, PortCommandEventArgs e);

    /// <summary>
    /// Ein gefundenes Gerät.
    /// </summary>
    public class DiscoverEventArgs : EventArgs
    {
        public string Name;
        public string Port;
        public string Type;

        public DiscoverEventArgs(string name, string port, string type)
        {
            Name = name;
            Port = port;
            Type = type;
        }
    }

    /// <summary>
    /// Ein überwachtes Gerät.
    /// </summary>
    public class MonitorEventArgs : EventArgs
    {
        public string Port;

        public MonitorEventArgs(string port)
        {
            Port = port;
        }
    }

    /// <summary>
    /// Eine Meldung eines Geräts oder der Suche.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// Art der Meldung; die Werte folgen der Reihenfolge der Meldungsbilder.
        /// </summary>
        public enum MessageEventType
        {
            error = 1,
            message,
            success,
            command,
            discovering
        }

        public string Port;
        public string Value;
        public MessageEventType Type;

        public MessageEventArgs(string port, string value, MessageEventType type)
        {
            Port = port;
            Value = value;
            Type = type;
        }
    }

    /// <summary>
    /// Ein Messwert: Id ist die Kennung des Datenworts, Param enthält
    /// device_time, device_port, device_name und device_value.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        public string Port;
        public int Id;
        public Dictionary<string, string> Param;

        public DataEventArgs(string port, int id, Dictionary<string, string> param)
        {
            Port = port;
            Id = id;
            Param = param;
        }
    }

    /// <summary>
    /// Eine am Gerät gedrückte Taste.
    /// </summary>
    public class KeyPressedEventArgs : EventArgs
    {
        public int KeyCode;
        public string PortName;

        public KeyPressedEventArgs(int keyCode, string portName)
        {
            KeyCode = keyCode;
            PortName = portName;
        }
    }

    /// <summary>
    /// Ein Zahlenwert des 3D-Disto.
    /// </summary>
    public class DoubleDataEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Ein Befehlstext an die Geräte.
    /// </summary>
    public class PortCommand
    {
        public string cmd;

        public PortCommand(string cmd)
        {
            this.cmd = cmd;
        }
    }

    public class PortCommandEventArgs : EventArgs
    {
        public PortCommand Cmd;

        public PortCommandEventArgs(PortCommand cmd)
        {
            Cmd = cmd;
        }
    }
}
