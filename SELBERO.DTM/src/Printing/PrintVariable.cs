/*
 * A variable of the printed FDT documentation: label, current value and unit of one
 * business-object variable in one dataset.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Logging;

namespace SELBERO.DTM.Printing
{
	/// <summary>
	/// Variable node of a print menu tree; rendered as &lt;Variable name=".." label=".." value=".." unit=".."/&gt;.
	/// A variable the business object does not hold, or holds invalid for the device type, is left out;
	/// the value of an enumerated variable is printed as the text of its item.
	/// </summary>
	[ComVisible(false)]
	public class PrintVariable : PrintNode
	{
		#region Fields

		/// <summary>
		/// Dataset the value is taken from.
		/// </summary>
		private DATASET m_DataSet;

		/// <summary>
		/// Key of the label text ("" = the variable name).
		/// </summary>
		private string m_LabelVarName;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a variable node printing a value of the given dataset.
		/// </summary>
		/// <param name="tracer">Tracer of the DTM.</param>
		/// <param name="varName">Name of the variable in the business object.</param>
		/// <param name="dataSet">Dataset the value is taken from.</param>
		/// <param name="labelVarName">Key of the label text; "" uses the text of varName.</param>
		/// <param name="flag">Not used by the rendering.</param>
		/// <param name="extra">Not used by the rendering.</param>
		public PrintVariable(DtmTracer tracer, string varName, DATASET dataSet, string labelVarName, bool flag, object extra)
			: base(tracer, varName)
		{
			m_DataSet = dataSet;
			m_LabelVarName = labelVarName ?? "";
		}

		/// <summary>
		/// Creates a variable node printing the value of the WRITE dataset.
		/// </summary>
		/// <param name="tracer">Tracer of the DTM.</param>
		/// <param name="varName">Name of the variable in the business object.</param>
		/// <param name="labelVarName">Key of the label text; "" uses the text of varName.</param>
		/// <param name="flag">Not used by the rendering.</param>
		/// <param name="extra">Not used by the rendering.</param>
		public PrintVariable(DtmTracer tracer, string varName, string labelVarName, bool flag, object extra)
			: this(tracer, varName, DATASET.WRITE, labelVarName, flag, extra)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Name of the variable.
		/// </summary>
		public string VariableName
		{
			get { return Id; }
		}

		/// <summary>
		/// Dataset the value is taken from.
		/// </summary>
		public DATASET DataSet
		{
			get { return m_DataSet; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Writes &lt;Variable&gt; if the business object holds the variable valid in the dataset.
		/// </summary>
		/// <param name="writer">Target writer.</param>
		/// <param name="bo">Business object holding the variables and texts.</param>
		/// <param name="documentationNamespace">Namespace of the documentation elements.</param>
		internal override void WriteXml(XmlWriter writer, BaseBo bo, string documentationNamespace)
		{
			int id = bo.GetObjectId(Id);

			if (id < 0)
			{
				return;
			}

			CWGenericDataType var = bo.GetObject(m_DataSet, id);

			if (var == null || !var.Validity)
			{
				return;
			}

			string labelKey = (m_LabelVarName != "") ? m_LabelVarName : Id;
			string value = var.String;
			List<KeyValuePair<string, string>> items = bo.Texts.GetEnumItems(Id);

			if (items != null)
			{
				foreach (KeyValuePair<string, string> item in items)
				{
					if (item.Key == value)
					{
						value = item.Value;
					}
				}
			}

			writer.WriteStartElement("Variable", documentationNamespace);
			writer.WriteAttributeString("name", Id);
			writer.WriteAttributeString("label", GetLabel(bo, labelKey));
			writer.WriteAttributeString("value", CleanText(value));
			writer.WriteAttributeString("unit", CleanText(var.Unit));
			writer.WriteEndElement();
		}

		#endregion
	}
}
