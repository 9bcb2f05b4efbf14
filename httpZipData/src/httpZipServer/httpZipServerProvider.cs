/*
 * Registers the server side of a management module. It names the client module type and the
 * strong-named assembly to load, returns httpZipServerService as the service type, and supports
 * every management scope.
 */
using System;
using Microsoft.Web.Management.Server;

namespace httpZipServer
{
    class httpZipServerProvider : ModuleProvider
    {
        public override ModuleDefinition GetModuleDefinition(IManagementContext context)
        {
            // The strong name must match the client assembly exactly, or the module definition
            // cannot load it.
            string asmName = "httpZipClient, Version=1.0.0.16, Culture=neutral, PublicKeyToken=91660f00ea023d48";
            return new ModuleDefinition(Name, "httpZipClient.httpZipClient," + asmName);
        }

        public override Type ServiceType
        {
            get { return typeof(httpZipServerService); }
        }

        public override bool SupportsScope(ManagementScope scope)
        {
            return true;
        }


    }
}
