/*
 * A COM-visible Windows Forms container registers itself as an FDT GUI, hosts an online view, and
 * builds its navigation tree only once two observed values, device type and output kind, have both
 * arrived. OnInitialized opens an ini file under the device description data path, sets up the
 * online view and registers two transaction observers. Their callbacks come through
 * IXPObserverCallback.OnUpdate, are moved to the UI thread and set bits in m_InitBitField. When
 * both bits are set, FillSelectionTree adds the tree items once and opens the sensor information
 * page, while GetControl builds each page on its first request and caches it by display name.
 */
using System.IO;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.UI.Container;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PF.OqtOmt.DeviceDescription;
using SELBERO.PF.OqtOmt.UI.Display;
using SDKTYPELIBLib;
using CWGenericSDKModule;
using SELBERO.BaseUI.Container;
using SELBERO.BaseUI.GenericControl;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

namespace SELBERO.PF.OqtOmt.UI.Container
{
    /// <summary>
    /// These COM attributes let a COM host create the control by this ProgId and Guid, and the two
    /// static functions below run during COM registration and unregistration of the assembly.
    /// </summary>
    [ComVisible(true)]
    [ProgId("PFOqtOmtDtm.ConfigurationControl")]
    [Guid("C728A5ED-47D1-43C0-A01C-977356A28EB7")]
    public class ctrlConfiguration : ctrlBaseContainerWithTree, IXPObserverCallback
    {
        /// <summary>
        /// The runtime calls this while registering the type for COM, and it passes the registered
        /// type on to FDTGuiContainerControl.ComRegisterGui.
        /// </summary>
        [ComRegisterFunction()]
        private static void ComRegister(Type t)
        {
			FDTGuiContainerControl.ComRegisterGui(t);
        }
        /// <summary>
        /// This is the unregistration counterpart, and it passes the type to
        /// FDTGuiContainerControl.ComUnregisterGui.
        /// </summary>
        [ComUnregisterFunction()]
        private static void ComUnregister(Type t)
        {
			FDTGuiContainerControl.ComUnregisterGui(t);
        }

        /// <summary>
        /// It holds the raw device type value reported by the observer and stays empty until then;
        /// GetControl compares it with "OQT" to choose the diagnosis process data page.
        /// </summary>
        string m_DeviceType = "";

        public ctrlConfiguration()
            : base(VAR.VarLastValidationFailVariable.ToString())
        {
            // The base receives the name of the last-validation-fail variable, and the page cache
            // is created here so that it exists before the base class can ask GetControl for any
            // page.
            InitializeComponent();
            //Set default color
            BackColor = DtmConsts.CCOLOR_DEFBACKCOLOR;

            // Set default write value mode
            base.DefaultWriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ExplicitTrigger;
            // Set Menu write variable
            SetWriteMenu(VAR.MenuParameter.ToString());

            // Create Display Controls list
            m_ControlList = new Dictionary<string, ctrlBaseDisplayControl>();

            // Set Header variables
            SetHeaderVariables(VAR.VarDeviceName.ToString(),  VAR.LabelDeviceFamily.ToString());
            
            // Set Tree Ext., upload, download
            SetTreeButttonVariables(VAR.MenuExtendedFunctions.ToString(), VAR.ButtonUpload.ToString(), VAR.ButtonDownload.ToString());
        }

        /// <summary>
        /// Clearing the cache only drops the dictionary's references to the pages it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ControlList != null)
                {
                    m_ControlList.Clear();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The cache is nulled on both the disposing and finalizer paths, after which
            // GetControl can no longer be used.
            m_ControlList = null;
            base.Dispose(disposing);
        }

