/*
 * Shows a temperature warning level as a coloured lamp with a caption laid over it.
 * InitializeControl must come after VariableName and AccessType are set, because it registers one
 * value observer for that variable under a new id. Observer callbacks reach OnUpdate, are
 * marshalled to the UI thread and end in DoOnUpdate, where the level number picks the lamp colour.
 * Everything from IBaseVariable is a constant or an empty stub, because the control is
 * display-only.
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
    public partial class ctrlTemperatureIndication : UserControl, IBaseVariableManager, IXPObserverCallback, IBaseVariable
    {
        public ctrlTemperatureIndication()
        {
            InitializeComponent();
            // The lamp starts at Value 0, set in InitializeComponent, and this call gives that
            // value the read-only colours until real data arrives.
            ctrlLED.SetColorValue(0, UiConsts.CCOLOR_READONLY, UiConsts.CCOLOR_READONLY);
            // Reparenting the label onto the lamp lets its transparent background show the lamp
            // colour instead of the user control's background.
            this.lblTemperatureIndication.Parent = this.ctrlLED;
        }

        #region IBaseVariableManager Member

        void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
        {
        }

        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
        {
            // Only the first call has any effect, because a stored component manager marks the
            // control as already initialised and prevents a duplicate observer.
            if (m_ComponentManager == null)
            {
                m_ComponentManager = componentmanager;
                m_DisplayManager = displaymanager;

                // An empty VariableName skips registration, and m_SDKVariableId then stays 0.
                if (m_SDKVariable != String.Empty)
                {
                    // The same number becomes the component key and the tag the observer returns
                    // with every update.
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
                // Only value updates are handled. Other observer attributes fall out of the switch
                // without changing the lamp.
                case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                    {
                        // Updates with another id are discarded.
                        if (iVariable == m_SDKVariableId)
                        {
                            // Worked mapping: Undefined gives red, Value and MaxSoftware give
                            // green, and MaxHardware and MaxError give yellow.
                            switch (ToolFunctions.ToInt(newValue))
                            {
                                case (int)enumTemperatureIndication.Undefined:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.RED;
                                    break;
                                case (int)enumTemperatureIndication.Value:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.GREEN;
                                    break;
                                case (int)enumTemperatureIndication.MaxHardware:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.YELLOW;
                                    break;
                                case (int)enumTemperatureIndication.MaxSoftware:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.GREEN;
                                    break;
                                case (int)enumTemperatureIndication.MaxError:
                                    ctrlLED.Value = (int)UiConsts.enumStatusColor.YELLOW;
                                    break;
                                // Any level not listed above shows grey.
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
            // Callbacks after disposal are ignored.
            if (!this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke runs DoOnUpdate on the UI thread asynchronously, so the caller's
                    // thread never waits on painting.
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
        /// Like the properties below it, this has a getter that always returns its DefaultValue and
        /// a setter that ignores input, so the designer leaves it out of form code.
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
        /// Subscriptions are discarded, so the event is never raised.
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
        /// The control keeps no value. Validation, GetValue, SetValue and DiscardUnsavedChanges all
        /// return false, and WriteValue returns true.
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
                // The label is bound to the same variable, and below it to the same access type,
                // as the lamp's observer.
                lblTemperatureIndication.VariableName = value;
            }
            get { return m_SDKVariable; }
        }

        public enumSDKAccessType AccessType
        {
            set
            {
                m_SDKAccessType = value;
                lblTemperatureIndication.AccessType = value;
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
        /// While this is non-null, the control counts as initialised. Dispose resets it to null.
        /// </summary>
        private IXPComponentManager m_ComponentManager;
        private IBaseDisplayManager m_DisplayManager;
        private int m_SDKVariableId;
        private string m_SDKVariable = "";
        /// <summary>
        /// Defaults to reading standard data.
        /// </summary>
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
        /// The label has its own font from the designer, so the control's Font setter pushes the
        /// value to it explicitly.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                this.lblTemperatureIndication.Font = value;
            }
        }
    }
}
