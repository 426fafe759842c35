/*
 * A named pattern: an ordered list of Punkt steps that can be saved to and loaded from XML and
 * turned into a per-frame list of DMX command batches for one DMXElement. erstelleBefehle must run
 * before dmxBefehle is read, since the field starts null and copy leaves it empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

namespace Lichtsteuerung
{
    public class Muster
    {
        public List<Punkt> punkte = new List<Punkt>();
        public String name;
        public List<List<DMXBefehl>> dmxBefehle=null;

        public override string ToString()
        {
            return name;
        }

        internal void createNode(XmlNode node,XmlDocument doc)
        {
            
            XmlNode nodePunkt;
            XmlAttribute attribute;
            attribute = doc.CreateAttribute("Name");
            attribute.InnerText = name.Replace(" ", "_");
            node.Attributes.Append(attribute);
            foreach (Punkt punkt in punkte)
            {
                nodePunkt = doc.CreateElement("Punkt");
                node.AppendChild(nodePunkt);
                punkt.createNode(nodePunkt, doc);
            }
        }

        /// <summary>
        /// Every child node becomes a Punkt and is appended, so reading into a non-empty pattern
        /// keeps its existing points.
        /// </summary>
        internal void readXML(XmlNode node)
        {
            Punkt punkt;
            foreach (XmlNode child in node.ChildNodes)
            {
                punkt = new Punkt(child);
                punkte.Add(punkt);
            }

        }

        /// <summary>
        /// Each point yields its own batch, then verweilzeit/100 - 1 empty batches as a hold, then
        /// the interpolated batches toward the next point. Example: A (verweil 300, wechsel 200)
        /// then B (verweil 100) gives A, two empties, two interpolated batches and B, six in all.
        /// </summary>
        public void erstelleBefehle(DMXElement el)
        {
            this.dmxBefehle = new List<List<DMXBefehl>>();
            Punkt vorher=null;
            bool first = true;
            foreach (Punkt punkt in this.punkte)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    this.dmxBefehle.Add(vorher.getCommands(el));
                    for (int i = 1; i < vorher.verweilzeit/100; i++)
                    {
                        dmxBefehle.Add(new List<DMXBefehl>());
                    }
                     
                    foreach (List<DMXBefehl> liste in punkt.getCommands(el,vorher))
                    {
                        this.dmxBefehle.Add(liste);
                    }
                }
                vorher = punkt;
               
            }
            if (vorher != null)
            {
                this.dmxBefehle.Add(vorher.getCommands(el));
                for (int i = 1; i < vorher.verweilzeit / 100; i++)
                {
                    dmxBefehle.Add(new List<DMXBefehl>());
                }
            }
        }

        /// <summary>
        /// The copy shares the same punkte list instance, so point edits show in both; its commands
        /// stay empty until erstelleBefehle runs.
        /// </summary>
        public Muster copy()
        {
            Muster m = new Muster();
            m.name = name;
            m.punkte = punkte;
            m.dmxBefehle = new List<List<DMXBefehl>>();
            return m;
        }

    }
}
