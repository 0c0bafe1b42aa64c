using System;
using System.Windows.Forms;

namespace SELBERO.BaseUI.General
{
	/// <summary>
	/// Specifies the formatting of an ellipsis on a string truncated for drawing.
	/// </summary>
	[Flags]
	public enum EllipsisFormat
	{
		/// <summary>
		/// No ellipsis.
		/// </summary>
		None			= 0x00000000,	// No strip
		End				= 0x00000001,	// Strip, if String too long: insert "..." at the end of the string
		Start			= 0x00000002,	// Strip, if String too long: insert "..." at the beginning of the string
		Middle			= 0x00000003,	// Strip, if String too long: insert "..." in the middle of the string
		Path			= 0x00000004,	// Strip, if String too long: insert "..." in the middle of the string, try to keep whole path parts
		Word			= 0x00000008	// Split at word gaps.
	}
}
