/*
 * Stand-in for the device side: an IO-Link master port channel with a simulated OQT or OMT
 * distance sensor attached. The sensor is made from its element of the DTM's device list; it keeps
 * a parameter memory, answers ISDU reads and writes (IO-Link error codes for unknown indices, bad
 * subindices, lengths or values), produces process data from a slowly moving distance, executes
 * system command 0x82 (factory settings) and reports an event while the distance is out of range.
 * Every access it serves is printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Xml;
using CWIoLinkCommunication;
using Jigfdt.Fdt100;

namespace Device
{
	/// <summary>
	/// IO-Link master port with one simulated sensor.
	/// </summary>
	public class IoLinkMasterPort : IFdtCommunication
	{
		private readonly SimulatedSensor m_Sensor;
		private IFdtCommunicationEvents m_Callback;
		private Timer m_EventTimer;

		/// <summary>
		/// Attaches the sensor named deviceName of the device list file.
		/// </summary>
		public IoLinkMasterPort(string deviceListFile, string deviceName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(deviceListFile);
			foreach (XmlElement device in doc.DocumentElement.SelectNodes("Device"))
				if (device.GetAttribute("DeviceName") == deviceName)
					m_Sensor = new SimulatedSensor(device);
			if (m_Sensor == null)
				throw new ArgumentException("No device " + deviceName + " in " + deviceListFile);
		}

		public SimulatedSensor Sensor { get { return m_Sensor; } }

		/// <summary>
		/// Writes what the port serves; Console by default.
		/// </summary>
		public Action<string> Log = Console.WriteLine;

		public string ConnectRequest(IFdtCommunicationEvents callback, string systemTag)
		{
			m_Callback = callback;
			Log("[port] connect " + systemTag + ": " + m_Sensor.Name);
			m_EventTimer = new Timer(delegate { SendEvents(); }, null, 0, 200);
			return "<IOLinkConnectResponse result=\"OK\" data=\"" + IOLinkXMLConverter.ToHex(m_Sensor.Identification) + "\"/>";
		}

		public void DisconnectRequest()
		{
			Log("[port] disconnect");
			if (m_EventTimer != null)
				m_EventTimer.Dispose();
			m_EventTimer = null;
			m_Callback = null;
		}

		public string TransactionRequest(string requestXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(requestXml);
			XmlElement req = doc.DocumentElement;
			string type = req.GetAttribute("type");
			int index = Attr(req, "index"), sub = Attr(req, "subindex");
			byte[] data = IOLinkXMLConverter.FromHex(req.GetAttribute("data"));
			byte[] answer = null;
			int error = 0;

			if (m_Callback == null)
				return "<IOLinkResponse result=\"COMMERROR\"/>";
			switch (type)
			{
				case "ISDURead": error = m_Sensor.Read(index, sub, out answer); break;
				case "ISDUWrite": error = m_Sensor.Write(index, sub, data); break;
				case "PDRead": answer = req.GetAttribute("direction") == "in" ? m_Sensor.ProcessDataIn : m_Sensor.ProcessDataOut; break;
				case "PDOutWrite": m_Sensor.ProcessDataOut = data; break;
			}
			Log(string.Format("[sensor] {0} {1}.{2} {3} -> {4}", type, index, sub, IOLinkXMLConverter.ToHex(data),
				error == 0 ? "OK " + IOLinkXMLConverter.ToHex(answer) : "error 0x" + error.ToString("X4")));
			if (error != 0)
				return string.Format("<IOLinkResponse result=\"IOLINKERROR\" errorCode=\"{0}\" additionalCode=\"{1}\"/>", error >> 8, error & 0xFF);
			return "<IOLinkResponse result=\"OK\" data=\"" + IOLinkXMLConverter.ToHex(answer) + "\"/>";
		}

		private void SendEvents()
		{
			IFdtCommunicationEvents callback = m_Callback;
			List<IoLinkEventData> events = m_Sensor.TakeEvents();
			if (callback == null || events.Count == 0)
				return;
			StringBuilder xml = new StringBuilder("<IOLinkEvents>");
			foreach (IoLinkEventData e in events)
			{
				Log("[sensor] event " + e.Serialize());
				xml.Append("<Event data=\"" + System.Security.SecurityElement.Escape(e.Serialize()) + "\"/>");
			}
			callback.OnEvents(xml.Append("</IOLinkEvents>").ToString());
		}

		private static int Attr(XmlElement e, string name)
		{
			int v;
			return int.TryParse(e.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
		}
	}
}
