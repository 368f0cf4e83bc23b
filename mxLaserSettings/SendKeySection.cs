using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Einstellungen der Tastatur-Übertragung: Datenfelder, Tasten und Layouts.
    /// </summary>
    public class SendKeySection : LayoutSection<SendKeyLayout>
    {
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
    public class SendKeyDescriptor : NamedElement
    {
    }

    /// <summary>
    /// Eine Taste in SendKeys-Schreibweise, etwa {ENTER}.
    /// </summary>
    public class SendKeyButton : NamedElement
    {
    }

    /// <summary>
    /// Ein Tastatur-Layout: die Folge der übertragenen Elemente.
    /// </summary>
    public class SendKeyLayout : LayoutElement
    {
        public SendKeyLayout()
        {
        }

        public SendKeyLayout(string key, string description) : base(key, description)
        {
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
