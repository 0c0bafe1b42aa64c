/*
 * Holds shared constants for the sensor DTM: UI colours, allowed input characters, type strings,
 * IO-Link identity bytes, parameter indices and the registry base path. It also builds the
 * DeviceTypeInfo that the frame sees for each device type. GetDTMInfo is called once per
 * descriptor name from DtmMain's information handler. Its ID encoding matches the one DtmMain uses
 * for device identification, so both report the same manufacturer and type IDs.
 */
using CWBaseDefinitions;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;
using System.Drawing;

namespace SELBERO.PF.OqtOmt.Dtm
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class DtmConsts
	{	
		public static readonly Color CCOLOR_DEFBACKCOLOR = System.Drawing.Color.FromArgb(255, 255, 255);
		public static readonly Color CCOLOR_PFCOLOR = System.Drawing.Color.FromArgb(70, 167, 150);
        /// <summary>
        /// Character whitelists for decimal and integer text entry; the decimal set accepts both
        /// point and comma as the separator.
        /// </summary>
        public static readonly string CVALIDDECCHARS = "01234567890.,";
        public static readonly string CVALIDINTCHARS = "01234567890";

		public const string CTYPE_OMT = "OMT";
		public const string CTYPE_OQT = "OQT";

		public const byte CDEV_VENDORID1 = 0x00;
		public const byte CDEV_VENDORID2 = 0x01;
		public const byte CDEV_DEVICEID1 = 0x10; //16d
		public const byte CDEV_DEVICEID2 = 0x07; //7d
        public const byte CDEV_DEVICEID3 = 0x05;

		public const ushort CINDEX_STANDARD = 0;
		public const ushort CINDEX_SYSTEMCOMMAND = 2;
		public const byte CCMD_RETOREFACTORYSETTINGS = 0x82;
		public const ushort CINDEX_DEVICEACCESSLOCKS = 12;
		public const ushort CINDEX_VENDOR = 16;
		public const ushort CINDEX_PRODUCTNAME = 18;
        public const ushort CINDEX_PRODUCTID = 19;
        public const ushort CINDEX_PRODUCTTEXT = 20;
		public const ushort CINDEX_SERIALNUMBER = 21;
		public const ushort CINDEX_HARDWAREVERSION = 22;
		public const ushort CINDEX_FIRMWAREVERSION = 23;
		public const ushort CINDEX_APPLICATIONSPECIFICTAG = 24;
        public const ushort CINDEX_FUNCTIONTAG = 25;
        public const ushort CINDEX_LOCATIONTAG = 26;
		public const ushort CINDEX_DEVICESTATUS = 36;

        /// <summary>
        /// Switch channel indices interleave: channel 1 uses 60 for parameters and 61 for
        /// configuration, and channel 2 uses 62 and 63, so the values do not run in declaration
        /// order.
        /// </summary>
        public const ushort CINDEX_SWITCHPARAMETER1 = 60;
        public const ushort CINDEX_SWITCHPARAMETER2 = 62;

        public const ushort CINDEX_SWITCHCONFIGURATION1 = 61;
        public const ushort CINDEX_SWITCHCONFIGURATION2 = 63;

        public const ushort CINDEX_SWITCHCONFIGURATIONEXTENDED1 = 64;
        public const ushort CINDEX_SWITCHCONFIGURATIONEXTENDED2 = 65;

        public const ushort CINDEX_SWITCHOFFSET1 = 66;
        public const ushort CINDEX_SWITCHOFFSET2 = 67;

		public const ushort CINDEX_ANALOGPARAMETER = 72;
        public const ushort CINDEX_ANALOGCONFIGURATION = 73;

		public const ushort CINDEX_FILTERCONFIGURATION = 97;
		public const ushort CINDEX_MEASURMENTOFFSET = 98;
		public const ushort CINDEX_PROCESSDATACONFIGURATION = 104;

		public const ushort CINDEX_IOTYPEIQ = 113;
		public const ushort CINDEX_OUTPUTFUNCTIONIQ = 117;
		public const ushort CINDEX_INPUTFUNCTIONIQ = 118;

        public const ushort CINDEX_EVENTS = 120;
        public const ushort CINDEX_DEVICECONTROL = 125;
        public const ushort CINDEX_USERINTERFACECONTROL = 126;
        public const ushort CINDEX_LOCATORINDICATION = 127;

		public const ushort CINDEX_USERTAG = 192;
		public const ushort CINDEX_OPERATIONHOURS = 224;
		public const ushort CINDEX_TEMPERATUREINDICATOR = 225;


		public const ushort CINDEX_DEVICECHARACTERISTICS = 232;
		
		public const ushort CINDEX_PROCESSDATA = 237;
		public const ushort CINDEX_DEVICESTATEFLAGS = 238;
		public const ushort CINDEX_FEATUREFLAGS = 239;

		/// <summary>
		/// CDEV_MODULE is the module name passed to InformationInfo.Initialize in DtmMain, and it
		/// has the same text as CTYPE_OQT.
		/// </summary>
		public const string CDEV_MODULE = "OQT";
		public const string CREGBASE = @"SOFTWARE\EXAMPLE SENSORS\DTMS\PFOqtOmtDtm";
		public const int   CDEF_RASTERWIDTH = 1000;
        
        internal static DeviceTypeInfo GetDTMInfo(string devname, DTM.DeviceDescription.DeviceDescriptor devdesc, string datapath)
        {
            DeviceTypeInfo info = null;
            // The as-cast yields null for a null or non-IO-Link descriptor, which selects the
            // second branch with empty manufacturer and type IDs.
            IoLinkDeviceDescriptor dev = devdesc as IoLinkDeviceDescriptor;

            if(dev != null)
            { 
                // The manufacturer ID joins the two vendor bytes into a word. The type ID puts a
                // zero byte before the three device ID bytes and joins them into a double word.
                // Both are passed on as their ToString text.
                info = new DeviceTypeInfo(devname,
				    "Example Sensors",
				    ToolFunctions.MakeWord(dev.IoLinkVendorId1, dev.IoLinkVendorId2).ToString(),
				    ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0x00, dev.IoLinkDeviceId1), ToolFunctions.MakeWord(dev.IoLinkDeviceId2, dev.IoLinkDeviceId3)).ToString(),
				    "", 
				    DTMACCESS.DTM_ACCESS_MULTIPLE, 
				    "1.0.0", 
				    DtmVersion.CDEV_DATE
                    );
            }
            else 
            {
                info = new DeviceTypeInfo(devname,
				    "Example Sensors",
				    "",
				    "",
				    "",
				    DTMACCESS.DTM_ACCESS_MULTIPLE, 
				    "1.0.0", 
				    DtmVersion.CDEV_DATE
                    );
            }

			info.AddBusCategory("2C4CD8B8-D509-4ECB-94A7-019F12569C8B", 
					"IO-LINK", 
					COMMTYPE.COMMTYPE_PERIODICAL);
			info.AddLanguage(LANGUAGE_ID.LID_ENGLISH);
			info.AddLanguage(LANGUAGE_ID.LID_GERMAN);

			// An icon is set only when a descriptor exists and its icon string is not empty.
			if((devdesc != null)
			  && (devdesc.DeviceIcon != ""))
                info.SetIcon(devdesc.DeviceIcon);

			return info;
        }
	}
}
