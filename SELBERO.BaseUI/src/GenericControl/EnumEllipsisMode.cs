namespace SELBERO.BaseUI.GenericControl
{
	#region Enums

	/// <summary>
	/// This enum specifies how a too long text is shortened.
	/// </summary>
	public enum EnumEllipsisMode
	{
		/// <summary>
		/// The text is not shortened.
		/// </summary>
		None		= 0,
		/// <summary>
		/// The text is shortened as a path.
		/// </summary>
		Path		= 7,
		/// <summary>
		/// The text is shortened at word gaps, ellipsis at the start.
		/// </summary>
		WordStart	= 10,
		/// <summary>
		/// The text is shortened at word gaps, ellipsis at the end.
		/// </summary>
		WordEnd		= 9,
		/// <summary>
		/// The text is shortened at word gaps, ellipsis in the middle.
		/// </summary>
		WordMiddle	= 11
	}
	#endregion
}
