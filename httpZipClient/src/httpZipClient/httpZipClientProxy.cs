/*
 * Adds three settings calls to the activation proxy it extends. Like the base class, it forwards
 * each call by name through Invoke with pbdata as the only argument.
 */
using Microsoft.Web.Management.Client;
using Microsoft.Web.Management.Client.Framework;
using Microsoft.Web.Management.Server;
using ZenviLio;
namespace httpZipClient
{
    public class httpZipClientProxy : P80ActManagerClientProxy
    {
        public void UpdateEvent(PropertyBag pbdata)
        {
            string methodName = "UpdateEvent";
            object[] parameters = new object[] { pbdata };
            Invoke(methodName, parameters);
        }

        public PropertyBag GetConfigSettings(PropertyBag pbdata)
        {
            string methodName = "GetConfigSettings";
            object[] parameters = new object[] { pbdata };
            // The reply is cast to PropertyBag, so a reply of any other type throws
            // InvalidCastException.
            return ((PropertyBag)Invoke(methodName, parameters));
        }

        public void SaveConfigSettings(PropertyBag pbdata)
        {
            string methodName = "SaveConfigSettings";
            object[] parameters = new object[] { pbdata };
            Invoke(methodName, parameters);
        }
    }
}
