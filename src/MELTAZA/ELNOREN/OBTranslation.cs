// OBTranslation: reads a text database (*.dat) and gives the text stored for an id in one language.
//
// Text database format (XML, UTF-8):
//
//   <?xml version="1.0" encoding="utf-8"?>
//   <TextDatabase>
//     <Text id="10000" language="en">left</Text>
//     <Text id="10000" language="de">links</Text>
//   </TextDatabase>
//
// - one <Text> element per id and language, directly under the root element <TextDatabase>;
// - id: the text id (a long); language: compared with the language asked for, ignoring case;
// - the element's inner text is the translation (XML escapes such as &lt; apply; it may be empty).
// GetTranslation(id, defaultText) returns defaultText when the file is missing, when xml is false
// (the product's text databases are all XML) or when the file holds no <Text> for that id and language.
// GetTranslation(id) does the same with "" as the default.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace MELTAZA.ELNOREN
{
	public class OBTranslation
	{
		private Dictionary<long, string> texts = new Dictionary<long, string>();

		public OBTranslation(string textDbPath, string language, bool xml)
		{
			if (!xml || string.IsNullOrEmpty(textDbPath) || !File.Exists(textDbPath))
				return;

			XmlDocument doc = new XmlDocument();
			doc.Load(textDbPath);
			foreach (XmlElement text in doc.SelectNodes("/TextDatabase/Text"))
			{
				if (string.Compare(text.GetAttribute("language"), language ?? "", true, CultureInfo.InvariantCulture) == 0)
					texts[long.Parse(text.GetAttribute("id"), CultureInfo.InvariantCulture)] = text.InnerText;
			}
		}

		public string GetTranslation(long id)
		{
			return GetTranslation(id, "");
		}

		public string GetTranslation(long id, string defaultText)
		{
			string text;
			return texts.TryGetValue(id, out text) ? text : defaultText;
		}
	}
}
