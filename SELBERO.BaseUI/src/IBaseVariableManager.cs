namespace SELBERO.BaseUI
{
	/// <summary>
	/// This Interface implements all functions that are needed to handle a CWBaseVariable.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBaseVariableManager
	{
		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="componentmanager">The componentmanager.</param>
		/// <param name="displaymanager">The displaymanager.</param>
		void InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager);
		/// <summary>
		/// Locks this instance.
		/// </summary>
		void Lock();
		/// <summary>
		/// Unlocks this instance.
		/// </summary>
		void Unlock();

		/// <summary>
		/// Triggered when a connection status of any system changes.
		/// </summary>
		/// <param name="iStatus"></param>
		void OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus);
	}
}
