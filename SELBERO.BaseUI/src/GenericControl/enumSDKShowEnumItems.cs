using System;

namespace SELBERO.BaseUI.GenericControl
{
	#region Enums
	/// <summary>
	/// This enums specifies which Enum Items should be shown.
	/// </summary>
	public enum enumSDKShowEnumItems
	{
		/// <summary>
		/// No Enum Items displayed. In this case the control just shows Enum Values.
		/// </summary>
		None,
		/// <summary>
		/// This setting triggers the wizluleform to:
		/// - Show the Enum Items as string values.
		/// - "Validity" checks done.
		/// - In the properties window the property "ValidityMode" enables
		///   selection of normal or invers checking.
		/// </summary>
		ValidItems,
		/// <summary>
		/// This setting triggers the wizluleform to:
		/// - Show the Enum Items as string values.
		/// - No "Validity" checks done.
		/// - In the properties window the property "ValidityMode" enables
		///   selection of normal or invers checking.
		/// </summary>
		AllItems,
		/// <summary>
		/// This setting triggers the wizluleform to:
		/// - Show the Enum Items as string values.
		/// - "Validity" checks done.
		/// - In the properties window the property "ValidityMode" cannot be | modified.
		/// - The validity bits are taken from a bitfield that is the value | of a variable.
		/// The variable is named in the properties window.
		/// </summary>
		UseItemVariable,
	}
	#endregion

}
