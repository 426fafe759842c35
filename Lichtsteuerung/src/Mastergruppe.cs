/*
 * Represents a group that master elements refer to; its only persisted setting is a short name.
 * getAttributes writes it as a Kuerzel attribute, empty when unset, and setAttributes reads it
 * back and ignores all other attributes. It returns an empty list of default commands.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;


namespace Lichtsteuerung
{
    public class Mastergruppe : DMXObject
    {
        public Mastergruppe(string pname)
        {
            this.Text = pname;
            
        }
        public void getAttributes(XmlNode node, XmlDocument doc)
        {
            XmlAttribute att = doc.CreateAttribute("Kuerzel");
            att.InnerText = this.kuerzel == null? "" : this.kuerzel;
            node.Attributes.Append(att);
        }
        public void setAttributes(XmlNode node)
        {
            foreach (XmlAttribute att in node.Attributes)
            {
                switch (att.Name)
                {
                    case "Kuerzel":
                        kuerzel = att.Value;
                        break;
                }
            } 
        }
        public override IEnumerable<DMXBefehl> getDefaultCommand()
        {
            return new List<DMXBefehl>();
        }
    }
}
