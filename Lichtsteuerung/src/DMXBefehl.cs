using System;
using System.Xml;

namespace Lichtsteuerung
{
    /// <summary>
    /// One channel command. With two channels the value is 16 bit: high byte on the first
    /// channel, low byte on the second.
    /// </summary>
    public class DMXBefehl
    {
        public int[] kanal;
        public int wert;
        public Type.Befehlsart befehlsart;

        public DMXBefehl(int[] kanal, int wert, Type.Befehlsart befehlsart)
        {
            this.kanal = kanal;
            this.wert = wert;
            this.befehlsart = befehlsart;
        }

        public DMXBefehl(int[] kanal, int wert) : this(kanal, wert, Type.Befehlsart.normal) { }

        /// <summary>
        /// Writes the channels (comma separated), the value and the kind as attributes.
        /// </summary>
        public void makeXML(XmlElement node, XmlDocument project)
        {
            XmlAttribute att = project.CreateAttribute("kanal");
            att.InnerText = String.Join(",", Array.ConvertAll(kanal, k => k.ToString()));
            node.Attributes.Append(att);
            att = project.CreateAttribute("wert");
            att.InnerText = wert + "";
            node.Attributes.Append(att);
            att = project.CreateAttribute("befehlsart");
            att.InnerText = befehlsart.ToString();
            node.Attributes.Append(att);
        }

        public void setAttributes(XmlNode node)
        {
            kanal = Array.ConvertAll(node.Attributes.GetNamedItem("kanal").Value.Split(','), k => Convert.ToInt32(k));
            wert = Convert.ToInt32(node.Attributes.GetNamedItem("wert").Value);
            befehlsart = (Type.Befehlsart)Enum.Parse(typeof(Type.Befehlsart), node.Attributes.GetNamedItem("befehlsart").Value);
        }
    }
}
