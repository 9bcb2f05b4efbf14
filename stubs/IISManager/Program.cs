// Stands in for IIS Manager (InetMgr.exe): plays its part for one module provider and no more. It
// creates the provider, its module definition and its service, loads the client module the definition
// names, initializes it with a control panel and a connection at the scope given on the command line,
// and opens the registered page in a window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.Web.Management.Client;
using Microsoft.Web.Management.Client.Framework;
using Microsoft.Web.Management.Server;

namespace IISManager
{
    /// <summary>The home page's categories and the pages modules register under them.</summary>
    public class ControlPanel : IControlPanel
    {
        private readonly ArrayList categorizations = new ArrayList
        {
            new ControlPanelCategorization(ControlPanelCategorization.AreaCategorization, "Area"),
            new ControlPanelCategorization(ControlPanelCategorization.CategoryCategorization, "Category"),
        };

        public readonly Dictionary<string, ControlPanelCategoryInfo> Categories = new Dictionary<string, ControlPanelCategoryInfo>();
        public readonly List<KeyValuePair<string, ModulePageInfo>> Pages = new List<KeyValuePair<string, ModulePageInfo>>();

        public ICollection Categorizations
        {
            get { return categorizations; }
        }

        public void RegisterCategory(ControlPanelCategoryInfo categoryInfo)
        {
            Categories.Add(categoryInfo.Name, categoryInfo);
        }

        public void RegisterPage(string categoryName, ModulePageInfo pageInfo)
        {
            if (!Categories.ContainsKey(categoryName))
                throw new ArgumentException("Category not registered: " + categoryName);
            Pages.Add(new KeyValuePair<string, ModulePageInfo>(categoryName, pageInfo));
        }
    }

    public class Host
    {
        public const string ProviderName = "httpZip";
        public const string ProviderType = "httpZipServer.httpZipServerProvider, httpZipServer";

        public ControlPanel ControlPanel = new ControlPanel();
        public Connection Connection;
        public Module Module;

        /// <summary>
        /// Creates the provider and its service, then the client module, initialized at the given
        /// configuration path type.
        /// </summary>
        public static Host Load(ConfigurationPathType pathType)
        {
            Host host = new Host();
            ModuleProvider provider = (ModuleProvider)Activator.CreateInstance(Type.GetType(ProviderType, true), true);
            provider.Name = ProviderName;
            if (!provider.SupportsScope((ManagementScope)Math.Min((int)pathType, (int)ManagementScope.Application)))
                throw new NotSupportedException(ProviderName + " does not support this scope");

            ModuleDefinition definition = provider.GetModuleDefinition(null);
            host.Connection = new Connection(new ManagementConfigurationPath(pathType));
            host.Connection.AddService(definition.Name, (ModuleService)Activator.CreateInstance(provider.ServiceType, true));

            // The definition names the client by its deployed strong name, which this build does
            // not give: load it by its simple name from beside this program.
            int comma = definition.ClientModuleTypeName.IndexOf(',');
            string typeName = definition.ClientModuleTypeName.Substring(0, comma).Trim();
            System.Reflection.AssemblyName asmName = new System.Reflection.AssemblyName(definition.ClientModuleTypeName.Substring(comma + 1));
            Type moduleType = System.Reflection.Assembly.Load(asmName.Name).GetType(typeName, true);
            host.Module = (Module)Activator.CreateInstance(moduleType, true);

            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(IControlPanel), host.ControlPanel);
            services.AddService(typeof(Connection), host.Connection);
            ((IModule)host.Module).Initialize(services, new ModuleInfo(definition.Name, definition.ClientModuleTypeName));
            return host;
        }

        public bool IsPageEnabled(ModulePageInfo pageInfo)
        {
            return ((IModule)Module).IsPageEnabled(pageInfo);
        }

        /// <summary>Creates the page and hands it its module and connection.</summary>
        public ModulePage OpenPage(ModulePageInfo pageInfo)
        {
            ModulePage page = (ModulePage)Activator.CreateInstance(pageInfo.PageType, true);
            ((IModulePage)page).Initialize(Module, Connection, pageInfo);
            return page;
        }

        /// <summary>IISManager.exe [server|site|application]: opens the module's page at that scope.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            ConfigurationPathType pathType = (ConfigurationPathType)Enum.Parse(typeof(ConfigurationPathType), args.Length > 0 ? args[0] : "Server", true);
            Host host = Load(pathType);
            ModulePageInfo pageInfo = host.ControlPanel.Pages[0].Value;
            if (!host.IsPageEnabled(pageInfo))
            {
                Console.Error.WriteLine(pageInfo.Title + " is not enabled at " + pathType + " scope.");
                return 1;
            }

            Application.EnableVisualStyles();
            // What IIS Manager does under .NET for an exception thrown in a click: this dialog, whose
            // Quit ends the process; Mono on Linux would print it and exit (UserInteractive is false).
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                    Environment.Exit(0);
            };
            Form window = new Form();
            window.Text = "Internet Information Services (IIS) Manager - " + pageInfo.Title;
            ModulePage page = host.OpenPage(pageInfo);
            page.Dock = DockStyle.Fill;
            window.ClientSize = page.Size;
            window.Controls.Add(page);
            Application.Run(window);
            return 0;
        }
    }
}
