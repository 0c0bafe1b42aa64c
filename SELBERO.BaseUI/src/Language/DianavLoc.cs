namespace SELBERO.Language
{
	/// <summary>
	/// Maps the diagnosis assets of the device data directory for the language currently selected.
	/// </summary>
	public class DianavLoc
	{
		private string m_DataPath;

		/// <summary>
		/// Localisation of the diagnosis assets below dataPath.
		/// </summary>
		/// <param name="dataPath">Directory of the device and diagnosis data.</param>
		public DianavLoc(string dataPath)
		{
			m_DataPath = dataPath;
		}
	}
}
