using System;
using System.Configuration;
using System.IO.Ports;

namespace mxLaserSettings
{
    /// <summary>
    /// Einstellungen des Programmstarts aus den appSettings der Konfigurationsdatei.
    /// </summary>
    public static class ApplicationSettings
    {
        /// <summary>
        /// Das Programm läuft eigenständig und nicht in einem Host-Programm.
        /// </summary>
        public static bool Standalone
        {
            get { return IsSet("standalone"); }
        }

        /// <summary>
        /// Das Programm zeigt ein Symbol im Infobereich.
        /// </summary>
        public static bool Trayicon
        {
            get { return IsSet("trayicon"); }
        }

        private static bool IsSet(string key)
        {
            KeyValueConfigurationElement setting = Settings.Config.AppSettings.Settings[key];
            return setting != null && Convert.ToBoolean(setting.Value);
        }
    }

    /// <summary>
    /// Angaben des Systems.
    /// </summary>
    public static class SystemSettings
    {
        /// <summary>
        /// Die seriellen Schnittstellen des Systems.
        /// </summary>
        public static string[] PortNames
        {
            get { return SerialPort.GetPortNames(); }
        }

        public static string Date
        {
            get { return DateTime.Now.ToShortDateString(); }
        }

        public static string Time
        {
            get { return DateTime.Now.ToLongTimeString(); }
        }
    }

    /// <summary>
    /// Protokollierung über log4net, eingerichtet aus der Konfigurationsdatei.
    /// </summary>
    public static class Logger
    {
        public static readonly log4net.ILog L = Configure();

        private static log4net.ILog Configure()
        {
            log4net.Config.XmlConfigurator.Configure();
            return log4net.LogManager.GetLogger(typeof(Logger));
        }

        public static bool IsErrorEnabled
        {
            get { return L.IsErrorEnabled; }
        }

        public static bool IsDebugEnabled
        {
            get { return L.IsDebugEnabled; }
        }
    }
}
