using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Einstellungen des Datenprotokolls: Spaltenbeschreibungen und Layouts.
    /// </summary>
    public class ProtocolSection : LayoutSection<ProtocolLayout>
    {
        [ConfigurationProperty("descriptors")]
        public ProtocolDescriptorCollection Descriptors
        {
            get { return (ProtocolDescriptorCollection)this["descriptors"]; }
        }
    }

    /// <summary>
    /// Liste der möglichen Protokollspalten.
    /// </summary>
    public class ProtocolDescriptorCollection : ElementCollection<ProtocolDescriptor>
    {
    }

    /// <summary>
    /// Eine mögliche Protokollspalte: Key ist das Datenfeld, Name die Überschrift.
    /// </summary>
    public class ProtocolDescriptor : NamedElement
    {
    }

    /// <summary>
    /// Ein Protokoll-Layout: die Folge der Spalten.
    /// </summary>
    public class ProtocolLayout : LayoutElement
    {
        public ProtocolLayout()
        {
        }

        public ProtocolLayout(string key, string description) : base(key, description)
        {
        }

        [ConfigurationProperty("columns")]
        public ElementCollection<ProtocolColumnElement> Columns
        {
            get { return (ElementCollection<ProtocolColumnElement>)this["columns"]; }
        }
    }

    /// <summary>
    /// Eine Spalte eines Layouts; Value ist der Schlüssel des Datenfelds.
    /// </summary>
    public class ProtocolColumnElement : ConfigurationElement
    {
        public ProtocolColumnElement()
        {
        }

        public ProtocolColumnElement(string key, string value)
        {
            this["key"] = key;
            this["value"] = value;
        }

        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }

        [ConfigurationProperty("value", DefaultValue = "")]
        public string Value
        {
            get { return (string)this["value"]; }
        }
    }
}
