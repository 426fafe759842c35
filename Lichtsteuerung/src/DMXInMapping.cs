/*
 * Builds a mapping from an input channel and its first output channel, or from an XML element,
 * then collects more outputs through addOutKanal. makeXML writes the two attributes in the same
 * comma-separated form that the XML constructor reads back.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Lichtsteuerung
{
    /// <summary>
    /// Maps one input channel to one or more output channels; duplicates are kept.
    /// </summary>
    public class INOUTMapping
    {
        private List<int> outKanaele = new List<int>();
        public INOUTMapping(int inKanal, int outKanal)
        {
            this.inKanal = inKanal;
            this.outKanaele.Add(outKanal);
        }
        /// <summary>
        /// Reads a &lt;Mapping inKanal="5" outKanaele="1,2"/&gt; element written by makeXML.
        /// </summary>
        public INOUTMapping(XmlNode node)
        {
            this.inKanal = Convert.ToInt32(node.Attributes.GetNamedItem("inKanal").Value);
            // Empty entries are dropped, so "1,,2" gives 1 and 2, and an empty attribute gives a
            // mapping with no outputs.
            foreach (string kanal in node.Attributes.GetNamedItem("outKanaele").Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                this.outKanaele.Add(Convert.ToInt32(kanal));
            }
        }
        public int inKanal;
        public void addOutKanal(int kanal)
        {
            this.outKanaele.Add(kanal);
        }
        public List<int> getOutKanaele()
        {
            // A copy is returned, so callers changing the list leave the mapping unchanged.
            return new List<int>(this.outKanaele);
        }
        public void makeXML(XmlElement node, XmlDocument project)
        {
            XmlAttribute att = project.CreateAttribute("inKanal");
            att.InnerText = inKanal + "";
            node.Attributes.Append(att);
            att = project.CreateAttribute("outKanaele");
            // Outputs 1 and 2 give "1,2", with no spaces or trailing comma, matching the split in
            // the XML constructor.
            att.InnerText = String.Join(",", outKanaele.ConvertAll(k => k.ToString()).ToArray());
            node.Attributes.Append(att);
        }
        /// <summary>
        /// Channel 5 mapped to 1 and 2 gives "5: 1, 2, " plus a line break.
        /// </summary>
        public override string ToString()
        {
            string ergebnis = inKanal +": ";
            foreach (int kanal in outKanaele)
            {
                ergebnis+=kanal + ", ";                
            }
            return ergebnis+"\n";
        }
    }
}
