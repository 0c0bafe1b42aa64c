/*
 * Builds the service panel. It has a restore button for factory settings, a combo box and
 * indicator for the locator indication, and a combo box for device control. InitializeComponent
 * creates and positions the controls with designer values. The constructor then assigns each
 * control its variable name and replaces designer values such as the indicator's empty name and
 * the button's read-only color. Dispose releases the components container, if there is one, before
 * the base control.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.OqtOmt.UI.Controls;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	/// <summary>
	/// Display for the service settings.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayServiceService : ctrlBaseDisplayControl
	{
		#region Member
		private System.ComponentModel.Container components = null;
    private BaseLabel lblMenuTestFunction;
    private BaseComboBox cmbLocatorIndication;
    private BaseLabel lblCLocatorIndication;
    private BaseLabel lblCFactorySettings;
    private ctrlIndicator ctrlIndicator;
    private BaseComboBox cmbDeviceControl;
    private BaseLabel lblCDeviceControl;
    private BaseButton btFactorySetting;

		#endregion
		#region Constructor / Destructor
		/// <summary>
		/// The base call passes the menu variable name, false, true and a label variable name.
		/// </summary>
		public ctrlDisplayServiceService() : base(SELBERO.PF.OqtOmt.Dtm.VAR.MenuServiceService.ToString(),false, true, SELBERO.PF.OqtOmt.Dtm.VAR.LabelServiceOperation.ToString())
		{
			// This has to come first: it creates every control field used below, and later
			// assignments must override its designer values.
			InitializeComponent();

      lblCFactorySettings.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.LabelFactorySettings.ToString();
      btFactorySetting.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.ButtonRestoreFactorySettings.ToString();
      // This overrides the Color.Empty that InitializeComponent set, because the constructor runs
      // after it.
      btFactorySetting.ReadOnlyColor = Color.LightGray;

      lblCLocatorIndication.VariableName = VAR.VarLocatorIndication.ToString();
      cmbLocatorIndication.VariableName = VAR.VarLocatorIndication.ToString();
      // Label, combo box and indicator share one variable name, so the indicator can show the
      // value picked in the combo box. The indicator's designer access type is read.
      ctrlIndicator.VariableName = VAR.VarLocatorIndication.ToString();

      lblCDeviceControl.VariableName = VAR.VarDeviceControl.ToString();
      cmbDeviceControl.VariableName = VAR.VarDeviceControl.ToString();
      // Locator and device control are commands the device carries out at once, not parameters.
      cmbLocatorIndication.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      cmbDeviceControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
		}

		/// <summary>
		/// Disposes the container only on an explicit dispose with a non-null container. The base
		/// class is disposed on both paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated
		private void InitializeComponent ()
		{
			// Controls are created first, and each is configured only after all exist. The panel
			// is added last, with the z-order fixed by SetChildIndex.
			this.lblMenuTestFunction = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.btFactorySetting = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.cmbLocatorIndication = new SELBERO.BaseUI.GenericControl.BaseComboBox();
      this.lblCLocatorIndication = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.lblCFactorySettings = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.ctrlIndicator = new SELBERO.PF.OqtOmt.UI.Controls.ctrlIndicator();
      this.cmbDeviceControl = new SELBERO.BaseUI.GenericControl.BaseComboBox();
      this.lblCDeviceControl = new SELBERO.BaseUI.GenericControl.BaseLabel();
      // Holds layout until ResumeLayout at the end, so the many property changes do not each
      // trigger a relayout.
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.Size = new System.Drawing.Size(263, 36);
      // 
      // lblMenuTestFunction
      // 
      this.lblMenuTestFunction.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // At y 6 with height 28, this 14.25 pt heading ends at y 34, inside the 36-pixel height set
      // for panelTop.
      this.lblMenuTestFunction.Location = new System.Drawing.Point(8, 6);
      this.lblMenuTestFunction.Name = "lblMenuTestFunction";
      this.lblMenuTestFunction.Size = new System.Drawing.Size(252, 28);
      this.lblMenuTestFunction.TabIndex = 82;
      this.lblMenuTestFunction.Text = "#TestFunction#";
      this.lblMenuTestFunction.UseMnemonic = false;
      this.lblMenuTestFunction.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // btFactorySetting
      // 
      this.btFactorySetting.BackColor = System.Drawing.Color.Transparent;
      this.btFactorySetting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // Each caption sits 29 pixels above its input in a column at x 36. For example, the factory
      // settings caption is at y 39 and this button at 68; the locator pair is at 126/155 and the
      // device control pair at 193/222.
      this.btFactorySetting.Location = new System.Drawing.Point(36, 68);
      this.btFactorySetting.Name = "btFactorySetting";
      // The constructor replaces this with LightGray.
      this.btFactorySetting.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btFactorySetting.Size = new System.Drawing.Size(124, 24);
      this.btFactorySetting.TabIndex = 91;
      this.btFactorySetting.Text = "#Restore#";
      this.btFactorySetting.UseVisualStyleBackColor = false;
      this.btFactorySetting.ValueColor = System.Drawing.SystemColors.Control;
      // 
      // cmbLocatorIndication
      // 
      this.cmbLocatorIndication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLocatorIndication.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbLocatorIndication.Location = new System.Drawing.Point(36, 155);
      this.cmbLocatorIndication.Name = "cmbLocatorIndication";
      this.cmbLocatorIndication.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbLocatorIndication.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
      this.cmbLocatorIndication.Size = new System.Drawing.Size(124, 24);
      this.cmbLocatorIndication.TabIndex = 147;
      // 
      // lblCLocatorIndication
      // 
      this.lblCLocatorIndication.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCLocatorIndication.Location = new System.Drawing.Point(36, 126);
      this.lblCLocatorIndication.Name = "lblCLocatorIndication";
      this.lblCLocatorIndication.Size = new System.Drawing.Size(164, 22);
      this.lblCLocatorIndication.TabIndex = 148;
      this.lblCLocatorIndication.Text = "#LocatorIndication#";
      // Bottom alignment keeps the caption text close to the input directly below it.
      this.lblCLocatorIndication.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.lblCLocatorIndication.UseMnemonic = false;
      this.lblCLocatorIndication.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // lblCFactorySettings
      // 
      this.lblCFactorySettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCFactorySettings.Location = new System.Drawing.Point(36, 39);
      this.lblCFactorySettings.Name = "lblCFactorySettings";
      this.lblCFactorySettings.Size = new System.Drawing.Size(224, 22);
      this.lblCFactorySettings.TabIndex = 149;
      this.lblCFactorySettings.Text = "#FactorySettings#";
      this.lblCFactorySettings.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.lblCFactorySettings.UseMnemonic = false;
      this.lblCFactorySettings.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // ctrlIndicator
      // 
      this.ctrlIndicator.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
      this.ctrlIndicator.AutoWrite = true;
      this.ctrlIndicator.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
      // The indicator starts at x 176. The locator combo ends at 36 + 124 = 160, so there is a
      // 16-pixel gap to its right. At y 151 with height 39, it spans the combo's row from 155 to
      // 179.
      this.ctrlIndicator.Location = new System.Drawing.Point(176, 151);
      this.ctrlIndicator.Name = "ctrlIndicator";
      this.ctrlIndicator.Scope = "GLOBAL";
      this.ctrlIndicator.ShowStatus = false;
      this.ctrlIndicator.Size = new System.Drawing.Size(73, 39);
      this.ctrlIndicator.TabIndex = 150;
      this.ctrlIndicator.UseValidity = true;
      // Starts at 0 until a value arrives for the variable set in the constructor.
      this.ctrlIndicator.Value = 0;
      // Left empty here; the constructor assigns the locator indication name.
      this.ctrlIndicator.VariableName = "";
      // 
      // cmbDeviceControl
      // 
      this.cmbDeviceControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDeviceControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbDeviceControl.Location = new System.Drawing.Point(36, 222);
      this.cmbDeviceControl.Name = "cmbDeviceControl";
      this.cmbDeviceControl.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbDeviceControl.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
      this.cmbDeviceControl.Size = new System.Drawing.Size(124, 24);
      this.cmbDeviceControl.TabIndex = 151;
      // 
      // lblCDeviceControl
      // 
      this.lblCDeviceControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCDeviceControl.Location = new System.Drawing.Point(36, 193);
      this.lblCDeviceControl.Name = "lblCDeviceControl";
      this.lblCDeviceControl.Size = new System.Drawing.Size(164, 22);
      this.lblCDeviceControl.TabIndex = 152;
      this.lblCDeviceControl.Text = "#DeviceControl#";
      this.lblCDeviceControl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.lblCDeviceControl.UseMnemonic = false;
      this.lblCDeviceControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // ctrlDisplayServiceService
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      // Dpi scaling with a 96 DPI base resizes the layout when the screen DPI differs from 96.
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      // Scrolling is turned on so controls out of view can still be reached when the panel is
      // shown smaller than its 263 × 265 design size.
      this.AutoScroll = true;
      this.Controls.Add(this.cmbDeviceControl);
      this.Controls.Add(this.lblCDeviceControl);
      this.Controls.Add(this.ctrlIndicator);
      this.Controls.Add(this.lblCFactorySettings);
      this.Controls.Add(this.cmbLocatorIndication);
      this.Controls.Add(this.lblCLocatorIndication);
      this.Controls.Add(this.lblMenuTestFunction);
      this.Controls.Add(this.btFactorySetting);
      this.Name = "ctrlDisplayServiceService";
      this.ShowHeadline = true;
      // The lowest control, the device control combo, ends at 222 + 24 = 246, leaving 19 pixels
      // below it.
      this.Size = new System.Drawing.Size(263, 265);
      // Each call moves a control to index 0, the front of the z-order. The last one moved,
      // cmbDeviceControl, ends up in front. panelTop, moved third, ends up in front of the button
      // and heading but behind every control moved after it.
      this.Controls.SetChildIndex(this.btFactorySetting, 0);
      this.Controls.SetChildIndex(this.lblMenuTestFunction, 0);
      this.Controls.SetChildIndex(this.panelTop, 0);
      this.Controls.SetChildIndex(this.lblCLocatorIndication, 0);
      this.Controls.SetChildIndex(this.cmbLocatorIndication, 0);
      this.Controls.SetChildIndex(this.lblCFactorySettings, 0);
      this.Controls.SetChildIndex(this.ctrlIndicator, 0);
      this.Controls.SetChildIndex(this.lblCDeviceControl, 0);
      this.Controls.SetChildIndex(this.cmbDeviceControl, 0);
      // Layout resumes without an immediate relayout.
      this.ResumeLayout(false);
    }
		#endregion
  }
}
