/*
 * Supplies the IO-Link connection layer for the sensor DTM. The constructor turns on direct
 * connect, and the base class asks GetCommunicationHelpers for an XML converter and a connect
 * validator built from the current device descriptor's vendor and device ID bytes.
 */
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;
using SELBERO.PROTOCOL.IOLINK.Communication;
using CWIoLinkCommunication;
using SELBERO.DTM.Communication;

namespace SELBERO.PF.OqtOmt.Dtm
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DtmComm : IoLinkDeviceComm
	{
		public DtmComm()
		{
		    this.Configuration.DirectConnect = true;
		}

		protected override void GetCommunicationHelpers(out CWBaseXMLConverter xmlconverter, out ConnectValidator connectvalidator)
		{
			// The explicit cast requires the business object's descriptor to be an
			// IoLinkDeviceDescriptor; any other descriptor type throws InvalidCastException.
			IoLinkDeviceDescriptor DevDesc = (IoLinkDeviceDescriptor)BOModule.DeviceDescriptor;

			xmlconverter = new IOLinkXMLConverter(base.DTMModule.SystemTag);
			connectvalidator = new IOLinkConnectValidator(DTMModule, 
				DevDesc.IoLinkVendorId1, DevDesc.IoLinkVendorId2, 
				DevDesc.IoLinkDeviceId1, DevDesc.IoLinkDeviceId2, DevDesc.IoLinkDeviceId3, 
                null, null);
		}
	}
}
