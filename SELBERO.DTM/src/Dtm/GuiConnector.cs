/*
 * The DTM's side of the handshake with its GUI controls: a control opened by the frame reports to
 * the connector, which initialises the control's SDK module with the SDK manager and passes the
 * connection state and language on until the control is released.
 */
using System.Collections.Generic;
using CWBASEINTERFACESLib;
using CWBaseDLLControl;
using SDKTYPELIBLib;
using XPComponent.CustomSDK1Manager;

namespace SELBERO.DTM.Dtm
{
	/// <summary>
	/// GUI connector of a DTM.
	/// </summary>
	public class GuiConnector : ICWGUIConnector2
	{
		/// <summary>
		/// Informer states of the connection shown by the GUI.
		/// </summary>
		private const int CSTATE_CONNECTED = 8;
		private const int CSTATE_NOT_CONNECTED = 0;

		/// <summary>
		/// One opened GUI.
		/// </summary>
		private class Session
		{
			public int FunctionId;
			public ISDKModule Module;
			public ICWGUIInformer Informer;
		}

		private readonly BaseDTM m_Dtm;
		private readonly Dictionary<string, Session> m_Sessions = new Dictionary<string, Session>();
		private bool m_Online;
		private string m_LanguageId = "en";
		private XPCustomManager m_Manager;

		internal GuiConnector(BaseDTM dtm)
		{
			m_Dtm = dtm;
		}

		/// <summary>
		/// The frame opened the GUI of a function.
		/// </summary>
		public bool OnInit(string invokeId, string functionCall)
		{
			int count;
			Session session = new Session { FunctionId = (int)CWBaseDTM.ParseFunctionId(functionCall) };
			lock (m_Sessions)
			{
				m_Sessions[invokeId] = session;
				count = m_Sessions.Count;
			}
			m_Dtm.ActiveX.OnActiveXChange(true, session.FunctionId, invokeId, count);
			return true;
		}

		public void SetGuiInformer(string invokeId, ICWGUIInformer informer)
		{
			Session session = Find(invokeId);
			if (session != null)
			{
				session.Informer = informer;
				informer.OnStateChanged(m_Online ? CSTATE_CONNECTED : CSTATE_NOT_CONNECTED);
			}
		}

		/// <summary>
		/// The GUI control exists: its SDK module is initialised with the SDK manager.
		/// </summary>
		public bool OnInnerControlCreated(string invokeId, object control)
		{
			Session session = Find(invokeId);
			ISDKModuleProvider provider = control as ISDKModuleProvider;
			if (session == null || provider == null)
			{
				return false;
			}
			if (m_Manager == null)
			{
				m_Manager = (XPCustomManager)m_Dtm.Components.GetComponent("SDKManager");
				m_Manager.Attach(new SdkDataProvider(m_Dtm, this));
			}
			session.Module = (ISDKModule)provider.GetSDKModuleInterface();
			session.Module.OnLanguageIDChange(m_LanguageId);
			session.Module.Initialize(invokeId, session.FunctionId, "", m_Manager);
			session.Module.OnConnectionStatusChange("", State);
			return true;
		}

		/// <summary>
		/// The frame releases the GUI.
		/// </summary>
		public bool OnPrepareToRelease(string invokeId)
		{
			Session session;
			int count;
			lock (m_Sessions)
			{
				if (!m_Sessions.TryGetValue(invokeId, out session))
				{
					return false;
				}
				m_Sessions.Remove(invokeId);
				count = m_Sessions.Count;
			}
			if (session.Module != null)
			{
				session.Module.QueryDisconnect();
				session.Module.Disconnect();
			}
			m_Dtm.ActiveX.OnActiveXChange(false, session.FunctionId, invokeId, count);
			return true;
		}

		/// <summary>
		/// Tells the opened GUIs that the device got connected or disconnected.
		/// </summary>
		internal void OnConnectionStateChanged(bool online)
		{
			m_Online = online;
			foreach (Session session in Sessions)
			{
				if (session.Module != null)
				{
					session.Module.OnConnectionStatusChange("", State);
				}
				if (session.Informer != null)
				{
					session.Informer.OnStateChanged(online ? CSTATE_CONNECTED : CSTATE_NOT_CONNECTED);
				}
			}
		}

		/// <summary>
		/// Tells the opened GUIs the new language.
		/// </summary>
		internal void OnLanguageChanged(string languageId)
		{
			m_LanguageId = languageId;
			foreach (Session session in Sessions)
			{
				if (session.Module != null)
				{
					session.Module.OnLanguageIDChange(languageId);
				}
			}
		}

		/// <summary>
		/// Asks the frame to close the GUI (the SDK manager destroys the module).
		/// </summary>
		internal void Close(string invokeId)
		{
			if (m_Dtm.Container != null)
			{
				m_Dtm.Container.CloseActiveXControlRequest(m_Dtm.SystemTag, invokeId);
			}
		}

		private enumSDKConnectionState State
		{
			get { return m_Online ? enumSDKConnectionState.enumSDKConnectionStateOnline : enumSDKConnectionState.enSDKCSOffline; }
		}

		private Session Find(string invokeId)
		{
			Session session;
			lock (m_Sessions)
			{
				return m_Sessions.TryGetValue(invokeId, out session) ? session : null;
			}
		}

		private List<Session> Sessions
		{
			get
			{
				lock (m_Sessions)
				{
					return new List<Session>(m_Sessions.Values);
				}
			}
		}
	}
}
