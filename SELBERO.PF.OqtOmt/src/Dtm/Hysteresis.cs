namespace SELBERO.PF.OqtOmt.Dtm
{
	/// <summary>
	/// Switch modes of a switching signal; the values are the device's switch-mode byte
	/// (byte 1 of the switching signal configuration, indices 61 and 63).
	/// </summary>
	public enum Hysteresis
	{
		/// <summary>
		/// Switching signal deactivated.
		/// </summary>
		NO_SWITCHING = 0,

		/// <summary>
		/// Single point.
		/// </summary>
		SFORAW = 1,

		/// <summary>
		/// Window.
		/// </summary>
		SFORAB = 2,

		/// <summary>
		/// Two point.
		/// </summary>
		SBORAB = 3,

		/// <summary>
		/// Single point with offset.
		/// </summary>
		SFORAWOD = 4,

		/// <summary>
		/// Window with offset.
		/// </summary>
		SFORABOD = 5,

		/// <summary>
		/// Two point with offset.
		/// </summary>
		SBORABOD = 6
	}
}
