using System;
using System.Reflection;

namespace httpZipServer
{
	/// <summary>
	/// Creates a full signed name
	/// </summary>
	internal static class AssemblyRef
	{
		static string client;
		
		/// <summary>
		/// gets the full signed stringname of the ClientSide dll
		/// </summary>
		internal static string Client
		{
			get
			{
				if(client == null)
				{
					AssemblyName name = typeof(AssemblyRef).Assembly.GetName();
					string fullName = name.FullName;
					// The client name reuses this assembly's version, culture and public key
					// token, changing only the simple name.
					client = fullName.Replace(name.Name, "httpZipClient");
				}
				return client;
			}
		}
	}
}
