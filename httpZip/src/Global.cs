using System;
using System.Drawing;
using Melvevio.MetabaseUtl;
using Melvevio.P80MetabaseUtility;
using Melvevio.ProductActivation;

namespace httpZip
{
    /// <summary>
    /// One object per process for what every part of httpZip shares: the activation wizard for
    /// httpZip's registry key, the IIS readers (metabase before Vista, IIS 7 config after) and the
    /// colours of the on/off panel.
    /// </summary>
    public class Global
    {
        private static Global instance;

        public static OperatingSystem os = Environment.OSVersion;

        public ActivationClass act;
        public MetaUtl metaUtl = new MetaUtl();
        public p80IIS7configutil p80util = new p80IIS7configutil();

        public Color green = Color.LightGreen;
        public Color red = Color.LightCoral;

        private Global()
        {
            act = new ActivationClass(@"SOFTWARE\Melvevio\httpZip\Value", "4", "httpZip",
                GGlobals.DEF_ICON_HTTPZIP, GGlobals.DEF_IMG_HTTPZIP, "Version");
        }

        public static Global GetInstance()
        {
            if (instance == null)
                instance = new Global();
            return instance;
        }
    }
}
