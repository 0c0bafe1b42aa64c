namespace SELBERO.BaseUI
{
	/// <summary>
	/// Specifies how a changed value is written to the PLC.
	/// </summary>
	public enum enumWriteValueMode
	{
		/// <summary>
		/// The setting of the container is used.
		/// </summary>
		UseContainerSetting	= -1,
		/// <summary>
		/// The value is written automatically.
		/// </summary>
		AutoWrite			= 0,
		/// <summary>
		/// The value is written on an explicit trigger.
		/// </summary>
		ExplicitTrigger		= 1,
		/// <summary>
		/// The value is written when the Enter key is pressed.
		/// </summary>
		EnterKeyTrigger		= 2
	}
}
