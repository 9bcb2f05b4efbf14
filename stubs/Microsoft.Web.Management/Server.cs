// Stands in for Microsoft.Web.Management.Server (Microsoft.Web.Management.dll): the server side of an
// IIS Manager module: the provider that names the module, its service and the property bags they pass.
using System;
using System.Collections;

namespace Microsoft.Web.Management.Server
{
    public enum ManagementScope { Server, Site, Application }

    public enum ConfigurationPathType { Server, Site, Application, Folder, File }

    /// <summary>What the host knows of the place being managed; the provider only receives it.</summary>
    public interface IManagementContext
    {
    }

    /// <summary>The client module a provider names: its name and "type, assembly" of its Module class.</summary>
    public sealed class ModuleDefinition
    {
        public ModuleDefinition(string name, string clientModuleTypeName)
        {
            Name = name;
            ClientModuleTypeName = clientModuleTypeName;
        }

        public string Name { get; private set; }
        public string ClientModuleTypeName { get; private set; }
    }

    /// <summary>Registered with the host under a name; tells which client module and service to create.</summary>
    public abstract class ModuleProvider
    {
        public string Name { get; set; }
        public abstract Type ServiceType { get; }
        public abstract ModuleDefinition GetModuleDefinition(IManagementContext context);
        public abstract bool SupportsScope(ManagementScope scope);
    }

    /// <summary>Base of a module's server-side service; its methods marked ModuleServiceMethod are
    /// what a ModuleServiceProxy may call.</summary>
    public abstract class ModuleService
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ModuleServiceMethodAttribute : Attribute
    {
        public bool PassThrough { get; set; }
    }

    /// <summary>Values keyed by int that client and service hand each other.</summary>
    [Serializable]
    public sealed class PropertyBag
    {
        private Hashtable items = new Hashtable();

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int key]
        {
            get { return items[key]; }
        }

        public void Add(int key, object value)
        {
            items.Add(key, value);
        }

        public PropertyBag Clone()
        {
            PropertyBag bag = new PropertyBag();
            bag.items = (Hashtable)items.Clone();
            return bag;
        }
    }
}
