/*
 * One target step of a pattern: up to three DMX values plus a transition time and a hold time,
 * each counted in units of 100 per frame. Points are built from live instance values or from XML
 * and written back by createNode. getCommands turns a point into one frame of DMXBefehl commands
 * for a DMXElement. Given the preceding point, it instead returns the interpolated frames that
 * lead from that point to this one. getCommand picks the channels for each value from the
 * element's gui type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

namespace Lichtsteuerung
{
    public class Punkt
    {
        /// <summary>
        /// wechselzeit and verweilzeit are divided by 100 with integer division to get frame
        /// counts, so values below 100 give no frames.
        /// </summary>
        public int wert1, wert2, wert3,wechselzeit,verweilzeit;

        private String name;

        /// <summary>
        /// erstellt ein neues Element aus einer Instanz
        /// </summary>
        public Punkt(Instanzwerte iw,int nr,int wzeit,int vzeit)
        {
            wert1 = iw.wert;
            wert2 = iw.wert2;
            wert3 = iw.wert3;
            wechselzeit = wzeit;
            verweilzeit = vzeit;
            name = "Ziel" +nr;

        }
        /// <summary>
        /// erstellt ein neues Objekt aus einem XML-Knoten
        /// </summary>
        public Punkt(XmlNode child)
        {
            //Werte auslesen
            name = child.Attributes.GetNamedItem("Name").Value;
            // A missing attribute makes GetNamedItem return null and the Value access throw. Text
            // that is not an integer makes Convert.ToInt32 throw FormatException.
            wert1 = Convert.ToInt32(child.Attributes.GetNamedItem("wert1").Value);
            wert2 = Convert.ToInt32(child.Attributes.GetNamedItem("wert2").Value);
            wert3 = Convert.ToInt32(child.Attributes.GetNamedItem("wert3").Value);
            wechselzeit = Convert.ToInt32(child.Attributes.GetNamedItem("wechselzeit").Value);
            verweilzeit = Convert.ToInt32(child.Attributes.GetNamedItem("verweilzeit").Value);
        }

        public override string ToString()
        {
            return name + ", W1 " + wert1 + ", W2 " + wert2 + ", W3 " + wert3 + ", Wechsel " + wechselzeit + ", Verweil " + verweilzeit;
        }

        internal void createNode(XmlNode nodePunkt, XmlDocument doc)
        {
            XmlAttribute attribute;
            attribute = doc.CreateAttribute("Name");
            attribute.InnerText = name.Replace(" ", "_");
            nodePunkt.Attributes.Append(attribute);
            attribute = doc.CreateAttribute("wert1");
            attribute.InnerText = ("" + wert1).Replace(" ", "_");
            nodePunkt.Attributes.Append(attribute);
            attribute = doc.CreateAttribute("wert2");
            attribute.InnerText = (""+wert2).Replace(" ", "_");
            nodePunkt.Attributes.Append(attribute);
            attribute = doc.CreateAttribute("wert3");
            attribute.InnerText = (""+wert3).Replace(" ", "_");
            nodePunkt.Attributes.Append(attribute);
            attribute = doc.CreateAttribute("wechselzeit");
            attribute.InnerText = ("" + wechselzeit).Replace(" ", "_");
            nodePunkt.Attributes.Append(attribute);
            attribute = doc.CreateAttribute("verweilzeit");
            attribute.InnerText = ("" + verweilzeit).Replace(" ", "_");
            nodePunkt.Attributes.Append(attribute);
        }

        internal List<DMXBefehl> getCommands(DMXElement el)
        {
            return getCommand(el,wert1,wert2,wert3);
        }
        /// <summary>
        /// Frame count and step both come from the previous point's wechselzeit. Example: vorher
        /// wert1 0, wechselzeit 400, this wert1 100 gives a step of 100/4 = 25 and frames 0, 25,
        /// 50, 75. This point's own value comes from the following getCommands(el) call. With
        /// wechselzeit 150 there is one frame, and the step is the difference divided by 1.5.
        /// </summary>
        internal List<List<DMXBefehl>> getCommands(DMXElement el,Punkt vorher)
        {
            List<List<DMXBefehl>> befehle=new List<List<DMXBefehl>>();
            double dw1, dw2, dw3,dwert1,dwert2,dwert3;
            dwert1 = vorher.wert1;
            dwert2 = vorher.wert2;
            dwert3 = vorher.wert3;
            dw1 = (this.wert1 - vorher.wert1) / ((double)vorher.wechselzeit / 100);
            dw2 = (this.wert2 - vorher.wert2) / ((double)vorher.wechselzeit / 100);
            dw3 = (this.wert3 - vorher.wert3) / ((double)vorher.wechselzeit / 100);
            for (int i = 0; i < vorher.wechselzeit / 100; i++)
            {
                // Convert.ToInt32 rounds halves to the nearest even number, so 12.5 is sent as 12
                // and 13.5 as 14.
                List<DMXBefehl> liste = getCommand(el, Convert.ToInt32(dwert1),Convert.ToInt32(dwert2),Convert.ToInt32(dwert3));
                befehle.Add(liste);
                dwert1 += dw1;
                dwert2 += dw2;
                dwert3+=dw3;
            }
            return befehle;
        }

        /// <summary>
        /// Any gui value not listed returns an empty list. Spiegel in 16-bit mode sends each value
        /// to a pair of channels, and ColorPicker is the only case that uses w3.
        /// </summary>
        private List<DMXBefehl> getCommand(DMXElement el, int w1, int w2,int w3)
        {
            List<DMXBefehl> commands = new List<DMXBefehl>();

            switch (el.gui)
            {
                case "Schieber":
                case "SchieberMitBild":
                case "Dropdown":
                case "Button":
                    commands.Add(new DMXBefehl(new int[1] { el.getKanal("1-1") }, w1, Type.Befehlsart.normal));
                    break;
                case "Spiegel":
                    if (!el.ist16bit)
                    {
                        commands.Add(new DMXBefehl(new int[1] { el.getKanal("1-1") }, w1, Type.Befehlsart.normal));
                        commands.Add(new DMXBefehl(new int[1] { el.getKanal("2-1") }, w2, Type.Befehlsart.normal));
                        break;
                    }
                    else
                    {
                        commands.Add(new DMXBefehl(new int[2] { el.getKanal("1-1"),el.getKanal("1-2") }, w1, Type.Befehlsart.normal));
                        commands.Add(new DMXBefehl(new int[2] { el.getKanal("2-1"),el.getKanal("2-2") }, w2, Type.Befehlsart.normal));
                        break;
                    }
                case "ColorPicker":
                    commands.Add(new DMXBefehl(new int[1] { el.getKanal("1-1") }, w1, Type.Befehlsart.normal));
                    commands.Add(new DMXBefehl(new int[1] { el.getKanal("2-1") }, w2, Type.Befehlsart.normal));
                    commands.Add(new DMXBefehl(new int[1] { el.getKanal("3-1") }, w3, Type.Befehlsart.normal));
                    break;
            }
            return commands;

        }
    }

}
