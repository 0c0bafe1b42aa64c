/*
 * Root of a print menu tree; renders the whole tree as FDT documentation XML
 * (DTMDocumentationSchema) for IDtmDocumentation.GetDocumentation.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.Logging;

namespace SELBERO.DTM.Printing
{
	/// <summary>
	/// Root menu of a print menu tree, registered at the business object and looked up by its id.
	/// </summary>
	[ComVisible(false)]
	public class PrintRootMenu : PrintMenu
	{
		#region Constants

		/// <summary>
		/// Namespace of the FDT documentation schema (default namespace of the result).
		/// </summary>
		public const string CNAMESPACE_DOCUMENTATION = "x-schema:DTMDocumentationSchema.xml";

		/// <summary>
		/// Namespace of the FDT data types schema (prefix fdt).
		/// </summary>
		public const string CNAMESPACE_FDT = "x-schema:FDTDataTypesSchema.xml";

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a root menu.
		/// </summary>
		/// <param name="tracer">Tracer of the DTM.</param>
		/// <param name="menuId">Menu id; its text in the label module is the documentation title.</param>
		public PrintRootMenu(DtmTracer tracer, string menuId)
			: base(tracer, menuId)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Id of the root menu (key under which the business object finds it).
		/// </summary>
		public string MenuId
		{
			get { return Id; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Renders the FDT documentation of the menu tree with the current values of the DTM's
		/// business object.
		/// </summary>
		/// <param name="dtm">The DTM; its BOModule holds variables and texts.</param>
		/// <returns>The documentation XML; "" if the menu has no sub nodes or rendering failed.</returns>
		public string GetPrintXml(BaseDTM dtm)
		{
			string result = "";

			try
			{
				if (Tracer != null)
				{
					Tracer.TraceIn();
				}

				BaseBo bo = (dtm != null) ? dtm.BOModule : null;

				if (bo != null && SubNodes.Count > 0)
				{
					StringBuilder text = new StringBuilder();
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.OmitXmlDeclaration = true;
					settings.Indent = false;
					settings.Encoding = Encoding.UTF8;

					using (StringWriter stringWriter = new StringWriter(text))
					using (XmlWriter writer = XmlWriter.Create(stringWriter, settings))
					{
						writer.WriteStartElement("FDT", CNAMESPACE_DOCUMENTATION);
						// declared explicitly so that the default namespace comes first
						writer.WriteAttributeString("xmlns", null, null, CNAMESPACE_DOCUMENTATION);
						writer.WriteAttributeString("xmlns", "fdt", null, CNAMESPACE_FDT);
						writer.WriteStartElement("Documentation", CNAMESPACE_DOCUMENTATION);
						writer.WriteAttributeString("title", GetLabel(bo, Id));
						WriteSubNodes(writer, bo, CNAMESPACE_DOCUMENTATION);
						writer.WriteEndElement();
						writer.WriteEndElement();
						writer.Flush();
					}

					result = "<?xml version=\"1.0\"?>\n" + text.ToString();
				}

				if (Tracer != null)
				{
					Tracer.TraceOut();
				}
			}
			catch (Exception ex)
			{
				result = "";
				TraceException(ex);
			}

			return result;
		}

		#endregion
	}
}
