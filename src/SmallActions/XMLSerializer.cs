/*
 * Round-trips XMLContainer through XmlSerializer in memory. Serialize writes a container holding
 * an empty InputModel list into a string, and Deserialize parses a fixed XML literal holding one
 * Entry element. Neither method returns or stores what it produces, so calling them has no effect
 * on app state.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Quavetia.Models;
using Quavetia.Models.XML;

namespace Quavetia.SmallActions
{
    public static class XMLSerializer
    {
        public static void Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(XMLContainer));
            var container = new XMLContainer(new List<InputModel>());
            var builder = new StringBuilder();
            using (TextWriter writer = new StringWriter(builder))
            {
                serializer.Serialize(writer, container);
            }

            var xml = builder.ToString();
        }

        public static void Deserialize()
        {
            // The Entry and Text element names match the XmlRoot and XmlElement names declared on
            // EntryInputModel.
            var xml = "<Container><Controls><Entry><Text>MojTest</Text></Entry></Controls></Container>";
            XmlSerializer serializer = new XmlSerializer(typeof(XMLContainer));
            using (TextReader reader = new StringReader(xml))
            {
                var result = (XMLContainer)serializer.Deserialize(reader);
            }
        }
    }
}
