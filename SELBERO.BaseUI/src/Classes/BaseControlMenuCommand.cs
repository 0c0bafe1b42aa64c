using SDKTYPELIBLib;

namespace SELBERO.BaseUI.Classes
{
	public delegate void OnObserverUpdateDelegate(int	iVariable		// The variable who has been updated.
		, enumSDKStdAttributeObserver enObserver	// The type of the notification.
		, object newValue); // The new value for the notification.

	public delegate void OnLabelObserverUpdateDelegate(int iVariable			// The variable who has been updated.
		, CWGenericSDKModule.enumLabelModuleObserverType enObserver	// The type of the notification.
		, object newValue);											// The new value for the notification.

}
