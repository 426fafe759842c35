/*
 * A named color of three integer values, k1 to k3, that can be shown as text, saved to XML, loaded
 * from XML and copied. makeXML appends a new child "Farbenitem" element holding the text and k1 to
 * k3 as attributes. setAttributes reads that same shape from the node it is given, so it expects
 * that child element. ToString gives, for example, "Rot:255 0 0".
 */
using System;
using System.Xml;

namespace Lichtsteuerung
{
    public class Farbenitem
    {
        public string text;
        public int k1 = 0, k2 = 0, k3 = 0;


        public override string ToString()
        {
            return text + ":" + this.k1 + " " + this.k2 + " " + this.k3;
        }

        internal void makeXML(XmlElement node, XmlDocument project)
        {
            XmlElement element = project.CreateElement("Farbenitem");
            element.InnerText = this.text;
            node.AppendChild(element);
            XmlAttribute att = project.CreateAttribute("k1");
            att.InnerText = this.k1.ToString();
            element.Attributes.Append(att);
            att = project.CreateAttribute("k2");
            att.InnerText = this.k2.ToString();
            element.Attributes.Append(att);
            att = project.CreateAttribute("k3");
            att.InnerText = this.k3.ToString();
            element.Attributes.Append(att);
        }

        internal void setAttributes(XmlNode node)
        {
           this.text = node.InnerText;
           // A missing attribute makes this line throw; the text has already been set by then.
           this.k1 = Convert.ToInt32(node.Attributes.GetNamedItem("k1").Value);
           this.k2 = Convert.ToInt32(node.Attributes.GetNamedItem("k2").Value);
           this.k3 = Convert.ToInt32(node.Attributes.GetNamedItem("k3").Value);
        }

        internal Farbenitem copy()
        {
            Farbenitem neu = new Farbenitem();
            neu.text = this.text;
            neu.k1 = this.k1;
            neu.k2 = this.k2;
            neu.k3 = this.k3;
            return neu;
        }
    }
}
