using System;

namespace SELBERO.BaseUI.GenericControl
{
	#region Enums

	/// <summary>
	/// This enum specifies the type of a non editable label.
	/// </summary>
	public enum EnumBaseLabelType
	{
		/// <summary>
		/// Shows the label of the referred variable.
		/// </summary>
		Label,
		/// <summary>
		/// Shows the value of the referred variable.
		/// </summary>
		Value,
		/// <summary>
		/// Shows the unit of the referred variable.
		/// </summary>
		Unit,
		/// <summary>
		/// Shows the actual Enum Value.
		/// </summary>
		ValueEnum
	}
	#endregion
}
