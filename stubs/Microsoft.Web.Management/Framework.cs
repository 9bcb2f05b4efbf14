// Stands in for Microsoft.Web.Management.Client.Framework (Microsoft.Web.Management.dll): the page a
// module registers, which the host shows in its window.
using System;
using System.Windows.Forms;

namespace Microsoft.Web.Management.Client.Framework
{
    /// <summary>How the host hands a page its module and connection before showing it.</summary>
    public interface IModulePage
    {
        void Initialize(Module module, Connection connection, ModulePageInfo pageInfo);
    }

    public class ModulePage : UserControl, IModulePage
    {
        protected Module Module { get; private set; }
        protected Connection Connection { get; private set; }
        protected ModulePageInfo PageInfo { get; private set; }

        /// <summary>Called once the page has its module and connection; the page loads its data here.</summary>
        protected virtual void OnActivated(bool initialActivation)
        {
        }

        void IModulePage.Initialize(Module module, Connection connection, ModulePageInfo pageInfo)
        {
            Module = module;
            Connection = connection;
            PageInfo = pageInfo;
            OnActivated(true);
        }
    }
}
