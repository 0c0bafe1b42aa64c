/*
 * Base of the nodes of a print menu (menus and variables) from which the DTM renders its FDT
 * documentation (IDtmDocumentation).
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Logging;

namespace SELBERO.DTM.Printing
{
	/// <summary>
	/// A node of a print menu tree: a menu or a variable, identified by a label-module key.
	/// </summary>
	[ComVisible(false)]
	public abstract class PrintNode
	{
		#region Fields

		/// <summary>
		/// Tracer of the DTM.
		/// </summary>
		private DtmTracer m_Tracer;

		/// <summary>
		/// Id of the node (menu id or variable name).
		/// </summary>
		private string m_Id;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the node.
		/// </summary>
		/// <param name="tracer">Tracer of the DTM.</param>
		/// <param name="id">Menu id or variable name (a key of the label module).</param>
		protected PrintNode(DtmTracer tracer, string id)
		{
			m_Tracer = tracer;
			m_Id = id ?? "";
		}

		#endregion

		#region Properties

		/// <summary>
		/// Tracer of the DTM (may be null).
		/// </summary>
		public DtmTracer Tracer
		{
			get { return m_Tracer; }
		}

		/// <summary>
		/// Id of the node (menu id or variable name).
		/// </summary>
		public string Id
		{
			get { return m_Id; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Writes the documentation element(s) of this node.
		/// </summary>
		/// <param name="writer">Target writer, positioned inside the parent element.</param>
		/// <param name="bo">Business object holding the variables and texts.</param>
		/// <param name="documentationNamespace">Namespace of the documentation elements.</param>
		internal abstract void WriteXml(XmlWriter writer, BaseBo bo, string documentationNamespace);

		/// <summary>
		/// Returns the text of a label-module key, the key itself if there is none.
		/// </summary>
		/// <param name="bo">Business object with the label module.</param>
		/// <param name="key">The key.</param>
		/// <returns>The text.</returns>
		protected static string GetLabel(BaseBo bo, string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return "";
			}

			string text = bo.GetLangString(key, key);

			return CleanText(text ?? key);
		}

		/// <summary>
		/// Removes characters that XML cannot carry (e.g. control characters of device strings).
		/// </summary>
		/// <param name="text">The text (null gives "").</param>
		/// <returns>The text without invalid characters.</returns>
		protected static string CleanText(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}

			System.Text.StringBuilder clean = new System.Text.StringBuilder(text.Length);

			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];

				if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
				{
					clean.Append(c);
					clean.Append(text[++i]);
				}
				else if (XmlConvert.IsXmlChar(c))
				{
					clean.Append(c);
				}
			}

			return clean.ToString();
		}

		/// <summary>
		/// Traces an exception if a tracer is set.
		/// </summary>
		/// <param name="ex">The exception.</param>
		protected void TraceException(Exception ex)
		{
			if (m_Tracer != null)
			{
				m_Tracer.Exception(CWBaseDefinitions.TRACE_MODULE.TRC_DTM, ex);
			}
		}

		#endregion
	}
}
