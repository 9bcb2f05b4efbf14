/*
 * Exposes three pass-through management service methods. One forwards an event code pair to
 * Global. One rebuilds Profile objects from binary-serialized byte arrays and saves them through
 * saveConfig. One returns the profiles read by readConfig, keyed by position.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using Microsoft.Web.Management.Server;
using ZenviLio;
using httpZipData;

namespace httpZipServer
{
	internal class httpZipServerService : P80ActManagerServerService
	{
        [ModuleServiceMethod(PassThrough = true)]
        public void UpdateEvent(PropertyBag pbdata)
        {
            // A bag with fewer than two entries is ignored; otherwise keys 0 and 1 are cast to int
            // as the event and its argument.
            if(pbdata == null || pbdata.Count < 2)
            {
                return;
            }

            Global g_global = new Global();
            g_global.send_change_event((int)pbdata[0], (int)pbdata[1]);
        }

        [ModuleServiceMethod(PassThrough = true)]
        public void SaveConfigSettings(PropertyBag pbdata)
        {
            if (pbdata == null)
            {
                return;
            }

            MemoryStream stream;
            BinaryFormatter bformatter;

            saveConfig g_saveConfig = new saveConfig();
            System.Collections.ArrayList Profilelistvalue = new System.Collections.ArrayList();
	        bformatter	= new BinaryFormatter();

            // Entries are read by integer keys 0 to Count-1, the same keys GetConfigSettings
            // writes, and each value must be a byte array holding one serialized Profile.
            for (int i = 0; i < pbdata.Count; i++)
            {
                stream = new MemoryStream();
                byte[] buffer	= (byte[])pbdata[i];
		        stream.Write(buffer,0,buffer.Length);
		        stream.Seek(0,SeekOrigin.Begin);	

                // Set binder
		        bformatter.Binder = new Profile.DesBinder();		

		        // Deserialization resolves types through Profile.DesBinder, and profiles keep
		        // their key order in the list.
		        Profilelistvalue.Add((Profile)bformatter.Deserialize(stream));
            }
            
            g_saveConfig.saveconfiguration(Profilelistvalue);

        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag GetConfigSettings(PropertyBag pbdata)
        {
            PropertyBag pbres = new PropertyBag();

            readConfig g_readConfig = new readConfig();
            System.Collections.ArrayList Profilelistvalue = g_readConfig.readconfiguration();
            // Profile i goes under key i, so an empty list returns an empty bag.
            for (int i = 0; i < Profilelistvalue.Count; i++)
            {
                pbres.Add(i, Profilelistvalue[i]);
            }

            return pbres;
        }
    }
}
