/*
 * Business object of a DTM: the variables of the datasets WRITE (DTM values) and ENDAT (device
 * values), served to the FDT standard dataset, the GUI and the commands; their persistence,
 * validation, defaults, export, texts and print menus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.Communication;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;
using SELBERO.DTM.Logging;
using SELBERO.DTM.Printing;

namespace SELBERO.DTM.BusinessObject
{
	/// <summary>
	/// Base of the business object of a device DTM.
	/// </summary>
	public abstract class BaseBo : INotifyTransactionResponse
	{
		#region Variable entry

		/// <summary>
		/// A variable with its objects in both datasets and how it is handled.
		/// </summary>
		private class VarEntry
		{
			public CWGenericDataType Write;
			public CWGenericDataType Endat;
			public PERSISTENT Persistent;
			public enumReadOnlyHandling ReadOnly;
			public bool DeviceVariable;
			public object Initial;
			public object Default;
			public enumExtensionVariable Extension;
		}

		#endregion

		private readonly Dictionary<int, VarEntry> m_Vars = new Dictionary<int, VarEntry>();
		private readonly List<int> m_Order = new List<int>();
		private readonly Dictionary<string, int> m_Names = new Dictionary<string, int>();
		private readonly List<PrintRootMenu> m_PrintMenus = new List<PrintRootMenu>();
		private readonly string m_DataPath;
		private readonly DtmTracer m_Tracer;
		private readonly Validator m_Validator;
		private DeviceDescriptorList m_DeviceDescriptorList;
		private DeviceDescriptor m_DeviceDescriptor;
		private LanguageTexts m_Texts;
		private int m_ValidationStateId = -1;
		private int m_ValidationMessageId = -1;

		/// <summary>
		/// Creates the business object for the DTM data in dataPath.
		/// </summary>
		protected BaseBo(string dataPath)
		{
			m_DataPath = dataPath;
			m_Tracer = new DtmTracer(GetType().Name);
			m_Validator = new Validator(this);
		}

		/// <summary>
		/// Raised with the id of a variable whose value (false) or validity or handling (true) changed in any dataset.
		/// </summary>
		public event Action<int, bool> ObjectChanged;

		#region Properties

		public string DataPath { get { return m_DataPath; } }
		public DtmTracer Tracer { get { return m_Tracer; } }
		public Validator Validator { get { return m_Validator; } }
		public BaseDTM DTMModule { get; private set; }
		public BaseDeviceComm CommModule { get; private set; }

		/// <summary>
		/// Descriptor of the device type the DTM was initialised for.
		/// </summary>
		public DeviceDescriptor DeviceDescriptor { get { return m_DeviceDescriptor; } }

		/// <summary>
		/// All device types of the data path.
		/// </summary>
		public DeviceDescriptorList DeviceDescriptorList
		{
			get
			{
				if (m_DeviceDescriptorList == null)
				{
					m_DeviceDescriptorList = GetDeviceDescriptorList();
				}
				return m_DeviceDescriptorList;
			}
		}

		/// <summary>
		/// Ids of all variables in the order they were added.
		/// </summary>
		public IEnumerable<int> ObjectIds { get { return m_Order.ToArray(); } }

		/// <summary>
		/// Texts of the current language.
		/// </summary>
		public LanguageTexts Texts
		{
			get
			{
				if (m_Texts == null)
				{
					m_Texts = new LanguageTexts(m_DataPath, "EN");
				}
				return m_Texts;
			}
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Joins the business object with its DTM and communication.
		/// </summary>
		internal void Attach(BaseDTM dtm, BaseDeviceComm comm)
		{
			DTMModule = dtm;
			CommModule = comm;
		}

		/// <summary>
		/// Builds the datasets for the named device type; false if the type is unknown.
		/// </summary>
		public bool Initialize(string deviceName)
		{
			DeviceDescriptor devdesc = DeviceDescriptorList.GetDescriptionByName(deviceName);
			if (devdesc == null)
			{
				return false;
			}
			m_DeviceDescriptor = devdesc;
			OnInitializeDataset(devdesc);
			OnInitialized();
			return true;
		}

		protected abstract DeviceDescriptorList GetDeviceDescriptorList();

		/// <summary>
		/// Creates the variables, commands and print menus of the device type.
		/// </summary>
		protected virtual void OnInitializeDataset(DeviceDescriptor devdesc)
		{
		}

		/// <summary>
		/// Called once the datasets exist and the DTM is initialised.
		/// </summary>
		protected virtual void OnInitialized()
		{
		}

		protected internal virtual void OnCommunicationSet()
		{
		}

		protected internal virtual void OnCommunicationReleased()
		{
		}

		public virtual void OnTransactionResponse(BaseTransactionInfo TInfo)
		{
		}

		#endregion

		#region Variables

		/// <summary>
		/// Name of a variable.
		/// </summary>
		protected virtual string GetVariableName(int var)
		{
			return var.ToString();
		}

		/// <summary>
		/// Adds a variable; deviceVariable marks one that the device holds too.
		/// </summary>
		public CWGenericDataType AddObjectInt(int id, object value, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChange, bool deviceVariable)
		{
			return AddObjectInt(id, value, unit, persistent, validity, onChange, deviceVariable ? enumReadOnlyHandling.DYNAMIC : enumReadOnlyHandling.NEVER, false, deviceVariable, null);
		}

		/// <summary>
		/// Adds a variable with its read-only handling, default value and relation to the device.
		/// </summary>
		public CWGenericDataType AddObjectInt(int id, object value, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChange, enumReadOnlyHandling readOnly,
			bool updateImmediately = false, bool deviceVariable = false, object defaultValue = null, enumExtensionVariable extension = enumExtensionVariable.DEVICE)
		{
			string name = GetVariableName(id);
			VarEntry entry = new VarEntry();

			entry.Write = new CWGenericDataType(id, name, DATASET.WRITE, value, unit);
			entry.Endat = new CWGenericDataType(id, name, DATASET.ENDAT, value, unit);
			entry.Persistent = persistent;
			entry.ReadOnly = readOnly;
			entry.DeviceVariable = deviceVariable;
			entry.Initial = value;
			entry.Default = defaultValue ?? value;
			entry.Extension = extension;

			foreach (CWGenericDataType var in new CWGenericDataType[] { entry.Write, entry.Endat })
			{
				var.Validity = validity;
				var.Handling = (readOnly == enumReadOnlyHandling.ALWAYS) ? HANDLING.READONLY : HANDLING.DEFAULT;
				if (onChange != null)
				{
					var.ValueChanged += onChange;
				}
				var.ValueChanged += delegate(CWGenericDataType Changed) { OnObjectChanged(Changed.ID, false); };
				var.AttributeChanged += delegate(CWGenericDataType Changed) { OnObjectChanged(Changed.ID, true); };
			}

			if (!m_Vars.ContainsKey(id))
			{
				m_Order.Add(id);
			}
			m_Vars[id] = entry;
			m_Names[name] = id;

			return entry.Write;
		}

		private void OnObjectChanged(int id, bool attributes)
		{
			Action<int, bool> handler = ObjectChanged;
			if (handler != null)
			{
				handler(id, attributes);
			}
		}

		/// <summary>
		/// The variable of a dataset; the standard dataset serves the WRITE objects. Null if unknown.
		/// </summary>
		public CWGenericDataType GetObject(DATASET ds, int id)
		{
			VarEntry entry;
			if (!m_Vars.TryGetValue(id, out entry))
			{
				return null;
			}
			return (ds == DATASET.ENDAT) ? entry.Endat : entry.Write;
		}

		/// <summary>
		/// Id of a variable by name, -1 if unknown.
		/// </summary>
		public int GetObjectId(string name)
		{
			int id;
			return (name != null && m_Names.TryGetValue(name, out id)) ? id : -1;
		}

		/// <summary>
		/// Name of a variable by id.
		/// </summary>
		public string GetObjectName(int id)
		{
			return GetVariableName(id);
		}

		/// <summary>
		/// True for a variable whose shown value is the device value (ENDAT), e.g. a measured value.
		/// </summary>
		public virtual bool IsDeviceValue(int id)
		{
			return false;
		}

		/// <summary>
		/// True for a device variable whose DTM value differs from the device value.
		/// </summary>
		public bool IsToBeWritten(int id)
		{
			VarEntry entry;
			return m_Vars.TryGetValue(id, out entry) && entry.DeviceVariable && !Equals(entry.Write.Value, entry.Endat.Value);
		}

		/// <summary>
		/// Writes a value from the GUI; returns true if the validator accepted it.
		/// </summary>
		public virtual bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
		{
			CWGenericDataType var = GetObject(enDataSet, ObjectId);
			bool valid = false;

			if (var == null || !m_Validator.ValidateValue(ObjectId, ref Value, ref valid, true, null))
			{
				return false;
			}
			var.Value = Value;
			return true;
		}

		/// <summary>
		/// Asks the question msgKey and on yes resets the user's values to their defaults
		/// (to the initial value where the variable does not take its default).
		/// </summary>
		public bool ResetAllValuesToDefault(string msgKey)
		{
			if (DTMModule.Dialog.FdtMessageBox(GetLangStringMsg(msgKey, ""), MSGBOXTYPE.QUESTION, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.NO) != MSGBOXBTN.YES)
			{
				return false;
			}
			foreach (int id in ObjectIds)
			{
				VarEntry entry = m_Vars[id];
				object value;
				if (entry.Persistent == PERSISTENT.FULL && entry.ReadOnly != enumReadOnlyHandling.ALWAYS)
				{
					entry.Write.Value = entry.Write.TryConvert(entry.Default, out value) ? value : entry.Initial;
				}
			}
			return true;
		}

		#endregion

		#region Validation

		/// <summary>
		/// Serves the GUI's validation: "VALIDATE:var=text|..." written to stateVarId is answered
		/// with "UPDATE:var=value" there, and messageVarId gets "var:+" or "var:message".
		/// </summary>
		public void SetValidationVariables(int stateVarId, int messageVarId)
		{
			m_ValidationStateId = stateVarId;
			m_ValidationMessageId = messageVarId;
			GetObject(DATASET.WRITE, stateVarId).ValueChanged += OnValidationRequest;
		}

		private void OnValidationRequest(CWGenericDataType Changed)
		{
			string request = Changed.String;
			if (!request.StartsWith("VALIDATE:"))
			{
				return;
			}

			string first = request.Substring("VALIDATE:".Length).Split('|')[0];
			int pos = first.IndexOf('=');
			string name = pos < 0 ? first : first.Substring(0, pos);
			object value = pos < 0 ? "" : first.Substring(pos + 1);
			bool valid = false;

			if (m_Validator.ValidateValue(GetObjectId(name), ref value, ref valid, true, null))
			{
				GetObject(DATASET.WRITE, m_ValidationMessageId).Value = name + ":+";
				Changed.Value = "UPDATE:" + name + "=" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				GetObject(DATASET.WRITE, m_ValidationMessageId).Value = name + ":" + GetLangStringMsg("MsgValidationFailed", Convert.ToString(value));
			}
		}

		#endregion

		#region Texts

		/// <summary>
		/// Reads the texts of the language ("en", "de", ...); missing languages fall back to English.
		/// </summary>
		public void SetLanguage(string languageId)
		{
			m_Texts = new LanguageTexts(m_DataPath, languageId.ToUpperInvariant());
		}

		/// <summary>
		/// Text of key in the current language, dflt if there is none.
		/// </summary>
		public string GetLangString(string key, string dflt)
		{
			return Texts.GetText(key, dflt);
		}

		/// <summary>
		/// Message text of key with {0} replaced by param.
		/// </summary>
		public string GetLangStringMsg(string key, string param)
		{
			return Texts.GetText(key, key).Replace("{0}", param);
		}

		#endregion

		#region Persistence and export

		/// <summary>
		/// Restores the PERSISTENT.FULL variables from dict (name -> value).
		/// </summary>
		public virtual void LoadPersistentData(Hashtable dict)
		{
			foreach (int id in ObjectIds)
			{
				VarEntry entry = m_Vars[id];
				if (entry.Persistent == PERSISTENT.FULL && dict.ContainsKey(entry.Write.Name))
				{
					entry.Write.Value = dict[entry.Write.Name];
				}
			}
		}

		/// <summary>
		/// Stores the PERSISTENT.FULL variables in dict (name -> value).
		/// </summary>
		public virtual void SavePersistentData(Hashtable dict)
		{
			foreach (int id in ObjectIds)
			{
				VarEntry entry = m_Vars[id];
				if (entry.Persistent == PERSISTENT.FULL)
				{
					dict[entry.Write.Name] = entry.Write.String;
				}
			}
		}

		/// <summary>
		/// Appends the persistent device variables as &lt;Variable name value/&gt; under rootNode.
		/// </summary>
		public virtual bool ExportVariables(XmlDocument xmldoc, XmlNode rootNode, EXPORT exportMode)
		{
			foreach (int id in ObjectIds)
			{
				VarEntry entry = m_Vars[id];
				if (entry.Persistent == PERSISTENT.FULL && entry.Extension != enumExtensionVariable.NO_DEVICE)
				{
					XmlElement var = xmldoc.CreateElement("Variable");
					var.SetAttribute("name", entry.Write.Name);
					var.SetAttribute("value", entry.Write.String);
					rootNode.AppendChild(var);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads &lt;Variable name value/&gt; elements under rootNode into the WRITE dataset.
		/// </summary>
		public virtual bool ImportVariables(XmlNode rootNode)
		{
			foreach (XmlElement var in rootNode.SelectNodes("Variable"))
			{
				CWGenericDataType obj = GetObject(DATASET.WRITE, GetObjectId(var.GetAttribute("name")));
				if (obj != null)
				{
					obj.Value = var.GetAttribute("value");
				}
			}
			return true;
		}

		#endregion

		#region Printing

		public void AddPrintMenu(PrintRootMenu menu)
		{
			m_PrintMenus.Add(menu);
		}

		/// <summary>
		/// Print menu by its id, null if none.
		/// </summary>
		public PrintRootMenu GetPrintMenu(string menuId)
		{
			return m_PrintMenus.Find(delegate(PrintRootMenu m) { return m.MenuId == menuId; });
		}

		#endregion
	}
}
