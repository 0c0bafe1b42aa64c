/*
 * The about page: the DTM's name, the device it serves, its version and build date, each from the
 * variable the container names.
 */
using System.Windows.Forms;

using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Display;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	/// <summary>
	/// Display for the DTM information.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayAbout : ctrlBaseDisplayControl
	{
		#region Member
		private System.ComponentModel.Container components = null;
		private BaseLabel lblDtmName;
		private BaseLabel lblCDevice;
		private BaseLabel lblDevice;
		private BaseLabel lblCVersion;
		private BaseLabel lblVersion;
		private BaseLabel lblCBuildDate;
		private BaseLabel lblBuildDate;
		#endregion

		#region Constructor / Destructor
		public ctrlDisplayAbout() : base("", false, false)
		{
			InitializeComponent();

			lblDevice.BackColor = UiConsts.CCOLOR_READONLY;
			lblVersion.BackColor = UiConsts.CCOLOR_READONLY;
			lblBuildDate.BackColor = UiConsts.CCOLOR_READONLY;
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
		private void InitializeComponent()
		{
			this.lblDtmName = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDevice = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblDevice = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCBuildDate = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblBuildDate = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.SuspendLayout();
			// 
			// lblDtmName
			// 
			this.lblDtmName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDtmName.Location = new System.Drawing.Point(12, 48);
			this.lblDtmName.Name = "lblDtmName";
			this.lblDtmName.Size = new System.Drawing.Size(500, 26);
			this.lblDtmName.TabIndex = 1;
			// 
			// lblCDevice
			// 
			this.lblCDevice.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDevice.Location = new System.Drawing.Point(12, 90);
			this.lblCDevice.Name = "lblCDevice";
			this.lblCDevice.Size = new System.Drawing.Size(150, 22);
			this.lblCDevice.TabIndex = 2;
			this.lblCDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevice
			// 
			this.lblDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDevice.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDevice.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblDevice.Location = new System.Drawing.Point(170, 90);
			this.lblDevice.Name = "lblDevice";
			this.lblDevice.Size = new System.Drawing.Size(250, 22);
			this.lblDevice.TabIndex = 3;
			this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCVersion
			// 
			this.lblCVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCVersion.Location = new System.Drawing.Point(12, 122);
			this.lblCVersion.Name = "lblCVersion";
			this.lblCVersion.Size = new System.Drawing.Size(150, 22);
			this.lblCVersion.TabIndex = 4;
			this.lblCVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVersion.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblVersion.Location = new System.Drawing.Point(170, 122);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(250, 22);
			this.lblVersion.TabIndex = 5;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCBuildDate
			// 
			this.lblCBuildDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCBuildDate.Location = new System.Drawing.Point(12, 154);
			this.lblCBuildDate.Name = "lblCBuildDate";
			this.lblCBuildDate.Size = new System.Drawing.Size(150, 22);
			this.lblCBuildDate.TabIndex = 6;
			this.lblCBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBuildDate
			// 
			this.lblBuildDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBuildDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuildDate.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblBuildDate.Location = new System.Drawing.Point(170, 154);
			this.lblBuildDate.Name = "lblBuildDate";
			this.lblBuildDate.Size = new System.Drawing.Size(250, 22);
			this.lblBuildDate.TabIndex = 7;
			this.lblBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ctrlDisplayAbout
			// 
			this.Controls.Add(this.lblDtmName);
			this.Controls.Add(this.lblCDevice);
			this.Controls.Add(this.lblDevice);
			this.Controls.Add(this.lblCVersion);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblCBuildDate);
			this.Controls.Add(this.lblBuildDate);
			this.Name = "ctrlDisplayAbout";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size(520, 190);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public functions
		/// <summary>
		/// Sets the page's display name and the label its headline shows.
		/// </summary>
		public void SetDisplayName(string displayName, string headlineVariable)
		{
			SetDisplayName(displayName);
			foreach (Control ctrl in panelTop.Controls)
			{
				if (ctrl is BaseLabel)
				{
					((BaseLabel)ctrl).VariableName = headlineVariable;
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Label with the DTM's name.
		/// </summary>
		public string VariableLabelDevice
		{
			get { return lblDtmName.VariableName; }
			set { lblDtmName.VariableName = value; }
		}

		/// <summary>
		/// Variable of the device name row (caption and value).
		/// </summary>
		public string VariableDevice
		{
			get { return lblDevice.VariableName; }
			set
			{
				lblCDevice.VariableName = value;
				lblDevice.VariableName = value;
			}
		}

		/// <summary>
		/// Variable of the DTM version row (caption and value).
		/// </summary>
		public string VariableVersion
		{
			get { return lblVersion.VariableName; }
			set
			{
				lblCVersion.VariableName = value;
				lblVersion.VariableName = value;
			}
		}

		/// <summary>
		/// Variable of the DTM build date row (caption and value).
		/// </summary>
		public string VariableBuildDate
		{
			get { return lblBuildDate.VariableName; }
			set
			{
				lblCBuildDate.VariableName = value;
				lblBuildDate.VariableName = value;
			}
		}
		#endregion
	}
}
