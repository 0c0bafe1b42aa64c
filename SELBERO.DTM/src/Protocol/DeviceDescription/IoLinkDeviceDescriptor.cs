/*
 * IO-Link device types: vendor and device id bytes of each device element, and the list that
 * reads them from the device list file.
 */
using System.Xml;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.General;

namespace SELBERO.PROTOCOL.IOLINK.DeviceDescription
{
	/// <summary>
	/// Device type with its IO-Link vendor id (2 bytes) and device id (3 bytes), most significant byte first.
	/// </summary>
	public class IoLinkDeviceDescriptor : DeviceDescriptor
	{
		private readonly byte[] m_Ids = new byte[5];

		public IoLinkDeviceDescriptor(XmlElement deviceelement, string datapath, string id)
			: base(deviceelement, datapath, id)
		{
			string[] names = { "IoLinkVendorId1", "IoLinkVendorId2", "IoLinkDeviceId1", "IoLinkDeviceId2", "IoLinkDeviceId3" };
			for (int i = 0; i < names.Length; i++)
			{
				m_Ids[i] = (byte)ToolFunctions.ToInt(deviceelement.GetAttribute(names[i]));
			}
		}

		public byte IoLinkVendorId1 { get { return m_Ids[0]; } }
		public byte IoLinkVendorId2 { get { return m_Ids[1]; } }
		public byte IoLinkDeviceId1 { get { return m_Ids[2]; } }
		public byte IoLinkDeviceId2 { get { return m_Ids[3]; } }
		public byte IoLinkDeviceId3 { get { return m_Ids[4]; } }
	}

	/// <summary>
	/// IO-Link device types of the device list.
	/// </summary>
	public abstract class IoLinkDeviceDescriptorList : DeviceDescriptorList
	{
		/// <summary>
		/// Reads the device list fileName (null: DeviceList.xml) of devicelistdir when load is set.
		/// </summary>
		protected IoLinkDeviceDescriptorList(string devicelistdir, string fileName, bool load)
		{
			if (load)
			{
				ReadDeviceList(devicelistdir, fileName ?? "DeviceList.xml");
			}
		}
	}
}
