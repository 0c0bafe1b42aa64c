/*
 * Implements the COM-visible device DTM that the FDT frame loads for the sensor. The constructor
 * hands a DtmComm and a DtmBo to the base class, and the frame then calls the overridden handlers
 * for parameters, functions, information, documentation and identification. The device tag is kept
 * in object 10 of the standard dataset: CalculateParameters reads it into ParameterInfo.Tag, and
 * SetParameters writes the frame's fdt:tag back into it. Most handlers trace entry and exit, catch
 * every exception and report failure through a false return.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using CWGenericBase;
using CWBaseDefinitions;

using Jigfdt.Fdt100;
using System.Xml;
using CWBaseSDKControl;
using XPComponent.CustomSDK1Manager;
using CWBaseDLLControl;

using SELBERO.DTM.Dtm;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using SELBERO.DTM.Logging;
using SELBERO.DTM.Printing;
using SELBERO.PROTOCOL.IOLINK.Dtm;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;

namespace SELBERO.PF.OqtOmt.Dtm
{
	[System.Runtime.InteropServices.ProgId("PFOqtOmtDtm.DtmMain")]
	[System.Runtime.InteropServices.Guid("48757DFB-3D49-4203-B2F9-39A7B5F9F989")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class DtmMain : IoLinkDeviceDTM, IDtmInformation2
	{
		/// <summary>
		/// Registration and unregistration use the same class GUID as the Guid attribute and
		/// DtmVersion.CCLASSID, and all three must stay equal.
		/// </summary>
		[System.Runtime.InteropServices.ComRegisterFunction]
		public static void RegisterClass(string key)
		{
			CWBaseDTM.RegisterAll(key, "48757DFB-3D49-4203-B2F9-39A7B5F9F989");
		}
		
		[System.Runtime.InteropServices.ComUnregisterFunction]
		private static void UnregisterClass(string key)
		{
			CWBaseDTM.UnregisterAll(key, "48757DFB-3D49-4203-B2F9-39A7B5F9F989");
		}

		///////////////////////////////////////////////////////////////////////////////
		public DtmMain()
		{
			try
			{
				this.Tracer.TraceIn();
                
				// Frame export is turned off, but device data can still be written to a file
				// through CFUNCID_EXPORT in HandleIDtm_InvokeFunctionRequest.
				this.Configuration.ExportMode = EXPORT.EXPORT_DISABLED;

				// A failed initialization only shows a message and construction carries on. Any
				// exception is traced and swallowed, so the object can exist with incomplete
				// components.
				if(!this.InitializeComponents(new DtmComm(), new DtmBo(this.DtmDataPath)))
				{
					System.Windows.Forms.MessageBox.Show("Environment could not be initialized!");
				}
				this.Components.AddComponent("SDKManager", new XPComponent.CustomSDK1Manager.XPCustomManager());
				SELBERO.DTM.Dtm.DTMStaticHelpers.LoadLabelModule(this.Components);
				
				Tracer.TraceOut();
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}
        }

		///////////////////////////////////////////////////////////////////////////////
		protected override bool CalculateParameters(ref ParameterInfo ParameterInfo)
		{
			bool ret = false;

			try
			{
				this.Tracer.TraceIn();
				
				// Uses the device type name, whereas HandleIDtmInformation_GetInformation
				// initializes with the module name from DtmConsts.
				ParameterInfo.Initialize(this.DtmDeviceName, "Example Sensors", DTMACCESS.DTM_ACCESS_MULTIPLE, DtmVersion.CDEV_VERSION, DtmVersion.CDEV_DATE );
				
				ParameterInfo.Description =  this.BOModule.GetLangString(VAR.LabelDeviceDescription.ToString(), "");
				
				ParameterInfo.AddLanguage(LANGUAGE_ID.LID_ENGLISH);
				ParameterInfo.AddLanguage(LANGUAGE_ID.LID_GERMAN);

				ParameterInfo.AddBusCategory("2C4CD8B8-D509-4ECB-94A7-019F12569C8B", 
					"IO-LINK", 
					COMMTYPE.COMMTYPE_PERIODICAL);

				// Object 10 of the standard dataset holds the device tag.
				// HandleIDtmParameter_SetParameters writes the same object, so a tag set by the
				// frame is reported back here.
				ParameterInfo.Tag = this.BOModule.GetObject(DATASET.IOLINK_DATASET_STANDARD, (int)VAR.VarTag).String;

				ret = true;
				
				this.Tracer.TraceOut();		
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}

            return ret;
		}

		///////////////////////////////////////////////////////////////////////////////
		protected  override bool CalculateFunctions(ref FunctionInfo FuncInfo)
		{
			bool ret = false;

			try
			{
				this.Tracer.TraceIn();

				// Only the configuration dialog is offered. It is available in the live list and
				// operator view, supports show and download, and is opened through the
				// configuration GUI ProgID on the standard dataset.
				FuncInfo.AddStandardFunction(APPLIDS.APPLIDS_IOLINK_DTM_SHOW_DIALOG, "", "", DtmVersion.CFUNCID_CONFIGURATION, STATUS.STATUS_LIVELIST|STATUS.STATUS_OPVIEW, FEATURE.FEATURE_SHOW|FEATURE.FEATURE_DOWNLOAD, "", "", DATASET.IOLINK_DATASET_STANDARD, DtmVersion.CGUI_PROGID_CONFIGURATION);

				ret = true;
				
				this.Tracer.TraceOut();
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}

			return ret;
		}

		///////////////////////////////////////////////////////////////////////////////
		protected override void Handle_LoadPersistentData(System.Collections.Hashtable xmlres)
		{
			try
			{
				this.Tracer.TraceIn();

				// Only adds tracing around the base load; exceptions from the load are traced and
				// not rethrown.
				base.Handle_LoadPersistentData(xmlres);
				
				this.Tracer.TraceOut();
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}
		}

		///////////////////////////////////////////////////////////////////////////////
		protected override bool CheckLicense(string DtmDeviceName)
		{
			// Licensing is never enforced: the check always passes and unchecking does nothing.
			return true;
		}
		protected override void UncheckLicense()
		{

		}

        protected override bool HandleIDtm_GetFunctions(string operationState, ref string FktInfo)
        {
            bool ret = false;

            try
            {
                this.Tracer.TraceIn();

                // The function list is recalculated before the base fills FktInfo. If
                // recalculation fails, FktInfo is left as passed and false is returned.
                if( this.RecalculateFunctions(false) )
                    ret = base.HandleIDtm_GetFunctions(operationState, ref FktInfo);

                this.Tracer.TraceOut();
            }
            catch(Exception e)
            {
                this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
            }

            return ret;
        }

        protected override bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall)
        {
            bool ret = false;
            
            try
            {    
                this.Tracer.TraceIn();

                bool invokedFunction = false;

                // Only help and export raise OnInvokedFunctionFinished. Help does no work and
                // reports false, and export reports the result of ExportToFile. Any other function
                // ID, including the configuration dialog, returns false without a completion
                // event.
                switch(functionId)
                {
                    case DtmVersion.CFUNCID_HELP:
                        invokedFunction = true;
                        break;
                    case DtmVersion.CFUNCID_EXPORT:
                        ExportImportDeviceData deviceData = new ExportImportDeviceData(this.Tracer, this.BOModule);
				        // exports the current device to a file
                        ret = deviceData.ExportToFile("", new string[0]);
                        deviceData = null;

                        invokedFunction = true;
                        break;
                }

                if(invokedFunction)
                    this.Events.OnInvokedFunctionFinished(invokeId, ret);

                this.Tracer.TraceOut();
            }
            catch(Exception e)
            {
                this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
            }
            
            return ret;
        }
		
        
		#region IDtmInformation Member

		protected override void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo)
		{
			try
			{
				this.Tracer.TraceIn();

				string[] DeviceTypeList = null;
    
				DtmInfo.Initialize(DtmConsts.CDEV_MODULE, "Example Sensors", DTMACCESS.DTM_ACCESS_MULTIPLE, DtmVersion.CDEV_VERSION, DtmVersion.CDEV_DATE);
    
				// One DeviceTypeInfo is added per descriptor name; a null name list leaves DtmInfo
				// with no device types.
				DeviceTypeList = this.BOModule.DeviceDescriptorList.GetDeviceNameList();
				if(DeviceTypeList != null)
				{
					for(int i = 0; i < DeviceTypeList.Length; i++)
					{
						DtmInfo.AddDeviceType(DtmConsts.GetDTMInfo(DeviceTypeList[i], 
                            this.BOModule.DeviceDescriptorList.GetDescriptionByName(DeviceTypeList[i]), 
																this.DtmDataPath));
					}
				}

				this.Tracer.TraceOut();
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}
		}

		#endregion

		#region IDtmDocumentation Member

		protected override bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation ) 
		{
			bool ret = false;
			
			try
			{
				this.Tracer.TraceIn();
			
				string menuid = "";
                
				// Only the configuration function has printable documentation, mapped to the
				// parameter menu. Any other ID leaves menuid empty and returns false.
				switch(functionId)
				{
                    case DtmVersion.CFUNCID_CONFIGURATION :
						menuid = VAR.MenuParameter.ToString();
						break;
				}

				if (menuid != "")
				{
					PrintRootMenu print = this.BOModule.GetPrintMenu(menuid);
				
					if (print != null)
					{
						strXMLFDTDocumentation = print.GetPrintXml(this);
						// Success requires non-empty print XML, so an existing menu that renders
						// nothing still reports false.
						ret = (strXMLFDTDocumentation != "");
					}
				}
			
				this.Tracer.TraceOut();
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}
			
			return ret;
		}

		#endregion
        
		#region IDtmParameter Member

		protected override bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument)
		{
			bool ret = false;

			try
			{
				this.Tracer.TraceIn();

				XmlSeeker doc = new XmlSeeker(FdtXmlDocument);
				XmlNode attributeNode = null;

				// When the document carries no tag attribute, the stored tag is left unchanged.
				// Otherwise the tag is written before the base processes the rest of the document.
				attributeNode = doc.SelectSingleNode("//x:FDT/x:DtmDevice/@fdt:tag");
				if (attributeNode != null)
				{
					CWGenericDataType TagElement = this.BOModule.GetObject(DATASET.IOLINK_DATASET_STANDARD, (int)VAR.VarTag);
					TagElement.Value = attributeNode.InnerText;
				}

				ret = base.HandleIDtmParameter_SetParameters(parameterPath, FdtXmlDocument);

				this.Tracer.TraceOut();
			}
			catch(Exception e)
			{
				this.Tracer.Exception(TRACE_MODULE.CLIENT, e);
			}

			return ret;
		}

		#endregion
    
		#region IDtmInformation2 member

		protected override string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId)
		{
			// Builds the identification XML by string concatenation. When the request names no
			// known IO-Link device type, the result is an empty DeviceIdentifications element.
			string result = "<?xml version=\"1.0\" ?>\n" +
							"<FDT xmlns=\"x-schema:FDTIOLinkDeviceTypeIdentSchema.xml\" xmlns:iolinkident=\"x-schema:FDTIOLinkIdentSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">\n" +
							" <DeviceIdentifications fdt:busCategory=\"2C4CD8B8-D509-4ECB-94A7-019F12569C8B\" >\n";

			
			
			XmlSeeker doc = new XmlSeeker(request);
     		XmlNode namenode = null;
			
			// try to get the current device over the name
			namenode = doc.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/fdt:VersionInformation/@name");
			
			if(namenode != null)
			{
				IoLinkDeviceDescriptor devdesc = this.BOModule.DeviceDescriptorList.GetDescriptionByName(namenode.Value) as IoLinkDeviceDescriptor;

				if(devdesc != null)
				{
					// Manufacturer and type IDs use the same byte encoding as
					// DtmConsts.GetDTMInfo. Every revision, function and product field matches any
					// value through the .* pattern, so only the vendor and device IDs decide a
					// match.
					result += 	"   <DeviceIdentification iolinkident:idDTMSupportLevel=\"specificSupport\" >\n" +
						"     <IdManufacturer fdt:manufacturerId=\"" +
						ToolFunctions.MakeWord(devdesc.IoLinkVendorId1, devdesc.IoLinkVendorId2).ToString() +
						"\" />\n" +
						"     <IdTypeID fdt:deviceTypeId=\"" +
						ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0x00, devdesc.IoLinkDeviceId1), ToolFunctions.MakeWord(devdesc.IoLinkDeviceId2, devdesc.IoLinkDeviceId3)).ToString() +
						"\"/>\n" +
						"     <IdBusProtocolVersion iolinkident:iolinkRevision=\"\">\n" +
						"        <iolinkident:RegExpr match=\".*\"/>\n" +
						"     </IdBusProtocolVersion>\n" +
						"     <FunctionId iolinkident:functionId=\"\">\n" +
						"        <iolinkident:RegExpr match=\".*\"/>\n" +
						"     </FunctionId>\n" +
						"     <IdHardwareRevision iolinkident:hardwareRevision=\"\">\n" +
						"        <iolinkident:RegExpr match=\".*\"/>\n" +
						"     </IdHardwareRevision>\n" +
						"     <IdSoftwareRevision iolinkident:firmwareRevision=\"\">\n" +
						"        <iolinkident:RegExpr match=\".*\"/>\n" +
						"     </IdSoftwareRevision>\n" +
											"     <ProductId iolinkident:productId=\"\">\n" +
						"        <iolinkident:RegExpr match=\".*\"/>\n" +
						"     </ProductId>\n" +
						"   </DeviceIdentification>\n";
				}
			}

			result += 	"  </DeviceIdentifications>\n" +
						"</FDT>";

			return result;
		}
		
        /// <summary>
        /// The explicit interface member forwards to the base class method rather than directly to
        /// the override above.
        /// </summary>
        string IDtmInformation2.GetDeviceIdentificationInformation( string d, string e){
            return base.GetDeviceIdentificationInformation( d, e);
        }
        

		#endregion

	}
}
