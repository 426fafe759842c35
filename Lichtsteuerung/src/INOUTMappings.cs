using System.Collections.Generic;
using System.Xml;

namespace Lichtsteuerung
{
    /// <summary>
    /// The DMX-in mappings of the project: saved under &lt;Mappings&gt;, edited in MappingForm and
    /// used by DMX.SendData while "Mapping verwenden" is checked.
    /// </summary>
    public class INOUTMappings : List<INOUTMapping>
    {
        /// <summary>
        /// Appends one &lt;Mapping&gt; element per mapping to the given &lt;Mappings&gt; node.
        /// </summary>
        public void makeXML(XmlElement node, XmlDocument project)
        {
            foreach (INOUTMapping mapping in this)
            {
                XmlElement element = project.CreateElement("Mapping");
                mapping.makeXML(element, project);
                node.AppendChild(element);
            }
        }

        /// <summary>
        /// The mapping of an input channel, or null.
        /// </summary>
        public INOUTMapping getMapping(int inKanal)
        {
            return this.Find(m => m.inKanal == inKanal);
        }
    }
}
