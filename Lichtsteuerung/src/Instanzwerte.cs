/*
 * Holds what an instance assigns to a DMX channel: up to three integers, or a named variable that
 * replaces them. makeXML and setAttributes write and read these as XML attributes under a
 * caller-given prefix. getDMXWert picks one value by a spez code and, when wertboolvar is set,
 * looks up the variable by name in a caller-supplied list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public class Instanzwerte
    {
        public int wert=0;
        public int wert2 = 0;
        public int wert3 = 0; //für 16Bit, dann ist 2.Wert höher-, 3.Wert L-Byte
        public bool wertboolvar = false;
        public string wertvar = null;
        public int nr=0;
        public bool gesetzt = false; //DMX-Werte wurden per Instanz gesetzt (für Beenden...)

        /// <summary>
        /// Writes wertboolvar before wertvar, which setAttributes relies on. A null wertvar is
        /// written as an empty string, so it reads back as "" when wertboolvar is true.
        /// </summary>
        public void makeXML(System.Xml.XmlElement node, System.Xml.XmlDocument project, string prefix)
        {
            System.Xml.XmlAttribute att;
            att = project.CreateAttribute(prefix + "wert");
            att.InnerText = "" + wert;
            node.Attributes.Append(att);
            att = project.CreateAttribute(prefix + "wert2");
            att.InnerText = "" + wert2;
            node.Attributes.Append(att);
            att = project.CreateAttribute(prefix + "wert3");
            att.InnerText = "" + wert3;
            node.Attributes.Append(att);
            att = project.CreateAttribute(prefix + "wertboolvar");
            att.InnerText = "" + wertboolvar;
            node.Attributes.Append(att);
            att = project.CreateAttribute(prefix + "wertvar");
            att.InnerText = wertvar==null?"":wertvar;
            node.Attributes.Append(att);
            att = project.CreateAttribute(prefix + "gesetzt");
            att.InnerText = "" + gesetzt;
            node.Attributes.Append(att);
        }
        /// <summary>
        /// Unknown attributes and the three 16Bit names are ignored. Non-numeric integer text makes
        /// Convert.ToInt32 throw FormatException. Booleans are true only for "True", the text
        /// bool.ToString writes. wertvar is cleared unless wertboolvar was already read as true, so
        /// attribute order matters.
        /// </summary>
        public void setAttributes(System.Xml.XmlNode node, string prefix)
        {
            foreach (System.Xml.XmlAttribute att in node.Attributes)
            {
                if (att.Name == prefix + "wert") { wert = Convert.ToInt32(att.Value); }
                else if (att.Name == prefix + "wert2") { wert2 = Convert.ToInt32(att.Value); }
                else if (att.Name == prefix + "wert3") { wert3 = Convert.ToInt32(att.Value); }
                else if (att.Name == prefix + "wert16Bit") { }
                else if (att.Name == prefix + "wert216Bit") { }
                else if (att.Name == prefix + "wert316Bit") { }
                else if (att.Name == prefix + "wertboolvar") { wertboolvar = (att.Value == "True"); }
                else if (att.Name == prefix + "gesetzt") { gesetzt = (att.Value == "True"); }
                else if (prefix + "wertvar" == att.Name) { wertvar = att.Value; if (!wertboolvar) wertvar = null; }
            }

        }

        /// <summary>
        /// spez "1-1", "2-1" and "3-1" select wert, wert2 and wert3; any other code returns 0. Each
        /// collection item is cast to DMXVariable. The first variable whose Text equals wertvar
        /// wins; with no match the stored value stands. Example: wert2=40 and a matching variable
        /// with Wert2=200 gives 200 for "2-1".
        /// </summary>
        public int getDMXWert(System.Collections.IList collection, string spez)
        {
            int wert = 0;

                switch (spez)
                {
                    case "1-1":
                        wert = this.wert;
                        break;
                    case "2-1":
                        wert = this.wert2;
                        break;
                    case "3-1":
                        wert = this.wert3;
                        break;
                }


                if (this.wertboolvar)
                    foreach (DMXVariable var in collection) //Instanzwert kann Variable enthalten
                        if (var.Text == this.wertvar)
                        {
                            switch (spez)
                            {
                                case "1-1":
                                    wert = var.Wert;
                                    break;
                                case "2-1":
                                    wert = var.Wert2;
                                    break;
                                case "3-1":
                                    MessageBox.Show("Das Programm ist noch nicht vollständig: var.Wert3 gibt es noch nicht...");
                                    wert = var.Wert2;
                                    break;
                            }
                            break;
                        }

            return wert;
        }

        /// <summary>
        /// nr and gesetzt are not copied, so the copy has nr 0 and gesetzt false.
        /// </summary>
        internal Instanzwerte copy()
        {
            Instanzwerte copy = new Instanzwerte();
            copy.wert = this.wert;
            copy.wert2 = this.wert2;
            copy.wert3 = this.wert3;
            copy.wertboolvar = this.wertboolvar;
            copy.wertvar = this.wertvar;
            return copy;
        }


        /// <summary>
        /// Example: nr 3 with values 10, 0, 255 gives "Nr.3: 10 : 0 : 255".
        /// </summary>
        public override string ToString()
        {
            return "Nr." + this.nr + ": " + this.wert + " : " + this.wert2 + " : " + this.wert3;
        }

    }
}
