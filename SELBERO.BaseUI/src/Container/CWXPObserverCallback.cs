/*
 * Forwards attribute notifications from the SDK to the GUI container that owns it. The container
 * registers it as the callback for two notify observers and tags each with an enHandles value.
 * OnUpdate uses that tag to call the matching container handler, passing the new value converted
 * to an int.
 */
using System;
using CWGenericSDKModule;

namespace SELBERO.BaseUI.Container
{

	internal class CWXPObserverCallback : IXPObserverCallback
	{
		internal const string _cstrUserLevel = "__DDC__FDTUserLevel";
		internal const string _cstrDataSetLock = "__DDC__DATASETLOCKSTATE";

		private FDTCWSDKGuiContainer m_Parent;

		internal CWXPObserverCallback(FDTCWSDKGuiContainer parent)
		{
			m_Parent = parent;
		}

		internal void	Release()
		{
			m_Parent = null;
		}

		// IXPObserverCallback-----------------------------
		public void OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Currently only notification observers are used so no class seperation needed here
			switch ( enObserver )
			{
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.enSDKNotifyObserver:
					// iVariable is the handle given at registration. Values other than USER_LEVEL
					// and DATA_SET_LOCK are ignored and, unlike unhandled observer kinds, not
					// logged.
					switch( (enHandles) iVariable )
					{
						case enHandles.USER_LEVEL:
							m_Parent.Handle_UserLevelUpdate( (CWBaseSDKControl.enUserLevel) System.Convert.ToInt32(newValue));
							break;
						case enHandles.DATA_SET_LOCK:
							m_Parent.Handle_DataSetLock( System.Convert.ToInt32(newValue));
							break;
					}
					break;
				default:
					CWLog.LogDebugInfo("Unhandled case in OnUpdate");
				break;
			}
		}

		// CWXPObserverCallback-----------------------
		internal enum enHandles
		{
			USER_LEVEL    = 0,
			DATA_SET_LOCK = 1,
		}
	}
}
