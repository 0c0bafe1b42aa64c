namespace SELBERO.PF.OqtOmt.Dtm {

	#region Var enum
	/// <summary>
	/// Object enumeration
	/// </summary>
	enum VAR
	{
		/// <summary>
		/// Invalid
		/// </summary>
		Invalid = 1,	

		/// <summary>
		/// VarValidateVariable
		/// </summary>
		VarValidateVariable,

		/// <summary>
		/// VarLastValidationFailVariable
		/// </summary>
		VarLastValidationFailVariable,

		/// <summary>
		/// VarRangeMax
		/// </summary>
		VarRangeMax,	
		
		/// <summary>
		/// VarRangeMin
		/// </summary>
		VarRangeMin,	
				
		/// <summary>
		/// VarSPOffsetMin
		/// </summary>
		VarSPOffsetMin,	
				
		/// <summary>
		/// VarSPOffsetMax
		/// </summary>
		VarSPOffsetMax,	

		/// <summary>
		/// VarDeviceType
		/// </summary>
		VarDeviceType,					
				
		/// <summary>
		/// VarOutputKind
		/// </summary>
		VarOutputKind,

		/// <summary>
		/// VarTag
		/// </summary>
		VarTag,

		/// <summary>
		/// VarWriteValue
		/// </summary>
		VarWriteValue,

		/// <summary>
		/// VarResolutionFactor
		/// </summary>
		VarResolutionFactor,

		/// <summary>
		/// varDeviceName
		/// </summary>
		VarDeviceName,

		/// <summary>
		/// Picture for devicelogo
		/// </summary>
		PictureDeviceLogo,		

		/// <summary>
		/// fdt_pict_company_suppliers_logo
		/// </summary>
		PictureSubManufacturerLogo,	

		/// <summary>
		/// LabelDeviceDescription
		/// </summary>
		LabelDeviceDescription,		

		/// <summary>
		/// LabelDeviceFamily
		/// </summary>
		LabelDeviceFamily,		

		/// <summary>
		/// fdt_button_ok
		/// </summary>
		ButtonClose,				

		/// <summary>
		/// fdt_button
		/// </summary>
		ButtonApply,				

		/// <summary>
		/// fdt_button_Cancel
		/// </summary>
		ButtonDiscard,				

		/// <summary>
		/// fdt_button_default
		/// </summary>
		ButtonDefault,				

		/// <summary>
		/// fdt_button_Download
		/// </summary>
		ButtonDownload,				

		/// <summary>
		/// fdt_button_upload
		/// </summary>
		ButtonUpload,				

		/// <summary>
		/// ButtonSaveData
		/// </summary>
		ButtonSaveData,	

		/// <summary>
		/// ButtonLoadData
		/// </summary>
		ButtonLoadData,	

		/// <summary>
		/// ButtonCompareData
		/// </summary>
		ButtonCompareData,	

		/// <summary>
		/// fdt_tbim_ebb_svn_ext_fcts
		/// </summary>
		ButtonExtendedFunctions,	

		/// <summary>
		/// fdt_tbom_tso_svn_ipt
		/// </summary>
		MenuExtendedFunctions,			

		/// <summary>
		/// fdt_tbom_tso_svn_par_oper
		/// </summary>
		MenuParameter,					

		/// <summary>
		/// MenuSensorInformation
		/// </summary>
		MenuSensorInformation,					

		/// <summary>
		/// LabelDeviceIdenitifcation
		/// </summary>
		LabelDeviceIdentification,			

		/// <summary>
		/// VarDeviceManufacturer
		/// </summary>
		VarDeviceManufacturer,				

		/// <summary>
		/// VarDeviceFamily
		/// </summary>
		VarDeviceFamily,				

		/// <summary>
		/// VarDevicePartNumber
		/// </summary>
		VarDevicePartNumber,				

		/// <summary>
		/// VarDeviceSerial
		/// </summary>
		VarDeviceSerial,				

		/// <summary>
		/// VarDeviceProductName
		/// </summary>
		VarDeviceProductName,				

		/// <summary>
		/// LabelIOLinkDeviceInfo
		/// </summary>
		LabelIOLinkDeviceInfo,				

		/// <summary>
		/// LabelDecimal
		/// </summary>
		LabelDecimal,

		/// <summary>
		/// LabelHexaDecimal
		/// </summary>
		LabelHexaDecimal,						
		
		/// <summary>
		/// LabelUserSpecificInfo
		/// </summary>
		LabelUserSpecificInfo,				

		/// <summary>
		/// VarApplicationTag
		/// </summary>
		VarApplicationTag,				

		/// <summary>
		/// VarUserTag
		/// </summary>
		VarUserTag,	
		
		/// <summary>
		/// LabelOperationParameter
		/// </summary>
		LabelOperationParameter,			

		/// <summary>
		/// fdt_tbom_wgi_tso_svn_par_ssposition
		/// </summary>
		MenuParameterSwitchingSignal1,	

		/// <summary>
		/// LabelSwitchingSignal1
		/// </summary>
		LabelSwitchingSignal1,	

		/// <summary>
		/// LabelSwitchingConfiguration1
		/// </summary>
		LabelSwitchingConfiguration1,	

		/// <summary>
		/// ButtonTeachSetPoint11
		/// </summary>
		ButtonTeachSetPoint11,				

		/// <summary>
		/// ButtonTeachSetPoint21
		/// </summary>
		ButtonTeachSetPoint21,				

		/// <summary>
		/// VarSwitchMode1
		/// </summary>
		VarSwitchMode1,					

		/// <summary>
		/// VarSetPoint11
		/// </summary>
		VarSetPoint11,

		/// <summary>
		/// VarSetPoint21
		/// </summary>
		VarSetPoint21,

		/// <summary>
		/// VarPolarity1
		/// </summary>
		VarPolarity1,						

		/// <summary>
		/// VarSetPointOffset1
		/// </summary>
		VarSetPointOffset1,	

		/// <summary>
		/// fdt_tbom_wgi_tso_svn_par_ssposition_1
		/// </summary>
		MenuParameterSwitchingSignal2,	

		/// <summary>
		/// LabelSwitchingConfiguration2
		/// </summary>
		LabelSwitchingConfiguration2,		

		/// <summary>
		/// LabelSwitchingSignal2
		/// </summary>
		LabelSwitchingSignal2,			

		/// <summary>
		/// ButtonTeachSetPoint12
		/// </summary>
		ButtonTeachSetPoint12,				

		/// <summary>
		/// ButtonTeachSetPoint22
		/// </summary>
		ButtonTeachSetPoint22,				

		/// <summary>
		/// VarSwitchMode2
		/// </summary>
		VarSwitchMode2,					

		/// <summary>
		/// VarSetPoint12
		/// </summary>
		VarSetPoint12,					

		/// <summary>
		/// VarSetPoint22
		/// </summary>
		VarSetPoint22,					

		/// <summary>
		/// VarPolarity2
		/// </summary>
		VarPolarity2,					

		/// <summary>
		/// VarSetPointOffset2
		/// </summary>
		VarSetPointOffset2,	
		
		/// <summary>
		/// fdt_tbom_wgi_tso_svn_par_adv_conf
		/// </summary>
		MenuParameterAdvancedConfiguration,	

		/// <summary>
		/// LabelAdvancedConfiguration
		/// </summary>
		LabelAdvancedConfiguration,		

		/// <summary>
		/// LabelLocalControl
		/// </summary>
		LabelLocalControl,				

		/// <summary>
		/// VarLocalControl
		/// </summary>
		VarLocalControl,					

		/// <summary>
		/// VarHysteresis1
		/// </summary>
		VarHysteresis1,					

		/// <summary>
		/// VarDelayMode1
		/// </summary>
		VarDelayMode1,					

		/// <summary>
		/// VarOnDelayTime1
		/// </summary>
		VarOnDelayTime1,					

		/// <summary>
		/// VarOffDelayTime1
		/// </summary>
		VarOffDelayTime1,

		/// <summary>
		/// VarHysteresis2
		/// </summary>
		VarHysteresis2,

		/// <summary>
		/// VarDelayMode2
		/// </summary>
		VarDelayMode2,

		/// <summary>
		/// VarOnDelayTime2
		/// </summary>
		VarOnDelayTime2,

		/// <summary>
		/// VarOffDelayTime2
		/// </summary>
		VarOffDelayTime2,

		/// <summary>
		/// pSensorConfiguration | fdt_det_so_s_tso_svn_par_sens_conf
		/// </summary>
		MenuSensorConfiguration,		


		/// <summary>
		/// VarSignalFilterAveraging
		/// </summary>
		VarSignalFilterAveraging,

		/// <summary>
		/// VarSignalFilterAveragingOQT | fdt_var_f966419a
		/// </summary>
		VarSignalFilterAveragingOQT,	

		/// <summary>
		/// VarMeasurementOffset
		/// </summary>
		VarMeasurementOffset,				

		/// <summary>
		/// fdt_tbom_wgi_tso_svn_sensor_eval
		/// </summary>
		MenuSensorEvaluation,			

		/// <summary>
		/// fdt_tbom_wgi_so_s_tso_svn_sensor_process
		/// </summary>
		MenuSensorProcessData,			

		/// <summary>
		/// LabelIOConfiguration
		/// </summary>
		LabelIOConfiguration,				

		/// <summary>
		/// LabelProcessDataOutput
		/// </summary>
		LabelProcessDataOutput,				

		/// <summary>
		/// VarIQType
		/// </summary>
		VarIQType,				
		
		/// <summary>
		/// VarOutputFunction
		/// </summary>
		VarOutputFunction,			

		/// <summary>
		/// VarInputFunction
		/// </summary>
		VarInputFunction,			

		/// <summary>
		/// VarEmitterControl
		/// </summary>
		VarEmitterControl,					

		/// <summary>
		/// VarEvaluationHoldControl
		/// </summary>
		VarEvaluationHoldControl,						

		/// <summary>
		/// fdt_tbom_wgi_so_s_tso_svn_sensor_event
		/// </summary>
		MenuSensorEvent,					

		/// <summary>
		/// VarEventMearsurementInvalid
		/// </summary>
		VarEventMearsurementInvalid,				

		/// <summary>
		/// VarEventEmitterOff
		/// </summary>
		VarEventEmitterOff,						

		/// <summary>
		/// fdt_det_s_s_bp_so_s_tso_svn_dev_param_acc
		/// </summary>
		MenuSensorParameterization,	
				
		/// <summary>
		/// LabelDeviceParameterAccess
		/// </summary>
		LabelDeviceParameterAccess,			

		/// <summary>
		/// VarParameterAccess
		/// </summary>
		VarParameterAccess,				

		/// <summary>
		/// VarLocalParameterization
		/// </summary>
		VarLocalParameterization,					

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_vis
		/// </summary>
		MenuDiagnosis,					

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_dev
		/// </summary>
		MenuDiagnosisDevice,					

		/// <summary>
		/// LabelOperationMonitor
		/// </summary>
		LabelOperationMonitor,				

		/// <summary>
		/// VarOperationHours
		/// </summary>
		VarOperationHours,				

		/// <summary>
		/// VarTemperatureIndication
		/// </summary>
		VarTemperatureIndication,	

		/// <summary>
		/// LabelDeviceDiagnosis
		/// </summary>
		LabelDeviceDiagnosis,				

		/// <summary>
		/// VarDeviceStatus
		/// </summary>
		VarDeviceStatus,				

		/// <summary>
		/// LabelDeviceState
		/// </summary>
		LabelDeviceState,				

		/// <summary>
		/// VarEmitterDisabled
		/// </summary>
		VarEmitterDisabled,						

		/// <summary>
		/// VarLocalControlEnabled
		/// </summary>
		VarLocalControlEnabled,				

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_event
		/// </summary>
		MenuDiagnosisEvents,					

		/// <summary>
		/// VarEventListActive
		/// </summary>
		VarEventListActive,				

		/// <summary>
		/// VarEventListHistory
		/// </summary>
		VarEventListHistory,				

		/// <summary>
		/// LabelActiveEvents
		/// </summary>
		LabelActiveEvents,					

		/// <summary>
		/// LabelEventHistory
		/// </summary>
		LabelEventHistory,					

		/// <summary>
		/// ButtonEventSave
		/// </summary>
		ButtonEventSave,				

		/// <summary>
		/// ButtonEventClear
		/// </summary>
		ButtonEventClear,				

		/// <summary>
		/// LabelEventMode
		/// </summary>
		LabelEventMode,					

		/// <summary>
		/// LabelEventInstance
		/// </summary>
		LabelEventInstance,				

		/// <summary>
		/// LabelEventName
		/// </summary>
		LabelEventName,					

		/// <summary>
		/// LabelEventDescription
		/// </summary>
		LabelEventDescription,				

		/// <summary>
		/// LabelHistoryEventType
		/// </summary>
		LabelHistoryEventType,
				
		/// <summary>
		/// LabelHistoryEventTypeDescription
		/// </summary>
		LabelHistoryEventTypeDescription,			

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_sensor_proc
		/// </summary>
		MenuDiagnosisProcessData,		

		/// <summary>
		/// LabelProcessDataInput 
		/// </summary>
		LabelProcessDataInput ,
		
		/// <summary>
		/// LabelDiagnosisProcessDataOutput
		/// </summary>
		LabelDiagnosisProcessDataOutput,			

		/// <summary>
		/// LabelMeasurementValue
		/// </summary>
		LabelMeasurementValue,				

		/// <summary>
		/// LabelNotUsed
		/// </summary>
		LabelNotUsed,					

		/// <summary>
		/// LabelSignalQuality
		/// </summary>
		LabelSignalQuality,				

		/// <summary>
		/// LabelHoldMode
		/// </summary>
		LabelHoldMode,					

		/// <summary>
		/// LabelEmitterOff
		/// </summary>
		LabelEmitterOff,					

		/// <summary>
		/// LabelSwitchSignal1
		/// </summary>
		LabelSwitchSignal1,				

		/// <summary>
		/// LabelSwitchSignal2
		/// </summary>
		LabelSwitchSignal2,				

		/// <summary>
		/// VarProcessDataInput
		/// </summary>
		VarProcessDataInput,				

		/// <summary>
		/// VarProcessDataOutput
		/// </summary>
		VarProcessDataOutput,				

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_ui_obs
		/// </summary>
		MenuDiagnosisUserInterface,				

		/// <summary>
		/// VarModeSwitchStatus
		/// </summary>
		VarModeSwitchStatus,				

		/// <summary>
		/// VarButtonStatus
		/// </summary>
		VarButtonStatus,					

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_conf
		/// </summary>
		MenuObserve,							

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_obs_meas
		/// </summary>
		MenuObserveMeasurement,			

		/// <summary>
		/// VarSignalQuality
		/// </summary>
		VarSignalQuality,				

		/// <summary>
		/// VarSignalQualitySmall
		/// </summary>
		VarSignalQualitySmall,				

		/// <summary>
		/// VarSSC1
		/// </summary>
		VarSSC1,						

		/// <summary>
		/// VarSSC2
		/// </summary>
		VarSSC2,						

		/// <summary>
		/// VarDistanceText
		/// </summary>
		VarDistanceText,				

		/// <summary>
		/// VarDistance
		/// </summary>
		VarDistance,					

		/// <summary>
		/// LabelMeasurement
		/// </summary>
		LabelMeasurement,					

		/// <summary>
		/// MenuObserveTrend
		/// </summary>
		MenuObserveTrend,						

		/// <summary>
		/// VarTrendCycleTime
		/// </summary>
		VarTrendCycleTime,				

		/// <summary>
		/// VarTrendFollowMode
		/// </summary>
		VarTrendFollowMode,				

		/// <summary>
		/// VarTrendData
		/// </summary>
		VarTrendData,					

		/// <summary>
		/// ButtonTrendSave
		/// </summary>
		ButtonTrendSave,					

		/// <summary>
		/// ButtonTrendOpen
		/// </summary>
		ButtonTrendOpen,					

		/// <summary>
		/// VarTrendDISTANCE
		/// </summary>
		VarTrendDISTANCE,				

		/// <summary>
		/// VarTrendQUALITY
		/// </summary>
		VarTrendQUALITY,				

		/// <summary>
		/// VarTrendSWSIGNAL1
		/// </summary>
		VarTrendSWSIGNAL1,				

		/// <summary>
		/// VarTrendSWSIGNAL2
		/// </summary>
		VarTrendSWSIGNAL2,				

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_maint_serv
		/// </summary>
		MenuService,					

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_diag_maint_serv_serv
		/// </summary>
		MenuServiceService,						

		/// <summary>
		/// LabelServiceOperation
		/// </summary>
		LabelServiceOperation,				

		/// <summary>
		/// LabelFactorySettings
		/// </summary>
		LabelFactorySettings,				

		/// <summary>
		/// ButtonRestoreFactorySettings
		/// </summary>
		ButtonRestoreFactorySettings,	

		/// <summary>
		/// VarLocatorIndication
		/// </summary>
		VarLocatorIndication,				

		/// <summary>
		/// VarDeviceControl
		/// </summary>
		VarDeviceControl,					

		/// <summary>
		/// fdt_tbim_l_id_com_id_do_si_q_tso_int_ob_SN_2415_krr_ebb_t11_s_e_7
		/// </summary>
		MenuServiceSensorDetails,				

		/// <summary>
		/// LabelDeviceCharacteristic
		/// </summary>
		LabelDeviceCharacteristic,			

		/// <summary>
		/// VarSensingRangeMax
		/// </summary>
		VarSensingRangeMax,				

		/// <summary>
		/// VarSensingRangeMin
		/// </summary>
		VarSensingRangeMin,				

		/// <summary>
		/// LabelDeviceFeatures
		/// </summary>
		LabelDeviceFeatures,				

		/// <summary>
		/// VarConfigurableInOutput
		/// </summary>
		VarConfigurableInOutput,			

		/// <summary>
		/// VarConfigurableInput
		/// </summary>
		VarConfigurableInput,				

		/// <summary>
		/// LabelDeviceRevision
		/// </summary>
		LabelDeviceRevision,				

		/// <summary>
		/// VarHardwareRevision
		/// </summary>
		VarHardwareRevision,				

		/// <summary>
		/// VarFirmwareRevision
		/// </summary>
		VarFirmwareRevision,				

		/// <summary>
		/// fdt_tbim_l_id_com_id_do_si_q_tso_int_ob_SN_2415_krr_ebb_t11_s_e_8
		/// </summary>
		MenuServiceIoLinkDetails,			

		/// <summary>
		/// LabelIOLinkIdentification
		/// </summary>
		LabelIOLinkIdentification,			

		/// <summary>
		/// VarIOLinkVendorId
		/// </summary>
		VarIOLinkVendorId,		

		/// <summary>
		/// VarIOLinkVendorIdHex
		/// </summary>
		VarIOLinkVendorIdHex,	

		/// <summary>
		/// VarIOLinkDeviceId
		/// </summary>
		VarIOLinkDeviceId,	

		/// <summary>
		/// VarIOLinkDeviceIdHex
		/// </summary>
		VarIOLinkDeviceIdHex,	

		/// <summary>
		/// VarIOLinkProtocolVersion
		/// </summary>
		VarIOLinkProtocolVersion,			

		/// <summary>
		/// VarIOLinkSIOSupport
		/// </summary>
		VarIOLinkSIOSupport,				

		/// <summary>
		/// VarIOLinkMinCylceTime
		/// </summary>
		VarIOLinkMinCylceTime,				

		/// <summary>
		/// VarIOLinkMasterCylceTime
		/// </summary>
		VarIOLinkMasterCylceTime,			

		/// <summary>
		/// LabelIOLinkCommunicationParameter
		/// </summary>
		LabelIOLinkCommunicationParameter,	

		/// <summary>
		/// VarIOLinkDataInput
		/// </summary>
		VarIOLinkDataInput,				

		/// <summary>
		/// VarIOLinkDataOutput
		/// </summary>
		VarIOLinkDataOutput,	

		/// <summary>
		/// fdt_tbom_wgi_so_s_tso_svn_info
		/// </summary>
		MenuInfo,						

		/// <summary>
		/// fdt_tbom_wgi_so_s_tso_svn_info_about
		/// </summary>
		MenuInfoAbout,					

		/// <summary>
		/// fdt_tbom_wgi_so_s_tso_svn_about
		/// </summary>
		MenuAbout,						

		/// <summary>
		/// LabelDtmInfo
		/// </summary>
		LabelDtmInfo,			

		/// <summary>
		/// LabelDtmInfoName
		/// </summary>
		LabelDtmInfoName,			

		/// <summary>
		/// VarDtmVersion
		/// </summary>
		VarDtmVersion,					

		/// <summary>
		/// VarDtmBuildDate
		/// </summary>
		VarDtmBuildDate,					

		/// <summary>
		/// MenuHelp
		/// </summary>
		MenuHelp,						

		/// <summary>
		/// fdt_tbim_wgi_so_s_tso_svn_info_sh
		/// </summary>
		MenuExport,					

		/// <summary>
		/// LabelDeviceValue
		/// </summary>
		LabelDeviceValue,

		/// <summary>
		/// LabelDTMValue
		/// </summary>
		LabelDTMValue,

		/// <summary>
		/// ButtonDeviceValue
		/// </summary>
		ButtonDeviceValue,

		/// <summary>
		/// ButtonDTMValue
		/// </summary>
		ButtonDTMValue,

		/// <summary>
		/// VarConnectButton
		/// </summary>
		VarConnectButton,

		/// <summary>
		/// VarDisconnectButton
		/// </summary>
		VarDisconnectButton,

		/// <summary>
		/// VarEmitterState
		/// </summary>
		VarEmitterState,

		/// <summary>
		/// VarEvaluationHoldState
		/// </summary>
		VarEvaluationHoldState,

		/// <summary>
		/// VarFlexDataCollection
		/// </summary>
		VarFlexDataCollection,

		/// <summary>
		/// VarIOConfiguration
		/// </summary>
		VarIOConfiguration,

		/// <summary>
		/// VarPrintButton
		/// </summary>
		VarPrintButton,

		/// <summary>
		/// VarProcessDataOutput1
		/// </summary>
		VarProcessDataOutput1,

		/// <summary>
		/// VarProcessDataOutput2
		/// </summary>
		VarProcessDataOutput2,

		/// <summary>
		/// VarRefreshButton
		/// </summary>
		VarRefreshButton,

		/// <summary>
		/// VarSensorParameter1
		/// </summary>
		VarSensorParameter1,

		/// <summary>
		/// VarSensorParameter2
		/// </summary>
		VarSensorParameter2,

		/// <summary>
		/// VarSensorParameter3
		/// </summary>
		VarSensorParameter3,

		/// <summary>
		/// VarSensorParameter4
		/// </summary>
		VarSensorParameter4,

		/// <summary>
		/// VarStateIndication1
		/// </summary>
		VarStateIndication1,

		/// <summary>
		/// VarStateIndication2
		/// </summary>
		VarStateIndication2,

		/// <summary>
		/// VarTextAdvancedConfiguration
		/// </summary>
		VarTextAdvancedConfiguration,

		/// <summary>
		/// VarTextDeviceCharacteristics
		/// </summary>
		VarTextDeviceCharacteristics,

		/// <summary>
		/// VarTextDeviceControl
		/// </summary>
		VarTextDeviceControl,

		/// <summary>
		/// VarTextDeviceDiagnosis
		/// </summary>
		VarTextDeviceDiagnosis,

		/// <summary>
		/// VarTextDeviceIdentification
		/// </summary>
		VarTextDeviceIdentification,

		/// <summary>
		/// VarTextDeviceParameterAccess
		/// </summary>
		VarTextDeviceParameterAccess,

		/// <summary>
		/// VarTextEventHistory
		/// </summary>
		VarTextEventHistory,

		/// <summary>
		/// VarTextIOConfiguration
		/// </summary>
		VarTextIOConfiguration,

		/// <summary>
		/// VarTextIoLinkParameter
		/// </summary>
		VarTextIoLinkParameter,

		/// <summary>
		/// VarTextLocatorIndication
		/// </summary>
		VarTextLocatorIndication,

		/// <summary>
		/// VarTextMeasurementOffset
		/// </summary>
		VarTextMeasurementOffset,

		/// <summary>
		/// VarTextMeasuringValue
		/// </summary>
		VarTextMeasuringValue,

		/// <summary>
		/// VarTextOperationMonitor
		/// </summary>
		VarTextOperationMonitor,

		/// <summary>
		/// VarTextOperationParameter
		/// </summary>
		VarTextOperationParameter,

		/// <summary>
		/// VarTextProcessData
		/// </summary>
		VarTextProcessData,

		/// <summary>
		/// VarTextProcessDataOutput
		/// </summary>
		VarTextProcessDataOutput,

		/// <summary>
		/// VarTextSensorConfiguration
		/// </summary>
		VarTextSensorConfiguration,

		/// <summary>
		/// VarTextSensorEvent
		/// </summary>
		VarTextSensorEvent,

		/// <summary>
		/// VarTextSensorInformation
		/// </summary>
		VarTextSensorInformation,

		/// <summary>
		/// VarTextSwitchingSignal2
		/// </summary>
		VarTextSwitchingSignal2,

		/// <summary>
		/// VarTextSwitchingState
		/// </summary>
		VarTextSwitchingState,
	}
	#endregion
}
