namespace SELBERO.BaseUI
{
	/// <summary>
	/// Specifies how a read only control is presented.
	/// </summary>
	public enum enumReadonlyHandlingMode
	{
		/// <summary>
		/// The control is shown read only.
		/// </summary>
		Readonly	= 0,
		/// <summary>
		/// The control is disabled.
		/// </summary>
		Disabled	= 1,
		/// <summary>
		/// The control is hidden.
		/// </summary>
		Invisible	= 2
	}
}
