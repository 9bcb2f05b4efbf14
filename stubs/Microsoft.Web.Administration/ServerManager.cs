// Stands in for Microsoft.Web.Administration (IIS 7+ configuration API). ServerManager reads and
// writes the XML files applicationHost.config and administration.config in
// %windir%\System32\inetsrv\config, windir taken from the process environment. Only the members
// httpZip calls. An element's collection holds its item children (add, filter, site, application,
// virtualDirectory, binding); its other children are its ChildElements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        private readonly Dictionary<string, Configuration> opened = new Dictionary<string, Configuration>();

        public Configuration GetApplicationHostConfiguration() { return Open("applicationHost.config"); }

        public Configuration GetAdministrationConfiguration() { return Open("administration.config"); }

        private Configuration Open(string file)
        {
            Configuration cfg;
            if (!opened.TryGetValue(file, out cfg))
            {
                string dir = Path.Combine(Environment.GetEnvironmentVariable("windir") ?? "", "System32", "inetsrv", "config");
                opened[file] = cfg = new Configuration(Path.Combine(dir, file));
            }
            return cfg;
        }

        public void CommitChanges()
        {
            foreach (Configuration cfg in opened.Values)
                cfg.Save();
        }

        /// <summary>
        /// Does nothing in this stub, while the real ServerManager releases the configuration it
        /// has loaded when it is disposed.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class Configuration
    {
        private readonly string path;
        private readonly XmlDocument doc = new XmlDocument();

        internal Configuration(string path)
        {
            this.path = path;
            doc.PreserveWhitespace = true;
            doc.Load(path);
        }

        internal void Save() { doc.Save(path); }

        public ConfigurationSection GetSection(string sectionPath) { return GetSection(sectionPath, null); }

        /// <summary>Sections missing from the file are created empty, as IIS gives their defaults.</summary>
        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XmlElement e = doc.DocumentElement;
            // Only the location element with exactly this path is read or written, and nothing
            // comes from the root or from parent paths; the real GetSection returns the settings
            // in effect at that path, merged from every level.
            if (!string.IsNullOrEmpty(locationPath))
                e = Child(e, "location", locationPath);
            foreach (string part in sectionPath.Split('/'))
                e = Child(e, part, null);
            return new ConfigurationSection(e);
        }

        internal static XmlElement Child(XmlElement parent, string name, string pathAttr)
        {
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement x && x.Name == name && (pathAttr == null || x.GetAttribute("path") == pathAttr))
                    return x;
            XmlElement c = parent.OwnerDocument.CreateElement(name);
            if (pathAttr != null)
                c.SetAttribute("path", pathAttr);
            parent.AppendChild(c);
            return c;
        }
    }

    public class ConfigurationElement
    {
        internal static readonly string[] ItemTags = { "add", "filter", "site", "application", "virtualDirectory", "binding" };
        internal readonly XmlElement xml;

        internal ConfigurationElement(XmlElement xml) { this.xml = xml; }

        public string ElementTagName { get { return xml.Name; } }

        public ConfigurationElementSchema Schema { get { return new ConfigurationElementSchema(xml.Name); } }

        public object this[string attributeName]
        {
            get { return GetAttributeValue(attributeName); }
            set { SetAttributeValue(attributeName, value); }
        }

        /// <summary>"true"/"false" come back as bool, other values as string, a missing one as null.</summary>
        public object GetAttributeValue(string attributeName)
        {
            // Unlike this stub, the real element types each value by its schema (numbers, enums,
            // time spans) and gives the schema's default for an attribute the file leaves out.
            XmlAttribute a = xml.Attributes[attributeName];
            if (a == null)
                return null;
            bool b;
            return bool.TryParse(a.Value, out b) ? (object)b : a.Value;
        }

        public void SetAttributeValue(string attributeName, object value)
        {
            // Any attribute name is written as given, while the real element throws for a name its
            // schema does not define.
            xml.SetAttribute(attributeName, value is bool ? value.ToString().ToLowerInvariant() : Convert.ToString(value));
        }

        public ConfigurationAttribute GetAttribute(string attributeName) { return new ConfigurationAttribute(this, attributeName); }

        public ConfigurationAttributeCollection Attributes { get { return new ConfigurationAttributeCollection(this); } }

        public ConfigurationChildElementCollection ChildElements { get { return new ConfigurationChildElementCollection(Children(false)); } }

        public ConfigurationElementCollection GetCollection() { return new ConfigurationElementCollection(xml); }

        public ConfigurationElementCollection GetCollection(string collectionName)
        {
            return new ConfigurationElementCollection(Configuration.Child(xml, collectionName, null));
        }

        internal List<ConfigurationElement> Children(bool items)
        {
            List<ConfigurationElement> list = new List<ConfigurationElement>();
            foreach (XmlNode n in xml.ChildNodes)
                if (n is XmlElement x && Array.IndexOf(ItemTags, x.Name) >= 0 == items)
                    list.Add(new ConfigurationElement(x));
            return list;
        }
    }

    public sealed class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(XmlElement xml) : base(xml) { }
    }

    public sealed class ConfigurationElementSchema
    {
        internal ConfigurationElementSchema(string name) { Name = name; }

        public string Name { get; private set; }
    }

    public sealed class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        internal ConfigurationElementCollection(XmlElement xml) : base(xml) { }

        public int Count { get { return Children(true).Count; } }

        public ConfigurationElement this[int index] { get { return Children(true)[index]; } }

        public ConfigurationElement CreateElement(string elementTagName)
        {
            return new ConfigurationElement(xml.OwnerDocument.CreateElement(elementTagName));
        }

        public ConfigurationElement Add(ConfigurationElement element)
        {
            xml.AppendChild(element.xml);
            return element;
        }

        public void Remove(ConfigurationElement element) { xml.RemoveChild(element.xml); }

        public IEnumerator<ConfigurationElement> GetEnumerator() { return Children(true).GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class ConfigurationChildElementCollection : IEnumerable<ConfigurationElement>
    {
        private readonly List<ConfigurationElement> list;

        internal ConfigurationChildElementCollection(List<ConfigurationElement> list) { this.list = list; }

        public int Count { get { return list.Count; } }

        public ConfigurationElement this[int index] { get { return list[index]; } }

        public IEnumerator<ConfigurationElement> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class ConfigurationAttribute
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationAttribute(ConfigurationElement owner, string name) { this.owner = owner; Name = name; }

        public string Name { get; private set; }

        public object Value
        {
            get { return owner.GetAttributeValue(Name); }
            set { owner.SetAttributeValue(Name, value); }
        }
    }

    public sealed class ConfigurationAttributeCollection : IEnumerable<ConfigurationAttribute>
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationAttributeCollection(ConfigurationElement owner) { this.owner = owner; }

        /// <summary>
        /// Counts only the attributes written in the XML, while the real collection holds every
        /// attribute the schema defines for the element.
        /// </summary>
        public int Count { get { return owner.xml.Attributes.Count; } }

        public ConfigurationAttribute this[int index] { get { return new ConfigurationAttribute(owner, owner.xml.Attributes[index].Name); } }

        /// <summary>null when the element has no attribute of that name.</summary>
        public ConfigurationAttribute this[string name]
        {
            get { return owner.xml.Attributes[name] == null ? null : new ConfigurationAttribute(owner, name); }
        }

        public IEnumerator<ConfigurationAttribute> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
