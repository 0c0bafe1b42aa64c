/*
 * Stand-in for the vendor's CWIoLinkCommunication library: IOLinkXMLConverter turns IO-Link
 * transactions into the XML requests of an IO-Link master port channel and its XML answers back.
 * Request:  <IOLinkRequest systemTag=".." type="ISDURead|ISDUWrite|PDRead|PDOutWrite" index subindex direction valid data="hex"/>
 * Response: <IOLinkResponse result="OK|IOLINKERROR|COMMERROR" data="hex" errorCode additionalCode/>
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;

namespace CWIoLinkCommunication
{
	public class IOLinkXMLConverter : CWBaseXMLConverter
	{
		private readonly string m_SystemTag;

		public IOLinkXMLConverter(string systemTag)
		{
			m_SystemTag = systemTag ?? "";
		}

		public override string ToRequestXml(BaseTransactionInfo transaction)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement req = doc.CreateElement("IOLinkRequest");
			doc.AppendChild(req);
			req.SetAttribute("systemTag", m_SystemTag);

			IOLinkReadTransactionInfo read = transaction as IOLinkReadTransactionInfo;
			IOLinkWriteTransactionInfo write = transaction as IOLinkWriteTransactionInfo;
			IOLinkReadProcessDataInfo pdRead = transaction as IOLinkReadProcessDataInfo;
			IOLinkWriteOutputProcessDataInfo pdWrite = transaction as IOLinkWriteOutputProcessDataInfo;
			if (read != null)
			{
				req.SetAttribute("type", "ISDURead");
				req.SetAttribute("index", read.ReadIndex.ToString(CultureInfo.InvariantCulture));
				req.SetAttribute("subindex", read.ReadSubIndex.ToString(CultureInfo.InvariantCulture));
			}
			else if (write != null)
			{
				req.SetAttribute("type", "ISDUWrite");
				req.SetAttribute("index", write.WriteIndex.ToString(CultureInfo.InvariantCulture));
				req.SetAttribute("subindex", write.WriteSubIndex.ToString(CultureInfo.InvariantCulture));
				req.SetAttribute("data", ToHex(write.DataRequest));
			}
			else if (pdRead != null)
			{
				req.SetAttribute("type", "PDRead");
				req.SetAttribute("direction", pdRead.Direction == enumIOLinkDirection.IOLINK_DIRECTION_INPUT ? "in" : "out");
			}
			else if (pdWrite != null)
			{
				req.SetAttribute("type", "PDOutWrite");
				req.SetAttribute("valid", pdWrite.Valid ? "true" : "false");
				req.SetAttribute("data", ToHex(pdWrite.DataRequest));
			}
			else
			{
				throw new ArgumentException("Unknown transaction " + transaction.GetType().Name);
			}
			return doc.OuterXml;
		}

		public override void FromResponseXml(BaseTransactionInfo transaction, string responseXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(responseXml);
			XmlElement res = doc.DocumentElement;
			string result = res.GetAttribute("result");
			byte[] data = FromHex(res.GetAttribute("data"));

			transaction.CommError = (result == "COMMERROR") ? CommunicationError.PROTOCOL_ERROR : CommunicationError.NONE;

			IOLinkIsduTransactionInfo isdu = transaction as IOLinkIsduTransactionInfo;
			if (isdu != null && result == "IOLINKERROR")
			{
				isdu.IoLinkErrorCode = (byte)int.Parse(res.GetAttribute("errorCode"), CultureInfo.InvariantCulture);
				isdu.IoLinkAdditionalCode = (byte)int.Parse(res.GetAttribute("additionalCode"), CultureInfo.InvariantCulture);
			}
			if (transaction is IOLinkReadTransactionInfo)
			{
				((IOLinkReadTransactionInfo)transaction).DataResponse = data;
			}
			if (transaction is IOLinkReadProcessDataInfo)
			{
				((IOLinkReadProcessDataInfo)transaction).DataResponse = data;
			}
		}

		/// <summary>
		/// Vendor id (2 bytes) and device id (3 bytes) of a connect answer; null if the connection was refused.
		/// </summary>
		public byte[] FromConnectResponseXml(string responseXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(responseXml);
			return doc.DocumentElement.GetAttribute("result") == "OK" ? FromHex(doc.DocumentElement.GetAttribute("data")) : null;
		}

		/// <summary>
		/// The events of a device's event report.
		/// </summary>
		public System.Collections.Generic.List<IoLinkEventData> FromEventsXml(string eventsXml)
		{
			System.Collections.Generic.List<IoLinkEventData> events = new System.Collections.Generic.List<IoLinkEventData>();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(eventsXml);
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Event"))
				events.Add(new IoLinkEventData(e.GetAttribute("data")));
			return events;
		}

		public static string ToHex(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in data ?? new byte[0])
				sb.Append(b.ToString("X2"));
			return sb.ToString();
		}

		public static byte[] FromHex(string hex)
		{
			byte[] data = new byte[(hex ?? "").Length / 2];
			for (int i = 0; i < data.Length; i++)
				data[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
			return data;
		}
	}
}
