/*
 * The business object's data as the SDK manager serves it to the GUI: values and attributes of
 * the variables, label texts and enum item lists, writes through WriteGUIValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CWBaseDefinitions;
using CWGenericBase;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using XPComponent.CustomSDK1Manager;

namespace SELBERO.DTM.Dtm
{
	/// <summary>
	/// Serves the variables of a DTM's business object to the SDK manager.
	/// </summary>
	internal class SdkDataProvider : IXPDataProvider
	{
		private readonly BaseDTM m_Dtm;
		private readonly GuiConnector m_Connector;

		public SdkDataProvider(BaseDTM dtm, GuiConnector connector)
		{
			m_Dtm = dtm;
			m_Connector = connector;
			// Turns the business object's numeric id into the variable name before raising
			// Changed, so subscribers always receive names; the attributes flag is passed through
			// unchanged.
			dtm.BOModule.ObjectChanged += delegate(int id, bool attributes)
			{
				// Copying the event to a local first means a handler removed between the null
				// check and the call cannot cause a null reference.
				Action<string, bool> handler = Changed;
				if (handler != null)
				{
					handler(m_Dtm.BOModule.GetObjectName(id), attributes);
				}
			};
		}

		public event Action<string, bool> Changed;

		public string DataPath { get { return m_Dtm.BOModule.DataPath; } }

		/// <summary>
		/// Variables, and menus or labels that have a text.
		/// </summary>
		public bool IsKnown(string name)
		{
			// A name is known if it is a business object variable (id 0 or above) or if the label
			// module has a text for it. The null default makes a missing text come back as null.
			return m_Dtm.BOModule.GetObjectId(name) >= 0 || m_Dtm.BOModule.Texts.GetText(name, null) != null;
		}

		public bool TryGetAttribute(string variable, enumSDKStdAttributeObserver attribute, out object value)
		{
			int id = m_Dtm.BOModule.GetObjectId(variable);
			// IsDeviceValue selects the data set. Device values come from ENDAT and all others
			// from WRITE.
			CWGenericDataType var = m_Dtm.BOModule.GetObject(m_Dtm.BOModule.IsDeviceValue(id) ? DATASET.ENDAT : DATASET.WRITE, id);
			value = null;
			switch (attribute)
			{
				// Labels and tooltips are answered before the null check, so a menu or label name
				// without a variable still gets a text. That text falls back to the name itself.
				case enumSDKStdAttributeObserver.SDKOBSERVER_LABEL:
				case enumSDKStdAttributeObserver.STD_ATTR_OBS_X_TOOLTIP:
					value = m_Dtm.BOModule.GetLangString(variable, variable);
					return true;
			}
			if (var == null)
			{
				return false;
			}
			switch (attribute)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
					value = var.Value;
					return true;
				case enumSDKStdAttributeObserver.STD_ATTR_OBS_NAME:
					value = var.String;
					return true;
				case enumSDKStdAttributeObserver.SDKOBSERVER_UNIT:
					value = var.Unit;
					return true;
				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					value = var.Validity;
					return true;
				case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					value = (int)var.Handling;
					return true;
				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					// Only pending writes get a real status; every other variable reports the
					// invalid status.
					value = m_Dtm.BOModule.IsToBeWritten(var.ID) ? enumSDKObserverStatusType.eSDKObsStatusToBeWritten : enumSDKObserverStatusType.eSDKObsStatusInvalidStatus;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Label text, or the item list "value=text|..." of an enumerated variable with the items it accepts.
		/// </summary>
		public bool TryGetLabel(string name, enumLabelModuleObserverType type, string languageId, out object value)
		{
			value = null;
			switch (type)
			{
				case enumLabelModuleObserverType.LABELOBSERVER_TEXT:
					value = m_Dtm.BOModule.GetLangString(name, name);
					return true;
				case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
					// For example, items (0,Off), (1,On), (2,Auto) for a variable whose TryConvert
					// accepts only 0 and 1 give "0=Off|1=On". If the name is no variable, var is
					// null and all items are kept.
					List<KeyValuePair<string, string>> items = m_Dtm.BOModule.Texts.GetEnumItems(name);
					if (items == null)
					{
						return false;
					}
					CWGenericDataType var = m_Dtm.BOModule.GetObject(DATASET.WRITE, m_Dtm.BOModule.GetObjectId(name));
					StringBuilder list = new StringBuilder();
					foreach (KeyValuePair<string, string> item in items)
					{
						object converted;
						if (var != null && !var.TryConvert(item.Key, out converted))
						{
							continue;
						}
						// The separator is added only before the second and later items, so the
						// list neither starts nor ends with "|".
						list.Append(list.Length == 0 ? "" : "|").Append(item.Key).Append('=').Append(item.Value);
					}
					value = list.ToString();
					return true;
			}
			return false;
		}

		public bool Write(string variable, object value)
		{
			int id = m_Dtm.BOModule.GetObjectId(variable);
			// Unknown names fail without writing anything. A null value from the GUI is written as
			// 1.
			return id >= 0 && m_Dtm.BOModule.WriteGUIValue(DATASET.WRITE, id, value ?? 1);
		}

		public object GetModule(string name)
		{
			return m_Dtm.Components.GetComponent(name);
		}

		public void ErrorMessage(string text)
		{
			m_Dtm.Events.OnErrorMessage(text);
		}

		public void DestroyModule(string moduleId)
		{
			// The module id is used as the invoke id of the GUI session the frame is asked to
			// close.
			m_Connector.Close(moduleId);
		}
	}
}
