/*
 * Shows a transmitter state as a lamp with a text label drawn over it, both bound to one device
 * variable. The constructor prepares the lamp's colour for value 0 and moves the label inside the
 * lamp. VariableName and AccessType are stored and also passed to the label. The host then calls
 * InitializeControl once, which registers a value observer. OnUpdate passes each update to the UI
 * thread, where DoOnUpdate maps the state number onto a lamp value. The IBaseVariable members
 * return fixed answers, so nothing is ever written back.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using CWGenericSDKModule;
using SELBERO.DTM.General;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
	public class ctrlQuality : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
        private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
        private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;
        private int m_SDKVariableId = 0;
        private string m_SDKVariable = "";
        private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
        private bool m_UseValidity = true;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlLED ctrlLED;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblQuality;

        /// <summary>
        /// Constructor
        /// </summary>
		public ctrlQuality()
		{
			//
			// Erforderlich für die Windows.Forms-Klassenzusammensetzung
			//
			InitializeComponent();

            // Called with 0, which is the lamp value set in the designer and the one that unmapped
            // states fall back to.
            ctrlLED.SetColorValue(0, BaseUi.General.UiConsts.CCOLOR_READONLY, BaseUi.General.UiConsts.CCOLOR_READONLY);
            // Both controls fill the same area; with a transparent BackColor a Windows Forms label
            // paints its parent's background, so parenting it to the lamp lets the lamp show
            // behind the text.
            lblQuality.Parent = ctrlLED;
		}

        /// <summary>
        /// Set/Get the font of the control and of its quality label.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The label was given its own font in the designer, so it would not follow the
                // container's font unless it is set here as well.
                base.Font = value;
                lblQuality.Font = value;
            }
        }

        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The manager references are cleared on both the disposing and finalizer paths;
            // components is disposed only when disposing is true.
            m_ComponentManager = null;
            m_DisplayManager = null;

            base.Dispose( disposing );
        }

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.ctrlLED = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
            this.lblQuality = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // ctrlLED
            // 
            this.ctrlLED.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLED.DrawBorder = false;
            this.ctrlLED.GradientFill = false;
            this.ctrlLED.Location = new System.Drawing.Point(0, 0);
            this.ctrlLED.Name = "ctrlLED";
            this.ctrlLED.Rectangular = true;
            this.ctrlLED.Size = new System.Drawing.Size(216, 85);
            this.ctrlLED.TabIndex = 0;
            this.ctrlLED.Value = 0;
            // 
            // lblQuality
            // 
            this.lblQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuality.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuality.LabelFormat = "";
            this.lblQuality.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblQuality.Location = new System.Drawing.Point(0, 0);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(216, 85);
            this.lblQuality.TabIndex = 5;
            this.lblQuality.Text = "#Quality#";
            this.lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQuality.WriteValueMode = default(SELBERO.BaseUI.enumWriteValueMode);
            // 
            // ctrlQuality
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.ctrlLED);
            this.Name = "ctrlQuality";
            this.Size = new System.Drawing.Size(216, 85);
            this.ResumeLayout(false);

        }
		#endregion

        #region IBaseVariableManager Members

        void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
        {
        }

        void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
        {
            // Only the first call registers, so calling it again keeps the first managers and adds
            // no second observer.
            if(m_ComponentManager == null)
            {
                m_ComponentManager = componentmanager;
                m_DisplayManager = displaymanager;

                // With no VariableName no observer is added and the lamp stays at value 0, so
                // VariableName and AccessType must be set before this call.
                if (m_SDKVariable != "")
                {
                    m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
                    componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, 
                        m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
                }
            }
        }
        #endregion

        #region IXPObserverCallback Members

        private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
        /// <summary>
        /// Runs on the UI thread and reacts only to value updates carrying this control's own
        /// observer id.
        /// </summary>
        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch(enObserver)
            {
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                    if (iVariable == m_SDKVariableId)
                    {
                        int intValue = ToolFunctions.ToInt(newValue);
                        // Maps the state onto a lamp value: 0 becomes 5, 1 stays 1, and 2 and 3
                        // both become 2. Anything else, for example 4 or -1, becomes 0, the value
                        // whose colour the constructor set.
                        switch (intValue)
                        {
                            case 0:
                                ctrlLED.Value = (int)BaseUi.General.UiConsts.enumStatusColor.GREEN;
                                break;
                            case 1:
                                ctrlLED.Value = (int)BaseUi.General.UiConsts.enumStatusColor.YELLOW;
                                break;
                            case 2:
                            case 3:
                                ctrlLED.Value = (int)BaseUi.General.UiConsts.enumStatusColor.RED;
                                break;
                            default:
                                ctrlLED.Value = 0;
                                break;
                        }
                    }
                    break;
            }
        }

 		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
            if(!this.IsDisposed)
            {
                // SDK callbacks may come from another thread; BeginInvoke queues the update on the
                // UI thread without waiting, and callbacks that arrive after disposal are dropped.
                if(this.InvokeRequired)
                {
                    DoOnUpdateDelegate invoke = new DoOnUpdateDelegate(DoOnUpdate);
                    this.BeginInvoke(invoke, new object[] { iVariable, enObserver, newValue });
                }
                else
                    DoOnUpdate(iVariable, enObserver, newValue);
            }
		}

        #endregion

        #region IBaseVariable Members

        /// <summary>
        /// These IBaseVariable properties return constants, and their setters ignore the value they
        /// are given.
        /// </summary>
        [System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting)]
        public SELBERO.BaseUI.enumWriteValueMode WriteValueMode
        {
            get { return SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting; }
            set { return; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowToBeWrittenState
        {
            get { return false; }
            set { return; }
        }

        /// <summary>
        /// Handlers are neither stored nor raised, so subscribing has no effect.
        /// </summary>
        event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
        {
            add
            {
                return;
            }
            remove
            {
                return;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool UseHandling
        {
            get { return true; }
            set { return; }
        }

        [System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumHandling.ReadWrite)]
        public SELBERO.BaseUI.enumHandling Handling
        {
            get { return SELBERO.BaseUI.enumHandling.ReadWrite; }
            set { return; }
        }

        /// <summary>
        /// ValidateVariable, GetValue, SetValue and DiscardUnsavedChanges report false and
        /// WriteValue reports true, none of them touching the device.
        /// </summary>
        public bool ValidateVariable()
        {
            return false;
        }

        public string VariableName
        {
            get { return m_SDKVariable; }
            set 
            {
                // The name is also copied to the label, keeping it bound to the same variable; set
                // it before InitializeControl, because registration reads m_SDKVariable only once.
                this.m_SDKVariable = value;
                this.lblQuality.VariableName = value;
            }
        }

        public SDKTYPELIBLib.enumSDKAccessType AccessType
        {
            get { return m_SDKAccessType; }
            set 
            {
                // Passed to the label as well, so the lamp and the label use the same access type.
                this.m_SDKAccessType = value;
                this.lblQuality.AccessType = value;
            }
        }

        public bool ShowStatus
        {
            get { return false; }
            set { return; }
        }

        public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage
        {
            get { return SELBERO.BaseUI.enumSDKLabelUsage.Text; }
            set { return; }
        }

        public bool AutoWrite
        {
            get { return true; }
            set { return; }
        }

        public bool WriteValue()
        {
            return true;
        }

        void SELBERO.BaseUI.IBaseVariableManager.Lock()
        {
        }

        void SELBERO.BaseUI.IBaseVariableManager.Unlock()
        {
        }

        public bool UseValidity
        {
            get { return this.m_UseValidity; }
            set { this.m_UseValidity = value; }
        }

        public bool DiscardUnsavedChanges()
        {
            return false;
        }

        public bool GetValue(ref object value)
        {
            return false;
        }

        public bool SetValue(object value)
        {
            return false;
        }

        #endregion
    }
}
