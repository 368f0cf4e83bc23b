/*
 * Exposes a configuration section's three key/value collections, base, view and send, each read by
 * casting the element the base class keeps under that name.
 */
using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Grundeinstellungen des Programms, der Ansicht und des Sendens.
    /// </summary>
    public class BaseSection : ConfigurationSection
    {
        [ConfigurationProperty("base")]
        public KeyValueConfigurationCollection Base
        {
            get { return (KeyValueConfigurationCollection)this["base"]; }
        }

        [ConfigurationProperty("view")]
        public KeyValueConfigurationCollection View
        {
            get { return (KeyValueConfigurationCollection)this["view"]; }
        }

        [ConfigurationProperty("send")]
        public KeyValueConfigurationCollection Send
        {
            // DeviceInterface.Send splits each command at the delimiter entry from this collection
            // and writes the parts one by one.
            get { return (KeyValueConfigurationCollection)this["send"]; }
        }
    }
}