        // Init IniFile
        protected override void OnInitialized()
        {
            // The configuration file name is joined onto the data path reported by the SDK
            // manager's device description information.
            string strIniFile = System.IO.Path.Combine(this.SDKManager.DDInformation.DataPath, "OQT.CFG");

            m_IniFile = new IniFile(strIniFile);

            // The online view is initialized with the component manager and the current connection
            // state only when it implements IBaseVariableManager, and the as-cast passed to
            // SetOnlineViewDisplay yields null if it is not a BaseDisplayControl.
            ctrlDisplayOnlineView ctrlOnline = new ctrlDisplayOnlineView();
            IBaseVariableManager display = ctrlOnline as IBaseVariableManager;

            if (display != null)
            {
                display.InitializeControl(this.ComponentManager, this);
                display.OnConnectionStatusChange(this.CurrentConnectionState);
            }

            // Set Online View
            this.SetOnlineViewDisplay(ctrlOnline as SELBERO.BaseUI.GenericControl.BaseDisplayControl);

            // GetNextId gives each observer a distinct id, which serves both as its component key
            // in string form and as the iVariable value its callbacks report, so DoOnUpdate can
            // tell the two observers apart by comparing against these fields.
            m_VarDeviceTypeId = SDKComponentObserverDesc.GetNextId();
            this.ComponentManager.AddComponent(m_VarDeviceTypeId.ToString(), new CWSingleObserver(enumSDKAccessType.enumSDKAccessTypeReadWrite, VAR.VarDeviceType.ToString(), this, m_VarDeviceTypeId, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));

            m_VarOutputKindId = SDKComponentObserverDesc.GetNextId();
            this.ComponentManager.AddComponent(m_VarOutputKindId.ToString(), new CWSingleObserver(enumSDKAccessType.enumSDKAccessTypeReadWrite, VAR.VarOutputKind.ToString(), this, m_VarOutputKindId, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));

            // The base initialization runs last, after both observers are registered with the
            // component manager.
            base.OnInitialized();
        }

