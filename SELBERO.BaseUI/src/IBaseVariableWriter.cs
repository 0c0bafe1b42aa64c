using SDKTYPELIBLib;
using SELBERO.BaseUI.Jobs;
using CodeWrights.JobManager;

namespace SELBERO.BaseUI
{
	/// <summary>
	/// Description of IBaseVariableWriter.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBaseVariableWriter
	{
		/// <summary>
		/// This method is called by the IBaseDisplayManager to write a value to the PLC.
		/// Since the implementation is control-specific it remains with the control.
		/// </summary>
		bool WriteVariable(enumSDKAccessType accesstype, string displayname, string variablename, object newvalue);

		/// <summary>
		/// This method is called by the IBaseDisplayManager to write a value to the PLC.
		/// Since the implementation is control-specific it remains with the control.
		/// </summary>
		bool WriteVariable(enumSDKAccessType accesstype, string displayname, string variablename, object newvalue, ISDKAsyncStatus status);

		/// <summary>
		/// Event that is triggered, if the internal Control-State has changed. This interface should
		/// be implemented for Variables.
		/// </summary>
		void OnChanged(object sender, bool changed);
	}
}
