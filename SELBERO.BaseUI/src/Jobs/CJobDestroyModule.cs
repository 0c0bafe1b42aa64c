/*
 * Wraps a module-destroy request as an asynchronous job. The constructor stores the SDK manager
 * and module id and passes the executor delegate to the base job; DestroyModuleJobExecuter later
 * calls DestroyModule with the stored id.
 */
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using CodeWrights.JobManager;
using SDKTYPELIBLib;

// !!! please do never change the namespaces, as the XML-Files would
// have to be changed also. The filenames could be changed.
//
namespace SELBERO.BaseUI.Jobs
{
	[ComVisible(false)]
    public class CJobDestroyModule : clsAsyncJob
    {
        /// <summary>
        /// Any other job type is left untouched and gives false; bSynchronous is not read, so both
        /// modes behave alike.
        /// </summary>
        public static bool DestroyModuleJobExecuter(clsAsyncJob job, bool bSynchronous)
        {
            bool bRetVal = false;

            if (job is CJobDestroyModule)
            {
                bRetVal = true;
                CJobDestroyModule method = (CJobDestroyModule) job;
                method.SDKManager.DestroyModule(method.ModuleId);
            }
            return bRetVal;
        }

		private SDKTYPELIBLib.ISDKManager _SDKManager;
		private string					  _strModuleId = string.Empty;

		public CJobDestroyModule(SDKTYPELIBLib.ISDKManager SDKManager, string strModuleId, delAsyncJobExecute delExecutor) : base(0,"CJobDestroyModule", delExecutor)
        {
			_SDKManager = SDKManager;
			_strModuleId = strModuleId;
		}

		internal SDKTYPELIBLib.ISDKManager SDKManager 
		{
			get {return _SDKManager;} 
		}

		internal string ModuleId
		{
			get { return _strModuleId; }
		}
	}
}
