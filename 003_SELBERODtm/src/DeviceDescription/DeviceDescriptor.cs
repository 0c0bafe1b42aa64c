/*
 * Description of one device type, read from its element of the device list.
 */
using System;
using System.IO;
using System.Xml;

namespace SELBERO.DTM.DeviceDescription
{
	/// <summary>
	/// Name, picture and icon of a device type (attributes DeviceName, DevicePicture, DeviceIcon).
	/// </summary>
	public class DeviceDescriptor : IDisposable
	{
		private readonly string m_Id;
		private readonly string m_DeviceName;
		private readonly string m_DevicePicture;
		private readonly string m_DeviceIcon;

		public DeviceDescriptor(XmlElement deviceelement, string datapath, string id)
		{
			m_Id = id;
			m_DeviceName = deviceelement.GetAttribute("DeviceName");
			m_DevicePicture = DataFile(datapath, deviceelement.GetAttribute("DevicePicture"));
			m_DeviceIcon = DataFile(datapath, deviceelement.GetAttribute("DeviceIcon"));
		}

		public string Id { get { return m_Id; } }
		public string DeviceName { get { return m_DeviceName; } }

		/// <summary>
		/// Full path of the device picture, "" if none.
		/// </summary>
		public string DevicePicture { get { return m_DevicePicture; } }

		/// <summary>
		/// Full path of the device icon, "" if none.
		/// </summary>
		public string DeviceIcon { get { return m_DeviceIcon; } }

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		private static string DataFile(string datapath, string file)
		{
			return file == "" ? "" : Path.Combine(datapath, file);
		}
	}
}
