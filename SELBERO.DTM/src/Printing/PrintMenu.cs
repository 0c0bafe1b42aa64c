/*
 * A menu of the printed FDT documentation: a labelled group of sub menus and variables.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Logging;

namespace SELBERO.DTM.Printing
{
	/// <summary>
	/// Menu node of a print menu tree; rendered as &lt;Menu name=".." label=".."&gt; holding its sub nodes.
	/// </summary>
	[ComVisible(false)]
	public class PrintMenu : PrintNode
	{
		#region Fields

		/// <summary>
		/// Sub nodes in the order they were added.
		/// </summary>
		private List<PrintNode> m_SubNodes = new List<PrintNode>();

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a menu.
		/// </summary>
		/// <param name="tracer">Tracer of the DTM.</param>
		/// <param name="menuId">Menu id; its text in the label module is the menu label.</param>
		public PrintMenu(DtmTracer tracer, string menuId)
			: base(tracer, menuId)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The sub nodes of the menu.
		/// </summary>
		public IList<PrintNode> SubNodes
		{
			get { return m_SubNodes.AsReadOnly(); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Appends a sub menu or variable (null is ignored).
		/// </summary>
		/// <param name="node">The node.</param>
		public void AddSubNode(PrintNode node)
		{
			if (node != null)
			{
				m_SubNodes.Add(node);
			}
		}

		/// <summary>
		/// Writes &lt;Menu&gt; with all sub nodes.
		/// </summary>
		/// <param name="writer">Target writer.</param>
		/// <param name="bo">Business object holding the variables and texts.</param>
		/// <param name="documentationNamespace">Namespace of the documentation elements.</param>
		internal override void WriteXml(XmlWriter writer, BaseBo bo, string documentationNamespace)
		{
			writer.WriteStartElement("Menu", documentationNamespace);
			writer.WriteAttributeString("name", Id);
			writer.WriteAttributeString("label", GetLabel(bo, Id));
			WriteSubNodes(writer, bo, documentationNamespace);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the sub nodes in order.
		/// </summary>
		/// <param name="writer">Target writer.</param>
		/// <param name="bo">Business object holding the variables and texts.</param>
		/// <param name="documentationNamespace">Namespace of the documentation elements.</param>
		protected void WriteSubNodes(XmlWriter writer, BaseBo bo, string documentationNamespace)
		{
			foreach (PrintNode node in m_SubNodes)
			{
				node.WriteXml(writer, bo, documentationNamespace);
			}
		}

		#endregion
	}
}
