/*
 * Base of a device DTM built on the framework: joins the vendor base DTM with the business object
 * and the communication, and hands initialisation and persistence to the business object.
 */
using System.Collections;
using CWBASEINTERFACESLib;
using CWBaseDLLControl;
using Jigfdt.Fdt100;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.DTM.Logging;

namespace SELBERO.DTM.Dtm
{
	/// <summary>
	/// Device DTM with a business object and a communication module.
	/// </summary>
	public abstract class BaseDTM : CWBaseDTM, ICWGUIConnProvider
	{
		private readonly DtmTracer m_Tracer;
		private readonly GuiConnector m_GuiConnector;

		protected BaseDTM()
		{
			m_Tracer = new DtmTracer(GetType().Name);
			m_GuiConnector = new GuiConnector(this);
		}

		/// <summary>
		/// Connector of the DTM's GUI controls.
		/// </summary>
		public ICWGUIConnector GetGuiConnector()
		{
			return m_GuiConnector;
		}

		/// <summary>
		/// Passes a connection or disconnection of the device on to the GUIs.
		/// </summary>
		internal void OnConnectionStateChanged(bool online)
		{
			m_GuiConnector.OnConnectionStateChanged(online);
		}

		public DtmTracer Tracer { get { return m_Tracer; } }
		public BaseBo BOModule { get; private set; }
		public BaseDeviceComm CommModule { get; private set; }

		/// <summary>
		/// Joins the communication and the business object with this DTM.
		/// </summary>
		protected bool InitializeComponents(BaseDeviceComm comm, BaseBo bo)
		{
			if (comm == null || bo == null)
			{
				return false;
			}
			CommModule = comm;
			BOModule = bo;
			bo.Attach(this, comm);
			comm.Attach(this, bo);
			return true;
		}

		protected override bool InitializeDeviceType(string deviceType)
		{
			return BOModule != null && BOModule.Initialize(deviceType);
		}

		protected override bool Handle_SetCommunication(IFdtCommunication communication)
		{
			return CommModule.SetChannel(communication);
		}

		protected override bool Handle_ReleaseCommunication()
		{
			CommModule.DisconnectRequest();
			return true;
		}

		protected override bool Handle_SetLanguage(string languageId)
		{
			BOModule.SetLanguage(languageId);
			m_GuiConnector.OnLanguageChanged(languageId);
			return true;
		}

		protected override bool Handle_UploadRequest()
		{
			return CommModule.PerformUpload();
		}

		protected override bool Handle_DownloadRequest()
		{
			return CommModule.PerformDownload();
		}

		protected override void Handle_LoadPersistentData(Hashtable xmlres)
		{
			BOModule.LoadPersistentData(xmlres);
		}

		protected override void Handle_SavePersistentData(Hashtable xmlres)
		{
			BOModule.SavePersistentData(xmlres);
		}
	}
}
