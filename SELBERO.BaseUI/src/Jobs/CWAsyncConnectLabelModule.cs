using System;
using System.ComponentModel;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CodeWrights.JobManager;
using CWGenericSDKModule;
using SELBERO.BaseUI.Container;

namespace SELBERO.BaseUI.Jobs
{
	internal class CWAsyncConnectLabelModule : CWBaseAsyncStatus 
	{
		//Fields
		private Container.FDTCWSDKGuiContainer _BaseControl;
		
            
		#region Public Events
        internal delegate void delOnAsyncResult(Object Value, bool bSuccess);
        internal event delOnAsyncResult _EventOnAsyncResult;
		#endregion

		#region Public Constructors
		/// <summary>
		/// Initializes a new instance of the CWAsyncConnectLabelModule class.
		/// </summary>
		/// <param name="baseControl"></param>
		internal CWAsyncConnectLabelModule(Container.FDTCWSDKGuiContainer baseControl)
			:base(0,null)
		{
			_BaseControl = baseControl;
		}
		#endregion

        public override void Release()
        {
            _BaseControl = null;
            base.Release();
        }
		#region Protected Methods
		protected override void OnAsyncResult(int AsyncObjectID, object oValue, bool bSuccess)
		{
			if( _EventOnAsyncResult != null)
			{
				bool bInvoked = false;
                // .. Need BeginInvoke to return to GUI-Thread.
                //
                Control control = _BaseControl;
                ISynchronizeInvoke ctrl = _BaseControl;
                if( ctrl != null && control != null && control.Created)
                {
                    bInvoked = true;
                    ctrl.BeginInvoke(_EventOnAsyncResult, new object[2]{oValue, bSuccess});
                }
                if (!bInvoked)
                {
                    // The "Async"-Method was executed in the GUI-Thread. (ShowModal for example)
                    // No we can return the wanted value directly.
                    //
                    _EventOnAsyncResult(oValue, bSuccess);
                }
			}
		}
		#endregion
	}
}
