/*
 * Holds a master element, a DMX object tied to a master group and a list of channel elements,
 * which writes itself to XML, reads itself back, and on load puts its control onto a tab page.
 * createNode writes the attributes, the dropdown value list and the ids of the linked channels.
 * setWerte reads these back, but only into the ids list and not into kanaele. setWerte relies on
 * the tab control and main form given to the constructor. It calls setAttributes first, so the
 * group, GUI type and panel name are known before the control is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;


namespace Lichtsteuerung
{
    public class Masterelement : DMXObject
    {
        /// <summary>
        /// Tab pages that are searched by their text when the loaded element's control is placed.
        /// </summary>
        TabControl tabControl;
        /// <summary>
        /// Main form; its dmx object and the form itself are passed to the controls created on
        /// load.
        /// </summary>
        MainForm main;
        /// <summary>
        /// Owning group, set by setWerte; its kuerzel starts the label of each control created
        /// there, so it must be set before a control is built.
        /// </summary>
        public Mastergruppe mastergruppe = null;
        /// <summary>
        /// Channel elements driven by this master; they are saved by id, and null entries are
        /// skipped.
        /// </summary>
        public List<DMXElement> kanaele = new List<DMXElement>();
        /// <summary>
        /// Channel ids read from XML by setWerte; the list is only appended to, so loading twice
        /// into one object repeats the ids.
        /// </summary>
        public List<int> ids = new List<int>();

        public Masterelement(string pname, TabControl ptabControl, int pid, MainForm mainform)
		{
            Text = pname;
            // Starts the dropdown list empty, so setWerte and the config form can add to it.
            dropdownwerte = new System.Collections.ArrayList();
            this.tabControl = ptabControl;
            id = pid;
            this.main = mainform;
		}

        #region LOAD/SAVE
        /// <summary>
        /// Writes the scalar settings as attributes; bools become "True" or "False" through
        /// Convert.ToString, which matches the == "True" tests in setAttributes.
        /// </summary>
        private void writeXML(XmlNode node, XmlDocument doc, bool geraet)
        {
            XmlAttribute att = doc.CreateAttribute("ID");
            att.InnerText = Convert.ToString(id);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Relativ");
            att.InnerText = Convert.ToString(relativ);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("ist16Bit");
            att.InnerText = Convert.ToString(ist16bit);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("XY");
            att.InnerText = Convert.ToString(xy);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Xinvert");
            att.InnerText = Convert.ToString(xinvert);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Yinvert");
            att.InnerText = Convert.ToString(yinvert);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Gui");
            att.InnerText = gui;
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Ausrichtung");
            att.InnerText = ausrichtung;
            node.Attributes.Append(att);

            // When geraet is set, the panel name is written empty, so a later load of that node
            // does not place a control on a tab.
            att = doc.CreateAttribute("guiPanelName");
            if (geraet)
                att.InnerText = "";
            else
                att.InnerText = this.guiPanelName;
            node.Attributes.Append(att);

            att = doc.CreateAttribute("guiLeft");
            att.InnerText = Convert.ToString(guiLeft);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("guiTop");
            att.InnerText = Convert.ToString(guiTop);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("dmxdefault");
            att.InnerText = Convert.ToString(dmxdefault);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Buttonnormalwert");
            att.InnerText = Convert.ToString(buttonnormalwert);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("Buttongeklicktwert");
            att.InnerText = Convert.ToString(buttongeklicktwert);
            node.Attributes.Append(att);

            att = doc.CreateAttribute("ButtonAppearance");
            // The enum is written by name, e.g. Normal or Button, which setAttributes compares
            // against "Normal".
            att.InnerText = Convert.ToString(this.ButtonAppearance);
            node.Attributes.Append(att);

        }
        /// <summary>
        /// Writes the attributes first, then a Werte child with one Wert per dropdown entry, then a
        /// Kanaele child with the id of each non-null channel; both children are written even when
        /// they are empty.
        /// </summary>
        public void createNode(XmlNode node, XmlDocument doc, bool geraet)
        {
            this.writeXML(node, doc, geraet);
            XmlAttribute att;

            // Dropdownwerte 
            XmlNode werte = doc.CreateElement("Werte");
            node.AppendChild(werte);
            if (this.dropdownwerte != null)
                foreach (DMXWert w in this.dropdownwerte)
                {
                    XmlNode wd = doc.CreateElement("Wert");

                    att = doc.CreateAttribute("Name");
                    att.InnerText = w.name;
                    wd.Attributes.Append(att);

                    att = doc.CreateAttribute("von");
                    att.InnerText = Convert.ToString(w.von);
                    wd.Attributes.Append(att);

                    att = doc.CreateAttribute("bis");
                    att.InnerText = Convert.ToString(w.bis);
                    wd.Attributes.Append(att);

                    werte.AppendChild(wd);
                }
            XmlNode kanaele = doc.CreateElement("Kanaele");
            node.AppendChild(kanaele);
            foreach (DMXElement d in this.kanaele)
            {
                if (d != null)
                {
                    XmlNode wd = doc.CreateElement("Kanal");

                    att = doc.CreateAttribute("id");
                    att.InnerText = Convert.ToString(d.id);
                    wd.Attributes.Append(att);

                    kanaele.AppendChild(wd);
                }
            }
        }
        /// <summary>
        /// Stores the group, then copies the known attributes into fields; unknown names are
        /// ignored, and a missing attribute leaves its field as it was. The three byte values and
        /// the GUI position are read in setWerte, not here.
        /// </summary>
        private void setAttributes(XmlNode node, Mastergruppe pmastergruppe)
        {
            mastergruppe = pmastergruppe;
            if (node.Attributes == null)
                return;
            foreach (XmlAttribute att in node.Attributes)
            {
                switch (att.Name)
                {
                    case "ID":
                        this.id = Convert.ToInt32(att.Value);
                        break;
                    case "Relativ":
                        this.relativ = (att.Value == "True");
                        break;
                    case "ist16Bit":
                        this.ist16bit = (att.Value == "True");
                        break;
                    case "XY":
                        this.xy = (att.Value == "True");
                        break;
                    case "Xinvert":
                        this.xinvert = (att.Value == "True");
                        break;
                    case "Yinvert":
                        this.yinvert = (att.Value == "True");
                        break;                    
                    case "Gui":
                        gui = att.Value;
                        break;
                    case "Ausrichtung":
                        ausrichtung = att.Value;
                        break;
                    case "guiPanelName":
                        // Underscores become spaces, so a saved name with underscores matches a
                        // tab page whose text has spaces.
                        this.guiPanelName = att.Value.Replace('_', ' ');
                        break;
                    case "ButtonAppearance":
                        // Any value other than "Normal" selects the button look.
                        if (att.Value == "Normal")
                            this.ButtonAppearance = Appearance.Normal;
                        else
                            this.ButtonAppearance = Appearance.Button;
                        break;
                }
            }
        }
        /// <summary>
        /// Order: attributes, then dropdown entries and channel ids from the child elements, then
        /// the three byte values, and last, if a panel name is set, the matching control is built
        /// and placed.
        /// </summary>
        public void setWerte(XmlNode node, Mastergruppe pmastergruppe)
        {

            this.setAttributes(node, pmastergruppe);
            byte von = 0, bis = 0;
            DMXWert wert;
            foreach (XmlNode n in node)
            {
                // Dropdown-Werte 
                if (n.Name == "Werte")
                    foreach (XmlNode eintrag in n)
                    {
                        // A missing or out-of-range von (e.g. "300" does not fit a byte) is shown
                        // in a message box and taken as 0; the entry is still added.
                        try
                        {
                            von = Convert.ToByte(eintrag.Attributes.GetNamedItem("von").Value);
                        }
                        catch (Exception ex)
                        {
                            von = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + ex.Message);
                        }
                        try
                        {
                            bis = Convert.ToByte(eintrag.Attributes.GetNamedItem("bis").Value);
                        }
                        catch (Exception ex)
                        {
                            bis = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + ex.Message);
                        }
                        // The Name attribute has no fallback here.
                        wert = new DMXWert(eintrag.Attributes.GetNamedItem("Name").Value, von, bis);
                        this.dropdownwerte.Add(wert);
                    }
                else if (n.Name == "Kanaele")
                    foreach (XmlNode kanal in n)
                    {
                        // Only the numeric ids are kept; kanaele itself is not filled here.
                        int i = Convert.ToInt32(kanal.Attributes.GetNamedItem("id").Value);
                        this.ids.Add(i);
                    }
            }
            // These three values fall back silently: if the attribute is missing or is not a byte,
            // the field keeps its current value.
            try
            {
                this.dmxdefault = Convert.ToByte(node.Attributes.GetNamedItem("dmxdefault").Value);
            }
            catch (Exception ex)
            {

            }
            try
            {
                this.buttonnormalwert = Convert.ToByte(node.Attributes.GetNamedItem("Buttonnormalwert").Value);
            }
            catch (Exception ex)
            {

            }
            try
            {
                this.buttongeklicktwert = Convert.ToByte(node.Attributes.GetNamedItem("Buttongeklicktwert").Value);
            }
            catch (Exception ex)
            {

            }

            // GUI auf TabSeite zeichnen 
            if (this.guiPanelName != "")
            {
                // The position attributes are parsed without a fallback, unlike the byte values
                // above.
                guiLeft = Convert.ToInt32(node.Attributes.GetNamedItem("guiLeft").Value);
                guiTop = Convert.ToInt32(node.Attributes.GetNamedItem("guiTop").Value);

                // One instance built around this element and main.dmx; every control created below
                // uses it, including the second Spiegel control.
                DMXInstanz instanz = new DMXInstanz(main.dmx, null, this, null, null, null, 0);
                MovableUserControl uc = null;
                DMXSpiegelControl ucSc = null;

                // Each known gui string selects one control, labelled with the group's kuerzel, a
                // space and the element's text.
                switch (gui)
                {
                    case "Schieber":
                        uc = new DMXSlider(new Instanzwerte(), instanz, mastergruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "SchieberMitBild":
                        uc = new DMXSliderPicture(new Instanzwerte(), instanz, mastergruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "Dropdown":
                        uc = new DMXDropDown(new Instanzwerte(), instanz, mastergruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "Spiegel":
                        // Spiegel also gets a second control on the same instance, whose label
                        // ends in " 2".
                        uc = new DMXSpiegel(new Instanzwerte(), instanz, mastergruppe.kuerzel + " " + this.Text, true, this, main);
                        ucSc = new DMXSpiegelControl(instanz, mastergruppe.kuerzel + " " + this.Text + " 2");
                        break;
                    case "ColorPicker":
                        uc =  new DMXColorPicker(new Instanzwerte(), instanz, mastergruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "Button":
                        uc = new DMXButton(new Instanzwerte(), instanz, mastergruppe.kuerzel + " " + this.Text, true, this, main);
                       break;
                }
                ((IUserControl)uc).setWerte();
                bool gefunden = false;
                // The first tab whose text equals the panel name receives the control; the first
                // child of that tab page must be the Panel that holds the GUI controls.
                foreach (TabPage page in tabControl.Controls)
                    if (page.Text == this.guiPanelName)
                    {
                        Panel p = (Panel)page.Controls[0];
                        p.Controls.Add(uc);
                        uc.Left = guiLeft;
                        uc.Top = guiTop;
                        if (ucSc != null)
                        {
                            p.Controls.Add(ucSc);
                            // The second control sits 10 pixels to the right of the first, at the
                            // same top.
                            ucSc.Left = guiLeft + uc.Width + 10;
                            ucSc.Top = guiTop;
                        }
                        gefunden = true;
                        break;
                    }
                // Records whether a tab was found; if none matches, the control is created but
                // added nowhere.
                this.istAufGui = gefunden;
            }
        }
        #endregion  
        /// <summary>
        /// A master element has no default commands, so an empty list is returned instead of null.
        /// </summary>
        public override IEnumerable<DMXBefehl> getDefaultCommand()
        {
            return new List<DMXBefehl>();
        }
    }
}