        /// <summary>
        /// This is the designer layout, which sets only the control name and an 832 by 488 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ctrlConfiguration
            // 
            this.Name = "ctrlConfiguration";
            this.Size = new System.Drawing.Size(832, 488);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tree is built at most once, and setting the flag before any item is added keeps
        /// repeated value updates from adding duplicate items.
        /// </summary>
        private void FillSelectionTree()
        {
            if (m_TreeFilled)
            {
                return;
            }
            m_TreeFilled = true;

            // One list is reused for each group, and because ToArray returns a new array each
            // time, clearing the list afterwards does not change the arrays already passed to
            // AddTreeItem.
            List<string> vars = new List<string>();
            
            //Sensor Information
            this.AddTreeItem(VAR.MenuSensorInformation.ToString(), 0, VAR.MenuSensorInformation.ToString(), VAR.VarApplicationTag.ToString(), VAR.VarUserTag.ToString());
            
            // Sensor Configuration
            vars.Clear();
            // The group item's list is the union of the three items added under it, with signal 1
            // first and then the advanced configuration variables.
            vars.Add(VAR.VarHysteresis1.ToString());
            vars.Add(VAR.VarDelayMode1.ToString());
            vars.Add(VAR.VarOnDelayTime1.ToString());
            vars.Add(VAR.VarOffDelayTime1.ToString());
            vars.Add(VAR.VarHysteresis2.ToString());
            vars.Add(VAR.VarDelayMode2.ToString());
            vars.Add(VAR.VarOnDelayTime2.ToString());
            vars.Add(VAR.VarOffDelayTime2.ToString());
            vars.Add(VAR.VarSwitchMode1.ToString());
            vars.Add(VAR.VarSetPoint11.ToString());
            vars.Add(VAR.VarSetPoint21.ToString());
            vars.Add(VAR.VarPolarity1.ToString());
            vars.Add(VAR.VarSetPointOffset1.ToString());
            vars.Add(VAR.VarSwitchMode2.ToString());
            vars.Add(VAR.VarSetPoint12.ToString());
            vars.Add(VAR.VarSetPoint22.ToString());
            vars.Add(VAR.VarPolarity2.ToString());
            vars.Add(VAR.VarSetPointOffset2.ToString());

            // The second argument is 0 for group items and 1 for the items listed under them, and
            // this group opens the switching signal 1 page.
            this.AddTreeItem(VAR.LabelOperationParameter.ToString(), 0, VAR.MenuParameterSwitchingSignal1.ToString(), vars.ToArray());

            // Both switching signal items map to the same display class in GetControl, which tells
            // them apart only by the name it passes in.
            this.AddTreeItem(VAR.LabelSwitchingSignal1.ToString(), 1, VAR.MenuParameterSwitchingSignal1.ToString(), VAR.VarSwitchMode1.ToString(), VAR.VarSetPoint11.ToString(), VAR.VarSetPoint21.ToString(), VAR.VarPolarity1.ToString(), VAR.VarSetPointOffset1.ToString());
            this.AddTreeItem(VAR.LabelSwitchingSignal2.ToString(), 1, VAR.MenuParameterSwitchingSignal2.ToString(), VAR.VarSwitchMode2.ToString(), VAR.VarSetPoint12.ToString(), VAR.VarSetPoint22.ToString(), VAR.VarPolarity2.ToString(), VAR.VarSetPointOffset2.ToString());

            this.AddTreeItem(VAR.LabelAdvancedConfiguration.ToString(), 1, VAR.MenuParameterAdvancedConfiguration.ToString(), VAR.VarHysteresis1.ToString(), VAR.VarDelayMode1.ToString(), VAR.VarOnDelayTime1.ToString(), VAR.VarOffDelayTime1.ToString(), VAR.VarHysteresis2.ToString(), VAR.VarDelayMode2.ToString(), VAR.VarOnDelayTime2.ToString(), VAR.VarOffDelayTime2.ToString());

            // Sensor configuration
            vars.Clear();
           
            // This group lists the evaluation, process data and event variables together and opens
            // the evaluation page.
            vars.Add(VAR.VarSignalFilterAveraging.ToString());
            vars.Add(VAR.VarMeasurementOffset.ToString());
            vars.Add(VAR.VarIQType.ToString());
            vars.Add(VAR.VarOutputFunction.ToString());
            vars.Add(VAR.VarInputFunction.ToString());
            vars.Add(VAR.VarEmitterControl.ToString());
            vars.Add(VAR.VarEvaluationHoldControl.ToString());
            vars.Add(VAR.VarEventMearsurementInvalid.ToString());
            vars.Add(VAR.VarEventEmitterOff.ToString());
            this.AddTreeItem(VAR.MenuSensorConfiguration.ToString(), 0, VAR.MenuSensorEvaluation.ToString(), vars.ToArray());
            
            vars.Clear();
            vars.Add(VAR.VarSignalFilterAveraging.ToString());
            vars.Add(VAR.VarMeasurementOffset.ToString());
            this.AddTreeItem(VAR.MenuSensorEvaluation.ToString(), 1, VAR.MenuSensorEvaluation.ToString(), vars.ToArray());

            vars.Clear();
            vars.Add(VAR.VarIQType.ToString());
            vars.Add(VAR.VarOutputFunction.ToString());
            vars.Add(VAR.VarInputFunction.ToString());
            vars.Add(VAR.VarEmitterControl.ToString());
            vars.Add(VAR.VarEvaluationHoldControl.ToString());
            this.AddTreeItem(VAR.MenuSensorProcessData.ToString(), 1, VAR.MenuSensorProcessData.ToString(), vars.ToArray());

            vars.Clear();
            vars.Add(VAR.VarEventMearsurementInvalid.ToString());
            vars.Add(VAR.VarEventEmitterOff.ToString());
            this.AddTreeItem(VAR.MenuSensorEvent.ToString(), 1, VAR.MenuSensorEvent.ToString(), vars.ToArray());
            // Sensor parameterization
            vars.Clear();
            // The parameterization item is added at level 1, and its two variables are not part of
            // the group list above.
            vars.Add(VAR.VarLocalParameterization.ToString());
            vars.Add(VAR.VarParameterAccess.ToString());
            this.AddTreeItem(VAR.MenuSensorParameterization.ToString(), 1, VAR.MenuSensorParameterization.ToString(), vars.ToArray());

            // Diagnosis / Device
            this.AddTreeItem(VAR.MenuDiagnosis.ToString(), 0, VAR.MenuDiagnosisDevice.ToString());
            // These level-1 items are added with only a name and a level, and GetControl has a
            // case for each of their names.
            this.AddTreeItem(VAR.MenuDiagnosisDevice.ToString(), 1);
            this.AddTreeItem(VAR.MenuDiagnosisProcessData.ToString(), 1);
            this.AddTreeItem(VAR.MenuDiagnosisEvents.ToString(), 1);
            this.AddTreeItem(VAR.MenuDiagnosisUserInterface.ToString(), 1);
            
            // Observe / Measurement
            this.AddTreeItem(VAR.MenuObserve.ToString(), 0, VAR.MenuObserveMeasurement.ToString());
            this.AddTreeItem(VAR.MenuObserveMeasurement.ToString(), 1);
            this.AddTreeItem(VAR.MenuObserveTrend.ToString(), 1);

            // Service 
            this.AddTreeItem(VAR.MenuService.ToString(), 0, VAR.MenuServiceService.ToString());
            this.AddTreeItem(VAR.MenuServiceService.ToString(), 1);
            this.AddTreeItem(VAR.MenuServiceSensorDetails.ToString(), 1);
            // After the About group is added, the sensor information page is shown as the first
            // page.
            this.AddTreeItem(VAR.MenuServiceIoLinkDetails.ToString(), 1);
            
            // About
            this.AddTreeItem(VAR.MenuInfo.ToString(), 0, VAR.MenuInfoAbout.ToString());

            // Show Sensor Information at startup
            this.ShowDisplay(VAR.MenuSensorInformation.ToString());
        }

