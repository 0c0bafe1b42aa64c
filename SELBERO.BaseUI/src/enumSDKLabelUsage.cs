namespace SELBERO.BaseUI
{
	/// <summary>
	/// Specifies where the label of a variable is used.
	/// </summary>
	public enum enumSDKLabelUsage
	{
		/// <summary>
		/// The label is shown as text.
		/// </summary>
		Text			= 0,
		/// <summary>
		/// The label is shown as tooltip.
		/// </summary>
		Tooltip			= 1,
		/// <summary>
		/// The label is shown as text and as tooltip.
		/// </summary>
		TextAndTooltip	= 2,
		/// <summary>
		/// The label is not used.
		/// </summary>
		None			= -1
	}
}
