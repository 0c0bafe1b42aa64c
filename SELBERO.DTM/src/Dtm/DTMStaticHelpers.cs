/*
 * Helpers shared by the DTMs of the framework.
 */
using CWBaseDLLControl;
using SELBERO.DTM.General;

namespace SELBERO.DTM.Dtm
{
	/// <summary>
	/// Static helpers of a DTM.
	/// </summary>
	public static class DTMStaticHelpers
	{
		/// <summary>
		/// Loads the label module (texts of the DTM's business object) as component "LabelModule".
		/// </summary>
		public static void LoadLabelModule(CWComponents components)
		{
			BaseDTM dtm = components.Owner as BaseDTM;
			if (dtm != null && dtm.BOModule != null)
			{
				components.AddComponent("LabelModule", dtm.BOModule.Texts);
			}
		}
	}
}
