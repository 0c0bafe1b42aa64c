/*
 * Stand-in for the vendor's base DTM (CWBaseDLLControl.CWBaseDTM): implements the FDT interfaces a
 * frame calls, keeps the DTM's state, persistence, frame services and registration, and dispatches
 * each call to the virtual Calculate and Handle members a concrete DTM overrides.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using CWBaseDefinitions;
using Jigfdt.Fdt100;
using Microsoft.Win32;

namespace CWBaseDLLControl
{
	public abstract class CWBaseDTM : IDtm, IDtmInformation, IDtmInformation2, IDtmParameter, IDtmDocumentation, IDtmPersistXml, IDtmOnlineParameter
	{
		private readonly CWDtmConfiguration m_Configuration = new CWDtmConfiguration();
		private readonly CWDtmDialog m_Dialog;
		private readonly CWDtmEvents m_Events;
		private readonly CWDtmDelegates m_Delegates = new CWDtmDelegates();
		private readonly CWDtmActiveX m_ActiveX = new CWDtmActiveX();
		private readonly CWComponents m_Components;
		private FunctionInfo m_FunctionInfo = new FunctionInfo();
		private FDT_STATE m_State = FDT_STATE.FDT_STATE_CREATED;

		protected CWBaseDTM()
		{
			m_Dialog = new CWDtmDialog(this);
			m_Events = new CWDtmEvents(this);
			m_Components = new CWComponents(this);
			SystemTag = "";
			DtmDeviceName = "";
		}

		#region Properties

		public CWDtmConfiguration Configuration { get { return m_Configuration; } }
		public CWDtmDialog Dialog { get { return m_Dialog; } }
		public CWDtmEvents Events { get { return m_Events; } }
		public CWDtmDelegates Delegates { get { return m_Delegates; } }
		public CWDtmActiveX ActiveX { get { return m_ActiveX; } }
		public CWComponents Components { get { return m_Components; } }
		public IFdtContainer Container { get; private set; }
		public string SystemTag { get; private set; }
		public string DtmDeviceName { get; private set; }
		public FDT_STATE State { get { return m_State; } }

		/// <summary>
		/// Folder "data" beside the assembly of the concrete DTM class.
		/// </summary>
		public string DtmDataPath
		{
			get { return Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "data"); }
		}

		#endregion

		#region Registration

		/// <summary>
		/// Writes the FDT registration of the DTM class below HKEY_CLASSES_ROOT\CLSID\{clsid}.
		/// </summary>
		public static void RegisterAll(string key, string clsid)
		{
			using (RegistryKey fdt = Registry.ClassesRoot.CreateSubKey(@"CLSID\{" + clsid + @"}\FDT"))
			{
				fdt.SetValue("Type", "DTM");
				fdt.SetValue("Key", key ?? "");
			}
		}

		public static void UnregisterAll(string key, string clsid)
		{
			Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{" + clsid + @"}\FDT", false);
		}

		#endregion

		#region Hooks of the concrete DTM

		protected abstract bool CheckLicense(string DtmDeviceName);
		protected abstract void UncheckLicense();

		/// <summary>
		/// Builds the business data of the device type; false refuses the initialisation.
		/// </summary>
		protected abstract bool InitializeDeviceType(string deviceType);

		protected virtual bool CalculateParameters(ref ParameterInfo ParameterInfo) { return false; }
		protected virtual bool CalculateFunctions(ref FunctionInfo FuncInfo) { return true; }
		protected virtual void Handle_LoadPersistentData(Hashtable xmlres) { }
		protected virtual void Handle_SavePersistentData(Hashtable xmlres) { }
		protected virtual bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall) { return false; }
		protected virtual void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo) { }
		protected virtual bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation) { return false; }
		protected virtual bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument) { return true; }
		protected virtual string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId) { return ""; }

		protected virtual bool Handle_SetCommunication(IFdtCommunication communication) { return false; }
		protected virtual bool Handle_ReleaseCommunication() { return false; }
		protected virtual bool Handle_UploadRequest() { return false; }
		protected virtual bool Handle_SetLanguage(string languageId) { return false; }
		protected virtual bool Handle_DownloadRequest() { return false; }

		protected virtual bool HandleIDtm_GetFunctions(string operationState, ref string FktInfo)
		{
			FktInfo = m_FunctionInfo.ToXml();
			return true;
		}

		/// <summary>
		/// Asks the concrete DTM for its functions again.
		/// </summary>
		protected bool RecalculateFunctions(bool notifyFrame)
		{
			FunctionInfo info = new FunctionInfo();
			if (!CalculateFunctions(ref info))
				return false;
			m_FunctionInfo = info;
			return true;
		}

		#endregion

		#region IDtm

		public bool Environment(string systemTag, IFdtContainer container)
		{
			SystemTag = systemTag ?? "";
			Container = container;
			return true;
		}

		public bool InitNew(string deviceType)
		{
			if (!CheckLicense(deviceType))
				return false;
			DtmDeviceName = deviceType;
			if (!InitializeDeviceType(deviceType))
				return false;
			SetState(FDT_STATE.FDT_STATE_ACTIVATED);
			return true;
		}

		public string GetFunctions(string operationState)
		{
			string info = "";
			return HandleIDtm_GetFunctions(operationState, ref info) ? info : "";
		}

		public bool InvokeFunctionRequest(string invokeId, string functionCall)
		{
			return HandleIDtm_InvokeFunctionRequest(invokeId, ParseFunctionId(functionCall), functionCall);
		}

		public bool SetCommunication(IFdtCommunication communication)
		{
			return Handle_SetCommunication(communication);
		}

		public bool ReleaseCommunication()
		{
			return Handle_ReleaseCommunication();
		}

		public bool SetLanguage(string languageId)
		{
			return Handle_SetLanguage(languageId);
		}

		public bool UploadRequest(string invokeId)
		{
			return Handle_UploadRequest();
		}

		public bool DownloadRequest(string invokeId)
		{
			return Handle_DownloadRequest();
		}

		public bool PrepareToRelease()
		{
			UncheckLicense();
			SetState(FDT_STATE.FDT_STATE_RELEASED);
			return true;
		}

		#endregion

		#region IDtmInformation, IDtmInformation2, IDtmParameter, IDtmDocumentation

		public string GetInformation(string request)
		{
			InformationInfo info = new InformationInfo();
			HandleIDtmInformation_GetInformation(ref info);
			return info.ToXml();
		}

		public string GetDeviceIdentificationInformation(string request, string protocolId)
		{
			return HandleIDtmInformation2_GetDeviceIdentificationInformation(request, protocolId);
		}

		public string GetParameters(string parameterPath)
		{
			ParameterInfo info = new ParameterInfo();
			return CalculateParameters(ref info) ? info.ToXml() : "";
		}

		public bool SetParameters(string parameterPath, string xmlDocument)
		{
			return HandleIDtmParameter_SetParameters(parameterPath, xmlDocument);
		}

		public string GetDocumentation(string functionCall)
		{
			string doc = "";
			return HandleIDtmDocumentation_GetDocumentation(functionCall, (int)ParseFunctionId(functionCall), ref doc) ? doc : "";
		}

		#endregion

		#region IDtmPersistXml

		/// <summary>
		/// Saves the device type and the persistent data as XML.
		/// </summary>
		public string Save()
		{
			Hashtable data = new Hashtable();
			Handle_SavePersistentData(data);
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("DtmPersistentData");
			root.SetAttribute("deviceType", DtmDeviceName);
			doc.AppendChild(root);
			foreach (DictionaryEntry e in data)
			{
				XmlElement item = doc.CreateElement("Item");
				item.SetAttribute("name", e.Key.ToString());
				item.InnerText = Convert.ToString(e.Value, System.Globalization.CultureInfo.InvariantCulture);
				root.AppendChild(item);
			}
			return doc.OuterXml;
		}

		/// <summary>
		/// Initialises the saved device type and hands the saved data to the concrete DTM.
		/// </summary>
		public bool Load(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			if (!InitNew(doc.DocumentElement.GetAttribute("deviceType")))
				return false;
			Hashtable data = new Hashtable();
			foreach (XmlElement item in doc.DocumentElement.SelectNodes("Item"))
				data[item.GetAttribute("name")] = item.InnerText;
			Handle_LoadPersistentData(data);
			return true;
		}

		#endregion

		private void SetState(FDT_STATE newState)
		{
			FDT_STATE old = m_State;
			m_State = newState;
			m_Delegates.Raise(old, newState);
		}

		/// <summary>
		/// Function id of an FDT function call (attribute functionId of any element), -1 if none.
		/// </summary>
		public static long ParseFunctionId(string functionCall)
		{
			long id;
			if (long.TryParse((functionCall ?? "").Trim(), out id))
				return id;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(functionCall);
				foreach (XmlAttribute a in doc.SelectNodes("//@*"))
					if (a.LocalName == "functionId" && long.TryParse(a.Value, out id))
						return id;
			}
			catch (XmlException) { }
			return -1;
		}
	}

	public class CWDtmConfiguration
	{
		public EXPORT ExportMode = EXPORT.EXPORT_ENABLED;
	}

	/// <summary>
	/// Dialogs shown by the frame on behalf of the DTM.
	/// </summary>
	public class CWDtmDialog
	{
		private readonly CWBaseDTM m_Dtm;

		internal CWDtmDialog(CWBaseDTM dtm) { m_Dtm = dtm; }

		/// <summary>
		/// Asks the user through the frame; without a frame the default button is the answer.
		/// </summary>
		public MSGBOXBTN FdtMessageBox(string msg, MSGBOXTYPE type, MSGBOXBTNGROUP group, MSGBOXBTN defaultButton)
		{
			if (m_Dtm.Container == null)
				return defaultButton;
			string answer = m_Dtm.Container.UserDialog(m_Dtm.SystemTag, msg, type.ToString(), group.ToString(), defaultButton.ToString());
			MSGBOXBTN result;
			return Enum.TryParse(answer, true, out result) ? result : defaultButton;
		}

		/// <summary>
		/// File name chosen through the frame; "" when cancelled or without a frame.
		/// </summary>
		public string FdtFileDialog(bool save, string extension)
		{
			return m_Dtm.Container == null ? "" : (m_Dtm.Container.FileDialog(m_Dtm.SystemTag, save, extension) ?? "");
		}
	}

	/// <summary>
	/// Notifications from the DTM to the frame.
	/// </summary>
	public class CWDtmEvents
	{
		private readonly CWBaseDTM m_Dtm;

		internal CWDtmEvents(CWBaseDTM dtm) { m_Dtm = dtm; }

		public void OnInvokedFunctionFinished(string invokeId, bool result)
		{
			if (m_Dtm.Container != null)
				m_Dtm.Container.OnInvokedFunctionFinished(m_Dtm.SystemTag, invokeId, result);
		}

		public void OnErrorMessage(string msg)
		{
			if (m_Dtm.Container != null)
				m_Dtm.Container.OnErrorMessage(m_Dtm.SystemTag, msg);
		}
	}

	public class CWDtmDelegates
	{
		public event DelegateStateChanged DelegateStateChanged;

		internal void Raise(FDT_STATE oldState, FDT_STATE newState)
		{
			DelegateStateChanged handler = DelegateStateChanged;
			if (handler != null)
				handler(oldState, newState);
		}
	}

	/// <summary>
	/// Opening and closing of the DTM's ActiveX GUIs.
	/// </summary>
	public class CWDtmActiveX
	{
		private DelegateActiveXChange m_Handlers;

		public void AddDelegate(DelegateActiveXChange handler) { m_Handlers += handler; }

		public void OnActiveXChange(bool opened, int functionId, string instanceId, int nInstances)
		{
			DelegateActiveXChange handler = m_Handlers;
			if (handler != null)
				handler(opened, functionId, instanceId, nInstances);
		}
	}

	/// <summary>
	/// Components of the DTM by key (SDK manager, label module, ...).
	/// </summary>
	public class CWComponents
	{
		private readonly Hashtable m_Components = Hashtable.Synchronized(new Hashtable());

		internal CWComponents(CWBaseDTM owner) { Owner = owner; }

		public CWBaseDTM Owner { get; private set; }

		public void AddComponent(string key, object component) { m_Components[key] = component; }

		public object GetComponent(string key) { return m_Components[key]; }
	}
}
