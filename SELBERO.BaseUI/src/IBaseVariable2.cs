namespace SELBERO.BaseUI
{
	/// <summary>
	/// Defines further functions for the Control, to give all additionally FS-Seed-Controls a common interface.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBaseVariable2
	{
		/// <summary>
		/// Gets or sets the readonly handling mode.
		/// </summary>
		/// <value>The readonly handling mode.</value>
		enumReadonlyHandlingMode ReadonlyHandlingMode {get; set;}

		/// <summary>
		/// Gets or sets the label format.
		/// </summary>
		/// <value>The label format.</value>
		string LabelFormat {get; set;}
	}
}
