/*
 * What the tests share: a frame that answers the DTM's dialogs and records its notices, a DTM
 * initialised as a frame does it, and access to the business object's variables by name.
 */
using System.Collections.Generic;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using Jigfdt.Fdt100;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The frame's services: file dialogs are answered with FileName, questions with Answer (null:
	/// the DTM's default button); finished functions, questions and error messages are recorded.
	/// </summary>
	class TestFrame : IFdtContainer
	{
		public string FileName = "";
		public string Answer;
		public readonly List<string> Finished = new List<string>();
		public readonly List<string> Questions = new List<string>();
		public readonly List<string> Errors = new List<string>();

		public void OnInvokedFunctionFinished(string systemTag, string invokeId, bool success) { Finished.Add(invokeId + ":" + success); }
		public void OnErrorMessage(string systemTag, string message) { lock (Errors) Errors.Add(message); }
		public string UserDialog(string systemTag, string message, string type, string buttons, string defaultButton) { lock (Questions) Questions.Add(message); return Answer ?? defaultButton; }
		public string FileDialog(string systemTag, bool save, string extension) { return FileName; }
		public void CloseActiveXControlRequest(string systemTag, string invokeId) { lock (Closed) Closed.Add(invokeId); }
		public readonly List<string> Closed = new List<string>();
	}

	static class Dtm
	{
		public const string FDT = "x-schema:FDTDataTypesSchema.xml";

		/// <summary>
		/// A DTM in the frame's environment, initialised for device (null: not initialised).
		/// </summary>
		public static DtmMain New(string device, TestFrame frame = null)
		{
			DtmMain dtm = new DtmMain();
			dtm.Environment("T", frame ?? new TestFrame());
			if (device != null)
				Assert.True(((IDtm)dtm).InitNew(device));
			return dtm;
		}

		public static string FunctionCall(int id)
		{
			return "<FDT xmlns=\"x-schema:FDTFunctionCallSchema.xml\" xmlns:fdt=\"" + FDT + "\"><FunctionCall fdt:functionId=\"" + id + "\"/></FDT>";
		}

		public static IoLinkBaseBo Bo(this DtmMain dtm) { return (IoLinkBaseBo)dtm.BOModule; }

		public static int Id(this DtmMain dtm, string name)
		{
			int id = dtm.BOModule.GetObjectId(name);
			Assert.True(id >= 0, name);
			return id;
		}

		public static CWGenericDataType Var(this DtmMain dtm, string name, DATASET ds = DATASET.WRITE)
		{
			return dtm.BOModule.GetObject(ds, dtm.Id(name));
		}

		public static void Set(this DtmMain dtm, string name, object value)
		{
			Assert.True(dtm.BOModule.WriteGUIValue(DATASET.WRITE, dtm.Id(name), value), name);
		}

		public static XmlDocument Xml(string xml, out XmlNamespaceManager ns)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("fdt", FDT);
			ns.AddNamespace("x", doc.DocumentElement.NamespaceURI);
			return doc;
		}

		/// <summary>
		/// A parameter record of the sensor as the port answers an ISDU read of it.
		/// </summary>
		public static byte[] Read(this Device.IoLinkMasterPort port, int index)
		{
			XmlDocument answer = new XmlDocument();
			answer.LoadXml(port.TransactionRequest("<IOLinkRequest type=\"ISDURead\" index=\"" + index + "\" subindex=\"0\"/>"));
			return CWIoLinkCommunication.IOLinkXMLConverter.FromHex(answer.DocumentElement.GetAttribute("data"));
		}
	}
}
