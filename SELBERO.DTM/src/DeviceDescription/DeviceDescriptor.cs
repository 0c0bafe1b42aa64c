/*
 * Description of one device type, read from its element of the device list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SELBERO.DTM.DeviceDescription
{
	/// <summary>
	/// Name, picture and icon of a device type (attributes DeviceName, DevicePicture, DeviceIcon),
	/// and the limits of its variables (child elements &lt;Limit Name Min Max/&gt;).
	/// </summary>
	public class DeviceDescriptor : IDisposable
	{
		private readonly string m_Id;
		private readonly string m_DeviceName;
		private readonly string m_DevicePicture;
		private readonly string m_DeviceIcon;
		private readonly Dictionary<string, float[]> m_Limits = new Dictionary<string, float[]>();

		public DeviceDescriptor(XmlElement deviceelement, string datapath, string id)
		{
			m_Id = id;
			m_DeviceName = deviceelement.GetAttribute("DeviceName");
			m_DevicePicture = DataFile(datapath, deviceelement.GetAttribute("DevicePicture"));
			m_DeviceIcon = DataFile(datapath, deviceelement.GetAttribute("DeviceIcon"));
			foreach (XmlElement limit in deviceelement.SelectNodes("Limit"))
			{
				m_Limits[limit.GetAttribute("Name")] = new float[] {
					float.Parse(limit.GetAttribute("Min"), CultureInfo.InvariantCulture),
					float.Parse(limit.GetAttribute("Max"), CultureInfo.InvariantCulture) };
			}
		}

		/// <summary>
		/// Smallest and largest value of a variable; false if the device type sets none.
		/// </summary>
		public bool GetLimits(string name, out float min, out float max)
		{
			float[] limits;
			bool known = m_Limits.TryGetValue(name, out limits);
			min = known ? limits[0] : 0;
			max = known ? limits[1] : 0;
			return known;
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
