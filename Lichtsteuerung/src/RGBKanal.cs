using System;
using System.Xml;

namespace Lichtsteuerung
{
    /// <summary>
    /// Rot-, Grün- und Blaukanal eines Barabschnitts.
    /// </summary>
    public class RGBKanal
    {
        public DMXElement rotkanal, gruenkanal, blaukanal;
        // ids aus der Konfigurationsdatei, -1 = kein Kanal
        public int rotid = -1, gruenid = -1, blauid = -1;

        /// <summary>
        /// Reads only the ids; linking them to DMXElement objects happens elsewhere. Other
        /// attributes are ignored, and Convert.ToInt32 throws on non-numeric values.
        /// </summary>
        internal void setAttributes(XmlNode node)
        {
            foreach (XmlAttribute attribut in node.Attributes)
            {
                switch (attribut.Name)
                {
                    case "rotkanal":
                        rotid = Convert.ToInt32(attribut.Value);
                        break;
                    case "gruenkanal":
                        gruenid = Convert.ToInt32(attribut.Value);
                        break;
                    case "blaukanal":
                        blauid = Convert.ToInt32(attribut.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the ids of the linked elements, not rotid, gruenid or blauid. A channel without
        /// an element is left out and reads back as -1.
        /// </summary>
        internal void getAttributes(XmlNode node, XmlDocument doc)
        {
            XmlNode rgbkanal = doc.CreateElement("rgbkanal");
            node.AppendChild(rgbkanal);
            XmlAttribute attribute;
            if (rotkanal != null)
            {
                attribute = doc.CreateAttribute("rotkanal");
                attribute.InnerText = rotkanal.id + "";
                rgbkanal.Attributes.Append(attribute);
            }
            if (gruenkanal != null)
            {
                attribute = doc.CreateAttribute("gruenkanal");
                attribute.InnerText = gruenkanal.id + "";
                rgbkanal.Attributes.Append(attribute);
            }
            if (blaukanal != null)
            {
                attribute = doc.CreateAttribute("blaukanal");
                attribute.InnerText = blaukanal.id + "";
                rgbkanal.Attributes.Append(attribute);
            }
        }
    }
}
