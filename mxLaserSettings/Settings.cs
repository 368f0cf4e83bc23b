using System;
using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Zugriff auf die Konfigurationsdatei des Programms und ihre Sektionen.
    /// </summary>
    public static class Settings
    {
        private static Configuration _config;

        /// <summary>
        /// Die eine Konfiguration der Konfigurationsdatei des Programms.
        /// </summary>
        public static Configuration Config
        {
            get
            {
                // Opened once, so the sections handed out below are the ones Save writes.
                if (_config == null)
                {
                    ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                    map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    _config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                }
                return _config;
            }
        }

        public static BaseSection Base
        {
            get { return (BaseSection)Config.GetSection("baseSettings"); }
        }

        public static DeviceSection Device
        {
            get { return (DeviceSection)Config.GetSection("deviceSettings"); }
        }

        public static SendKeySection SendKey
        {
            get { return (SendKeySection)Config.GetSection("sendKeySettings"); }
        }

        public static ProtocolSection Protocol
        {
            get { return (ProtocolSection)Config.GetSection("protocolSettings"); }
        }

        /// <summary>
        /// Speichert die Konfiguration. Ergibt {"100", ""} bei Erfolg,
        /// sonst einen Fehlercode und die Fehlermeldung.
        /// </summary>
        public static string[] Save(Configuration config)
        {
            try
            {
                config.Save(ConfigurationSaveMode.Full);
                return new string[] { "100", "" };
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                    Logger.L.Error("Could not save settings!", e);
                return new string[] { "200", e.Message };
            }
        }
    }
}
