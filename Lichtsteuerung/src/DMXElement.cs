/*
 * Holds one controllable function of a lighting device. It reads the function's channel numbers,
 * flags, dropdown values, pictures, value lists and patterns from an XML node, can place a
 * matching user control on a tab of the main form, and writes the same data back as XML. setWerte
 * calls setAttributes first, and setAttributes also stores the owning DMXGruppe, so channel
 * lookups and default commands depend on that call having happened. getKanal turns a position code
 * such as "2-1" into a DMX channel, adding the group's start channel when the element is relative.
 * getDefaultCommand builds one command per controlled channel or channel pair carrying dmxdefault,
 * and getKanaele tallies those channels. createNode writes its sections under the names setWerte
 * reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace Lichtsteuerung
{
    //Unterscheidet sich von DMXGruppe, dass DMXElement Lichttechnisch relevant ist während DMXGruppe nur die Datenstruktur 
    //aller Lampen enthält. Deswegen werden im DMXElement auch alle Dropdownlisten die für die GUI benötigt werden beschrieben
    public class DMXElement : DMXObject
    {
        /// <summary>
        /// Searched in setWerte for the tab page whose text equals guiPanelName; the control built
        /// for this element goes into that page's first child control.
        /// </summary>
        private TabControl tabControl;
	    /// <summary>
	    /// Handed on to the DMXInstanz that setWerte creates for the GUI control.
	    /// </summary>
	    public IDMX dmx;
        /// <summary>
        /// Set by setAttributes. It supplies the start channel that relative elements add to every
        /// channel, and the kuerzel prefix of the control captions. Until setAttributes has run it
        /// is unset, so channel lookups on a relative element need that call first.
        /// </summary>
        public DMXGruppe dmxGruppe;
	    /// <summary>
	    /// Passed to every GUI control and instance this element creates.
	    /// </summary>
	    private MainForm main;

        /// <summary>
        /// Built by setAttributes from Punktlinksobenx and Punktlinksobeny, each 0 when absent. It
        /// stays null if the node has no attribute collection, and writeXML then writes 0 for both
        /// coordinates.
        /// </summary>
        public KooPunkt linksoben;
        /// <summary>
        /// Built the same way from Punktrechtsuntenx and Punktrechtsunteny, with the same null and
        /// 0 handling.
        /// </summary>
        public KooPunkt rechtsunten;

	
        //Diese Kanäle beschreiben die absoluten Kanäle die für 8bit Regelkanäle benötigt werden. In 16Bit Fällen wird der LSB-Kanal
        //einfach um 1 erhöht.
        public int kanal=0;
        /// <summary>
        /// Second single channel, returned for code "2-1"; Spiegel and ColorPicker defaults use it
        /// as their second channel.
        /// </summary>
        public int kanal2=0;
        /// <summary>
        /// Third channel, returned for both "1-3" and "3-1"; among the default commands only
        /// ColorPicker uses it.
        /// </summary>
        public int kanal3 = 0;

        //In machmal Geräten werden 2 LSBs benötigt um gewisse Pitchkanäle zu Steuern, diese beiden Kanäle mit gleichem MSB
        //generieren eine 16Bit Kanal der z.B. den Pitch um eine konstante Schrittweite steuert. Damit lässt sich ein breitersAnwendungsspektrum beim Schiersteuern erreichen.
        public int kanal116 = 0;
        /// <summary>
        /// Partner of kanal2 under code "2-2". 16-bit Spiegel defaults send to kanal2 and this
        /// channel together, just as kanal116 pairs with kanal under "1-2".
        /// </summary>
        public int kanal216 = 0;


        /// <summary>
        /// Creates empty dropdown, picture and table picture lists. Channels, flags and GUI data
        /// keep their defaults until setWerte reads a node.
        /// </summary>
        public DMXElement(string pname,TabControl ptabControl, IDMX pdmx,int pid,MainForm mainform)
        {
            Text = pname;
            this.main = mainform;
            // An untyped ArrayList; createNode casts every entry to DMXWert, so only DMXWert
            // objects may be added.
            this.dropdownwerte = new ArrayList();
            this.bilder = new List<DMXBild>();
            this.tabellenbilder = new List<Tabellenbild>();
            this.tabControl = ptabControl;
            this.dmx = pdmx;
            this.id = pid;
            
        }

        /// <summary>
        /// Reads each attribute of the node by name. Unknown names are ignored, and a missing
        /// attribute leaves its field unchanged. The group is stored before the null check, so it
        /// is set even for a node without attributes.
        /// </summary>
        private void setAttributes(XmlNode node,DMXGruppe pdmxGruppe)
        {
            this.dmxGruppe = pdmxGruppe;
            //Jegliche Attribute die im Gerätetyp Node vorhanden sind werden hier eingelesen
            if (node.Attributes == null) { }
            else
            {
                int lox = 0, loy = 0, rux = 0, ruy = 0;
                // The corner coordinates are collected in locals and turned into KooPunkt objects
                // only after the loop, because attributes may appear in any order. A coordinate
                // that is not present stays 0.
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    switch (attribute.Name)
                    {
                        case "Kanal":
                            try
                            {
                                // Convert.ToInt16 rejects text that is not a whole number in
                                // -32768..32767. In that case the message is shown and kanal keeps
                                // its earlier value, which is 0 for a fresh element.
                                this.kanal = Convert.ToInt16(attribute.Value);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("DMXElement.setAttributes " + e.Message); //Zeigt Exception in einer Messagebox
                            }

                            break;
                        case "Kanal2":
                            try
                            {
                                this.kanal2 = Convert.ToInt16(attribute.Value);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("DMXElement.setAttributes " + e.Message); //Zeigt Exception in einer Messagebox
                            }

                            break;
                        case "Kanal3":
                            try
                            {
                                this.kanal3 = Convert.ToInt16(attribute.Value);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("DMXElement.setAttributes " + e.Message); //Zeigt Exception in einer Messagebox
                            }

                            break;
                        case "Kanal116":
                            try
                            {
                                this.kanal116 = Convert.ToInt16(attribute.Value);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("DMXElement.setAttributes " + e.Message); 
                            }
                            break;
                        case "Kanal216":
                            try
                            {
                                this.kanal216 = Convert.ToInt16(attribute.Value);
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show("DMXElement.setAttributes " + e.Message); 
                            }

                            break;
                        case "ID":
                                // Unlike the channel cases, this conversion has no handler, so a
                                // non-numeric ID aborts the whole read with the exception.
                                this.id = Convert.ToInt32(attribute.Value);
                            break;
                                 
                        case "Relativ":
                                // Only the exact text "True" sets the flag, and this matches what
                                // Convert.ToString writes for a true bool in writeXML. Text such
                                // as "true" or "1" reads as false.
                                this.relativ = (attribute.Value == "True");
                            break;
                        case "ist16Bit":
                                // This flag switches the Spiegel defaults in getDefaultCommand
                                // from two single channels to two channel pairs.
                                this.ist16bit = (attribute.Value == "True");
                            break;
                        case "XY":
                                this.xy = (attribute.Value == "True");
                            break;
                        case "Xinvert":
                                this.xinvert = (attribute.Value == "True");
                            break;
                        case "Yinvert":
                                this.yinvert = (attribute.Value == "True");
                            break;
                        case "Gui":
                                // The gui text selects both the control built in setWerte and the
                                // commands returned by getDefaultCommand.
                                this.gui = attribute.Value;
                            break;
                        case "Ausrichtung":
                                this.ausrichtung = attribute.Value;
                            break;
                        case "guiPanelName":
                                // Underscores become spaces, so a stored name "a_b" matches a tab
                                // page titled "a b" when setWerte searches the tabs.
                                this.guiPanelName = attribute.Value.Replace('_',' ');
                            break;
                        case "ButtonAppearance":
                            // Any value other than exactly "Normal" yields Appearance.Button,
                            // including the text "Button" that writeXML writes.
                            if (attribute.Value == "Normal")
                                this.ButtonAppearance = Appearance.Normal;
                            else
                                this.ButtonAppearance = Appearance.Button;
                            break;
                        case "Punktlinksobenx":
                            // This conversion has no handler either, so a non-numeric coordinate
                            // aborts the read.
                            lox = Convert.ToInt32(attribute.Value);
                            break;
                        case "Punktlinksobeny":
                            loy = Convert.ToInt32(attribute.Value);
                            break;
                        case "Punktrechtsuntenx":
                            rux = Convert.ToInt32(attribute.Value);
                            break;
                        case "Punktrechtsunteny":
                            ruy = Convert.ToInt32(attribute.Value);
                            break;
                    }
                }


               // Example: Punktlinksobenx="5" and Punktlinksobeny="7" with no other point
               // attributes give linksoben (5,7) and rechtsunten (0,0).
               linksoben= new KooPunkt(lox, loy);
               rechtsunten = new KooPunkt(rux, ruy);

                
                
            }
            
            

        }

       


        /// <summary>
        /// Loads the whole element from a node in this order: attributes, each known child section,
        /// the default and button values, and finally the GUI control when guiPanelName is not
        /// empty. Child sections with other names are skipped.
        /// </summary>
        public void setWerte(XmlNode node,DMXGruppe pdmxGruppe)
        {
            // This call comes first because the caption prefixes and the pattern setup below use
            // the dmxGruppe and channel fields it sets.
            setAttributes(node,pdmxGruppe);
            byte pvon = 0;
            byte pbis = 0;
            DMXWert dmxwert;
            // Sections are matched only by node name. Within a section every child is read,
            // whatever its own name is.
            foreach (XmlNode endknoten in node)
            {
                if (endknoten.Name == "Werte")
                {
                    //Einlesen der Dropdownlisten
                    foreach (XmlNode xmlWert in endknoten)
                    {
                        try
                        {
                            // GetNamedItem returns null for a missing attribute, so a missing
                            // "von" ends in a NullReferenceException, which is caught here. A
                            // value outside 0..255 fails Convert.ToByte in the same way. In either
                            // case 0 is stored and a message is shown.
                            pvon = Convert.ToByte(xmlWert.Attributes.GetNamedItem("von").Value);
                        }
                        catch (Exception e)
                        {
                            // The reset matters because pvon is shared across loop passes. Without
                            // it, a failed entry would keep the previous entry's value.
                            pvon = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }
                        
                        
                        try
                        {
                             pbis = Convert.ToByte(xmlWert.Attributes.GetNamedItem("bis").Value);
                        }
                        catch (Exception e)
                        {
                            pbis = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }
                        // A missing Name attribute is not handled and throws out of setWerte.
                        dmxwert = new DMXWert(xmlWert.Attributes.GetNamedItem("Name").Value, pvon, pbis);
                        this.dropdownwerte.Add(dmxwert);
                    }
                }
                else if (endknoten.Name == "Bilder")
                {
                    //Einlesen der Bildliste
                    DMXBild dmxBild;
                    foreach (XmlNode xmlWert in endknoten)
                    {
                        try
                        {
                            pvon = Convert.ToByte(xmlWert.Attributes.GetNamedItem("von").Value);
                        }
                        catch (Exception e)
                        {
                            pvon = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }


                        try
                        {
                            pbis = Convert.ToByte(xmlWert.Attributes.GetNamedItem("bis").Value);
                        }
                        catch (Exception e)
                        {
                            pbis = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }
                        // DMXBild takes the range before the name, the opposite order to DMXWert.
                        dmxBild = new DMXBild(pvon, pbis, xmlWert.Attributes.GetNamedItem("Name").Value);
                        this.bilder.Add(dmxBild);
                    }
                }
                else if (endknoten.Name == "Tabellenbilder")
                {
                    //Einlesen der Bildliste
                    foreach (XmlNode xmlWert in endknoten)
                    {
                        // A new instance is created for each entry, so the fallbacks set in the
                        // catch blocks apply to that entry only.
                        Tabellenbild tabellenbild = new Tabellenbild();
                        try
                        {
                            tabellenbild.zeile = Convert.ToByte(xmlWert.Attributes.GetNamedItem("zeile").Value);
                        }
                        catch (Exception e)
                        {
                            
                            // A row that cannot be read falls back to 1, while column, dmx1 and
                            // dmx2 fall back to 0.
                            tabellenbild.zeile = 1;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }
                        try
                        {
                            tabellenbild.spalte = Convert.ToByte(xmlWert.Attributes.GetNamedItem("spalte").Value);
                        }
                        catch (Exception e)
                        {

                            tabellenbild.spalte = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }
                        try
                        {
                            tabellenbild.dmx1 = Convert.ToByte(xmlWert.Attributes.GetNamedItem("dmx1").Value);
                        }
                        catch (Exception e)
                        {

                            tabellenbild.dmx1 = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }
                        try
                        {
                            tabellenbild.dmx2 = Convert.ToByte(xmlWert.Attributes.GetNamedItem("dmx2").Value);
                        }
                        catch (Exception e)
                        {

                            tabellenbild.dmx2 = 0;
                            MessageBox.Show("Fehler in DMXWert.getNode " + e.Message); //Zeigt Exception in einer Messagebox
                        }


                        tabellenbild.name = xmlWert.Attributes.GetNamedItem("Name").Value;
                        
                        // The path is relative to the process's working directory. A missing or
                        // unreadable picture file makes Image.FromFile throw, and nothing here
                        // catches it.
                        tabellenbild.bild = Image.FromFile("Bilder//" + tabellenbild.name);
                        this.tabellenbilder.Add(tabellenbild);

                    }
                }
                else if (endknoten.Name == "Wertelisteliste")//Auslesen der Wertelistelisten (abhängige Dropdownlisten)
                {
                    // This section has no handlers: a missing abhaengigeId, or any unreadable von,
                    // bis or Name below, throws out of setWerte. createNode always writes
                    // abhaengigeId, so nodes it produced carry it.
                    this.abhaengigeID = Convert.ToInt32(endknoten.Attributes.GetNamedItem("abhaengigeId").Value);
                    foreach (XmlNode xmlWerteliste in endknoten)
                    {
                        // Each Werteliste covers an int range von..bis and holds its own list of
                        // DMXWert entries.
                        Werteliste werteliste = new Werteliste();
                        werteliste.von = Convert.ToInt32(xmlWerteliste.Attributes.GetNamedItem("von").Value);
                        werteliste.bis = Convert.ToInt32(xmlWerteliste.Attributes.GetNamedItem("bis").Value);
                        foreach (XmlNode xmlWert in xmlWerteliste)
                        {
                           DMXWert Wert = new DMXWert(xmlWert.Attributes.GetNamedItem("Name").Value, Convert.ToByte(xmlWert.Attributes.GetNamedItem("von").Value),
                                                Convert.ToByte(xmlWert.Attributes.GetNamedItem("bis").Value));
                           werteliste.dmxwerte.Add(Wert);
                                
                        }
                        wertelisteliste.Add(werteliste);
                    }
                }
                else if (endknoten.Name == "Muster")//Auslesen der Muster
                {
                    foreach (XmlNode xmlMuster in endknoten)
                    {
                        Muster muster = new Muster();
                        muster.name = xmlMuster.Attributes.GetNamedItem("Name").Value;
                        // The pattern joins the list before it reads its XML and builds its
                        // commands from this element. The element's channels and group are already
                        // set by setAttributes at that point.
                        this.muster.Add(muster);
                        muster.readXML(xmlMuster);
                        muster.erstelleBefehle(this);

                    }
                }
               
            }
            //Weitere Attribute die Gerätetypspezifische sind
			try
			{
				// The empty catch blocks make these values optional. When an attribute is missing
				// or is not a byte, the field keeps its current value.
				this.dmxdefault = Convert.ToByte(node.Attributes.GetNamedItem("dmxdefault").Value);
			}
            catch (Exception e)
            {
				
			}
			try
			{
				this.buttonnormalwert = Convert.ToByte(node.Attributes.GetNamedItem("Buttonnormalwert").Value);
			}
            catch (Exception e)
            {
				
			}
			try
			{
				this.buttongeklicktwert = Convert.ToByte(node.Attributes.GetNamedItem("Buttongeklicktwert").Value);
			}
            catch (Exception e)
            {
				
			}
			try
			{
				this.buttongeklicktwert = Convert.ToByte(node.Attributes.GetNamedItem("ButtonAppearance").Value);
			}
            catch (Exception e)
            {
				
			}


            // A GUI control is built only for a named panel. createNode with geraet true writes an
            // empty guiPanelName, so a device node written that way creates no control when
            // loaded.
            if (this.guiPanelName != "")//Wenn eine Funktion auf einem GUI angezeigt werden soll
            {

               // guiLeft and guiTop are required once a panel name is present; a missing one
               // throws a NullReferenceException here.
               this.guiLeft = Convert.ToInt32(node.Attributes.GetNamedItem("guiLeft").Value);
               this.guiTop = Convert.ToInt32(node.Attributes.GetNamedItem("guiTop").Value);

                //Es wird je nach Gui-Type der entsprechenden UserControl auf der GUI angelegt
                DMXInstanz instanz = new DMXInstanz(dmx, null, this, null, null, main, 0);
                MovableUserControl gui=null;
                DMXSpiegelControl gui2 = null;
                // Every gui value that reaches this switch needs a case, because the cast and the
                // setWerte call after the switch use the control unconditionally. Abhängig reuses
                // the dropdown control, and the three table kinds share DMXTabelle.
                switch (this.gui)
                {
                    case "Schieber":

                        // The caption joins the group's kuerzel and this element's text, so
                        // dmxGruppe must be set here.
                        gui = new DMXSlider(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true,this,main);
                        break;
                    case "SchieberMitBild":
                        gui = new DMXSliderPicture(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true,this,main);
                        break;
                    case "Dropdown":
                        gui = new DMXDropDown(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true,this,main);
                        break;
                    // Spiegel is the only type that gets a second control; it is placed to the
                    // right of the first one further down.
                    case "Spiegel":
                        gui = new DMXSpiegel(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true, this,main);
                        gui2 = new DMXSpiegelControl(instanz, dmxGruppe.kuerzel + " " + this.Text+" 2");
                        break;
                    case "ColorPicker":
                        gui = new DMXColorPicker(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "Button":
                        gui = new DMXButton(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "Abhängig":
                        gui = new DMXDropDown(new Instanzwerte(), instanz, dmxGruppe.kuerzel + " " + this.Text, true, this, main);
                        break;
                    case "Tabelle":
                        // These three table kinds get a fixed caption string instead of the group
                        // prefix and element name.
                        gui = new DMXTabelle(new Instanzwerte(), instanz,"Huhu", true, this, main);
                        break;
                    case "Verfolger":
                        gui = new DMXTabelle(new Instanzwerte(), instanz, "Huhu", true, this, main);
                        break;
                    case "Wertetabelle":
                        gui = new DMXTabelle(new Instanzwerte(), instanz, "Huhu", true, this, main);
                        break;


                }
				((IUserControl)gui).setWerte();
                // Records whether a tab titled guiPanelName exists; the control is placed only in
                // that case.
                bool gefunden=false;
                // Because of the break, only the first page with a matching title is used.
                foreach (TabPage page in tabControl.Controls)
                {
                    if (page.Text == this.guiPanelName)
                    {
                        // The page's first child must be a Panel, or this cast throws.
                        Panel tabPanel = (Panel)page.Controls[0];
                        
                        tabPanel.Controls.Add(gui);
                        // The position is set after the control is added, in the panel's
                        // coordinates.
                        gui.Left = this.guiLeft;
                        gui.Top = this.guiTop;
                        if(gui2!=null)
                        {
                            tabPanel.Controls.Add(gui2);
                            // Example: with guiLeft 100 and a first control 200 pixels wide, the
                            // second control sits at x 310 with the same top.
                            gui2.Left = this.guiLeft+gui.Width+10;
                            gui2.Top = this.guiTop;
                        }
                        gefunden = true;
                        
                        break;
                    }

                }
                // When no tab matches, the controls are created but never added, and istAufGui
                // stays false.
                this.istAufGui = gefunden;

            }
        }
        //Genauso wie beim Einlesen wird beim Schreiben wieder eine Mischung aus Attribut-Schreiben und Node-Schreiben beschrieben
        //Es wird zuerst die Attributes in die XmlNode geschrieben, dann die Unternodes wie Werte oder Bilder geschrieben
        void writeXML(XmlNode node, XmlDocument doc,bool geraet)  
        {
            XmlAttribute attribut; //Ein XmlAttribut ist ein Key-Valuepair zu einem Node dieses wird in die Attributetabelle des Nodes geschrieben
            // The attributes use the names that setAttributes and setWerte read, so a node written
            // here loads back with the same channels and flags.
            attribut = doc.CreateAttribute("Kanal");
            attribut.InnerText = Convert.ToString(this.kanal);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Kanal2");
            attribut.InnerText = Convert.ToString(this.kanal2);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Kanal3");
            attribut.InnerText = Convert.ToString(this.kanal3);
            node.Attributes.Append(attribut);


            attribut = doc.CreateAttribute("Kanal116");
            attribut.InnerText = Convert.ToString(this.kanal116);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Kanal216");
            attribut.InnerText = Convert.ToString(this.kanal216);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("ID");
            attribut.InnerText = Convert.ToString(this.id);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Relativ");
            // Convert.ToString of a bool gives "True" or "False", the text the read side compares
            // against.
            attribut.InnerText = Convert.ToString(this.relativ);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("ist16Bit");
            attribut.InnerText =  Convert.ToString(this.ist16bit);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("XY");
            attribut.InnerText = Convert.ToString(this.xy);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Xinvert");
            attribut.InnerText = Convert.ToString(this.xinvert);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Yinvert");
            attribut.InnerText = Convert.ToString(this.yinvert);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Gui");
            attribut.InnerText = this.gui;
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Ausrichtung");
            attribut.InnerText = this.ausrichtung;
            node.Attributes.Append(attribut);

            // When geraet is true the panel name is blanked, so loading the node back creates no
            // control. guiLeft and guiTop are still written in both cases.
            attribut = doc.CreateAttribute("guiPanelName");
            if (geraet)
                attribut.InnerText = "";
            else
                attribut.InnerText = this.guiPanelName;
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("guiLeft");
            attribut.InnerText = Convert.ToString(this.guiLeft);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("guiTop");
            attribut.InnerText = Convert.ToString(this.guiTop);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("dmxdefault");
            attribut.InnerText = Convert.ToString(this.dmxdefault);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Buttonnormalwert");
            attribut.InnerText = Convert.ToString(this.buttonnormalwert);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Buttongeklicktwert");
            attribut.InnerText = Convert.ToString(this.buttongeklicktwert);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("ButtonAppearance");
            // The enum is written by its name, "Normal" or "Button"; on reading, only "Normal"
            // gives Appearance.Normal.
            attribut.InnerText = Convert.ToString(this.ButtonAppearance);
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Punktlinksobenx");
            // When no point exists, 0 is written, which is the same value a missing attribute
            // yields on reading.
            if (this.linksoben != null)
            {
                attribut.InnerText = Convert.ToString(this.linksoben.X);
            }
            else
            {
                attribut.InnerText = "0";
            }
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Punktlinksobeny");
            if (this.linksoben != null)
            {
                attribut.InnerText = Convert.ToString(this.linksoben.Y);
            }
            else
            {
                attribut.InnerText = "0";
            }
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Punktrechtsuntenx");
            if (rechtsunten != null)
            {
                attribut.InnerText = Convert.ToString(this.rechtsunten.X);
            }
            else
            {
                attribut.InnerText = "0";
            }
            node.Attributes.Append(attribut);

            attribut = doc.CreateAttribute("Punktrechtsunteny");
            if (rechtsunten != null)
            {
                attribut.InnerText = Convert.ToString(this.rechtsunten.Y);
            }
            else
            {
                attribut.InnerText = "0";
            }
            node.Attributes.Append(attribut);
           
        }
//Schreiben in die Datei XmlInterpreter.xml

        public void createNode(XmlNode node, XmlDocument doc, bool geraet)
        {
                // Attributes come first. Then the sections Werte, Bilder, Tabellenbilder and
                // Wertelisteliste are appended, each even when its list is empty, followed by
                // Muster when geraet is false.
                writeXML(node, doc, geraet);
                //Werteliste auslesen
                XmlNode Werteliste = doc.CreateElement("Werte");
                node.AppendChild(Werteliste);
                XmlNode Element;
                XmlAttribute attribut; 
                DMXWert wert;
                foreach (object o in this.dropdownwerte)
                {
                    // The cast is needed because dropdownwerte is an untyped ArrayList; an entry
                    // of any other type throws InvalidCastException here.
                    wert = (DMXWert)o;
                    Element = doc.CreateElement("Wert");
                    attribut = doc.CreateAttribute("Name");
                    attribut.InnerText = wert.name;
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("von");
                    attribut.InnerText = Convert.ToString(wert.von);
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("bis");
                    attribut.InnerText = Convert.ToString(wert.bis);
                    Element.Attributes.Append(attribut);
                    Werteliste.AppendChild(Element);
                }

                //Bilderliste zurückschreiben
                Werteliste = doc.CreateElement("Bilder");
                node.AppendChild(Werteliste);
                foreach (DMXBild dmxbild in this.bilder)
                {

                    Element = doc.CreateElement("Bild");
                    attribut = doc.CreateAttribute("Name");
                    attribut.InnerText = dmxbild.name;
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("von");
                    attribut.InnerText = Convert.ToString(dmxbild.von);
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("bis");
                    attribut.InnerText = Convert.ToString(dmxbild.bis);
                    Element.Attributes.Append(attribut);
                    Werteliste.AppendChild(Element);
                }
                //TabellenBilderliste zurückschreiben
                Werteliste = doc.CreateElement("Tabellenbilder");
                node.AppendChild(Werteliste);
                // zeilen and spalten are written on the section itself, next to the zeile and
                // spalte of each picture.
                attribut = doc.CreateAttribute("zeilen");
                attribut.InnerText = Convert.ToString(this.zeilen);
                Werteliste.Attributes.Append(attribut);
                attribut = doc.CreateAttribute("spalten");
                attribut.InnerText = Convert.ToString(this.spalten);
                Werteliste.Attributes.Append(attribut);

                foreach (Tabellenbild tabellenbild in this.tabellenbilder)
                {

                    Element = doc.CreateElement("Tabellenbild");
                    attribut = doc.CreateAttribute("Name");
                    attribut.InnerText = tabellenbild.name;
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("zeile");
                    attribut.InnerText = Convert.ToString(tabellenbild.zeile);
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("spalte");
                    attribut.InnerText = Convert.ToString(tabellenbild.spalte);
                    Element.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("dmx1");
                    attribut.InnerText = Convert.ToString(tabellenbild.dmx1);
                    Element.Attributes.Append(attribut);
					attribut = doc.CreateAttribute("dmx2");
                    attribut.InnerText = Convert.ToString(tabellenbild.dmx2);
                    Element.Attributes.Append(attribut);
                    Werteliste.AppendChild(Element);
                }
                //WertelisteListe
                Werteliste = doc.CreateElement("Wertelisteliste");
                node.AppendChild(Werteliste);//die Liste aller Listen wird erstellt
                //AbhängigeId hinzufügen
                attribut = doc.CreateAttribute("abhaengigeId");
                attribut.InnerText = Convert.ToString(this.abhaengigeID);
                Werteliste.Attributes.Append(attribut);
                //Der Inhalt der Liste wird eingefügt
                foreach (Lichtsteuerung.Werteliste liste in this.wertelisteliste)
                {
                    XmlNode Werteliste1;
                    Werteliste1 = doc.CreateElement("Werteliste");
                    Werteliste.AppendChild(Werteliste1);//Die einzelne Werteliste wird hinzugefügt
                    //attribute der Werteliste werden eingefügt
                    attribut = doc.CreateAttribute("von");
                    attribut.InnerText = Convert.ToString(liste.von);
                    Werteliste1.Attributes.Append(attribut);
                    attribut = doc.CreateAttribute("bis");
                    attribut.InnerText = Convert.ToString(liste.bis);
                    Werteliste1.Attributes.Append(attribut);

                    // Entries inside a value list use the same element and attribute names as the
                    // plain dropdown values.
                    foreach (object o in liste.dmxwerte)
                    {
                        wert = (DMXWert)o;
                        Element = doc.CreateElement("Wert");
                        attribut = doc.CreateAttribute("Name");
                        attribut.InnerText = wert.name;
                        Element.Attributes.Append(attribut);
                        attribut = doc.CreateAttribute("von");
                        attribut.InnerText = Convert.ToString(wert.von);
                        Element.Attributes.Append(attribut);
                        attribut = doc.CreateAttribute("bis");
                        attribut.InnerText = Convert.ToString(wert.bis);
                        Element.Attributes.Append(attribut);
                        Werteliste1.AppendChild(Element);
                    }
                }

                //Die Musterliste wird noch zurückgeschreiben wenn es sich um einen Gerätetyp handelt

				if (!geraet)
				{
					// Patterns are written only when geraet is false, the same case in which
					// guiPanelName is kept. Each pattern fills its own element through its
					// createNode.
					XmlNode Muster = doc.CreateElement("Muster");
					node.AppendChild(Muster);
					foreach (Lichtsteuerung.Muster muster in this.muster)
					{

						Element = doc.CreateElement("Muster");
						Muster.AppendChild(Element);
						muster.createNode(Element, doc);

					}
				}




            
        }
       
      
        //Da 16Bit Kanäle 2 nebeneinanderliegende Bits im Universum belegen muss unterschieden werden ob man VielleichtEin 16bit oder 8Bit kanal haben will
        //Ist alles Logik die für das Bauen des Kanals in QLC Datei speichern später wichtig wird
        public int getKanal( String kanalspezifikation)
        {
            // Example: with relativ true, group kanal 10 and kanal2 3, code "2-1" gives 13; with
            // relativ false the same call returns 3. "1-3" and "3-1" both give the third channel,
            // and any other code gives 0.
            switch (kanalspezifikation)
            {
                case "1-1":
                    return getKanal1();
                   
                case "1-2":
                    return getKanal116();
                    
                case "1-3":
                    return getKanal3();
                 case "2-1":
                    return getKanal2();
                 case "2-2":
                    return getKanal216();
                 case "3-1":
                    return getKanal3();

                default:
                    return 0;

            }
        }

        /// <summary>
        /// The helpers differ only in the field they add. A relative element adds dmxGruppe.kanal,
        /// so dmxGruppe must already be set by setAttributes, or a NullReferenceException follows.
        /// </summary>
        private int getKanal1()
        {
            int value=0;
            if (this.relativ)
                value = this.dmxGruppe.kanal;

            value = value + this.kanal;

            return value;
        }

        private int getKanal2()
        {
            int value = 0;
            if (this.relativ)
                value = this.dmxGruppe.kanal;

            value = value + this.kanal2;
            return value;
        }

		private int getKanal3()
        {
            int value = 0;
            if (this.relativ)
                value =this. dmxGruppe.kanal;

            value = value + this.kanal3;
            return value;
        }

        /// <summary>
        /// The only public helper; it serves code "1-2", the partner of the first channel.
        /// </summary>
        public int getKanal116()
        {
            int value = 0;
            if (this.relativ)
                value = this.dmxGruppe.kanal;

            value = value + this.kanal116;
            return value;
        }

        /// <summary>
        /// Serves code "2-2", the partner of the second channel.
        /// </summary>
        private int getKanal216()
        {
            int value = 0;
            if (this.relativ)
                value = this.dmxGruppe.kanal;

            value = value + this.kanal216;
            return value;
        }


        //Dieser Befehl wird in jeder Szene erhalten als Standardwert im Fehlerfall so dass immer genug DMX-Quellen vorhanden sind
        //um das Universum guten gewissens auszulesen
        public override IEnumerable<DMXBefehl> getDefaultCommand()
        {

            // A new list is built on every call. gui types without a case here, such as Abhängig,
            // Tabelle, Verfolger and Wertetabelle, get an empty list. Every command carries
            // dmxdefault and Befehlsart.normal.
            List<DMXBefehl> befehlsliste = new List<DMXBefehl>();
            //und je nach GUI-Typ wird es das war mal gedacht ist aber vom Ersteller des XML-Files und nicht von der GUI abhängig
            switch (this.gui)
            {
                case "Schieber":
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("1-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    break;
                case "SchieberMitBild":
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("1-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    break;
                case "Dropdown":
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("1-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    break;
                case "Spiegel":
                    // 8-bit mirrors send to two single channels, and 16-bit mirrors to two pairs.
                    // Example: relative, group kanal 10, kanal 1, kanal116 2, kanal2 3, kanal216 4
                    // gives {11,12} and {13,14}.
                    if (!ist16bit)
                    {
                        befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("1-1") }, this.dmxdefault, Type.Befehlsart.normal));
                        befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("2-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    }
                    else
                    {
                        befehlsliste.Add(new DMXBefehl(new int[2] { getKanal("1-1"),getKanal("1-2")}, this.dmxdefault, Type.Befehlsart.normal));
                        befehlsliste.Add(new DMXBefehl(new int[2] { getKanal("2-1"), getKanal("2-2") }, this.dmxdefault, Type.Befehlsart.normal));
                    }
                    break;
                case "ColorPicker":
                    // One command per colour channel, taken from codes "1-1", "2-1" and "3-1".
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("1-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("2-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("3-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    break;
                case "Button":
                    befehlsliste.Add(new DMXBefehl(new int[1] { getKanal("1-1") }, this.dmxdefault, Type.Befehlsart.normal));
                    break;

            }
         return befehlsliste;
        }

        /// <summary>
        /// Counts each channel the default commands use and adds this element's name to the
        /// channel's text. Channels outside the arrays are left out.
        /// </summary>
        public void getKanaele(int[] zaehler, string[] text)
        {
            // Each call rebuilds the default commands, so the tally follows the current channel
            // fields and group start.
            foreach (DMXBefehl befehl in getDefaultCommand())
            {
                foreach (int k in befehl.kanal)
                {
                    // text must be at least as long as zaehler, because the index is checked only
                    // against zaehler.
                    if (k < 0 || k >= zaehler.Length)
                        continue;
                    // A count above 1 marks a channel used more than once, either by several
                    // elements or twice by one element. Example: two elements of group G, A and B,
                    // both on channel 5 leave zaehler[5] at 2 and text[5] as "G-A, G-B".
                    zaehler[k]++;
                    text[k] = text[k] == null ? this.ToString() : text[k] + ", " + this.ToString();
                }
            }
        }

        public override string ToString()
        {
            // Needs a Parent; when Parent is null this throws a NullReferenceException.
            return this.Parent.Text + "-" + this.Text;
        }


    }
}
