namespace SELBERO.PF.OqtOmt.DeviceDescription
{
	/// <Description>
	/// Enumeration containing pBasicSensorConfiguration output kind
	/// </Description>
	public enum enumOutputKind
	{
		/// <summary>
		/// Switch output
		/// </summary>
		Switch,

		/// <summary>
		/// Analog output
		/// </summary>
		Analog
	}
}
