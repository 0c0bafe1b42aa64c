/*
 * Collects version, identity and function ID constants for the sensor DTM. CCLASSID must equal the
 * Guid attribute on DtmMain. The function IDs are the values DtmMain matches when it lists
 * functions, invokes them and produces documentation, so changing one changes what the frame sees.
 */
using System;

namespace SELBERO.PF.OqtOmt.Dtm
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal static class DtmVersion
    {
        public const string CDEVDTM_VERSION = "1.0.0";
        public const string CDEV_VERSION = "1.0.0.3";
        public static readonly DateTime CDEV_DATE = new DateTime(2020,12,16);
        public const string CDEV_COMPANY = "Example Sensors";

        // main class
        public const string CCLASSID = "48757DFB-3D49-4203-B2F9-39A7B5F9F989";
        public const string CPROGID = "PFOqtOmtDtm";
		
        // functions
        public const int CFUNCID_CONFIGURATION = 100;
        public const string CGUI_PROGID_CONFIGURATION = "PFOqtOmtDtm.ConfigurationControl";
        public const string CGUI_CLASSID_CONFIGURATION = "C728A5ED-47D1-43C0-A01C-977356A28EB7";

        public const int CFUNCID_HELP = 190;
        public const int CFUNCID_EXPORT = 200;
        public const int CFUNCID_ABOUT = 300;
        public const string CGUI_PROGID_ABOUT = "PFOqtOmtDtm.AboutControl";
        public const string CGUI_CLASSID_ABOUT = "69B5670D-4DEA-4A51-BCF3-C830E718CF2E";
        
	}
}
