/*
 * A client-side proxy for the activation and licence service. Each method forwards to the server
 * module by name through the inherited Invoke. A method with an argument wraps its PropertyBag in
 * a one-element array, and a method without one sends an empty array. The PropertyBag-returning
 * methods cast the reply, and the void methods discard it.
 */
using Microsoft.Web.Management.Client;
using Microsoft.Web.Management.Server;

namespace ZenviLio
{
    public class P80ActManagerClientProxy : ModuleServiceProxy
    {
        public PropertyBag IsValidkey(PropertyBag pbdata)
        {
            // Invoke finds the server method by this string, so renaming the C# method alone
            // leaves the remote call unchanged, while a changed string breaks it.
            string methodName = "IsValidkey";
            object[] parameters = new object[] { pbdata };
            // A reply that is not a PropertyBag throws InvalidCastException here, and a null reply
            // comes back as null.
            return ((PropertyBag)Invoke(methodName, parameters));
        }

        public void SetHash(PropertyBag pbdata)
        {
            string methodName = "SetHash";
            object[] parameters = new object[] { pbdata };
            Invoke(methodName, parameters);
        }

        public PropertyBag GetActivationCodes(PropertyBag Initdata)
        {
            string methodName = "GetActivationCodes";
            object[] parameters = new object[] { Initdata };
            return ((PropertyBag)Invoke(methodName, parameters));
        }

        public void Initalize(PropertyBag Initdata)
        {
            // The string keeps this exact spelling because it must match the server-side name;
            // correcting it would break the call.
            string methodName = "Initalize";
            object[] parameters = new object[] { Initdata };
            Invoke(methodName, parameters);
        }

        public PropertyBag IsActivatedState()
        {
            // With no argument an empty array is passed rather than null, so the server side sees
            // zero parameters.
            return ((PropertyBag)Invoke("IsActivatedState", new object[0]));
        }

        public PropertyBag IsExpired()
        {
            return ((PropertyBag)Invoke("IsExpired", new object[0]));
        }

        public PropertyBag IsValidLic(PropertyBag licensedata)
        {
            string methodName = "IsValidLic";
            object[] parameters = new object[] { licensedata };
            return ((PropertyBag)Invoke(methodName, parameters));
        }

        public void Activate(PropertyBag licensedata)
        {
            string methodName = "Activate";
            object[] parameters = new object[] { licensedata };
            Invoke(methodName, parameters);
        }

        public PropertyBag GetActStatus()
        {
            return ((PropertyBag)Invoke("GetActStatus", new object[0]));
        }

        public PropertyBag SaveActData()
        {
            return ((PropertyBag)Invoke("SaveActData", new object[0]));
        }

        public void SaveLicenseInfo(PropertyBag licensedata)
        {
            string methodName = "SaveLicenseInfo";
            object[] parameters = new object[] { licensedata };
            Invoke(methodName, parameters);
        }

        public PropertyBag GetSavedLicInfo()
        {
            return ((PropertyBag)Invoke("GetSavedLicInfo", new object[0]));
        }
    }
}