        /// <summary>
        /// Each call returns a new extended functions page, and no caching is done for it.
        /// </summary>
        protected override ctrlBaseDisplayExtendedFunctions GetExtendedFunctionsControl()
        {
            return new ctrlDisplayExtendedFunctions();
        }

        /// <summary>
        /// A cached page is returned when one exists; otherwise the display name is parsed as a VAR
        /// name and the matching page is created, configured, cached and returned. For example,
        /// "MenuObserveTrend" yields a new ctrlDisplayObserveTrend the first time and that same
        /// instance on every later call. A name that fails to parse, or that parses to a value with
        /// no case below, such as a group name like MenuDiagnosis, returns null and is not cached,
        /// so it is parsed again on the next request.
        /// </summary>
        protected override ctrlBaseDisplayControl GetControl(string displayname)
        {
            ctrlBaseDisplayControl ret = null;
            if (m_ControlList.ContainsKey(displayname))
            {
                ret = m_ControlList[displayname];
            }
            else
            {
                ctrlBaseDisplayControl ctrl = null;

                VAR var = VAR.Invalid;
                
                try
                {
                    // Enum.Parse here is case-sensitive and throws on an unknown name, and it also
                    // accepts a numeric string, whose value is then handled like any other parsed
                    // value.
                    var = (VAR)Enum.Parse(typeof(VAR), displayname);
                }
                catch
                {
                    var = VAR.Invalid;
                }

                if (var != VAR.Invalid)
                {
                    switch (var)
                    {
                        //Sensor
                        case VAR.MenuSensorInformation:
                            ctrl = new ctrlDisplaySensorInformation();
                            break;
                        //*************************************
                        // Sensor Configuration
                        //*************************************
                        case VAR.MenuParameterSwitchingSignal1:
                            ctrl = new ctrlDisplayParameterSwitchingSignal(VAR.MenuParameterSwitchingSignal1.ToString());
                            break;
                        case VAR.MenuParameterSwitchingSignal2:
                            ctrl = new ctrlDisplayParameterSwitchingSignal(VAR.MenuParameterSwitchingSignal2.ToString());
                            break;
                        case VAR.MenuParameterAdvancedConfiguration:
                            ctrl = new ctrlDisplayParameterAdvancedConfiguration();
                            break;
                        //*************************************
                        // Sensor Observation
                        //*************************************
                        case VAR.MenuSensorEvaluation:
                            ctrl = new ctrlDisplaySensorEvaluation();
                            break;
                        case VAR.MenuSensorProcessData:
                            ctrl = new ctrlDisplaySensorProcessData();
                            break;
                        case VAR.MenuSensorEvent:
                            ctrl = new ctrlDisplaySensorEvent();
                            break;
                        case VAR.MenuSensorParameterization:
                            ctrl = new ctrlDisplaySensorParameterization();
                            break;
                        case VAR.MenuDiagnosisDevice:
                            ctrl = new ctrlDisplayDiagnosisDevice();
                            break;
                        case VAR.MenuDiagnosisEvents:
                            ctrl = new ctrlDisplayDiagnosisEvents();
                            break;
                        case VAR.MenuDiagnosisProcessData:
                            // The comparison is exact and case-sensitive. Because the page is
                            // cached, the variant chosen at first creation is kept even if the
                            // device type changes later.
                            if (m_DeviceType == DtmConsts.CTYPE_OQT)
                            {
                                ctrl = new ctrlDisplayDiagnosisProcessDataOqt();
                            }
                            else
                            {
                                ctrl = new ctrlDisplayDiagnosisProcessData();
                            }
                            break;
                        case VAR.MenuDiagnosisUserInterface:
                            ctrl = new ctrlDisplayDiagnosisUserInterface();
                            break;
                        case VAR.MenuObserveMeasurement:
                            ctrl = new ctrlDisplayObserveMeasurement();
                            break;
                        case VAR.MenuObserveTrend:
                            ctrl = new ctrlDisplayObserveTrend();
                            break;
                        //*************************************
                        // Service
                        //*************************************
                        case VAR.MenuServiceService:
                            ctrl = new ctrlDisplayServiceService();
                            break;
                        case VAR.MenuServiceSensorDetails:
                            ctrl = new ctrlDisplayServiceSensorDetails();
                            break;
                        case VAR.MenuServiceIoLinkDetails:
                            ctrl = new ctrlDisplayServiceIOLink();
                            break;
                        // The About page is given its display name and the variable names it shows
                        // before it is cached and configured below.
                        case VAR.MenuInfoAbout:
                            ctrl = new ctrlDisplayAbout();
                            ((ctrlDisplayAbout)ctrl).SetDisplayName(VAR.MenuAbout.ToString(), VAR.LabelDtmInfo.ToString());
                            ((ctrlDisplayAbout)ctrl).VariableDevice = VAR.VarDeviceName.ToString();
                            ((ctrlDisplayAbout)ctrl).VariableVersion = VAR.VarDtmVersion.ToString();
                            ((ctrlDisplayAbout)ctrl).VariableBuildDate = VAR.VarDtmBuildDate.ToString();
                            ((ctrlDisplayAbout)ctrl).VariableLabelDevice = VAR.LabelDtmInfoName.ToString();
                            break;
                    }
                }
                // Only newly created pages reach this point, so the OnChanged handler is attached
                // once per page.
                if (ctrl != null)
                {
                    m_ControlList.Add(displayname, ctrl);
                    // Set Display control properties
                    ctrl.AutoScroll = true;
                    // The minimum scroll size is taken from the page's own size before Size is
                    // overwritten with 664 by 332, so scrolling reflects the page's designed size.
                    ctrl.AutoScrollMinSize = ctrl.Size;
                    ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                    ctrl.Location = new System.Drawing.Point(0, 0);
                    ctrl.Name = displayname;
                    ctrl.Size = new System.Drawing.Size(664, 332);
                    ctrl.TabIndex = 2;
                    ctrl.OnChanged += new SELBERO.BaseUI.DelegateOnChanged(this.OnDisplayChanged);
                    ret = ctrl;
                }
            }
            return ret;
        }

