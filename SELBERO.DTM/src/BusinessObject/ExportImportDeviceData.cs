/*
 * Saves the exportable variable values of the business object to an XML file and loads
 * them back (FDT function "export", buttons "save data" / "load data" of the UI).
 * File layout: <DtmData><DtmDeviceType name="<device type>"/><Variables>...</Variables></DtmData>.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using CWBaseDefinitions;
using SELBERO.DTM.Logging;

namespace SELBERO.DTM.BusinessObject
{
	/// <summary>
	/// Export and import of the device data of a business object to/from an XML file.
	/// </summary>
	[ComVisible(false)]
	public class ExportImportDeviceData
	{
		#region Constants

		/// <summary>
		/// Name of the document element.
		/// </summary>
		public const string CELEMENT_ROOT = "DtmData";

		/// <summary>
		/// Name of the element naming the device type of the data.
		/// </summary>
		public const string CELEMENT_DEVICETYPE = "DtmDeviceType";

		/// <summary>
		/// Name of the attribute of <see cref="CELEMENT_DEVICETYPE"/> holding the device type name.
		/// </summary>
		public const string CATTRIBUTE_NAME = "name";

		/// <summary>
		/// Name of the element holding the variables.
		/// </summary>
		public const string CELEMENT_VARIABLES = "Variables";

		/// <summary>
		/// Name of one variable element (written by the business object).
		/// </summary>
		public const string CELEMENT_VARIABLE = "Variable";

		/// <summary>
		/// File extension offered by the file dialog.
		/// </summary>
		public const string CFILE_EXTENSION = "xml";

		#endregion

		#region Fields

		/// <summary>
		/// Tracer of the DTM.
		/// </summary>
		private DtmTracer m_Tracer;

		/// <summary>
		/// Business object whose variables are exported / imported.
		/// </summary>
		private BaseBo m_Bo;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the exporter/importer.
		/// </summary>
		/// <param name="tracer">Tracer of the DTM.</param>
		/// <param name="bo">Business object whose variables are exported / imported.</param>
		public ExportImportDeviceData(DtmTracer tracer, BaseBo bo)
		{
			m_Tracer = tracer;
			m_Bo = bo;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Tracer of the DTM.
		/// </summary>
		public DtmTracer Tracer
		{
			get { return m_Tracer; }
		}

		#endregion

		#region Export / import

		/// <summary>
		/// Writes the exportable variables of the business object to an XML file.
		/// </summary>
		/// <param name="fileName">Target file; "" asks the frame for a file name.</param>
		/// <param name="variables">Names of the variables to write; empty (or null) = all exported variables.</param>
		/// <returns>True if the file was written.</returns>
		public bool ExportToFile(string fileName, string[] variables)
		{
			bool ret = false;

			try
			{
				if (m_Tracer != null)
				{
					m_Tracer.TraceIn();
				}

				if (string.IsNullOrEmpty(fileName))
				{
					fileName = AskFileName(true);
				}

				if (!string.IsNullOrEmpty(fileName))
				{
					XmlDocument doc = new XmlDocument();
					doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

					XmlElement root = doc.CreateElement(CELEMENT_ROOT);
					doc.AppendChild(root);

					XmlElement deviceType = doc.CreateElement(CELEMENT_DEVICETYPE);
					deviceType.SetAttribute(CATTRIBUTE_NAME, GetDeviceName());
					root.AppendChild(deviceType);

					XmlElement variablesNode = doc.CreateElement(CELEMENT_VARIABLES);
					root.AppendChild(variablesNode);

					if (m_Bo.ExportVariables(doc, variablesNode, EXPORT.EXPORT_ENABLED))
					{
						FilterVariables(variablesNode, variables);
						doc.Save(fileName);
						ret = true;
					}
				}

				if (m_Tracer != null)
				{
					m_Tracer.TraceOut();
				}
			}
			catch (Exception ex)
			{
				ret = false;
				TraceException(ex);
			}

			return ret;
		}

		/// <summary>
		/// Reads the variables of a file written by <see cref="ExportToFile"/> into the business object.
		/// A file of another device type is refused.
		/// </summary>
		/// <param name="fileName">Source file; "" asks the frame for a file name.</param>
		/// <param name="reserved1">Not used.</param>
		/// <param name="reserved2">Not used.</param>
		/// <param name="variables">Names of the variables to read; empty (or null) = all variables of the file.</param>
		/// <returns>True if the variables were imported.</returns>
		public bool ImportFromFile(string fileName, string reserved1, string reserved2, string[] variables)
		{
			bool ret = false;

			try
			{
				if (m_Tracer != null)
				{
					m_Tracer.TraceIn();
				}

				if (string.IsNullOrEmpty(fileName))
				{
					fileName = AskFileName(false);
				}

				if (!string.IsNullOrEmpty(fileName))
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(fileName);

					XmlElement root = doc.DocumentElement;
					XmlElement deviceType = FindChild(root, CELEMENT_DEVICETYPE);
					XmlElement variablesNode = FindChild(root, CELEMENT_VARIABLES);
					string fileDevice = (deviceType != null) ? deviceType.GetAttribute(CATTRIBUTE_NAME) : "";
					string dtmDevice = GetDeviceName();

					if (root == null || root.LocalName != CELEMENT_ROOT || variablesNode == null)
					{
						TraceException(new InvalidDataException("File '" + fileName + "' holds no DTM data."));
					}
					else if (fileDevice != dtmDevice)
					{
						TraceException(new InvalidDataException("File '" + fileName + "' holds data of device type '" +
							fileDevice + "', the DTM is of device type '" + dtmDevice + "'."));
					}
					else
					{
						FilterVariables(variablesNode, variables);
						ret = m_Bo.ImportVariables(variablesNode);
					}
				}

				if (m_Tracer != null)
				{
					m_Tracer.TraceOut();
				}
			}
			catch (Exception ex)
			{
				ret = false;
				TraceException(ex);
			}

			return ret;
		}

		#endregion

		#region Private helpers

		/// <summary>
		/// Asks the frame for a file name.
		/// </summary>
		/// <param name="save">True for a save dialog, false for an open dialog.</param>
		/// <returns>The file name, "" if cancelled or no frame dialog is available.</returns>
		private string AskFileName(bool save)
		{
			string fileName = "";

			if (m_Bo != null && m_Bo.DTMModule != null && m_Bo.DTMModule.Dialog != null)
			{
				fileName = m_Bo.DTMModule.Dialog.FdtFileDialog(save, CFILE_EXTENSION);
			}

			return fileName ?? "";
		}

		/// <summary>
		/// Device type name of the DTM ("" if unknown).
		/// </summary>
		/// <returns>The name.</returns>
		private string GetDeviceName()
		{
			string name = "";

			if (m_Bo != null && m_Bo.DTMModule != null)
			{
				name = m_Bo.DTMModule.DtmDeviceName;
			}

			return name ?? "";
		}

		/// <summary>
		/// Returns the first child element with the given local name.
		/// </summary>
		/// <param name="parent">Parent element (null gives null).</param>
		/// <param name="localName">Local name of the child.</param>
		/// <returns>The child, null if there is none.</returns>
		private static XmlElement FindChild(XmlElement parent, string localName)
		{
			if (parent != null)
			{
				foreach (XmlNode node in parent.ChildNodes)
				{
					XmlElement element = node as XmlElement;

					if (element != null && element.LocalName == localName)
					{
						return element;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Removes the variable elements whose name is not in the list.
		/// </summary>
		/// <param name="variablesNode">Node holding the &lt;Variable name=".."/&gt; elements.</param>
		/// <param name="variables">Names to keep; null or empty keeps everything.</param>
		private static void FilterVariables(XmlNode variablesNode, string[] variables)
		{
			if (variablesNode == null || variables == null || variables.Length == 0)
			{
				return;
			}

			HashSet<string> keep = new HashSet<string>(variables);
			List<XmlNode> remove = new List<XmlNode>();

			foreach (XmlNode node in variablesNode.ChildNodes)
			{
				XmlElement element = node as XmlElement;

				if (element != null && element.LocalName == CELEMENT_VARIABLE &&
					!keep.Contains(element.GetAttribute(CATTRIBUTE_NAME)))
				{
					remove.Add(node);
				}
			}

			foreach (XmlNode node in remove)
			{
				variablesNode.RemoveChild(node);
			}
		}

		/// <summary>
		/// Traces an exception (or a refused operation) if a tracer is set.
		/// </summary>
		/// <param name="ex">The exception.</param>
		private void TraceException(Exception ex)
		{
			if (m_Tracer != null)
			{
				m_Tracer.Exception(TRACE_MODULE.TRC_BO, ex);
			}
		}

		#endregion
	}
}
