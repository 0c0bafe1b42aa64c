/*
 * The device types of a DTM, read from the device list file of the data path.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SELBERO.DTM.DeviceDescription
{
	/// <summary>
	/// Device descriptors by name; each &lt;Device&gt; element of the list becomes one descriptor.
	/// </summary>
	public abstract class DeviceDescriptorList
	{
		private readonly List<DeviceDescriptor> m_Descriptors = new List<DeviceDescriptor>();

		/// <summary>
		/// Reads the &lt;Device&gt; elements of devicelistdir/fileName.
		/// </summary>
		protected void ReadDeviceList(string devicelistdir, string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(devicelistdir, fileName));
			foreach (XmlElement element in doc.DocumentElement.SelectNodes("Device"))
			{
				m_Descriptors.Add(NewDeviceDescriptor(element, devicelistdir, element.GetAttribute("Id")));
			}
		}

		/// <summary>
		/// Creates the descriptor of one device element.
		/// </summary>
		protected abstract DeviceDescriptor NewDeviceDescriptor(XmlElement element, string devicelistdir, string id);

		/// <summary>
		/// Names of all device types, null if there are none.
		/// </summary>
		public string[] GetDeviceNameList()
		{
			if (m_Descriptors.Count == 0)
			{
				return null;
			}
			return m_Descriptors.ConvertAll(delegate(DeviceDescriptor d) { return d.DeviceName; }).ToArray();
		}

		/// <summary>
		/// Descriptor of the named device type, null if unknown.
		/// </summary>
		public DeviceDescriptor GetDescriptionByName(string name)
		{
			return m_Descriptors.Find(delegate(DeviceDescriptor d) { return d.DeviceName == name; });
		}
	}
}