        /// <summary>
        /// This override only forwards to the base implementation.
        /// </summary>
        protected override void OnDiscardUnsavedChanges(bool success)
        {
            base.OnDiscardUnsavedChanges(success);
        }

        /// <summary>
        /// The delegate has the same signature as DoOnUpdate so that BeginInvoke can post the call
        /// to the UI thread.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, Object newValue);

		/// <summary>
		/// This runs on the UI thread. Bit 1 records that the output kind has arrived and bit 2
		/// that the device type has arrived. If the device type arrives first the field becomes 2
		/// and nothing happens; when the output kind follows it becomes 3 and the tree is filled.
		/// Later updates keep the value at 3, so FillSelectionTree is called again but returns at
		/// once. A null newValue would fail at ToString.
		/// </summary>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, Object newValue)
		{
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                    if (iVariable == m_VarOutputKindId)
                    {
                        // The reported value is parsed by name as enumOutputKind, with Switch
                        // passed as the default.
                        m_OutputKind = ToolFunctions.ParseEnum<enumOutputKind>(newValue.ToString(), enumOutputKind.Switch);
                        m_InitBitField |= 1;
                    }
                    else if (iVariable == m_VarDeviceTypeId)
                    {
                        m_DeviceType = newValue.ToString();
                        m_InitBitField |= 2;
                    }
                    break;
            }


            // The tree is filled only when both values have been received, whatever order they
            // arrived in.
            if (m_InitBitField == 3)
            {
                FillSelectionTree();
            }
		}

        /// <summary>
        /// The observer can call in on a thread other than the UI thread. Updates that arrive after
        /// the control is disposed are ignored.
        /// </summary>
        void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				// BeginInvoke posts the update asynchronously and returns at once, so the observer
				// thread does not wait for the UI thread to handle it.
				if (this.InvokeRequired)
				{
					DoOnUpdateDelegate doObjectChanged = new DoOnUpdateDelegate(this.DoOnUpdate);
					this.BeginInvoke(doObjectChanged, new object[] { iVariable, enObserver, newValue });
					return;
				}
				DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

        /// <summary>
        /// It caches pages by display name, and only GetControl adds entries.
        /// </summary>
        Dictionary<string,ctrlBaseDisplayControl> m_ControlList;

        

        IniFile m_IniFile;
        enumOutputKind m_OutputKind;
        int m_VarOutputKindId;
        /// <summary>
        /// It combines bit 1 for the output kind and bit 2 for the device type, and the tree is
        /// built when it equals 3.
        /// </summary>
        int m_InitBitField;
        int m_VarDeviceTypeId;
        /// <summary>
        /// It is set once by FillSelectionTree and never reset in this class.
        /// </summary>
        bool m_TreeFilled;

        /// <summary>
        /// The designer code here never assigns it, and Dispose disposes it only when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
    }
}
