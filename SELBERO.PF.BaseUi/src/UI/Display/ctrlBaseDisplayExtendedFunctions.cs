/*
 * The base of the "extended functions" page: the page the container opens from its extended
 * functions button instead of from a tree item.
 */
using System.Runtime.InteropServices;

namespace SELBERO.PF.BaseUi.UI.Display
{
	/// <summary>
	/// The extended functions page of the configuration window.
	/// </summary>
	[ComVisible(false)]
	public class ctrlBaseDisplayExtendedFunctions : ctrlBaseDisplayControl
	{
		/// <summary>
		/// An extended functions page.
		/// </summary>
		/// <param name="displayName">Menu name of the page.</param>
		/// <param name="headlineVariable">Label whose text the headline shows; "" for the menu name's text.</param>
		public ctrlBaseDisplayExtendedFunctions(string displayName, string headlineVariable) : base(displayName, false, true, headlineVariable)
		{
		}
	}
}
