/*
 * Stand-in for the vendor's CWBaseSDKControl library: states of an SDK GUI module and the FDT user levels.
 */
namespace CWBaseSDKControl
{
	public enum MODULE_STATE { MODULE_NOT_READY, MODULE_READY_PRE_INIT, MODULE_TOTALY_READY }

	/// <summary>
	/// FDT user level; enULDisabled locks the GUI.
	/// </summary>
	public enum enUserLevel { enULDisabled = 0, enULObserver = 1, enULOperator = 2, enULMaintenance = 3, enULPlanningEngineer = 4, enULAdministrator = 5 }
}
