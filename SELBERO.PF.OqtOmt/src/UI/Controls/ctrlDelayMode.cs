/*
 * Shows one of two stacked pictures according to an integer read from a device variable. The host
 * sets VariableName and AccessType, then calls InitializeControl once, which registers a value
 * observer under a newly allocated id. The SDK later calls OnUpdate, possibly from another thread.
 * The update is passed to the UI thread, filtered by that id, converted to int and stored through
 * Value, whose setter brings the matching picture to the front. The IBaseVariable members give
 * fixed answers because the control only displays and never writes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using CWGenericSDKModule;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using SELBERO.DTM.General;


namespace SELBERO.PF.OqtOmt.UI.Controls
{
	[ComVisible(false)]
	public class ctrlDelayMode : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PictureBox picData0;
        private System.Windows.Forms.PictureBox picData1;
        /// <summary>
        /// Set by the first InitializeControl call; while it is non-null, later calls do nothing.
        /// </summary>
        private IXPComponentManager m_ComponentManager = null;
        private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;
        private int m_Value = 0;
        private string m_SDKVariable = "";
        private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
        /// <summary>
        /// Observer id from GetNextId; it is both the component key and the filter applied in
        /// DoOnUpdate, and stays 0 until registration.
        /// </summary>
        private int m_SDKVariableId = 0;
        private string m_Scope = "GLOBAL";
        private bool m_UseValidity = true;

        /// <summary>
        /// Constructor
        /// </summary>
		public ctrlDelayMode()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Nettoie les ressources utilisées.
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
            // The manager references are dropped on both paths, while components is disposed only
            // when disposing is true.
            m_ComponentManager = null;
            m_DisplayManager = null;

            base.Dispose( disposing );
        }

		#region Code généré par le Concepteur de composants
		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDelayMode));
            this.picData1 = new System.Windows.Forms.PictureBox();
            this.picData0 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picData0)).BeginInit();
            this.SuspendLayout();
            // 
            // picData1
            // 
            this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
            this.picData1.Location = new System.Drawing.Point(0, 0);
            this.picData1.Name = "picData1";
            this.picData1.Size = new System.Drawing.Size(200, 130);
            this.picData1.TabIndex = 4;
            this.picData1.TabStop = false;
            // 
            // picData0
            // 
            this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
            this.picData0.Location = new System.Drawing.Point(0, 0);
            this.picData0.Name = "picData0";
            this.picData0.Size = new System.Drawing.Size(200, 130);
            this.picData0.TabIndex = 5;
            this.picData0.TabStop = false;
            // 
            // ctrlDelayMode
            // 
            this.Controls.Add(this.picData1);
            this.Controls.Add(this.picData0);
            this.Name = "ctrlDelayMode";
            this.Size = new System.Drawing.Size(204, 134);
            ((System.ComponentModel.ISupportInitialize)(this.picData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picData0)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region IBaseVariableManager Members

        void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
        {
        }

        void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
        {
            // Only the first call registers, so a second call keeps the first managers and adds no
            // second observer.
            if(m_ComponentManager == null)
            {
                m_ComponentManager = componentmanager;
                m_DisplayManager = displaymanager;

                // With no VariableName no observer is added and updates never arrive, which is why
                // VariableName and AccessType must be set before this call.
                if (m_SDKVariable != "")
                {
                    m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
                    // The same id is handed to the observer and comes back as iVariable in
                    // OnUpdate; only the value attribute is observed.
                    componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, 
                        m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
                }
            }

        }

        void SELBERO.BaseUI.IBaseVariableManager.Lock()
        {
        }

        void SELBERO.BaseUI.IBaseVariableManager.Unlock()
        {
        }

        #endregion

        #region IXPObserverCallback Members

        private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
        /// <summary>
        /// Runs on the UI thread and ignores other attributes and foreign ids before converting the
        /// value for the Value setter.
        /// </summary>
        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch(enObserver)
            {
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                    if (iVariable == m_SDKVariableId)
                        Value = ToolFunctions.ToInt(newValue);
                    break;
            }
        }

 		void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
            if(!this.IsDisposed)
            {
                // BeginInvoke queues DoOnUpdate on the UI thread and returns without waiting, so
                // the picture changes after this callback has returned.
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
        /// These IBaseVariable properties return fixed values, and their setters discard whatever
        /// is assigned.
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
            set { m_SDKVariable = value; }
        }

        public SDKTYPELIBLib.enumSDKAccessType AccessType
        {
            get { return m_SDKAccessType; }
            set { m_SDKAccessType = value; }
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

        /// <summary>
        /// Get or set the Scope for Dose/Multinode usage
        /// </summary>
        public string Scope
        {
            get { return m_Scope; }
            set { m_Scope = value; }
        }

        public int Value
        {
            get { return m_Value; }
            set 
            {
                m_Value = value;
                // Both pictures sit at (0,0) with size 200x130, so the one brought to front is the
                // one seen. A value of 1 shows picData1, while 0 and any other value, such as 7 or
                // -1, show picData0. Before the first assignment, the designer's add order decides
                // the picture, and picData1, added first, is on top.
                switch (m_Value)
                {
                    case 0:
                        this.picData0.BringToFront();
                        break;
                    case 1:
                        this.picData1.BringToFront();
                        break;
                    default:
                        this.picData0.BringToFront();
                        break;
                }
            }
        }
	}
}
