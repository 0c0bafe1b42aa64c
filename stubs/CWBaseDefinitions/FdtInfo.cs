/*
 * Stand-in for the vendor's FDT information helpers: ParameterInfo, FunctionInfo, InformationInfo
 * and DeviceTypeInfo collect what a DTM reports and render it as the FDT XML the frame reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CWBaseDefinitions
{
	/// <summary>
	/// Renders the parts shared by the info classes.
	/// </summary>
	public abstract class FdtInfoBase
	{
		protected const string CSCHEMA_DATATYPES = "x-schema:FDTDataTypesSchema.xml";

		protected string m_Name = "", m_Vendor = "", m_Version = "";
		protected DTMACCESS m_Access;
		protected DateTime m_Date;
		protected readonly List<LANGUAGE_ID> m_Languages = new List<LANGUAGE_ID>();
		protected readonly List<string[]> m_BusCategories = new List<string[]>();

		public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
		{
			m_Name = name; m_Vendor = vendor; m_Access = access; m_Version = version; m_Date = date;
		}

		public void AddLanguage(LANGUAGE_ID id) { m_Languages.Add(id); }

		public void AddBusCategory(string guid, string name, COMMTYPE type)
		{
			m_BusCategories.Add(new string[] { guid, name, type.ToString() });
		}

		protected static XmlDocument NewDocument(string schema, out XmlElement root)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			root = doc.CreateElement("FDT", schema);
			root.SetAttribute("xmlns:fdt", CSCHEMA_DATATYPES);
			doc.AppendChild(root);
			return doc;
		}

		protected static XmlElement Add(XmlElement parent, string name, params string[] attributes)
		{
			XmlElement e = parent.OwnerDocument.CreateElement("fdt", name, CSCHEMA_DATATYPES);
			for (int i = 0; i + 1 < attributes.Length; i += 2)
				e.SetAttribute(attributes[i], CSCHEMA_DATATYPES, attributes[i + 1]);
			parent.AppendChild(e);
			return e;
		}

		/// <summary>
		/// Writes version, languages and bus categories under parent.
		/// </summary>
		protected void WriteCommon(XmlElement parent)
		{
			Add(parent, "VersionInformation", "name", m_Name, "vendor", m_Vendor, "version", m_Version,
				"date", m_Date.ToString("yyyy-MM-dd"), "access", m_Access.ToString());
			XmlElement langs = Add(parent, "SupportedLanguages");
			foreach (LANGUAGE_ID l in m_Languages)
				Add(langs, "LanguageId", "languageId", l == LANGUAGE_ID.LID_GERMAN ? "de" : "en");
			XmlElement cats = Add(parent, "BusCategories");
			foreach (string[] c in m_BusCategories)
				Add(cats, "BusCategory", "busCategory", c[0], "busCategoryName", c[1], "communicationType", c[2]);
		}
	}

	/// <summary>
	/// Parameters of the DTM instance (IDtmParameter.GetParameters).
	/// </summary>
	public class ParameterInfo : FdtInfoBase
	{
		public string Description = "";
		public string Tag = "";

		public string ToXml()
		{
			XmlElement root;
			XmlDocument doc = NewDocument("x-schema:DTMParameterSchema.xml", out root);
			XmlElement dev = doc.CreateElement("DtmDevice", root.NamespaceURI);
			dev.SetAttribute("tag", CSCHEMA_DATATYPES, Tag ?? "");
			dev.SetAttribute("description", CSCHEMA_DATATYPES, Description ?? "");
			root.AppendChild(dev);
			WriteCommon(dev);
			return doc.OuterXml;
		}
	}

	/// <summary>
	/// One device type the DTM supports.
	/// </summary>
	public class DeviceTypeInfo : FdtInfoBase
	{
		private readonly string m_ManufacturerId, m_DeviceTypeId, m_Hint;
		private string m_Icon = "";

		public DeviceTypeInfo(string deviceName, string vendor, string manufacturerId, string deviceTypeId, string hint, DTMACCESS access, string version, DateTime date)
		{
			Initialize(deviceName, vendor, access, version, date);
			m_ManufacturerId = manufacturerId; m_DeviceTypeId = deviceTypeId; m_Hint = hint;
		}

		public string Name { get { return m_Name; } }

		public void SetIcon(string icon) { m_Icon = icon; }

		internal void Write(XmlElement parent)
		{
			XmlElement dt = Add(parent, "DtmDeviceType", "manufacturerId", m_ManufacturerId, "deviceTypeId", m_DeviceTypeId, "icon", m_Icon);
			WriteCommon(dt);
		}
	}

	/// <summary>
	/// Information of the DTM and its device types (IDtmInformation.GetInformation).
	/// </summary>
	public class InformationInfo : FdtInfoBase
	{
		private readonly List<DeviceTypeInfo> m_DeviceTypes = new List<DeviceTypeInfo>();

		public void AddDeviceType(DeviceTypeInfo info) { m_DeviceTypes.Add(info); }

		public string ToXml()
		{
			XmlElement root;
			XmlDocument doc = NewDocument("x-schema:DTMInformationSchema.xml", out root);
			XmlElement dtm = Add(root, "DtmInfo");
			WriteCommon(dtm);
			XmlElement types = Add(root, "DtmDeviceTypes");
			foreach (DeviceTypeInfo t in m_DeviceTypes)
				t.Write(types);
			return doc.OuterXml;
		}
	}

	/// <summary>
	/// Functions the DTM offers (IDtm.GetFunctions).
	/// </summary>
	public class FunctionInfo
	{
		private readonly StringBuilder m_Functions = new StringBuilder();

		public void AddStandardFunction(APPLIDS applicationId, string name, string help, int functionId, STATUS status, FEATURE features, string a, string b, DATASET dataset, string guiProgId)
		{
			m_Functions.AppendFormat("<fdt:StandardFunction fdt:applicationId=\"{0}\" fdt:functionId=\"{1}\" fdt:name=\"{2}\" fdt:status=\"{3}\" fdt:features=\"{4}\" fdt:dataset=\"{5}\" fdt:progId=\"{6}\"/>",
				applicationId, functionId, System.Security.SecurityElement.Escape(name), status, features, dataset, guiProgId);
		}

		public string ToXml()
		{
			return "<?xml version=\"1.0\"?><FDT xmlns=\"x-schema:DTMFunctionsSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:Functions>"
				+ m_Functions + "</fdt:Functions></FDT>";
		}
	}
}
