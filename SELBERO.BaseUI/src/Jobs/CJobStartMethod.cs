/*
 * Runs a device menu method as an asynchronous job. The job manager calls StartMethodJobExecuter,
 * which hands the stored menu and element to the SDK and passes the job itself as the status
 * object. The SDK then reports back through the ISDKAsyncStatus members.
 */
using CodeWrights.JobManager;
using SDKTYPELIBLib;


namespace SELBERO.BaseUI.Jobs
{
	/// <summary>
	/// Asynchronous job that executes a menu method of a device.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CJobStartMethod : clsAsyncJob, ISDKAsyncStatus
	{
		private ISDKManager m_SDKManager;
		private ISDKDDObjectID m_Menu;
		private ISDKDDObjectID m_Element;
		private object m_WorkerData;
		private object m_Result;
		private object m_OwnerData;

		private string m_ErrorInformation = "";

		/// <summary>
		/// Stays ackTODO until the SDK writes a status through ISDKAsyncStatus.Status.
		/// </summary>
		private enumSDKAsyncStatus m_Status = enumSDKAsyncStatus.ackTODO;

		public CJobStartMethod(ISDKManager SDKManager, ISDKDDObjectID menu, ISDKDDObjectID element, delAsyncJobExecute delExecutor)
			:base(0, "CJobDestroyModule", delExecutor)
		{
			m_SDKManager = SDKManager;
			m_Menu = menu;
			m_Element = element;
		}

		/// <summary>
		/// Returns false and does nothing for jobs of any other type; otherwise it returns true
		/// once the call is issued, whatever the method's outcome.
		/// </summary>
		public static bool StartMethodJobExecuter(clsAsyncJob job, bool bSynchronous)
		{
			bool _Ret = false;
			if(job is CJobStartMethod)
			{
				_Ret = true;
				CJobStartMethod _JobStartMethod = job as CJobStartMethod;
				// Passing the job as the last argument lets the SDK store status, result and error
				// text in it.
				_JobStartMethod.SDKManager.DDProcessing.ExecuteMenuObject(_JobStartMethod.Menu, _JobStartMethod.Element, null, _JobStartMethod);
			}

			return _Ret;
		}

		internal ISDKManager SDKManager
		{
			get
			{
				return m_SDKManager;
			}
		}
		internal ISDKDDObjectID Menu
		{
			get
			{
				return m_Menu;
			}
		}
		internal ISDKDDObjectID Element
		{
			get
			{
				return m_Element;
			}
		}

		#region "ISDKAsyncStatus Member"

		/// <summary>
		/// Explicit implementations, reachable only through an ISDKAsyncStatus reference.
		/// </summary>
		object ISDKAsyncStatus.WorkerData
		{
			set{m_WorkerData = value;}
			get{return m_WorkerData;}
		}

		object ISDKAsyncStatus.Result
		{
			set{m_Result = value;}
			get{return m_Result;}
		}

		object ISDKAsyncStatus.OwnerData
		{
			set{m_OwnerData = value;}
			get{return m_OwnerData;}
		}

		string ISDKAsyncStatus.ErrorInformation
		{
			set{m_ErrorInformation = value;}
			get{return m_ErrorInformation;}
		}

		enumSDKAsyncStatus ISDKAsyncStatus.Status
		{
			set{m_Status = value;}
			get{return m_Status;}
		}

		#endregion
	}
}
