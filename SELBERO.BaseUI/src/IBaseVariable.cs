namespace SELBERO.BaseUI
{
	/// <summary>
	/// DelegateOnChanged
	/// </summary>
	public delegate void DelegateOnChanged(object source, bool changeflag);

	/// <summary>
	/// This Interface implements all functions that are needed to handle a CWBaseControl.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBaseVariable
	{

		/// <summary>
		/// Gets or sets the name of the variable.
		/// </summary>
		/// <value>The name of the variable.</value>
		string VariableName {get; set;}

		/// <summary>
		/// Gets or sets the type of the access.
		/// </summary>
		/// <value>The type of the access.</value>
		SDKTYPELIBLib.enumSDKAccessType AccessType {get; set;}

		/// <summary>
		/// true if new values that are not yet written to the PLC should be shown to the user.
		/// Default is false.
		/// </summary>
		/// <value>The show to be written state.</value>
		/// <remarks>
		/// Depending on the setting of the BaseDisplayManagers WriteValueMode and the IBaseVariable's Handling mode, 
		/// any changed values entered in the variable might not be written to the PLC. 
		/// This parameter specifies, whether the new entered value should be shown in the variable control nevertheless.
		/// </remarks>
		bool ShowToBeWrittenState {get; set;}

		/// <summary>
		/// Gets or sets the label use.
		/// </summary>
		/// <value>The label use.</value>
		/// <remarks>
		/// Every BaseVariable can either show its variable label or variable description.
		/// This parameter determines which.
		/// </remarks>
		enumSDKLabelUsage LabelUsage {get; set;}
		/// <summary>
		/// Gets or sets the write value mode.
		/// </summary>
		/// <value>The write value mode.</value>
		enumWriteValueMode WriteValueMode {get; set;}
		/// <summary>
		/// this function must be called by a writer or a kind of Document Handling.
		/// It evaluates the WriteValueTrigger and all other relevant Properties
		/// to determine if the Value is denied or would be ok.
		/// </summary>
		/// <returns></returns>
		bool WriteValue();
		/// <summary>
		/// Gets or sets the Property whether the user the value is checked against the VariableValidityTable.
		/// </summary>
		/// <remarks>
		/// If set to "True" (and the Variable is loaded), the user access has to be approved by the PLC by inspecting 
		/// a Bit in the ValidityBitfield. 
		/// Should the access be denied, the Variable-Control is disabled for the user.
		/// </remarks>
		/// <value>the Property whether the user the value is checked against the VariableValidityTable.</value>
		bool UseValidity {get; set;}

		/// <summary>
		/// Gets or sets the Property whether the variable is to be shown as Read/Write or Read Only.
		/// </summary>
		/// <value>the Property whether the variable is to be shown as Read/Write or Read Only.</value>
		/// <remarks>
		/// If UseHandling is set to True, the user can only access the variable if the ValidityBit allows access.";
		/// This function is deprecated, it has no functionality in V5.2.
		/// </remarks>
		bool UseHandling {get; set;}
		/// <summary>
		/// Gets or sets the Property whether the variable is to be shown as Read/Write or Read Only.
		/// </summary>
		/// <value>The handling.</value>
		enumHandling Handling {get; set;}

		/// <summary>
		/// Discards the unsaved changes. 
		/// Should be called as soon as a save/close is requested.
		/// </summary>
		/// <returns></returns>
		bool DiscardUnsavedChanges();
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		bool GetValue(ref object value);
		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		bool SetValue(object value);

		/// <summary>
		/// Validates the variable.
		/// </summary>
		/// <returns></returns>
		bool ValidateVariable ();

		/// <summary>
		/// Indicates that the control's value has changed.
		/// </summary>
		event DelegateOnChanged OnChanged;

	}
}
