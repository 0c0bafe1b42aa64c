using System.Drawing;

namespace SELBERO.BaseUI.General
{
	/// <summary>
	/// Constants shared by the controls.
	/// </summary>
	internal class CConsts
	{
		/// <summary>
		/// Fore colour of a value that is not written to the device yet.
		/// </summary>
		public static readonly Color CCOLOR_TOBEWRITTEN = Color.Blue;
	}
}
