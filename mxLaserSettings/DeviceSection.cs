using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Einstellungen der Geräte: bevorzugte Schnittstellen und Befehle.
    /// </summary>
    public class DeviceSection : ConfigurationSection
    {
        [ConfigurationProperty("portNamesPreferred")]
        public PortNameCollection PortNamesPreferred
        {
            get { return (PortNameCollection)this["portNamesPreferred"]; }
        }

        [ConfigurationProperty("commands")]
        public ElementCollection<Command> Commands
        {
            get { return (ElementCollection<Command>)this["commands"]; }
        }
    }

    /// <summary>
    /// Liste der bevorzugten Schnittstellen.
    /// </summary>
    public class PortNameCollection : ElementCollection<PortName>
    {
        /// <summary>
        /// Fügt die Schnittstellen an, die noch nicht in der Liste stehen.
        /// </summary>
        public void Add(string[] portNames)
        {
            foreach (string portName in portNames)
                if (!ContainsKey(portName))
                    Add(new PortName(portName));
        }
    }

    /// <summary>
    /// Name einer seriellen Schnittstelle.
    /// </summary>
    public class PortName : ConfigurationElement
    {
        public PortName()
        {
        }

        public PortName(string name)
        {
            Name = name;
        }

        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }
    }

    /// <summary>
    /// Ein Befehl an die Geräte; Key ist der gesendete Text.
    /// </summary>
    public class Command : ConfigurationElement
    {
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }

        [ConfigurationProperty("name")]
        public TextElement Name
        {
            get { return (TextElement)this["name"]; }
        }

        [ConfigurationProperty("for3DDisto", DefaultValue = false)]
        public bool For3DDisto
        {
            get { return (bool)this["for3DDisto"]; }
        }

        [ConfigurationProperty("parametrized", DefaultValue = false)]
        public bool Parametrized
        {
            get { return (bool)this["parametrized"]; }
        }
    }
}
