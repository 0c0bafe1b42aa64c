/*
 * Business object for an IO-Link sensor DTM that reports a distance in mm and serves two device
 * types, told apart by the descriptor's DeviceType string "OMT" versus any other value.
 * OnInitializeDataset receives the chosen descriptor. It registers every dataset variable, binds
 * IO-Link commands and cyclic readers to them, builds the print tree, and then runs UpdateHandling
 * so the switch-mode and IQ-type handlers set set-point handling and function validity. GUI writes
 * arrive through WriteGUIValue, which lets the base store the value first and then starts uploads,
 * downloads, teach-in, factory reset or direct device writes. Communication set/release and
 * IO-Link event batches feed a history list and an active-event dictionary, both guarded by one
 * lock and mirrored into string variables.
 */
namespace SELBERO.PF.OqtOmt.Dtm
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using SELBERO.DTM.BusinessObject;
    using SELBERO.DTM.Cmds;
    using SELBERO.DTM.Communication;
    using SELBERO.DTM.DeviceDescription;
    using SELBERO.DTM.General;
    using SELBERO.DTM.Printing;
    using SELBERO.PF.OqtOmt.Cmds;
    using SELBERO.PF.OqtOmt.DeviceDescription;
    using SELBERO.PROTOCOL.IOLINK.BusinessObject;
    using SELBERO.PROTOCOL.IOLINK.Cmds;
    using SELBERO.PROTOCOL.IOLINK.Communication;
    using SELBERO.PROTOCOL.IOLINK.Events;
    using CWBaseDefinitions;
    using CWBaseSDKControl;
    using CWGenericBase;
    using CWIoLinkCommunication;

    /// <summary>
    /// Business objekt of the device DTM.
    /// </summary>
    [ComVisible(false)]
    public class DtmBo : IoLinkBaseBo
    {
        /// <summary>
        /// Top of the measuring range in mm.
        /// </summary>
        int m_RangeMax;

        /// <summary>
        /// Bottom of the measuring range in mm.
        /// </summary>
        int m_RangeMin;

        /// <summary>
        /// Reference to the cmd for starting the locator indication.
        /// </summary>
        IoLinkBaseCmd m_CmdLocatorIndication;

        /// <summary>
        /// Reference to the  cmd for the device control of the OQT.
        /// </summary>
        IoLinkBaseCmd m_CmdDeviceControl;

        /// <summary>
        /// First byte of the Io-Link vendor id.
        /// </summary>
        byte m_IOLinkVendorId1;

        /// <summary>
        /// Second byte of the Io-Link vendor id.
        /// </summary>
        byte m_IOLinkVendorId2;

        /// <summary>
        /// First byte of the Io-Link device id.
        /// </summary>
        byte m_IOLinkDeviceId1;

        /// <summary>
        /// Second byte of the Io-Link device id.
        /// </summary>
        byte m_IOLinkDeviceId2;

        /// <summary>
        /// Third byte of the Io-Link device id.
        /// </summary>
        byte m_IOLinkDeviceId3;

        /// <summary>
        /// Type of the switch output.
        /// </summary>
        enumOutputKind m_OutputType;

        /// <summary>
        /// List of the active IO-Link events from the sensor.
        /// </summary>
        Dictionary<string, IoLinkEventData> m_EventActiveList;

        /// <summary>
        /// List of the passed IO-Link events from the sensor.
        /// </summary>
        List<DtmEventListItem> m_EventHistoryList;

        /// <summary>
        /// Guards m_EventHistoryList and m_EventActiveList. Both are touched by the IO-Link event
        /// handler, GUI writes (ButtonEventClear), communication set/release and the
        /// configuration-close handler, so every access to either collection takes this lock. The
        /// dataset variables that mirror them are written only after the lock is released.
        /// </summary>
        private object m_LockObject = new object();

        /// <summary>
        /// DtmBo constructor: May be called by FDT dll only.
        /// </summary>
        /// <param name="datapath">Path to directory for DTM data</param>
        public DtmBo(string datapath)
            : base(datapath, true, false)
        {
            // Both collections start empty. The history list grows with each communication
            // set/release and each received IO-Link event until ButtonEventClear empties it, and
            // the active dictionary is keyed by each event's Hashkey.
            m_EventHistoryList = new List<DtmEventListItem>();
            m_EventActiveList = new Dictionary<string, IoLinkEventData>();
        }

        /// <summary>
        /// Add an entry to History IO-Link event list.
        /// </summary>
        /// <param name="type">Type of the event.</param>
        /// <param name="eventdata">Data of the event.</param>
        private void AddEventHistoryListItem(enumDtmEventListItemType type, IoLinkEventData eventdata)
        {
            // Records one history entry. Event data is null for communication set/release entries
            // and an IoLinkEventData for device events. The item is appended under the lock, and
            // then only this item's serialization is written to VarEventListHistory in the WRITE
            // dataset, replacing its text. The full list, newest first, is written only when the
            // configuration view closes (OnActiveXChange).
            DtmEventListItem item = new DtmEventListItem(type, eventdata);
            lock (m_LockObject)
            {
                m_EventHistoryList.Add(item);
            }
            this.GetObject(DATASET.WRITE, (int)VAR.VarEventListHistory).Value = item.Serialize();
        }

        /// <summary>
        /// Set whether no variable handling required or not.
        /// </summary>
        private void UpdateHandling()
        {
            // Replays the change handlers against the current WRITE values so that set-point and
            // offset handling for both switch signals, and output/input function validity, match
            // the stored values. It runs after all variables are registered and after persistent
            // data is loaded, because the handlers look up variables such as VarSetPoint11 or
            // VarOutputFunction that must already exist.
            OnSwitchModeChanged(this.GetObject(DATASET.WRITE, (int)VAR.VarSwitchMode1));
            OnSwitchModeChanged(this.GetObject(DATASET.WRITE, (int)VAR.VarSwitchMode2));
            // OnIQTypeChanged acts only when the output kind is Switch, so for other output kinds
            // this call changes nothing.
            OnIQTypeChanged(this.GetObject(DATASET.WRITE, (int)VAR.VarIQType));
        }

        /// <summary>
        /// React on changing device connected type.
        /// </summary>
        /// <param name="Changed">Updated data.</param>
        public void OnDeviceTypeConnectedChanged(CWGenericDataType Changed)
        {
            try
            {
                // Disconnects when the reported connected device name differs from this DTM's
                // device name. The comparison is an exact, case-sensitive string compare, so any
                // spelling difference also triggers a disconnect. Any exception is traced and
                // swallowed.
                Tracer.TraceIn();

                // The message text serves only as a non-empty marker that decides whether to
                // disconnect; it is not shown or traced.
                string disconnect = String.Empty;

                if (Changed.String != DTMModule.DtmDeviceName)
                {
                    disconnect = "Other device connected (" + Changed.String + ")";
                }

                if (disconnect != String.Empty)
                {
                    CommModule.DisconnectRequest();
                }

                Tracer.TraceOut();
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.TRC_DTM, ex);
            }
        }

        /// <summary>
        /// Get a new instance of DeviceDescriptorList.
        /// </summary>
        /// <returns>A new instance of DeviceDescriptorList.</returns>
        protected override DeviceDescriptorList GetDeviceDescriptorList()
        {
            // Supplies the descriptor list for this DTM; OnInitializeDataset casts the descriptor
            // it receives to OQTDeviceDescriptor.
            return new OQTDeviceDescriptorList(DataPath);
        }

        /// <summary>
        /// Export the current variable values in pqs file.
        /// </summary>
        /// <param name="xmldoc">Xml document with data from pqs file.</param>
        /// <param name="rootNode">Root node for selecting child nodes from xml document.</param>
        /// <param name="exportMode">Export mode for current variable values.</param>
        /// <returns>True if operation was successful.</returns>
        public override bool ExportVariables(System.Xml.XmlDocument xmldoc, System.Xml.XmlNode rootNode, EXPORT exportMode)
        {
            // Before the base exports the variables, the IO-Link identity of the active descriptor
            // is stamped onto the first DtmDeviceType element directly under the document element.
            // Only direct children are scanned, and a node with that name that is not an element
            // is skipped. If there is no such element, nothing is added and the base export still
            // runs. rootNode is only passed through.
            foreach (System.Xml.XmlNode node in xmldoc.DocumentElement.ChildNodes)
            {
                if (node.LocalName == "DtmDeviceType")
                {
                    System.Xml.XmlElement elem = node as System.Xml.XmlElement;
                    if (elem != null)
                    {
                        System.Xml.XmlAttribute attr = null;
                        long value = 0;

                        // manufacturerId combines the two vendor-id bytes into one word with
                        // ToolFunctions.MakeWord. It is written as a decimal string and overwrites
                        // any existing value.
                        value = ToolFunctions.MakeWord(m_IOLinkVendorId1, m_IOLinkVendorId2);

                        // Both branches leave the same attribute value; the check only chooses
                        // between updating the existing attribute node and creating a new one.
                        if (elem.HasAttribute("manufacturerId"))
                        {
                            attr = elem.Attributes["manufacturerId"];
                            attr.Value = value.ToString();
                        }
                        else
                        {
                            elem.SetAttribute("manufacturerId", value.ToString());
                        }

                        // deviceTypeId is built from the three device-id bytes: one word from 0
                        // and the first byte, one word from the second and third bytes, and both
                        // joined by MakeDWord. The constant 0 fills the remaining byte so that
                        // three bytes fit a double word.
                        value = ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0, m_IOLinkDeviceId1), ToolFunctions.MakeWord(m_IOLinkDeviceId2, m_IOLinkDeviceId3));

                        if (elem.HasAttribute("deviceTypeId"))
                        {
                            attr = elem.Attributes["deviceTypeId"];
                            attr.Value = value.ToString();
                        }
                        else
                        {
                            elem.SetAttribute("deviceTypeId", value.ToString());
                        }

                        // Stops after the first DtmDeviceType element, so any later ones keep
                        // their attributes.
                        break;
                    }
                }
            }

            // Runs whether or not the element was found; the caller gets the base export's result.
            return base.ExportVariables(xmldoc, rootNode, exportMode);
        }

        /// <summary>
        /// Initialize certain attributes in datasets.
        /// </summary>
        /// <param name="devdesc">Current device descriptor.</param>
        protected override void OnInitializeDataset(DeviceDescriptor devdesc)
        {
            try
            {
                // Builds the whole dataset for the selected descriptor in this order: copy
                // identity and range values into fields, register every variable, run
                // UpdateHandling, bind commands and cyclic readers, and build the print tree. The
                // descriptor is cast with as, so a descriptor of another type leaves oqt null and
                // the first field access throws. That exception, like any other here, is only
                // traced, and every step after the failing one is skipped.
                Tracer.TraceIn();

                OQTDeviceDescriptor oqt = devdesc as OQTDeviceDescriptor;
                CWGenericDataType valuetype = null;
                bool validity = true;

                // The IO-Link identity bytes are kept for ExportVariables, and m_OutputType is the
                // value OnIQTypeChanged checks.
                m_IOLinkVendorId1 = oqt.IoLinkVendorId1;
                m_IOLinkVendorId2 = oqt.IoLinkVendorId2;
                m_IOLinkDeviceId1 = oqt.IoLinkDeviceId1;
                m_IOLinkDeviceId2 = oqt.IoLinkDeviceId2;
                m_IOLinkDeviceId3 = oqt.IoLinkDeviceId3;

                m_RangeMax = oqt.RangeMax;
                m_RangeMin = oqt.RangeMin;
                m_OutputType = oqt.OutputType;

                // Each AddObjectInt registers one variable from these arguments: id, default
                // value, unit, persistence, an initial validity flag (the slot later fed from
                // device type or the local validity), an optional change handler, and further
                // options such as read-only handling. Read-back values and labels use
                // PERSISTENT.NONE, and most writable parameters use PERSISTENT.FULL.
                AddObjectInt((int)VAR.VarDeviceName, devdesc.DeviceName, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false);
                AddObjectInt((int)VAR.PictureDeviceLogo, devdesc.DevicePicture, "", PERSISTENT.NONE, true, null, false);
                // The sub-manufacturer logo path is fixed to IOLINK.PNG inside the DTM data
                // directory.
                AddObjectInt((int)VAR.PictureSubManufacturerLogo, Path.Combine(this.DataPath, "IOLINK.PNG"), "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarRangeMax, oqt.RangeMax, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarRangeMin, oqt.RangeMin, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarSPOffsetMax, oqt.SPOffsetMax, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarSPOffsetMin, oqt.SPOffsetMin, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarResolutionFactor, oqt.ResolutionFactor, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarDeviceType, oqt.DeviceType, "", PERSISTENT.NONE, true, null, false);
                // The output kind is stored as the text of its enum name.
                AddObjectInt((int)VAR.VarOutputKind, oqt.OutputType.ToString(), "", PERSISTENT.NONE, true, null, false);
                // VarFlexDataCollection and VarWriteValue carry enumExtensionVariable.NO_DEVICE.
                // VarWriteValue receives a variable name from the GUI, which WriteGUIValue parses
                // and downloads.
                AddObjectInt((int)VAR.VarFlexDataCollection, "", "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, false, false, null, enumExtensionVariable.NO_DEVICE);
                AddObjectInt((int)VAR.VarWriteValue, "", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.DYNAMIC, false, false, null, enumExtensionVariable.NO_DEVICE);
                AddObjectInt((int)VAR.VarConnectButton, 0, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarDisconnectButton, 0, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarPrintButton, 0, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.ButtonDefault, 0, "", PERSISTENT.NONE, true, null, false);
                // These buttons default to 1. Upload and Download use enumReadOnlyHandling.NEVER,
                // Refresh, Save, Load and EventClear use DYNAMIC, and Compare uses ALWAYS.
                AddObjectInt((int)VAR.VarRefreshButton, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, false, null);
                AddObjectInt((int)VAR.ButtonUpload, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.NEVER, true, false, null);
                AddObjectInt((int)VAR.ButtonDownload, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.NEVER, true, false, null);
                AddObjectInt((int)VAR.ButtonSaveData, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, false, null);
                AddObjectInt((int)VAR.ButtonLoadData, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, false, null);
                AddObjectInt((int)VAR.ButtonCompareData, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.ALWAYS, true, false, null);
                AddObjectInt((int)VAR.ButtonEventClear, 1, "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, false, null);
                AddObjectInt((int)VAR.VarValidateVariable, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarLastValidationFailVariable, "", "", PERSISTENT.NONE, true, null, false);
                // Links the two validation variables registered just above. They are added first
                // so that the ids passed here already name existing variables.
                SetValidationVariables((int)VAR.VarValidateVariable, (int)VAR.VarLastValidationFailVariable);

                AddObjectInt((int)VAR.VarTextSensorInformation, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTextDeviceIdentification, "", "", PERSISTENT.NONE, true, null, false);
                // Identification strings start as "-/-" until the device is read, and the same
                // text is also passed as the last argument.
                AddObjectInt((int)VAR.VarDeviceManufacturer, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                valuetype = AddObjectInt((int)VAR.VarDeviceFamily, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarDevicePartNumber, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarDeviceSerial, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarDeviceProductName, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarTag, "", "", PERSISTENT.FULL, true, null, false);
                AddObjectInt((int)VAR.VarUserTag, "-/-", "", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, false, true, null);
                AddObjectInt((int)VAR.VarApplicationTag, "-/- ", "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarDistanceText, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                // VarDistance starts at 0 mm. The cyclic bulk-data reader fills its ENDAT value,
                // and the four teach buttons copy that value into a set point.
                AddObjectInt((int)VAR.VarDistance, 0f, "mm", PERSISTENT.NONE, true, null, true);

                AddObjectInt((int)VAR.VarTextOperationParameter, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.ButtonTeachSetPoint11, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.NEVER, false);
                AddObjectInt((int)VAR.ButtonTeachSetPoint21, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.NEVER, false);
                // Switch mode 1 is registered with OnSwitchModeChanged as its handler. The
                // returned object is kept so the allowed Hysteresis values can be restricted
                // immediately.
                valuetype = AddObjectInt((int)VAR.VarSwitchMode1, 0, "", PERSISTENT.FULL, true, OnSwitchModeChanged, enumReadOnlyHandling.DYNAMIC, true, true, -1);

                // OMT devices allow five switch modes. Every other device type also gets SFORABOD
                // and SBORABOD, seven in all. The test is an exact match on the string "OMT".
                if (oqt.DeviceType == "OMT")
                {
                    valuetype.SetValidEnums(new int[] { (int)Hysteresis.NO_SWITCHING, (int)Hysteresis.SFORAW, (int)Hysteresis.SFORAB, (int)Hysteresis.SBORAB, (int)Hysteresis.SFORAWOD });
                }
                else
                {
                    valuetype.SetValidEnums(new int[] { (int)Hysteresis.NO_SWITCHING, (int)Hysteresis.SFORAW, (int)Hysteresis.SFORAB, (int)Hysteresis.SBORAB, (int)Hysteresis.SFORAWOD, (int)Hysteresis.SFORABOD, (int)Hysteresis.SBORABOD });
                }

                // Set points default to the bottom of the measuring range, converted to float in
                // mm. Which of them is editable follows the switch mode (see OnSwitchModeChanged).
                AddObjectInt((int)VAR.VarSetPoint11, (float)oqt.RangeMin, "mm", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, true, 0);
                AddObjectInt((int)VAR.VarSetPoint21, (float)oqt.RangeMin, "mm", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, true, 0);
                AddObjectInt((int)VAR.VarPolarity1, 0, "", PERSISTENT.FULL, true, null, true);
                // The set-point offset starts at 1 mm and becomes editable only in the switch
                // modes whose names end in OD.
                AddObjectInt((int)VAR.VarSetPointOffset1, 1f, "mm", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarTextSwitchingSignal2, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.ButtonTeachSetPoint12, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.NEVER, false);
                AddObjectInt((int)VAR.ButtonTeachSetPoint22, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.NEVER, false);

                // Switching signal 2 repeats the same registration and the same device-type
                // restriction as signal 1, with its own set points, polarity and offset.
                valuetype = AddObjectInt((int)VAR.VarSwitchMode2, 0, "", PERSISTENT.FULL, true, OnSwitchModeChanged, enumReadOnlyHandling.DYNAMIC, true, true, -1);
                if (oqt.DeviceType == "OMT")
                {
                    valuetype.SetValidEnums(new int[] { (int)Hysteresis.NO_SWITCHING, (int)Hysteresis.SFORAW, (int)Hysteresis.SFORAB, (int)Hysteresis.SBORAB, (int)Hysteresis.SFORAWOD });
                }
                else
                {
                    valuetype.SetValidEnums(new int[] { (int)Hysteresis.NO_SWITCHING, (int)Hysteresis.SFORAW, (int)Hysteresis.SFORAB, (int)Hysteresis.SBORAB, (int)Hysteresis.SFORAWOD, (int)Hysteresis.SFORABOD, (int)Hysteresis.SBORABOD });
                }

                AddObjectInt((int)VAR.VarSetPoint12, (float)oqt.RangeMin, "mm", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, true, 0);
                AddObjectInt((int)VAR.VarSetPoint22, (float)oqt.RangeMin, "mm", PERSISTENT.FULL, true, null, enumReadOnlyHandling.DYNAMIC, true, true, 0);
                AddObjectInt((int)VAR.VarPolarity2, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarSetPointOffset2, 1f, "mm", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarTextAdvancedConfiguration, "", "", PERSISTENT.NONE, true, null, false);
                // VarLocalControl uses OnDirectVariableChanged, so a value read from the device is
                // copied into the WRITE dataset. A GUI write is sent straight to the device
                // through its command in WriteGUIValue.
                AddObjectInt((int)VAR.VarLocalControl, 0, "", PERSISTENT.FULL, true, OnDirectVariableChanged, enumReadOnlyHandling.NEVER, true, false, 0);
                AddObjectInt((int)VAR.VarHysteresis1, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarDelayMode1, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarOnDelayTime1, 0, "ms", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarOffDelayTime1, 0, "ms", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarHysteresis2, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarDelayMode2, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarOnDelayTime2, 0, "ms", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarOffDelayTime2, 0, "ms", PERSISTENT.FULL, true, null, true);

                AddObjectInt((int)VAR.VarTextSensorConfiguration, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTextMeasurementOffset, "", "", PERSISTENT.NONE, true, null, false);
                // The measurement offset is registered with validity that depends on OMT and is
                // then set invalid immediately, so it starts invalid on every device type.
                AddObjectInt((int)VAR.VarMeasurementOffset, 0f, "mm", PERSISTENT.FULL, oqt.DeviceType == "OMT", null, true).Validity = false;
                // Only one of the two filter-averaging variables is valid per device: the plain
                // one for OMT, the OQT one otherwise. The filter-configuration command below binds
                // to that same variable.
                AddObjectInt((int)VAR.VarSignalFilterAveraging, 0, "", PERSISTENT.FULL, oqt.DeviceType == "OMT", null, true);
                AddObjectInt((int)VAR.VarSignalFilterAveragingOQT, 0, "", PERSISTENT.FULL, oqt.DeviceType != "OMT", null, true);
                AddObjectInt((int)VAR.VarTextIOConfiguration, "", "", PERSISTENT.NONE, true, null, false);

                // IO configuration, IQ type and output function are valid only for a Switch output
                // kind.
                validity = ((oqt.OutputType == enumOutputKind.Switch) ? true : false);
                AddObjectInt((int)VAR.VarIOConfiguration, 0, "", PERSISTENT.NONE, validity, null, false);
                AddObjectInt((int)VAR.VarIQType, 0, "", PERSISTENT.FULL, validity, OnIQTypeChanged, true);
                AddObjectInt((int)VAR.VarOutputFunction, 0, "", PERSISTENT.FULL, validity, null, true);
                // The input function starts invalid on every device. OnIQTypeChanged makes it
                // valid when IQ type is non-zero and the output kind is Switch.
                AddObjectInt((int)VAR.VarInputFunction, 0, "", PERSISTENT.FULL, false, null, true);
                AddObjectInt((int)VAR.VarEmitterControl, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarEvaluationHoldControl, 0, "", PERSISTENT.FULL, true, null, true);

                AddObjectInt((int)VAR.VarTextSensorEvent, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarEventMearsurementInvalid, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarEventEmitterOff, 0, "", PERSISTENT.FULL, true, null, true);

                AddObjectInt((int)VAR.VarTextDeviceParameterAccess, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarLocalParameterization, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarParameterAccess, 0, "", PERSISTENT.FULL, true, null, true);

                AddObjectInt((int)VAR.VarTextDeviceDiagnosis, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTextOperationMonitor, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarOperationHours, "-/-", "h", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                // Numeric read-backs start at -1 and text read-backs at "-/-" until the device
                // readers fill them.
                AddObjectInt((int)VAR.VarTemperatureIndication, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarDeviceStatus, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarEmitterDisabled, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, 0);
                AddObjectInt((int)VAR.VarLocalControlEnabled, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, 0);
                AddObjectInt((int)VAR.VarTextEventHistory, "", "", PERSISTENT.NONE, true, null, false);
                // VarEventListHistory and VarEventListActive hold the serialized event lists
                // written by AddEventHistoryListItem, OnActiveXChange and the event-list handler.
                AddObjectInt((int)VAR.VarEventListHistory, "", "", PERSISTENT.NONE, true, null, false);
                // Once the active-list variable exists, the event handler is attached. CommModule
                // is cast to IoLinkDeviceComm, which throws if it is another type, and that throw
                // ends the rest of initialization with only a trace. Each run of this method adds
                // one more subscription.
                AddObjectInt((int)VAR.VarEventListActive, "", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "");

                ((IoLinkDeviceComm)CommModule).IoLinkEventListChanged += new EventHandler<EventArgsIoLinkEventData>(DtmBo_IoLinkEventListChanged);

                // Input process data is always read-only. Output process data uses DYNAMIC
                // handling and is written to the device as bytes when the GUI sets it.
                AddObjectInt((int)VAR.VarProcessDataInput, "", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "");
                AddObjectInt((int)VAR.VarProcessDataOutput, "", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.DYNAMIC, false, false, "");
                AddObjectInt((int)VAR.VarTextProcessData, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarStateIndication1, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarStateIndication2, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarTextSwitchingState, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTextMeasuringValue, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarSSC1, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarSSC2, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarEmitterState, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, 0);
                AddObjectInt((int)VAR.VarEvaluationHoldState, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, 0);
                AddObjectInt((int)VAR.VarTextProcessDataOutput, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarProcessDataOutput1, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarProcessDataOutput2, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarSignalQuality, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarSignalQualitySmall, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarModeSwitchStatus, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarButtonStatus, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                // VarTrendData is one of the bulk-data command's targets. The four trend channels
                // after it are registered without a handler.
                AddObjectInt((int)VAR.VarTrendData, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTrendDISTANCE, 0f, "mm", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTrendQUALITY, 0, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTrendSWSIGNAL1, 0, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTrendSWSIGNAL2, 0, "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarSensorParameter1, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarSensorParameter2, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarSensorParameter3, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarSensorParameter4, 0, "", PERSISTENT.FULL, true, null, true);
                AddObjectInt((int)VAR.VarTextDeviceControl, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarTextLocatorIndication, "", "", PERSISTENT.NONE, true, null, false);
                // Factory reset is a button handled in WriteGUIValue. Locator indication and
                // device control mirror device reads into WRITE through OnDirectVariableChanged.
                AddObjectInt((int)VAR.ButtonRestoreFactorySettings, 0, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.NEVER, false, false, -1);
                AddObjectInt((int)VAR.VarLocatorIndication, 0, "", PERSISTENT.NONE, true, OnDirectVariableChanged, enumReadOnlyHandling.NEVER, false, false, 0);
                AddObjectInt((int)VAR.VarDeviceControl, 0, "", PERSISTENT.NONE, true, OnDirectVariableChanged, enumReadOnlyHandling.NEVER, false, false, 0);
                AddObjectInt((int)VAR.VarTextDeviceCharacteristics, "", "", PERSISTENT.NONE, true, null, false);
                AddObjectInt((int)VAR.VarSensingRangeMax, "-/-", "mm", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarSensingRangeMin, "-/-", "mm", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarConfigurableInOutput, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarConfigurableInput, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarHardwareRevision, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarFirmwareRevision, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarTextIoLinkParameter, "", "", PERSISTENT.NONE, true, null, false);
                // Vendor and device id are shown both in decimal and in hex, and one
                // IoLinkCmdIdParameter fills all of them.
                AddObjectInt((int)VAR.VarIOLinkVendorId, "-/-", "dec", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkVendorIdHex, "-/-", "hex", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkDeviceId, "-/-", "dec", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkDeviceIdHex, "-/-", "hex", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkProtocolVersion, "-/-", "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkSIOSupport, -1, "", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, -1);
                AddObjectInt((int)VAR.VarIOLinkMinCylceTime, "-/-", "ms", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkMasterCylceTime, "-/-", "ms", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkDataInput, "-/-", "bit", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");
                AddObjectInt((int)VAR.VarIOLinkDataOutput, "-/-", "bit", PERSISTENT.NONE, true, null, enumReadOnlyHandling.ALWAYS, false, false, "-/-");

                // Version Infos
                AddObjectInt((int)VAR.VarDtmVersion, DtmVersion.CDEV_VERSION, "", PERSISTENT.NONE, true, null, false);
                // The build date is formatted with ToShortDateString, so its text follows the
                // current culture.
                AddObjectInt((int)VAR.VarDtmBuildDate, DtmVersion.CDEV_DATE.ToShortDateString(), "", PERSISTENT.NONE, true, null, false);

                // Must follow the registrations above, because the switch-mode and IQ-type
                // handlers look up set-point, offset and function variables that are registered
                // after the variables they watch.
                UpdateHandling();

                IoLinkBaseCmd cmd = null;

                // Setup polling.
                cmd = new IoLinkCmdBulkData(this, DtmConsts.CINDEX_PROCESSDATA, oqt.ResolutionFactor, (int)VAR.VarDistance, (int)VAR.VarDistanceText, (int)VAR.VarSignalQuality, (int)VAR.VarSignalQualitySmall, (int)VAR.VarSSC1, (int)VAR.VarSSC2, (int)VAR.VarModeSwitchStatus, (int)VAR.VarButtonStatus, (int)VAR.VarTrendData);
                // The bulk-data command reads one process-data index and spreads it over distance,
                // distance text, signal quality, both switching states, mode-switch and button
                // status and trend data, and it is also given ResolutionFactor. It is added with
                // every AddCmd flag false and then read cyclically.
                AddCmd(cmd, false, false, false, false);
                // Polled with 100 as the interval argument, the same as the two process-data
                // readers. The slower readers below use 500, 1000 and 60000.
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));

                // Read input process data.
                cmd = new IoLinkCmdProcessData(this, enumIOLinkDirection.IOLINK_DIRECTION_INPUT, (int)VAR.VarProcessDataInput);
                // Input and output process data each get their own command and reader, filling
                // VarProcessDataInput and VarProcessDataOutput.
                AddCmd(cmd, false, false, false, false);
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));

                // Read output process data.
                cmd = new IoLinkCmdProcessData(this, enumIOLinkDirection.IOLINK_DIRECTION_OUTPUT, (int)VAR.VarProcessDataOutput);
                AddCmd(cmd, false, false, false, false);
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));

                // Identification strings pass only the third AddCmd flag as true, unlike the
                // polled commands above, which pass all flags false.
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_PRODUCTNAME, (int)VAR.VarDeviceProductName), false, false, true, false);
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_VENDOR, (int)VAR.VarDeviceManufacturer), false, false, true, false);
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_PRODUCTTEXT, (int)VAR.VarDeviceFamily), false, false, true, false);
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_PRODUCTID, (int)VAR.VarDevicePartNumber), false, false, true, false);
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_SERIALNUMBER, (int)VAR.VarDeviceSerial), false, false, true, false);
                // Parameter commands pass true for the first three flags. Each switching-signal
                // parameter command carries both set points of one signal: index 1 covers
                // VarSetPoint11 and VarSetPoint21, and index 2 covers VarSetPoint12 and
                // VarSetPoint22.
                AddCmd(new IoLinkCmdSwitchingSignalParameter(this, DtmConsts.CINDEX_SWITCHPARAMETER1, oqt.ResolutionFactor, (int)VAR.VarSetPoint11, (int)VAR.VarSetPoint21), true, true, true, false);
                AddCmd(new IoLinkCmdSwitchingSignalParameter(this, DtmConsts.CINDEX_SWITCHPARAMETER2, oqt.ResolutionFactor, (int)VAR.VarSetPoint12, (int)VAR.VarSetPoint22), true, true, true, false);
                // The switching-signal configuration places polarity, switch mode and hysteresis
                // of one signal under one index.
                AddCmd(new IoLinkCmdSwitchingSignalConfiguration(this, DtmConsts.CINDEX_SWITCHCONFIGURATION1, (int)VAR.VarPolarity1, (int)VAR.VarSwitchMode1, (int)VAR.VarHysteresis1), true, true, true, false);
                AddCmd(new IoLinkCmdSwitchingSignalConfiguration(this, DtmConsts.CINDEX_SWITCHCONFIGURATION2, (int)VAR.VarPolarity2, (int)VAR.VarSwitchMode2, (int)VAR.VarHysteresis2), true, true, true, false);
                AddCmd(new IoLinkCmdSwitchOffset(this, DtmConsts.CINDEX_SWITCHOFFSET1, oqt.ResolutionFactor, (int)VAR.VarSetPointOffset1), true, true, true, false);
                AddCmd(new IoLinkCmdSwitchOffset(this, DtmConsts.CINDEX_SWITCHOFFSET2, oqt.ResolutionFactor, (int)VAR.VarSetPointOffset2), true, true, true, false);
                // The extended configuration takes the off-delay, on-delay and delay-mode
                // variables in that order.
                AddCmd(new IoLinkCmdSwitchingSignalConfigurationExtended(this, DtmConsts.CINDEX_SWITCHCONFIGURATIONEXTENDED1, (int)VAR.VarOffDelayTime1, (int)VAR.VarOnDelayTime1, (int)VAR.VarDelayMode1), true, true, true, false);
                AddCmd(new IoLinkCmdSwitchingSignalConfigurationExtended(this, DtmConsts.CINDEX_SWITCHCONFIGURATIONEXTENDED2, (int)VAR.VarOffDelayTime2, (int)VAR.VarOnDelayTime2, (int)VAR.VarDelayMode2), true, true, true, false);

                // The filter-configuration index is bound to whichever averaging variable is valid
                // for this device type, so only that variable is tied to the device.
                if (oqt.DeviceType == "OMT")
                {
                    AddCmd(new IoLinkCmdByte(this, DtmConsts.CINDEX_FILTERCONFIGURATION, (int)VAR.VarSignalFilterAveraging), true, true, true, false);
                }
                else
                {
                    AddCmd(new IoLinkCmdByte(this, DtmConsts.CINDEX_FILTERCONFIGURATION, (int)VAR.VarSignalFilterAveragingOQT), true, true, true, false);
                }

                // Bit-enumerated commands map slots to variables by position, and -1 marks a slot
                // with no variable. Here emitter control and evaluation hold control take the
                // first two slots.
                AddCmd(new IoLinkCmdBitEnumerated1Byte(this, DtmConsts.CINDEX_PROCESSDATACONFIGURATION, (int)VAR.VarEmitterControl, (int)VAR.VarEvaluationHoldControl, -1, -1, -1, -1, -1, -1, false), true, true, true, false);
                AddCmd(new IoLinkCmdByte(this, DtmConsts.CINDEX_IOTYPEIQ, (int)VAR.VarIQType), true, true, true, false);
                AddCmd(new IoLinkCmdByte(this, DtmConsts.CINDEX_OUTPUTFUNCTIONIQ, (int)VAR.VarOutputFunction), true, true, true, false);
                AddCmd(new IoLinkCmdByte(this, DtmConsts.CINDEX_INPUTFUNCTIONIQ, (int)VAR.VarInputFunction), true, true, true, false);
                // Local control passes false as the second flag, as do the locator-indication and
                // device-control commands below; the other parameters pass true there.
                AddCmd(new IoLinkCmdByte(this, DtmConsts.CINDEX_USERINTERFACECONTROL, (int)VAR.VarLocalControl), true, false, true, false);

                //Cmds only for directly mapped variables.
                m_CmdLocatorIndication = new IoLinkCmdByte(this, DtmConsts.CINDEX_LOCATORINDICATION, (int)VAR.VarLocatorIndication);
                // The locator-indication and device-control commands are kept in fields so
                // WriteGUIValue can build a write transaction for them without a lookup.
                AddCmd(m_CmdLocatorIndication, true, false, true, false);

                m_CmdDeviceControl = new IoLinkCmdByte(this, DtmConsts.CINDEX_DEVICECONTROL, (int)VAR.VarDeviceControl);
                AddCmd(m_CmdDeviceControl, true, false, true, false);

                // In the device access locks, parameter access takes the first slot and local
                // parameterization the third.
                AddCmd(new IoLinkCmdBitEnumerated2Byte(this, DtmConsts.CINDEX_DEVICEACCESSLOCKS, (int)VAR.VarParameterAccess, -1, (int)VAR.VarLocalParameterization, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false), true, true, true, false);
                // In the event enables, measurement-invalid takes the second slot and emitter-off
                // the ninth.
                AddCmd(new IoLinkCmdBitEnumerated2Byte(this, DtmConsts.CINDEX_EVENTS, -1, (int)VAR.VarEventMearsurementInvalid, -1, -1, -1, -1, -1, -1, (int)VAR.VarEventEmitterOff, -1, -1, -1, -1, -1, -1, -1, false), true, true, true, false);
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_USERTAG, (int)VAR.VarUserTag), true, true, true, false);
                AddCmd(new IoLinkCmdString(this, DtmConsts.CINDEX_APPLICATIONSPECIFICTAG, (int)VAR.VarApplicationTag), true, true, true, false);

                // Operation hours use 60000 as the interval argument, temperature and device
                // status 1000, and the device-state flags 500.
                cmd = new IoLinkCmdLong(this, DtmConsts.CINDEX_OPERATIONHOURS, (int)VAR.VarOperationHours);
                AddCmd(cmd, false, false, true, false);
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 60000, false));

                cmd = new IoLinkCmdByte(this, DtmConsts.CINDEX_TEMPERATUREINDICATOR, (int)VAR.VarTemperatureIndication);
                AddCmd(cmd, false, false, true, false);
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 1000, false));

                cmd = new IoLinkCmdByte(this, DtmConsts.CINDEX_DEVICESTATUS, (int)VAR.VarDeviceStatus);
                AddCmd(cmd, false, false, true, false);
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 1000, false));

                // Device characteristics fill the sensing range minimum and maximum. The last
                // target is -1, so no third variable is bound.
                AddCmd(new IoLinkCmdDeviceCharacteristics(this, DtmConsts.CINDEX_DEVICECHARACTERISTICS, oqt.ResolutionFactor, (int)VAR.VarSensingRangeMin, (int)VAR.VarSensingRangeMax, -1), false, false, true, false);

                cmd = new IoLinkCmdBitEnumerated1Byte(this, DtmConsts.CINDEX_DEVICESTATEFLAGS, (int)VAR.VarEmitterDisabled, (int)VAR.VarLocalControlEnabled, -1, -1, -1, -1, -1, -1, false);
                AddCmd(cmd, false, false, true, false);
                AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 500, false));

                // In the feature flags, the first slot is empty, and the second and third slots
                // give configurable in/output and configurable input.
                AddCmd(new IoLinkCmdBitEnumerated2Byte(this, DtmConsts.CINDEX_FEATUREFLAGS, -1, (int)VAR.VarConfigurableInOutput, (int)VAR.VarConfigurableInput, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, false), false, false, true, false);

                AddCmd(new IoLinkCmdString(this, 8, DtmConsts.CINDEX_HARDWAREVERSION, (int)VAR.VarHardwareRevision), false, false, true, false);
                AddCmd(new IoLinkCmdString(this, 8, DtmConsts.CINDEX_FIRMWAREVERSION, (int)VAR.VarFirmwareRevision), false, false, true, false);

                // One standard-parameter read fills all ten IO-Link identity variables.
                AddCmd(new IoLinkCmdIdParameter(this, DtmConsts.CINDEX_STANDARD, (int)VAR.VarIOLinkVendorId, (int)VAR.VarIOLinkVendorIdHex, (int)VAR.VarIOLinkDeviceId, (int)VAR.VarIOLinkDeviceIdHex, (int)VAR.VarIOLinkProtocolVersion, (int)VAR.VarIOLinkMinCylceTime, (int)VAR.VarIOLinkMasterCylceTime, (int)VAR.VarIOLinkDataInput, (int)VAR.VarIOLinkDataOutput, (int)VAR.VarIOLinkSIOSupport), false, false, true, false);

                // The root print menu is registered first and filled afterwards by reference.
                // Every section is added as a child of the sensor-information menu in the order
                // shown, and menu3 is reused for each section.
                PrintRootMenu menu = new PrintRootMenu(this.Tracer, VAR.MenuParameter.ToString());

                PrintMenu menu2 = null;
                PrintMenu menu3 = null;

                AddPrintMenu(menu);

                menu2 = new PrintMenu(this.Tracer, VAR.MenuSensorInformation.ToString());
                menu.AddSubNode(menu2);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelDeviceIdentification.ToString());
                // Identity rows pass DATASET.ENDAT so they print the values read from the device.
                // The parameter rows below use the overload without a dataset.
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDeviceManufacturer.ToString(), DATASET.ENDAT, "", false, null));
                // The product-name row also receives VarDeviceName's name as its extra text
                // argument.
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDeviceProductName.ToString(), DATASET.ENDAT, VAR.VarDeviceName.ToString(), false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDeviceFamily.ToString(), DATASET.ENDAT, "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDevicePartNumber.ToString(), DATASET.ENDAT, "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDeviceSerial.ToString(), DATASET.ENDAT, "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelUserSpecificInfo.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarApplicationTag.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarUserTag.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                // The operation-parameter and advanced-configuration menus are added with no child
                // rows. The sections that follow sit at the same level.
                menu3 = new PrintMenu(this.Tracer, VAR.LabelOperationParameter.ToString());
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.MenuParameterSwitchingSignal1.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSetPoint11.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSetPoint21.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSwitchMode1.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelSwitchingConfiguration1.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarPolarity1.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSetPointOffset1.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.MenuParameterSwitchingSignal2.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSetPoint12.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSetPoint22.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSwitchMode2.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelSwitchingConfiguration2.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarPolarity2.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSetPointOffset2.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.MenuParameterAdvancedConfiguration.ToString());
                menu2.AddSubNode(menu3);

                // AdvancedConfiguration component
                menu3 = new PrintMenu(this.Tracer, VAR.LabelSwitchingSignal1.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarHysteresis1.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDelayMode1.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarOnDelayTime1.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarOffDelayTime1.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelSwitchingSignal2.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarHysteresis2.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDelayMode2.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarOnDelayTime2.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarOffDelayTime2.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.MenuSensorConfiguration.ToString());
                // Both averaging variables are listed regardless of device type.
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSignalFilterAveraging.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarSignalFilterAveragingOQT.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarMeasurementOffset.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelIOConfiguration.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarIQType.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarOutputFunction.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarInputFunction.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelProcessDataOutput.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarEmitterControl.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarEvaluationHoldControl.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.MenuSensorEvent.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarEventMearsurementInvalid.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarEventEmitterOff.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelDeviceParameterAccess.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarLocalParameterization.ToString(), "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarParameterAccess.ToString(), "", false, null));
                menu2.AddSubNode(menu3);

                // The operation-monitor section also lists the manufacturer, and all three rows
                // come from ENDAT.
                menu3 = new PrintMenu(this.Tracer, VAR.LabelOperationMonitor.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDeviceManufacturer.ToString(), DATASET.ENDAT, "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarOperationHours.ToString(), DATASET.ENDAT, "", false, null));
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarTemperatureIndication.ToString(), DATASET.ENDAT, "", false, null));
                menu2.AddSubNode(menu3);

                menu3 = new PrintMenu(this.Tracer, VAR.LabelDeviceDiagnosis.ToString());
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.VarDeviceStatus.ToString(), DATASET.ENDAT, "", false, null));
                // LabelDeviceState is printed as a variable row with VarDeviceName as its extra
                // text.
                menu3.AddSubNode(new PrintVariable(this.Tracer, VAR.LabelDeviceState.ToString(), DATASET.ENDAT, VAR.VarDeviceName.ToString(), false, null));
                menu2.AddSubNode(menu3);

                Tracer.TraceOut();
            }
            catch (Exception ex)
            {
                // An exception ends initialization at the failing step. It is only traced, so the
                // DTM continues with whatever was registered before it.
                Tracer.Exception(TRACE_MODULE.TRC_DTM, ex);
            }
        }

        /// <summary>
        /// Get the enum name of a variable.
        /// </summary>
        /// <param name="var">ObjectId of the variable.</param>
        /// <returns>Name of the variable.</returns>
        protected override string GetVariableName(int var)
        {
            // Works because VAR values are used as object ids throughout. An id with no VAR member
            // comes back as its number in text, as Enum.ToString does for undefined values.
            return ((VAR)var).ToString();
        }

        /// <summary>
        /// Write a variable value which is connected to GUI.
        /// </summary>
        /// <param name="enDataSet">DataSet of the variable.</param>
        /// <param name="ObjectId">Id of the variable.</param>
        /// <param name="Value">New value of the variable.</param>
        /// <returns>True if write operation was successful.</returns>
        public override bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
        {
            // The base stores the value first. Only when it reports the write as processed does
            // the switch below act, and that result is returned unchanged whatever the action
            // does.
            bool processed = false;
            processed = base.WriteGUIValue(enDataSet, ObjectId, Value);

            if (processed)
            {
                switch (ObjectId)
                {
                    case (int)VAR.ButtonUpload:
                        CommModule.PerformUpload();
                        break;

                    case (int)VAR.ButtonDownload:
                        CommModule.PerformDownload();
                        break;

                    case (int)VAR.ButtonSaveData:
                        // Save and load each create a new ExportImportDeviceData per click, with
                        // empty file and filter arguments.
                        ExportImportDeviceData export = new ExportImportDeviceData(this.Tracer, this);
                        {
                            export.ExportToFile("", new string[0]);
                        }
                        break;

                    case (int)VAR.ButtonLoadData:
                        ExportImportDeviceData import = new ExportImportDeviceData(this.Tracer, this);
                        {
                            import.ImportFromFile("", "", "", new string[0]);
                        }
                        break;

                    case (int)VAR.VarWriteValue:
                        // Value must name a VAR member; for example "VarSetPoint11" downloads the
                        // WRITE value of VarSetPoint11. An unknown name maps to VAR.Invalid and is
                        // ignored. Value must not be null here, since ToString is called on it.
                        VAR enValue = ToolFunctions.ParseEnum<VAR>(Value.ToString(), VAR.Invalid);
                        if (enValue != VAR.Invalid)
                        {
                            DownloadValue((int)enValue, DATASET.WRITE);
                        }
                        break;

                    case (int)VAR.ButtonTeachSetPoint11:
                        {
                            // Teach-in: the current measured distance from ENDAT is passed to the
                            // set point's validator, which may adjust it through the ref argument.
                            // Only if it passes is it written into the WRITE set point and
                            // downloaded; a rejected distance leaves the set point unchanged.
                            // Example: with VarDistance at 250.0 and the value accepted,
                            // VarSetPoint11 becomes 250.0 and is sent to the device.
                            object value = this.GetObject(DATASET.ENDAT, (int)VAR.VarDistance).Value;
                            bool bValid = false;
                            if (base.Validator.ValidateValue((int)VAR.VarSetPoint11, ref value, ref bValid, true, null))
                            {
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Value = value;
                                DownloadValue((int)VAR.VarSetPoint11, DATASET.WRITE);
                            }
                        }
                        break;

                    case (int)VAR.ButtonTeachSetPoint21:
                        {
                            // Same teach-in for the second set point of switching signal 1.
                            object value = this.GetObject(DATASET.ENDAT, (int)VAR.VarDistance).Value;
                            bool bValid = false;
                            if (base.Validator.ValidateValue((int)VAR.VarSetPoint21, ref value, ref bValid, true, null))
                            {
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Value = value;
                                DownloadValue((int)VAR.VarSetPoint21, DATASET.WRITE);
                            }
                        }
                        break;

                    case (int)VAR.ButtonTeachSetPoint12:
                        {
                            // Same teach-in for the first set point of switching signal 2.
                            object value = this.GetObject(DATASET.ENDAT, (int)VAR.VarDistance).Value;
                            bool bValid = false;
                            if (base.Validator.ValidateValue((int)VAR.VarSetPoint12, ref value, ref bValid, true, null))
                            {
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Value = value;
                                DownloadValue((int)VAR.VarSetPoint12, DATASET.WRITE);
                            }
                        }
                        break;

                    case (int)VAR.ButtonTeachSetPoint22:
                        {
                            // Same teach-in for the second set point of switching signal 2.
                            object value = this.GetObject(DATASET.ENDAT, (int)VAR.VarDistance).Value;
                            bool bValid = false;
                            if (base.Validator.ValidateValue((int)VAR.VarSetPoint22, ref value, ref bValid, true, null))
                            {
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Value = value;
                                DownloadValue((int)VAR.VarSetPoint22, DATASET.WRITE);
                            }
                        }
                        break;

                    case (int)VAR.ButtonDefault:
                        ResetAllValuesToDefault("MsgResetDtmToDefaults");
                        break;

                    case (int)VAR.ButtonRestoreFactorySettings:
                        {
                            // Factory reset asks first, with No as the default button. On Yes, a
                            // one-byte system command is written to the system-command index at
                            // subindex 0, and this object receives the response in
                            // OnTransactionResponse.
                            string msg = GetLangStringMsg("MsgRestoreFactorySettings", "");
                            if (DTMModule.Dialog.FdtMessageBox(msg, MSGBOXTYPE.QUESTION, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.NO) == MSGBOXBTN.YES)
                            {
                                byte[] data = new byte[] { DtmConsts.CCMD_RETOREFACTORYSETTINGS };
                                CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DtmConsts.CINDEX_SYSTEMCOMMAND, 0, data, null), this);
                            }
                        }
                        break;

                    case (int)VAR.VarProcessDataOutput:
                        // The GUI text is converted to bytes with ConvertStringToByteArray and
                        // written as output process data. Value must not be null.
                        CommModule.TransactionRequest(IOLinkWriteOutputProcessDataInfo.MakeWriteTransaction(CommModule.CommunicationReference, true, ToolFunctions.ConvertStringToByteArray(Value.ToString())), this);
                        break;

                    case (int)VAR.VarLocalControl:
                        // Builds the write transaction from the command bound to VarLocalControl,
                        // found by its variable id.
                        CommModule.TransactionRequest(this.GetCmd((int)VAR.VarLocalControl).GetWriteTransaction(CommModule.CommunicationReference), this);
                        break;

                    case (int)VAR.VarLocatorIndication:
                        // Locator indication and device control use the command references kept in
                        // fields.
                        CommModule.TransactionRequest(m_CmdLocatorIndication.GetWriteTransaction(CommModule.CommunicationReference), this);
                        break;

                    case (int)VAR.VarDeviceControl:
                        CommModule.TransactionRequest(m_CmdDeviceControl.GetWriteTransaction(CommModule.CommunicationReference), this);
                        break;

                    case (int)VAR.ButtonEventClear:
                        // Clears the in-memory history and blanks its variable. The active-event
                        // dictionary is left as it is.
                        lock (m_LockObject)
                        {
                            m_EventHistoryList.Clear();
                        }
                        this.GetObject(DATASET.WRITE, (int)VAR.VarEventListHistory).Value = "";
                        break;
                }
            }

            return processed;
        }

        #region INotifyTransactionResponse

        /// <summary>
        /// Called when a requested/updated value has arrived.
        /// </summary>
        /// <param name="TInfo">Result of the transaction.</param>
        public override void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            // Inspects only write responses to the system-command index whose first request byte
            // is the restore-factory code. Every response, these included, then goes to the base,
            // because handled stays false.
            bool handled = false;

            if (TInfo is IOLinkWriteTransactionInfo)
            {
                IOLinkWriteTransactionInfo answer = TInfo as IOLinkWriteTransactionInfo;

                if (answer.WriteIndex == DtmConsts.CINDEX_SYSTEMCOMMAND)
                {
                    if (answer.DataRequest[0] == DtmConsts.CCMD_RETOREFACTORYSETTINGS) //Reset to factory settings
                    {
                        // Success requires both no communication error and IO-Link error code 0,
                        // and then PerformUpload reads the device again.
                        if ((answer.CommError == CommunicationError.NONE) && (answer.IoLinkErrorCode == 0))
                        {
                            CommModule.PerformUpload();
                        }
                        else
                        {
                            String errmsg = "";
                            String code = "";

                            // The error text gives the IO-Link error and additional codes when the
                            // transfer itself worked, and the communication error name otherwise.
                            // That text is passed as the argument of the localized message raised
                            // as an error.
                            if (answer.CommError == CommunicationError.NONE)
                            {
                                code = "ErrorCode: " + answer.IoLinkErrorCode.ToString() + " AdditionalCode: " + answer.IoLinkAdditionalCode.ToString();
                            }
                            else
                            {
                                code = answer.CommError.ToString();
                            }

                            errmsg = GetLangStringMsg("MsgRestoreFactorySettingsFail", code);
                            DTMModule.Events.OnErrorMessage(errmsg);
                        }
                    }
                }
            }

            if (!handled)
            {
                base.OnTransactionResponse(TInfo);
            }
        }

        #endregion

        /// <summary>
        /// Load all data which should be stored persistent.
        /// </summary>
        /// <param name="dict">Hash table with persistent data.</param>
        public override void LoadPersistentData(System.Collections.Hashtable dict)
        {
            // The base loads first so that UpdateHandling sees the loaded switch modes and IQ type
            // and resets handling and validity to match them.
            base.LoadPersistentData(dict);
            UpdateHandling();
        }

        /// <summary>
        /// Called when the communication is set.
        /// </summary>
        protected override void OnCommunicationSet()
        {
            // A history entry with no event data marks the moment communication is set, before the
            // base reacts.
            AddEventHistoryListItem(enumDtmEventListItemType.CommunicationSet, null);

            base.OnCommunicationSet();
        }

        /// <summary>
        /// Called when the communication is released.
        /// </summary>
        protected override void OnCommunicationReleased()
        {
            // On release, the history gets a marker and the active dictionary is replaced with an
            // empty one under the lock. VarEventListActive keeps its last text until the next
            // event notification rewrites it.
            AddEventHistoryListItem(enumDtmEventListItemType.CommunicationReleased, null);

            lock (m_LockObject)
            {
                m_EventActiveList = new Dictionary<string, IoLinkEventData>();
            }

            base.OnCommunicationReleased();
        }

        /// <summary>
        /// Called from FDT framework when the DTM is initialized.
        /// </summary>
        protected override void OnInitialized()
        {
            // The state-change delegate is attached after base initialization. It registers the
            // ActiveX handler when the control is activated.
            base.OnInitialized();
            DTMModule.Delegates.DelegateStateChanged += new DelegateStateChanged(OnStateChange);
        }

        /// <summary>
        /// Updates the IO-Link event lists when the DTM was notified about a new event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data with IO-Link event infos.</param>
        private void DtmBo_IoLinkEventListChanged(object sender, EventArgsIoLinkEventData e)
        {
            // Handles one batch of IO-Link events. Each event is first added to the history, each
            // with its own lock and variable write. Then, under one lock, each event's Hashkey
            // entry is removed and added back only if the event's mode is EVENT_MODE_INCOME, so
            // any other mode clears it. Finally the active set is serialized, one event per line,
            // into VarEventListActive.
            StringBuilder sb = new StringBuilder();

            foreach (IoLinkEventData ioeventdata in e.EventList)
            {
                AddEventHistoryListItem(enumDtmEventListItemType.IoLinkEvent, ioeventdata);
            }

            lock (m_LockObject)
            {
                foreach (IoLinkEventData ioeventdata in e.EventList)
                {
                    // Removing first lets a repeated incoming event replace its entry instead of
                    // making Add throw on a duplicate key. Example: the active set holds A, and
                    // the batch is [A not incoming, B incoming]; only B is left, and the text
                    // becomes B's serialization plus a newline.
                    if (m_EventActiveList.ContainsKey(ioeventdata.Hashkey))
                    {
                        m_EventActiveList.Remove(ioeventdata.Hashkey);
                    }

                    if (ioeventdata.Mode == enumIoLinkMode.EVENT_MODE_INCOME)
                    {
                        m_EventActiveList.Add(ioeventdata.Hashkey, ioeventdata);
                    }
                }

                // Dictionary enumeration order is not specified, so the line order of the text is
                // not tied to arrival order.
                foreach (KeyValuePair<String, IoLinkEventData> activeevent in m_EventActiveList)
                {
                    sb.Append(activeevent.Value.Serialize() + "\n");
                }
            }

            this.GetObject(DATASET.WRITE, (int)VAR.VarEventListActive).Value = sb.ToString();
        }

        /// <summary>
        /// Manual handling of switch output selection.
        /// </summary>
        /// <param name="Changed">Updated IQType value.</param>
        private void OnIQTypeChanged(CWGenericDataType Changed)
        {
            try
            {
                // Validity is toggled only for WRITE-dataset changes on a Switch output kind. IQ
                // type 0 makes the output function valid and the input function invalid, and any
                // other value does the reverse. Other output kinds keep the validity set at
                // registration.
                Tracer.TraceIn();

                if (Changed.DataSet == DATASET.WRITE && m_OutputType == enumOutputKind.Switch)
                {
                    if (Changed.Int == 0)
                    {
                        this.GetObject(DATASET.WRITE, (int)VAR.VarOutputFunction).Validity = true;
                        this.GetObject(DATASET.WRITE, (int)VAR.VarInputFunction).Validity = false;
                    }
                    else
                    {
                        this.GetObject(DATASET.WRITE, (int)VAR.VarOutputFunction).Validity = false;
                        this.GetObject(DATASET.WRITE, (int)VAR.VarInputFunction).Validity = true;
                    }
                }

                Tracer.TraceOut();
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.TRC_DTM, ex);
            }
        }

        /// <summary>
        /// Check if the direct mapped variables has changed.
        /// </summary>
        /// <param name="Changed">Updated direct mapped value.</param>
        private void OnDirectVariableChanged(CWGenericDataType Changed)
        {
            // Only values arriving in ENDAT are copied, under the same ID, into WRITE, so the
            // editable value follows the device. Changes made in WRITE itself are not copied
            // anywhere.
            if (Changed.DataSet == DATASET.ENDAT)
            {
                this.GetObject(DATASET.WRITE, Changed.ID).Value = Changed.Value;
            }
        }

        /// <summary>
        /// Manual setting of the value type if the switchmode changed.
        /// </summary>
        /// <param name="Changed">Updated switchmode value.</param>
        private void OnSwitchModeChanged(CWGenericDataType Changed)
        {
            try
            {
                // Sets set-point and offset handling from the written switch mode. A name equal to
                // VarSwitchMode1 drives signal 1's variables. Any other name drives signal 2's;
                // this handler is registered only on the two switch-mode variables.
                Tracer.TraceIn();

                if (Changed.DataSet == DATASET.WRITE)
                {
                    if (Changed.Name == VAR.VarSwitchMode1.ToString())
                    {
                        // Mapping: NO_SWITCHING makes both set points and the offset read-only.
                        // SFORAW leaves only the first set point editable. SFORAB and SBORAB make
                        // both set points editable and the offset read-only. The three OD modes
                        // make the first set point and the offset editable and the second set
                        // point read-only. Values outside these cases change nothing.
                        switch ((Hysteresis)Changed.Int)
                        {
                            case Hysteresis.NO_SWITCHING:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SFORAW:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SFORAB:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.DEFAULT;
                                break;

                            case Hysteresis.SBORAB:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.DEFAULT;
                                break;

                            case Hysteresis.SFORAWOD:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SFORABOD:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SBORABOD:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset1).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint11).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint21).Handling = HANDLING.READONLY;
                                break;
                        }
                    }
                    else
                    {
                        // The same mapping applied to VarSetPoint12, VarSetPoint22 and
                        // VarSetPointOffset2.
                        switch ((Hysteresis)Changed.Int)
                        {
                            case Hysteresis.NO_SWITCHING:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SFORAW:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SFORAB:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.DEFAULT;
                                break;

                            case Hysteresis.SBORAB:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.READONLY;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.DEFAULT;
                                break;

                            case Hysteresis.SFORAWOD:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SFORABOD:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.READONLY;
                                break;

                            case Hysteresis.SBORABOD:
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPointOffset2).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint12).Handling = HANDLING.DEFAULT;
                                this.GetObject(DATASET.WRITE, (int)VAR.VarSetPoint22).Handling = HANDLING.READONLY;
                                break;
                        }
                    }
                }

                Tracer.TraceOut();
            }
            catch (Exception ex)
            {
                Tracer.Exception(TRACE_MODULE.TRC_DTM, ex);
            }
        }


        /// <summary>
        /// React on changed state of DTM control.
        /// </summary>
        /// <param name="oldState">Old state.</param>
        /// <param name="newState">New state.</param>
        private void OnStateChange(FDT_STATE oldState, FDT_STATE newState)
        {
            // Only the activated state is handled. Each time the control becomes activated,
            // another ActiveX-change delegate is added.
            switch (newState)
            {
                case FDT_STATE.FDT_STATE_ACTIVATED:
                    {
                        DTMModule.ActiveX.AddDelegate(new DelegateActiveXChange(OnActiveXChange));
                        break;
                    }
            }
        }

        /// <summary>
        /// React on ActiveX opened/closed.
        /// </summary>
        /// <param name="bOpened">Indicate whether ActiveX was opened or closed.</param>
        /// <param name="functionId">FunctionId of the ActiveX.</param>
        /// <param name="instanceId">InstanceId of the ActiveX</param>
        /// <param name="nInstances">Max. number of instances of the ActiveX</param>
        private void OnActiveXChange(bool bOpened, int functionId, string instanceId, int nInstances)
        {
            // Only the configuration function's close is handled. The whole history is serialized
            // newest first into VarEventListHistory, replacing the single-item text that
            // AddEventHistoryListItem leaves. Items are concatenated with no separator added here.
            switch (functionId)
            {
                case DtmVersion.CFUNCID_CONFIGURATION:
                    if (!bOpened) // On ActiveX close
                    {
                        StringBuilder sb = new StringBuilder();
                        lock (m_LockObject)
                        {
                            // Walking from the last index down to 0 puts the latest entry first.
                            for (int i = m_EventHistoryList.Count - 1; i >= 0; i--)
                            {
                                sb.Append(m_EventHistoryList[i].Serialize());
                            }
                        }
                        // Written after the lock is released, as in the other writers of this
                        // variable.
                        this.GetObject(DATASET.WRITE, (int)VAR.VarEventListHistory).Value = sb.ToString();
                    }
                    break;
            }
        }
    }
}
