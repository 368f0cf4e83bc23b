using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Einstellungen der Tastatur-Übertragung: Datenfelder, Tasten und Layouts.
    /// </summary>
    public class SendKeySection : ConfigurationSection
    {
        [ConfigurationProperty("active", DefaultValue = "")]
        public string Active
        {
            get { return (string)this["active"]; }
            set { this["active"] = value; }
        }

        /// <summary>
        /// Das mit Active benannte Layout.
        /// </summary>
        public SendKeyLayout Layout
        {
            get { return Layouts[Active]; }
        }

        [ConfigurationProperty("layouts")]
        public ElementCollection<SendKeyLayout> Layouts
        {
            get { return (ElementCollection<SendKeyLayout>)this["layouts"]; }
        }

        [ConfigurationProperty("descriptors")]
        public ElementCollection<SendKeyDescriptor> Descriptors
        {
            get { return (ElementCollection<SendKeyDescriptor>)this["descriptors"]; }
        }

        [ConfigurationProperty("buttons")]
        public ElementCollection<SendKeyButton> Buttons
        {
            get { return (ElementCollection<SendKeyButton>)this["buttons"]; }
        }
    }

    /// <summary>
    /// Ein Datenfeld, dessen Wert übertragen wird.
    /// </summary>
    public class SendKeyDescriptor : ConfigurationElement
    {
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }

        [ConfigurationProperty("name", DefaultValue = "")]
        public string Name
        {
            get { return (string)this["name"]; }
        }
    }

    /// <summary>
    /// Eine Taste in SendKeys-Schreibweise, etwa {ENTER}.
    /// </summary>
    public class SendKeyButton : ConfigurationElement
    {
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }

        [ConfigurationProperty("name", DefaultValue = "")]
        public string Name
        {
            get { return (string)this["name"]; }
        }
    }

    /// <summary>
    /// Ein Tastatur-Layout: die Folge der übertragenen Elemente.
    /// </summary>
    public class SendKeyLayout : ConfigurationElement
    {
        public SendKeyLayout()
        {
        }

        public SendKeyLayout(string key, string description)
        {
            this["key"] = key;
            Description.Text = description;
        }

        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }

        [ConfigurationProperty("description")]
        public TextElement Description
        {
            get { return (TextElement)this["description"]; }
        }

        [ConfigurationProperty("keys")]
        public ElementCollection<SendKeyKeyElement> Keys
        {
            get { return (ElementCollection<SendKeyKeyElement>)this["keys"]; }
        }
    }

    /// <summary>
    /// Ein Element eines Layouts: Typ 1 ist ein Datenfeld, Typ 2 eine Taste.
    /// </summary>
    public class SendKeyKeyElement : ConfigurationElement
    {
        public SendKeyKeyElement()
        {
        }

        public SendKeyKeyElement(string key, int type, string value)
        {
            this["key"] = key;
            this["type"] = type;
            this["value"] = value;
        }

        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }

        [ConfigurationProperty("type", DefaultValue = 1)]
        public int Type
        {
            get { return (int)this["type"]; }
        }

        [ConfigurationProperty("value", DefaultValue = "")]
        public string Value
        {
            get { return (string)this["value"]; }
        }
    }
}
