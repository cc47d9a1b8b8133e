/*
 * Fills a text table from XML, taking each "word" element's id and text attributes.
 */
namespace BRITEVEX.Core
{
    using System.Xml;
    using System.IO;
    using System.Collections.Generic;

    public static class TextManagerUtils
    {
        public static void ParseXML(string xmlContent, SMDictionary<string, string> textTable)
        {
            XmlTextReader reader = new XmlTextReader(new StringReader(xmlContent));
            // A null XmlResolver keeps the reader from resolving external resources such as a DTD.
            reader.XmlResolver = null;
            textTable.Clear();

            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                if (reader.Name != "word")
                {
                    continue;
                }

                string id = reader.GetAttribute("id");
                string value = reader.GetAttribute("text");
                // Elements with a missing or empty text attribute are skipped, and a repeated id
                // overwrites the earlier value. The table was cleared first, so it holds only this
                // document's words.
                if (!string.IsNullOrEmpty(value))
                {
                    textTable[id] = value;
                }
            }

            reader.Close();
        }
    }
}
