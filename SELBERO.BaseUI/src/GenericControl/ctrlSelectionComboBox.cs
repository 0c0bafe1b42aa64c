using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// A selection box of an enumerated SDK variable: a BaseComboBox whose entries can only be chosen
	/// from the list, not typed.
	/// </summary>
	[ComVisible(false)]
	public class ctrlSelectionComboBox : BaseComboBox
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ctrlSelectionComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
}
