namespace SELBERO.BaseUI
{
	/// <summary>
	/// Interface for all BaseDisplay templates.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBaseDisplayManager
	{

		/// <summary>
		/// This function shows the UI with the given name.
		/// </summary>
		/// <param name="displayname"></param>
		/// <returns></returns>
		bool ShowDisplay(string displayname);

		/// <summary>
		/// Returns the name of the actually active display.
		/// </summary>
		string ActiveDisplay {get;}

		/// <summary>
		/// This function is called by the variable to write its new 
		/// value / with its new access right.
		/// </summary>
		/// <returns></returns>
		bool WriteValues();

		/// <summary>
		/// This function must be called by a variable if the display should be
		/// validated by the PLC.
		/// </summary>
		/// <param name="errorvariable">The name of the errorvariable of the PLC.</param>
		/// <returns></returns>
		bool ValidateValues(string errorvariable);

		/// <summary>
		/// Gets or sets the type of the access that is required for all 
		/// variables in the UI that want to write their new value.
		/// </summary>
		/// <value>The type of the access.</value>
		SDKTYPELIBLib.enumSDKAccessType AccessType {get; set;}

		/// <summary>
		/// Gets the name of the write menu.
		/// </summary>
		/// <value>The name of the write menu.</value>
		string WriteMenuName {get;} 

		/// <summary>
		/// Defines the WriteMenu to execute on a button push.
		/// </summary>
		/// <param name="menuname"></param>
		void SetWriteMenu (string menuname);


		/// <summary>
		/// Returns the JobManager that is used by this instance of BaseDisplay.
		/// </summary>
		/// <value>The job manager.</value>
		CodeWrights.JobManager.clsJobManager JobManager {get;}

		/// <summary>
		/// If this display is open, close it.
		/// </summary>
		/// <returns></returns>
		bool CloseUI();

		/// <summary>
		/// Starts the method.
		/// </summary>
		/// <param name="method">The method.</param>
		/// <returns></returns>
		bool StartMethod(string method);

		/// <summary>
		/// Discards the unsaved changes.
		/// </summary>
		/// <returns></returns>
		bool DiscardUnsavedChanges();

		/// <summary>
		/// This function is called from BaseVariables to request access to
		/// the value of the given variable.
		/// </summary>
		/// <param name="variablename">The Name of the variable to read.</param>
		/// <param name="value">Address to write the value to.</param>
		/// <returns></returns>
		bool GetCurrentValue(string variablename, ref object value);

		/// <summary>
		/// This function is used to determine how the control should deal with the writing of a changed value to the PLC.
		/// </summary>
		/// <remarks>
		/// This value is also transfered to all hosted controls on an update.
		/// </remarks>
		enumWriteValueMode DefaultWriteValueMode {get;set;}

		/// <summary>
		/// Writes the tooltip given in the parameter toolTipOnControlText to the 
		/// Tooltip-window for the given control making sure that the localized text will be rendered correctly.
		/// </summary>
		/// <param name="control">Control whose tooltip needs to be set.</param>
		/// <param name="text">Text added to the tooltippowindow.</param>
		void SetTooltip(System.Windows.Forms.Control control, string text);

		/// <summary>
		/// Returns the "Press Enter to write" localized string. This string is used to indicate the WriteValueMode ExplicitTrigger
		/// or EnterKeyTrigger.
		/// </summary>
		/// <value>The key enter tooltip.</value>
		/// <remarks>
		/// The interface is called every time it is required, so the OnLanguageChanged should not have to fire the event of change as the value
		/// is not cached.
		/// </remarks>
		string KeyEnterTooltip {get;}

		/// <summary>
		/// Gets the tool tip manager.
		/// </summary>
		/// <value>The tool tip manager.</value>
		CodeWrights.WinForms.Controls.ToolTipManager ToolTipManager {get;}

		/// <summary>
		/// Shows an error message.
		/// </summary>
		/// <param name="text">The text.</param>
		void ShowErrorMessage(string text);

		/// <summary>
		/// Shows the help.
		/// </summary>
		/// <param name="helpcontextid">The helpcontextid.</param>
		/// <returns></returns>
		bool ShowHelp(string helpcontextid);

		/// <summary>
		/// Gets the language id.
		/// </summary>
		/// <value>The language id.</value>
		string LanguageId {get;}

		/// <summary>
		/// Gets the state of the connection.
		/// </summary>
		/// <value>The state of the connection.</value>
		SDKTYPELIBLib.enumSDKConnectionState ConnectionState {get;}

		/// <summary>
		/// Gets the DianavLoc instance, which maps the Diagnose Assets for the language currently selected
		/// by the engineer
		/// </summary>
		SELBERO.Language.DianavLoc DianavLoc { get; }

	}
}
