/*
 * A button that stands for one variable. It owns a DMXInstanz built for its element, with a start
 * value of 0. Clicking it opens Instanzkonfig on that instance and then rebuilds the command
 * arrays of every state button. Its context menu entry "löschen" removes it from its parent panel.
 * makeXML writes the text, the three start values and the element id, while setAttributes reads
 * back only the text and the three values. Wert and Wert2 read and write the start values
 * directly.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections;

namespace Lichtsteuerung
{
    public class DMXVariable : Button
    {
        DMXElement element;
        DMXInstanz instanz;
        IDMX dmx;
        IList collection;
        MainForm main;

        #region Konstruktor
        public DMXVariable(String pText, DMXElement pelement, IDMX pdmx, IList pcollection, MainForm mainform)
        {
            this.Text = pText;
            this.element = pelement;
            this.collection = pcollection;
            this.dmx = pdmx;
            this.Click += new System.EventHandler(ButtonClick);
            this.instanz = new DMXInstanz(dmx, collection, element, null, null, null, 0);
            if (instanz == null) return;
            instanz.Name = this.Text;
            // iwStart is created here if the DMXInstanz constructor left it null, so the property
            // accessors and XML methods can use it.
            if (instanz.iwStart == null)
                instanz.iwStart = new Instanzwerte();
            instanz.iwStart.wert = 0;
            ContextMenu newctm = new ContextMenu();
            MenuItem newItem = new MenuItem("löschen");
            newItem.Click += new System.EventHandler(newItem_Click);
            newctm.MenuItems.Add(newItem);
            this.ContextMenu = newctm;
            main = mainform;
        }
        #endregion

        #region Funktionalität
        void newItem_Click(object sender, System.EventArgs e)
        {

            // Assumes the parent is a Panel; any other parent type makes this cast throw.
            Panel panel = (Panel)this.Parent;
            panel.Controls.Remove(this);
        }

        private void ButtonClick(Object sender, EventArgs e)
        {
            Instanzkonfig konfig = new Instanzkonfig(instanz, collection, false);
            konfig.ShowDialog(this);
            // Each state's commands are rebuilt after the dialog closes, so a later start uses the
            // edited settings.
            foreach (DMXState state in main.fszenen.pButton.Controls)
                state.setCommands();
        }
        #endregion

        #region save/load

        public void makeXML(XmlElement node, XmlDocument project)
        {
            node.InnerText = this.Text;
            XmlAttribute att = project.CreateAttribute("wert");
            // The values are written as plain decimal text, for example "0".
            att.InnerText = instanz.iwStart.wert + "";
            node.Attributes.Append(att);
            att = project.CreateAttribute("wert2");
            att.InnerText = instanz.iwStart.wert2 + "";
            node.Attributes.Append(att);
            att = project.CreateAttribute("wert3");
            att.InnerText = instanz.iwStart.wert3 + "";
            node.Attributes.Append(att);
            att = project.CreateAttribute("DMXElement");
            att.InnerText = element.id + "";
            node.Attributes.Append(att);
        }

      
        public void setAttributes(XmlNode node)
        {
            this.Text = node.InnerText;
            try
            {
                // Each value is cast to byte, so 300 wraps to 44 unless checked arithmetic is on.
                // A missing attribute or non-numeric text is swallowed by the catch: values read
                // before the failure are kept and the rest stay as they were.
                instanz.iwStart.wert = (byte)System.Convert.ToInt32(node.Attributes.GetNamedItem("wert").Value);
                instanz.iwStart.wert2 = (byte)System.Convert.ToInt32(node.Attributes.GetNamedItem("wert2").Value);
                instanz.iwStart.wert3 = (byte)System.Convert.ToInt32(node.Attributes.GetNamedItem("wert3").Value);
            }
            catch (Exception) { }
        }

        #endregion

        public override string ToString()
        {
            return this.Text;
        }

        #region Properties
        public int Wert
        {
            // Reading is internal to the assembly, while setting is public.
            internal get
            {
                return instanz.iwStart.wert;
            }
            set
            {
                instanz.iwStart.wert = value;
            }
        }

        public int Wert2
        {
            internal get
            {
                return instanz.iwStart.wert2;
            }
            set
            {
                instanz.iwStart.wert2 = value;
            }
        }
        #endregion
    }
}
