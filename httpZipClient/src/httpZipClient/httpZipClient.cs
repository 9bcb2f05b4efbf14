/*
 * Registers the httpZip settings page in IIS Manager. Initialize finds the control panel's area
 * and category groupings and registers one category under each. It then registers the same page
 * under both, so the page shows in either grouping view. IsPageEnabled limits the page to
 * server-level and site-level connections.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Web.Management.Client;
using Microsoft.Web.Management.Client.Framework;
using Microsoft.Web.Management.Server;

namespace httpZipClient
{
    class httpZipClient : Module
    {
        protected override void Initialize(IServiceProvider serviceProvider, ModuleInfo moduleInfo)
        {
            base.Initialize(serviceProvider, moduleInfo);
            IControlPanel cp = (IControlPanel)GetService(typeof(IControlPanel));
            ControlPanelCategorization cpcCategory = null, cpcArea = null;
            // The loop stops once both are found; a grouping that is missing leaves its variable
            // null, and that null goes into ControlPanelCategoryInfo.
            foreach (ControlPanelCategorization cpcTemp in cp.Categorizations)
            {
                if (cpcTemp.Key == ControlPanelCategorization.AreaCategorization)
                    cpcArea = cpcTemp;
                else if (cpcTemp.Key == ControlPanelCategorization.CategoryCategorization)
                    cpcCategory = cpcTemp;

                if (cpcCategory != null && cpcArea != null)
                    break;
            }

            ControlPanelCategoryInfo cpciArea = new ControlPanelCategoryInfo("httZipArea", "Melvevio Software", "Melvevio Software", cpcArea);

            ControlPanelCategoryInfo cpciCategory = new ControlPanelCategoryInfo("httZipCategory", "Melvevio Software", "Melvevio Software", cpcCategory);
            // The categories must be registered before RegisterPage refers to them by name below.
            cp.RegisterCategory(cpciCategory);
            cp.RegisterCategory(cpciArea);

            // One bitmap serves as both the small and the large page image.
            Bitmap bitICon = global::httpZipClient.Properties.Resource.httpzip_icon.ToBitmap();
            ModulePageInfo pageInfo = new ModulePageInfo(this, typeof(httpZipClientPage), "httpZip", "httpZip settings manager", bitICon, bitICon);
            cp.RegisterPage(cpciArea.Name, pageInfo);
            cp.RegisterPage(cpciCategory.Name, pageInfo);
        }

        protected override bool IsPageEnabled(ModulePageInfo pageInfo)
        {
            Connection c = (Connection)GetService(typeof(Connection));
            // Application and folder paths disable the page, and the base check must also pass.
            return (c.ConfigurationPath.PathType == ConfigurationPathType.Site || c.ConfigurationPath.PathType == ConfigurationPathType.Server) && base.IsPageEnabled(pageInfo);
        }
    }
}
