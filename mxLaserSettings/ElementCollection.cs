using System.Configuration;

namespace mxLaserSettings
{
    /// <summary>
    /// Liste von Konfigurationselementen, erreichbar über Position und Schlüssel.
    /// </summary>
    public class ElementCollection<T> : ConfigurationElementCollection where T : ConfigurationElement, new()
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Each element type marks its key attribute with IsKey.
            foreach (PropertyInformation property in element.ElementInformation.Properties)
                if (property.IsKey)
                    return property.Value;
            return null;
        }

        public T this[int index]
        {
            get { return (T)BaseGet(index); }
        }

        /// <summary>
        /// Setzen ersetzt das Element mit gleichem Schlüssel oder fügt es an.
        /// </summary>
        public new T this[string key]
        {
            get { return (T)BaseGet(key); }
            set
            {
                if (BaseGet(key) != null)
                    BaseRemove(key);
                BaseAdd(value);
            }
        }

        public bool ContainsKey(string key)
        {
            return BaseGet(key) != null;
        }

        public void Add(T element)
        {
            BaseAdd(element);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// Ein Text als Element, etwa der Name eines Befehls.
    /// </summary>
    public class TextElement : ConfigurationElement
    {
        [ConfigurationProperty("text", DefaultValue = "")]
        public string Text
        {
            get { return (string)this["text"]; }
            set { this["text"] = value; }
        }
    }

    /// <summary>
    /// Ein Element mit Schlüssel und Anzeigename.
    /// </summary>
    public class NamedElement : ConfigurationElement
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
    /// Ein Layout mit Schlüssel und Beschreibung.
    /// </summary>
    public class LayoutElement : ConfigurationElement
    {
        public LayoutElement()
        {
        }

        public LayoutElement(string key, string description)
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
    }

    /// <summary>
    /// Eine Sektion mit Layouts, von denen eines aktiv ist.
    /// </summary>
    public class LayoutSection<T> : ConfigurationSection where T : LayoutElement, new()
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
        public T Layout
        {
            get { return Layouts[Active]; }
        }

        [ConfigurationProperty("layouts")]
        public ElementCollection<T> Layouts
        {
            get { return (ElementCollection<T>)this["layouts"]; }
        }
    }
}
