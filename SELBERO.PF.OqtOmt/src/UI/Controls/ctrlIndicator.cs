/*
 * Binds one device variable to a row of three lamps and keeps them in step with that variable. The
 * container calls InitializeControl once with its managers; if VariableName is set by then, the
 * control registers a single value-changed observer under a freshly issued id. Updates arrive
 * through IXPObserverCallback.OnUpdate, possibly off the UI thread, and are queued onto the UI
 * thread with BeginInvoke. DoOnUpdate keeps only value changes for its own id, converts the new
 * value to an int and assigns Value, whose setter switches all three lamps together. VariableName
 * and AccessType must therefore be set before InitializeControl, because they are read only during
 * that first registration.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using CWGenericSDKModule;

using SDKTYPELIBLib;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.DTM.General;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
    /// <summary>
    /// Summary description for ctrlIndicator
    /// </summary>
    /// 
    [ComVisible(false)]
    public class ctrlIndicator : UserControl, IBaseVariableManager, IXPObserverCallback, IBaseVariable
    {
        /// <summary>
        /// Builds the panel and the three lamps, each starting at 0 (off) until the first device
        /// value arrives.
        /// </summary>
        public ctrlIndicator()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region IBaseVariable Members
        /// <summary>
        /// Connection changes are ignored, so the lamps keep showing the last value received.
        /// </summary>
        void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
        {
        }

        // Stores the IXPComponentManager interface reference to be used for automatic binding
        private IXPComponentManager m_ComponentManager = null;

        // Stores the IBaseDisplayManager interface reference to be used for SDK access
        IBaseDisplayManager m_DisplayManager = null;

        // Stores the SDK variable value
        private int m_Value;

        // Stores the id of the observer (Needed only for IXPObserverCallback)
        int m_SDKVariableId;

        /// <summary>
        /// Used from the container (viewer) to pass the interface references and binds to it to the SDK
        /// </summary>
        /// <param name="componentmanager">IXPComponentManager interface reference to be used for automatic binding</param>
        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
        {
            // We save the value only if it is the first time to be initialized. This prevents from saving dialog objects
            if (m_ComponentManager == null)
            {
                // Store the reference of the IXPComponentManager interface
                m_ComponentManager = componentmanager;

                // Store the reference of the IBaseDisplayManager interface
                m_DisplayManager = displaymanager;

                // An empty name skips registration entirely, and then no update ever reaches this
                // control.
                if (m_SDKVariable != "")
                {
                    // Register with binding engine
                    m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
                    // The same id is used as the component key and handed to the observer, and it
                    // is the id that DoOnUpdate compares incoming callbacks against.
                    m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVER_VALUE }));
                }
            }
        }
        // Handles Update method
        private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // Only value-changed notifications carrying this control's own id change the lamps;
            // any other attribute or id is dropped.
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                    if (iVariable == m_SDKVariableId)
                    {
                        // Assigning through the property rather than the field is what repaints
                        // the lamps.
                        Value = ToolFunctions.ToInt(newValue);
                    }
                    break;

                default:
                    break;
            }
        }
        // Handles and synchronizes the incoming updates from the IXPObserverCallback interface
        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // A callback that arrives after the control is disposed is dropped, so the disposed
            // lamps are never touched.
            if (this.IsDisposed)
                return;

            // Observer callbacks may come from a worker thread, and Windows Forms controls may
            // only be changed on the thread that created them.
            if (this.InvokeRequired)
            {
                DoOnUpdateDelegate d = new DoOnUpdateDelegate(DoOnUpdate);
                // BeginInvoke queues the call without waiting, so the notifying thread is not
                // blocked; queued updates run in order on the UI thread.
                this.BeginInvoke(d, new object[] { iVariable, enObserver, newValue });
            }
            else
                DoOnUpdate(iVariable, enObserver, newValue);
        }

        // Indicates the mode that is used for writing dirty modified SDK variables.
        [DefaultValue(enumWriteValueMode.AutoWrite)]
        public enumWriteValueMode WriteValueMode { get { return enumWriteValueMode.AutoWrite; } set { } }

        // Indicates if the changed variable will be highlighted. Not supported in this version
        [DefaultValue(false)]
        public bool ShowToBeWrittenState { get { return false; } set { } }
        /// <summary>
        /// Handlers are neither stored nor raised, so subscribers to OnChanged are never called.
        /// </summary>
        event DelegateOnChanged IBaseVariable.OnChanged { add { } remove { } }

        // Turns on/off handling
        [DefaultValue(true)]
        public bool UseHandling { get { return true; } set { } }

        // Element's handling
        [DefaultValue(enumHandling.ReadWrite)]
        public enumHandling Handling { get { return enumHandling.ReadWrite; } set { } }

        // Calls the validation method of the variable
        public bool ValidateVariable() { return false; }

        // Gets or sets the variable name
        string m_SDKVariable = "";
        /// <summary>
        /// Read only when InitializeControl first registers, so changing it afterwards does not
        /// rebind the observer.
        /// </summary>
        public string VariableName { get { return m_SDKVariable; } set { m_SDKVariable = value; } }


        // Gets or sets the variable access type
        enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
        /// <summary>
        /// Passed to the observer at registration time only, in the same way as VariableName.
        /// </summary>
        public enumSDKAccessType AccessType { get { return m_SDKAccessType; } set { m_SDKAccessType = value; } }

        public bool ShowStatus { get { return false; } set { } }

        // Gets or sets the label usage (DisplayName or ShortLabel)
        public enumSDKLabelUsage LabelUsage { get { return enumSDKLabelUsage.Text; } set { } }

        /// <summary>
        /// Specifies if the component uses automatic synchronization to SDK
        /// </summary>
        public bool AutoWrite
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Synchronizes the "write" value of the variable from the control to the SDK
        /// </summary>
        /// <returns>True if synchronization succeeds, otherwise false</returns>
        public bool WriteValue()
        {
            // Nothing is written to the device; the control only displays the value.
            return true;
        }

        /// <summary>
        /// Locks the values flow between SDK and the variable
        /// </summary>
        void IBaseVariableManager.Lock()
        {
        }

        /// <summary>
        ///  Unlocks the values flow between SDK and the variable
        /// </summary>
        void IBaseVariableManager.Unlock()
        {
        }

        // Defines if validity and handling of the value should apply when displaying the last SDK value or not
        bool m_UseValidity = true;
        public bool UseValidity { get { return m_UseValidity; } set { m_UseValidity = value; } }

        /// <summary>
        /// Discars the unsaved values on the displayed variables
        /// </summary>
        /// <returns>True if displayed values are refreshed from the SDK, otherwise false</returns>
        public bool DiscardUnsavedChanges()
        {
            return false;
        }

        /// <summary>
        /// Gets the buffered value of the variable
        /// </summary>
        /// <param name="value">Variable to be set with the value</param>
        /// <returns>True if the value is returned, otherwise false</returns>
        public bool GetValue(ref object value)
        {
            return false;
        }

        /// <summary>
        /// Sets the buffered value of the variable
        /// </summary>
        /// <param name="value">Value of the variable</param>
        /// <returns>True if the value is put to the buffer, otherwise false</returns>
        public bool SetValue(object value)
        {
            return false;
        }

        // Gets or sets the scope of the variable (GLOBAL or LOCAL)
        string m_Scope = "GLOBAL";
        public string Scope { get { return m_Scope; } set { m_Scope = value; } }

        #endregion
        /// <summary>
        /// Lays out three 15x22 lamps 21 pixels apart, at x = 6, 27 and 48, inside a 69x38 panel,
        /// with the yellow lamp on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlLEDPower = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
            this.ctrlLEDSSC2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
            this.ctrlLEDSSC1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(100, 120, 137);
            this.panel1.Controls.Add(this.ctrlLEDPower);
            this.panel1.Controls.Add(this.ctrlLEDSSC2);
            this.panel1.Controls.Add(this.ctrlLEDSSC1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(69, 38);
            this.panel1.TabIndex = 151;
            // 
            // ctrlLEDPower
            // 
            this.ctrlLEDPower.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDPower.FixColor = ctrlLEDColors.Yellow;
            this.ctrlLEDPower.GradientFill = false;
            this.ctrlLEDPower.InvertedBorder = true;
            this.ctrlLEDPower.Location = new System.Drawing.Point(48, 8);
            this.ctrlLEDPower.Name = "ctrlLEDPower";
            this.ctrlLEDPower.Rectangular = true;
            this.ctrlLEDPower.Size = new System.Drawing.Size(15, 22);
            this.ctrlLEDPower.TabIndex = 10;
            this.ctrlLEDPower.Value = 0;
            // 
            // ctrlLEDSSC2
            // 
            this.ctrlLEDSSC2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDSSC2.FixColor = ctrlLEDColors.Red;
            this.ctrlLEDSSC2.GradientFill = false;
            this.ctrlLEDSSC2.InvertedBorder = true;
            this.ctrlLEDSSC2.Location = new System.Drawing.Point(27, 8);
            this.ctrlLEDSSC2.Name = "ctrlLEDSSC2";
            this.ctrlLEDSSC2.Rectangular = true;
            this.ctrlLEDSSC2.Size = new System.Drawing.Size(15, 22);
            this.ctrlLEDSSC2.TabIndex = 9;
            this.ctrlLEDSSC2.Value = 0;
            // 
            // ctrlLEDSSC1
            // 
            this.ctrlLEDSSC1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDSSC1.FixColor = ctrlLEDColors.Red;
            this.ctrlLEDSSC1.GradientFill = false;
            this.ctrlLEDSSC1.InvertedBorder = true;
            this.ctrlLEDSSC1.Location = new System.Drawing.Point(6, 8);
            this.ctrlLEDSSC1.Name = "ctrlLEDSSC1";
            this.ctrlLEDSSC1.Rectangular = true;
            this.ctrlLEDSSC1.Size = new System.Drawing.Size(15, 22);
            this.ctrlLEDSSC1.TabIndex = 8;
            this.ctrlLEDSSC1.Value = 0;
            // 
            // ctrlIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Name = "ctrlIndicator";
            this.Size = new System.Drawing.Size(74, 39);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Drops the references to the container's managers so that the disposed control no
            // longer holds them.
            m_ComponentManager = null;
            m_DisplayManager = null;
            base.Dispose(disposing);
        }

        #region Properties and Methods

        // Gets or sets the indicator state; state 1 lights the LEDs, any other switches them off
        public int Value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
                // Only an exact 1 lights the lamps; for example 0, 2 or -1 all switch them off.
                if (m_Value == 1)
                {
                    // The two red lamps share one on-value and the yellow lamp takes a different
                    // one, so the colour pair stays fixed.
                    ctrlLEDSSC1.Value = 193;
                    ctrlLEDSSC2.Value = 193;
                    ctrlLEDPower.Value = 194;
                }
                else
                {
                    // Resets all three lamps to 0, the same off state they are given in the
                    // designer.
                    ctrlLEDSSC1.Value = 0;
                    ctrlLEDSSC2.Value = 0;
                    ctrlLEDPower.Value = 0;
                }
            }
        }

        /// <summary>
        /// Matches DoOnUpdate's signature so that BeginInvoke can call it with the three-element
        /// argument array.
        /// </summary>
        delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        #endregion

        private Panel panel1;
        /// <summary>
        /// Rightmost lamp, yellow, at x = 48.
        /// </summary>
        private ctrlLED ctrlLEDPower;
        /// <summary>
        /// Middle red lamp, at x = 27.
        /// </summary>
        private ctrlLED ctrlLEDSSC2;
        /// <summary>
        /// Leftmost red lamp, at x = 6.
        /// </summary>
        private ctrlLED ctrlLEDSSC1;
    }
}
