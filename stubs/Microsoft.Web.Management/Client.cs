// Stands in for Microsoft.Web.Management.Client (Microsoft.Web.Management.dll): the client side of an
// IIS Manager module: the module, its page registrations, the control panel, the connection and the
// proxy that calls the module's service.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Microsoft.Web.Management.Server;

namespace Microsoft.Web.Management.Client
{
    /// <summary>How the host starts a module and asks it about its pages.</summary>
    public interface IModule
    {
        void Initialize(IServiceProvider serviceProvider, ModuleInfo moduleInfo);
        bool IsPageEnabled(ModulePageInfo pageInfo);
    }

    public sealed class ModuleInfo
    {
        public ModuleInfo(string name, string clientModuleTypeName)
        {
            Name = name;
            ClientModuleTypeName = clientModuleTypeName;
        }

        public string Name { get; private set; }
        public string ClientModuleTypeName { get; private set; }
    }

    public abstract class Module : IModule
    {
        private IServiceProvider serviceProvider;

        public ModuleInfo ModuleInfo { get; private set; }

        protected virtual void Initialize(IServiceProvider serviceProvider, ModuleInfo moduleInfo)
        {
            this.serviceProvider = serviceProvider;
            ModuleInfo = moduleInfo;
        }

        protected virtual bool IsPageEnabled(ModulePageInfo pageInfo)
        {
            return true;
        }

        protected object GetService(Type serviceType)
        {
            return serviceProvider == null ? null : serviceProvider.GetService(serviceType);
        }

        void IModule.Initialize(IServiceProvider serviceProvider, ModuleInfo moduleInfo)
        {
            Initialize(serviceProvider, moduleInfo);
        }

        bool IModule.IsPageEnabled(ModulePageInfo pageInfo)
        {
            return IsPageEnabled(pageInfo);
        }
    }

    public sealed class ModulePageInfo
    {
        public ModulePageInfo(Module module, Type pageType, string title, string description, Image smallImage, Image largeImage)
        {
            Module = module;
            PageType = pageType;
            Title = title;
            Description = description;
            SmallImage = smallImage;
            LargeImage = largeImage;
        }

        public Module Module { get; private set; }
        public Type PageType { get; private set; }
        public string Title { get; private set; }
        public string Description { get; private set; }
        public Image SmallImage { get; private set; }
        public Image LargeImage { get; private set; }
    }

    /// <summary>One way the control panel groups its categories (by area or by category).</summary>
    public sealed class ControlPanelCategorization
    {
        public const string AreaCategorization = "Area";
        public const string CategoryCategorization = "Category";

        public ControlPanelCategorization(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; private set; }
        public string Text { get; private set; }
    }

    public sealed class ControlPanelCategoryInfo
    {
        public ControlPanelCategoryInfo(string name, string text, string description, ControlPanelCategorization categorization)
        {
            Name = name;
            Text = text;
            Description = description;
            Categorization = categorization;
        }

        public string Name { get; private set; }
        public string Text { get; private set; }
        public string Description { get; private set; }
        public ControlPanelCategorization Categorization { get; private set; }
    }

    /// <summary>IIS Manager's home page, where modules put their categories and pages.</summary>
    public interface IControlPanel
    {
        ICollection Categorizations { get; }
        void RegisterCategory(ControlPanelCategoryInfo categoryInfo);
        void RegisterPage(string categoryName, ModulePageInfo pageInfo);
    }

    public sealed class ManagementConfigurationPath
    {
        public ManagementConfigurationPath(ConfigurationPathType pathType)
        {
            PathType = pathType;
        }

        public ConfigurationPathType PathType { get; private set; }
    }

    /// <summary>The connection to the managed server at one configuration path; holds the services
    /// the host created for each module and hands out proxies to them.</summary>
    public sealed class Connection
    {
        private readonly Dictionary<string, ModuleService> services = new Dictionary<string, ModuleService>();

        public Connection(ManagementConfigurationPath configurationPath)
        {
            ConfigurationPath = configurationPath;
        }

        public ManagementConfigurationPath ConfigurationPath { get; private set; }

        public void AddService(string moduleName, ModuleService service)
        {
            services[moduleName] = service;
        }

        public ModuleServiceProxy CreateProxy(Module module, Type proxyType)
        {
            // The proxy is tied straight to the service object added under the module's name, and
            // a module with none added throws KeyNotFoundException; the real Connection creates
            // proxies that reach the service over the management connection.
            ModuleServiceProxy proxy = (ModuleServiceProxy)Activator.CreateInstance(proxyType, true);
            proxy.service = services[module.ModuleInfo.Name];
            return proxy;
        }
    }

    /// <summary>Client end of a module service: Invoke calls the service's method of that name.</summary>
    public abstract class ModuleServiceProxy
    {
        internal ModuleService service;

        protected object Invoke(string methodName, params object[] parameters)
        {
            MethodInfo method = service.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
            if (method == null || !method.IsDefined(typeof(ModuleServiceMethodAttribute), true))
                throw new MissingMethodException(service.GetType().FullName, methodName);
            try
            {
                return method.Invoke(service, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
