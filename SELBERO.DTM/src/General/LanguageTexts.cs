/*
 * Texts of the DTM in one language, read from Texts_<language>.xml of the data path: a text per
 * Label, Menu, Var or Msg key and the item lists of enumerated variables. Missing languages fall
 * back to English.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SDKTYPELIBLib;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// Texts and enum item lists by key; the label module the GUI requests.
	/// </summary>
	public class LanguageTexts : ISDKLabelModule
	{
		private readonly Dictionary<string, string> m_Texts = new Dictionary<string, string>();
		private readonly Dictionary<string, List<KeyValuePair<string, string>>> m_Enums = new Dictionary<string, List<KeyValuePair<string, string>>>();

		/// <summary>
		/// Reads the texts of the language ("EN", "DE", ...) from datapath.
		/// </summary>
		public LanguageTexts(string datapath, string language)
		{
			string file = Path.Combine(datapath, "Texts_" + language + ".xml");
			if (!File.Exists(file))
			{
				file = Path.Combine(datapath, "Texts_EN.xml");
			}
			if (!File.Exists(file))
			{
				return;
			}

			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			foreach (XmlElement text in doc.DocumentElement.SelectNodes("Text"))
			{
				m_Texts[text.GetAttribute("key")] = text.InnerText;
			}
			foreach (XmlElement list in doc.DocumentElement.SelectNodes("Enum"))
			{
				List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
				foreach (XmlElement item in list.SelectNodes("Item"))
				{
					items.Add(new KeyValuePair<string, string>(item.GetAttribute("value"), item.InnerText));
				}
				m_Enums[list.GetAttribute("key")] = items;
			}
		}

		/// <summary>
		/// Text of key, or dflt when there is none.
		/// </summary>
		public string GetText(string key, string dflt)
		{
			string text;
			return m_Texts.TryGetValue(key, out text) ? text : dflt;
		}

		/// <summary>
		/// Item list (value, text) of an enumerated variable, or null.
		/// </summary>
		public List<KeyValuePair<string, string>> GetEnumItems(string key)
		{
			List<KeyValuePair<string, string>> items;
			return m_Enums.TryGetValue(key, out items) ? items : null;
		}
	}
}
