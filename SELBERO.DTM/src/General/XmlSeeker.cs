/*
 * Loads an FDT XML document (as passed by the frame) and runs XPath queries on it with the
 * usual FDT prefixes already bound: "x" = default namespace of the document element,
 * "fdt" = FDT data types schema, plus every prefix declared on the document element.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// XPath access to an FDT XML document with pre-registered namespace prefixes.
	/// </summary>
	[ComVisible(false)]
	public class XmlSeeker
	{
		#region Constants

		/// <summary>
		/// Prefix bound to the default namespace of the document element.
		/// </summary>
		public const string CPREFIX_DEFAULT = "x";

		/// <summary>
		/// Prefix of the FDT data types schema.
		/// </summary>
		public const string CPREFIX_FDT = "fdt";

		/// <summary>
		/// Namespace of the FDT data types schema.
		/// </summary>
		public const string CNAMESPACE_FDT = "x-schema:FDTDataTypesSchema.xml";

		#endregion

		#region Fields

		/// <summary>
		/// The loaded document (null if the text could not be loaded).
		/// </summary>
		private XmlDocument m_Document = null;

		/// <summary>
		/// Prefix bindings used for the queries.
		/// </summary>
		private XmlNamespaceManager m_NamespaceManager = null;

		/// <summary>
		/// Default namespace of the document element ("" if none).
		/// </summary>
		private string m_DefaultNamespace = "";

		#endregion

		#region Constructor

		/// <summary>
		/// Loads the document. Invalid XML gives a seeker whose queries return null.
		/// </summary>
		/// <param name="xml">The XML text.</param>
		public XmlSeeker(string xml)
		{
			if (string.IsNullOrEmpty(xml))
			{
				return;
			}

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				m_Document = doc;
				InitNamespaces();
			}
			catch (XmlException)
			{
				m_Document = null;
				m_NamespaceManager = null;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The loaded document, null if the text was not valid XML.
		/// </summary>
		public XmlDocument Document
		{
			get { return m_Document; }
		}

		#endregion

		#region Queries

		/// <summary>
		/// Returns the first node matching an XPath expression.
		/// </summary>
		/// <param name="xpath">XPath using the prefixes x, fdt and those of the document element.</param>
		/// <returns>The node, or null when nothing matches (or the expression is invalid).</returns>
		public XmlNode SelectSingleNode(string xpath)
		{
			XmlNodeList list = SelectNodes(xpath);

			if (list != null && list.Count > 0)
			{
				return list[0];
			}

			return null;
		}

		/// <summary>
		/// Returns all nodes matching an XPath expression.
		/// </summary>
		/// <param name="xpath">XPath using the prefixes x, fdt and those of the document element.</param>
		/// <returns>The nodes, or null when the document or the expression is invalid.</returns>
		public XmlNodeList SelectNodes(string xpath)
		{
			if (m_Document == null || string.IsNullOrEmpty(xpath))
			{
				return null;
			}

			string query = xpath;

			// Without a default namespace the elements have no namespace at all: the x prefix
			// then means "no namespace" and is dropped from the expression.
			if (m_DefaultNamespace == "")
			{
				query = Regex.Replace(query, @"(?<![\w\-\.:])" + CPREFIX_DEFAULT + ":", "");
			}

			try
			{
				return m_Document.SelectNodes(query, m_NamespaceManager);
			}
			catch (System.Xml.XPath.XPathException)
			{
				return null;
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		#endregion

		#region Private helpers

		/// <summary>
		/// Binds the prefixes of the document element, x and fdt.
		/// </summary>
		private void InitNamespaces()
		{
			m_NamespaceManager = new XmlNamespaceManager(m_Document.NameTable);
			XmlElement root = m_Document.DocumentElement;

			if (root == null)
			{
				return;
			}

			m_DefaultNamespace = root.NamespaceURI ?? "";

			// prefixes declared on the document element
			foreach (XmlAttribute attr in root.Attributes)
			{
				if (attr.Prefix == "xmlns" && attr.LocalName != "xml" && attr.Value != "")
				{
					m_NamespaceManager.AddNamespace(attr.LocalName, attr.Value);
				}
			}

			if (m_DefaultNamespace != "")
			{
				m_NamespaceManager.AddNamespace(CPREFIX_DEFAULT, m_DefaultNamespace);
			}

			// fdt always means the FDT data types schema
			m_NamespaceManager.AddNamespace(CPREFIX_FDT, CNAMESPACE_FDT);
		}

		#endregion
	}
}
