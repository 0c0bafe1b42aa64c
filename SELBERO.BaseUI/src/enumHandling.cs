namespace SELBERO.BaseUI
{
	/// <summary>
	/// Specifies whether a variable is shown as Read/Write or Read Only.
	/// </summary>
	public enum enumHandling
	{
		/// <summary>
		/// The variable can be read and written.
		/// </summary>
		ReadWrite	= 0,
		/// <summary>
		/// The variable can only be read.
		/// </summary>
		ReadOnly	= 1
	}
}
