namespace SELBERO.BaseUI
{
	/// <summary>
	/// Description of IBaseVariableManager2.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBaseVariableManager2 : IBaseVariableManager
	{
		void OnLanguageIdChange(string languageid);
	}
}
