/*
 * Shows one device value as a coloured lamp with a caption drawn over it. The host sets
 * VariableName and AccessType, then calls InitializeControl, which registers a value observer with
 * the component manager under a fresh id. Updates arrive through OnUpdate on any thread, are moved
 * to the UI thread and passed to DoOnUpdate, which turns the numeric state into a lamp colour. The
 * IBaseVariable members are fixed placeholders, because the control only displays and never
 * writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CWGenericSDKModule;

using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;

using SDKTYPELIBLib;

using SELBERO.DTM.General;

using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.General;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
    public partial class ctrlDeviceStatus : UserControl, IBaseVariableManager, IXPObserverCallback, IBaseVariable
    {
        public ctrlDeviceStatus()
        {
            InitializeComponent();
            // The designer starts the lamp at Value 0, and this call gives that value the
            // read-only colour pair, so the lamp stays neutral until the first update.
            ctrlLED.SetColorValue(0, UiConsts.CCOLOR_READONLY, UiConsts.CCOLOR_READONLY);
            // The label becomes a child of the lamp instead of a sibling, so its transparent
            // background shows the lamp colour behind the caption.
            this.lblQuality.Parent = this.ctrlLED;
        }

        #region IBaseVariableManager Member

        void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
        {
        }

        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
        {
            // m_ComponentManager doubles as the initialised flag, so a second call does nothing
            // and never registers the observer twice.
            if (m_ComponentManager == null)
            {
                m_ComponentManager = componentmanager;
                m_DisplayManager = displaymanager;

                // If VariableName was not set before this call, nothing is registered and the lamp
                // keeps its start colour, so VariableName must be assigned first.
                if (m_SDKVariable != String.Empty)
                {
                    // The id is both the registration key, as a string, and the tag the observer
                    // hands back to OnUpdate.
                    m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
                    componentmanager.AddComponent(m_SDKVariableId.ToString(),
                                                  new CWSingleObserver(m_SDKAccessType,
                                                                       m_SDKVariable,
                                                                       this,
                                                                       m_SDKVariableId,
                                                                       enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
                }
            }
        }

        #endregion IBaseVariableManager Member

        #region Update Callback

        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                    {
                        // Updates tagged with any other id are ignored.
                        if (iVariable == m_SDKVariableId)
                        {
                            // Example: OperateExpired turns the lamp green just like
                            // OperateNormal, while OperatePause turns it grey.
                            switch (ToolFunctions.ToInt(newValue))
                            {
                                case (int)enumDeviceStatus.Undefined:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.RED;
                                    break;
                                case (int)enumDeviceStatus.OperateNormal:
                                case (int)enumDeviceStatus.OperateExpired:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.GREEN;
                                    break;
                                case (int)enumDeviceStatus.OperatePause:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.GREY;
                                    break;
                                case (int)enumDeviceStatus.OperateFinish:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.YELLOW;
                                    break;
                                // Any number outside the listed states also shows grey, the same
                                // colour as a pause.
                                default:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.GREY;
                                    break;
                            }
                        }
                        break;
                    }
            }
        }

        #region IXPObserverCallback Member

        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // Updates that arrive after disposal are dropped and never touch the child controls.
            if (!this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    // The observer may call from a non-UI thread, and BeginInvoke queues
                    // DoOnUpdate on the UI thread without blocking that caller.
                    this.BeginInvoke(new DoOnUpdateDelegate(this.DoOnUpdate), iVariable, enObserver, newValue);
                }
                else
                {
                    this.DoOnUpdate(iVariable, enObserver, newValue);
                }
            }
        }

        #endregion IXPObserverCallback Member

        #endregion Update Callback

        #region IBaseVariable Member

        /// <summary>
        /// Each DefaultValue matches its constant getter, so the designer never writes these
        /// properties into form code, and their setters discard what they get.
        /// </summary>
        [DefaultValue(enumWriteValueMode.UseContainerSetting)]
        public enumWriteValueMode WriteValueMode
        {
            set { }
            get { return enumWriteValueMode.UseContainerSetting; }
        }

        [DefaultValue(false)]
        public bool ShowToBeWrittenState
        {
            set { }
            get { return false; }
        }

        /// <summary>
        /// Handlers are neither stored nor raised, so subscribers never hear of changes.
        /// </summary>
        event DelegateOnChanged IBaseVariable.OnChanged
        {
            add { }
            remove { }
        }

        [DefaultValue(true)]
        public bool UseHandling
        {
            set { }
            get { return true; }
        }

        [DefaultValue(enumHandling.ReadWrite)]
        public enumHandling Handling
        {
            set { }
            get { return enumHandling.ReadWrite; }
        }

        /// <summary>
        /// The control holds no value of its own. This method, GetValue, SetValue and
        /// DiscardUnsavedChanges report false, while WriteValue reports true.
        /// </summary>
        public bool ValidateVariable()
        {
            return false;
        }

        public string VariableName
        {
            set
            {
                m_SDKVariable = value;
                // The caption label gets the same variable name, and below it the same access
                // type, so it stays bound to the same device value as the lamp.
                lblQuality.VariableName = value;
            }
            get { return m_SDKVariable; }
        }

        public enumSDKAccessType AccessType
        {
            set
            {
                m_SDKAccessType = value;
                lblQuality.AccessType = value;
            }
            get { return m_SDKAccessType; }
        }

        public bool ShowStatus
        {
            set { }

            get { return false; }
        }

        public enumSDKLabelUsage LabelUsage
        {
            set { }

            get { return enumSDKLabelUsage.Text; }
        }

        public bool AutoWrite
        {
            set { }
            get { return true; }
        }

        public bool WriteValue()
        {
            return true;
        }

        void IBaseVariableManager.Lock()
        {
        }

        #endregion IBaseVariable Member

        #region ctrlQuality Membervariablen

        /// <summary>
        /// Cleared again by Dispose.
        /// </summary>
        private IXPComponentManager m_ComponentManager;
        private IBaseDisplayManager m_DisplayManager;
        private int m_SDKVariableId;
        private string m_SDKVariable = "";
        private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;

        #endregion

        #region IXPVariable Member

        private bool m_UseValidity = true;

        public bool UseValidity
        {
            set { m_UseValidity = value; }
            get { return m_UseValidity; }
        }

        public bool DiscardUnsavedChanges()
        {
            return false;
        }

        void IBaseVariableManager.Unlock()
        {
        }

        public bool GetValue(ref object value)
        {
            return false;
        }

        public bool SetValue(object value)
        {
            return false;
        }

        #endregion IXPVariable Member

        /// <summary>
        /// The designer gives the label an explicit font, so it does not inherit the control's
        /// font. Forwarding the setter keeps the two in step.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                this.lblQuality.Font = value;
            }
        }
    }
}
