/*
 * The extended functions page: reset the DTM's values to their defaults, export and import the
 * device data (the business object asks the frame for the file), and compare, which the business
 * object offers read-only, so its button shows disabled.
 */
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	/// <summary>
	/// Display for the extended functions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayExtendedFunctions : ctrlBaseDisplayExtendedFunctions
	{
		#region Member
		private System.ComponentModel.Container components = null;
		private BaseButton btDefault;
		private BaseButton btSaveData;
		private BaseButton btLoadData;
		private BaseButton btCompareData;
		#endregion

		#region Constructor / Destructor
		/// <summary>
		/// The base class receives the extended-functions menu variable name and an empty string.
		/// </summary>
		public ctrlDisplayExtendedFunctions() : base(VAR.MenuExtendedFunctions.ToString(), "")
		{
			InitializeComponent();

			// Each button is bound to its DTM variable here, after InitializeComponent has created
			// it; the designer gives the buttons only their position, size and tab order.
			btDefault.VariableName = VAR.ButtonDefault.ToString();
			btSaveData.VariableName = VAR.ButtonSaveData.ToString();
			btLoadData.VariableName = VAR.ButtonLoadData.ToString();
			btCompareData.VariableName = VAR.ButtonCompareData.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated
		/// <summary>
		/// Lays the four buttons out in one row at y 48. Each button is 130 wide and the next one
		/// starts 138 further along (12, 150, 288, 426), which leaves an 8-pixel gap between them.
		/// </summary>
		private void InitializeComponent()
		{
			this.btDefault = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.btSaveData = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.btLoadData = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.btCompareData = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.SuspendLayout();
			// 
			// btDefault
			// 
			this.btDefault.Location = new System.Drawing.Point(12, 48);
			this.btDefault.Name = "btDefault";
			this.btDefault.Size = new System.Drawing.Size(130, 28);
			this.btDefault.TabIndex = 1;
			this.btDefault.UseVisualStyleBackColor = true;
			// 
			// btSaveData
			// 
			this.btSaveData.Location = new System.Drawing.Point(150, 48);
			this.btSaveData.Name = "btSaveData";
			this.btSaveData.Size = new System.Drawing.Size(130, 28);
			this.btSaveData.TabIndex = 2;
			this.btSaveData.UseVisualStyleBackColor = true;
			// 
			// btLoadData
			// 
			this.btLoadData.Location = new System.Drawing.Point(288, 48);
			this.btLoadData.Name = "btLoadData";
			this.btLoadData.Size = new System.Drawing.Size(130, 28);
			this.btLoadData.TabIndex = 3;
			this.btLoadData.UseVisualStyleBackColor = true;
			// 
			// btCompareData
			// 
			this.btCompareData.Location = new System.Drawing.Point(426, 48);
			this.btCompareData.Name = "btCompareData";
			this.btCompareData.Size = new System.Drawing.Size(130, 28);
			this.btCompareData.TabIndex = 4;
			this.btCompareData.UseVisualStyleBackColor = true;
			// 
			// ctrlDisplayExtendedFunctions
			// 
			this.Controls.Add(this.btDefault);
			this.Controls.Add(this.btSaveData);
			this.Controls.Add(this.btLoadData);
			this.Controls.Add(this.btCompareData);
			this.Name = "ctrlDisplayExtendedFunctions";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size(600, 92);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
