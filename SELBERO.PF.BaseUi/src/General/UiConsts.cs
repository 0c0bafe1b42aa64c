/*
 * Constants the pages and controls of the product family share: colours, the characters an entry
 * accepts, and the codes of the state lamps and of the device values they show.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace SELBERO.PF.BaseUi.General
{
	/// <summary>
	/// Shared UI constants.
	/// </summary>
	[ComVisible(false)]
	public static class UiConsts
	{
		#region Colours
		/// <summary>
		/// Background of read-only values.
		/// </summary>
		public static readonly Color CCOLOR_READONLY = Color.FromArgb(230, 234, 236);
		#endregion

		#region Valid characters
		/// <summary>
		/// Characters of a positive decimal number (a sign is added where negative values are allowed).
		/// </summary>
		public const string CVALIDDECCHARS = "0123456789.,";

		/// <summary>
		/// Characters of a positive integer.
		/// </summary>
		public const string CVALIDINTCHARS = "0123456789";
		#endregion

		#region Enums
		/// <summary>
		/// Lamp codes of a ctrlLED with their built-in colours; the signal quality lamp uses the same
		/// codes (5 good, 1 weak, 2 poor).
		/// </summary>
		public enum enumStatusColor
		{
			YELLOW	= 1,
			RED		= 2,
			GREY	= 3,
			GREEN	= 5
		}
		#endregion
	}

	/// <summary>
	/// Operating state of the device (IO-Link device status, index 36).
	/// </summary>
	public enum enumDeviceStatus
	{
		Undefined		= -1,
		OperateNormal	= 0,
		OperateExpired	= 1,
		OperatePause	= 2,
		OperateFinish	= 3
	}

	/// <summary>
	/// Temperature indication of the device (index 225).
	/// </summary>
	public enum enumTemperatureIndication
	{
		Undefined	= -1,
		Value		= 0,
		MaxHardware	= 1,
		MaxSoftware	= 2,
		MaxError	= 3
	}
}
