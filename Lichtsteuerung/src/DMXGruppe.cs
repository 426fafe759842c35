/*
 * Represents a lighting group as a tree node and carries its channel, inactive flag, plain name
 * and a visual configuration. setAttributes fills these fields from an XML element, and
 * getAttributes writes them back under the same attribute names, with a "visualkonfig" child
 * holding "rgbkanal" and "farbenwert" entries. saveGeraet builds a standalone XML document from
 * getAttributes plus each child node's createNode output and writes it to a file named after the
 * group. The node's displayed Text is built from gruppenname and the zero-based kanal shown plus
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace Lichtsteuerung
{
    /// <summary>
    /// DMX-Gruppe
    /// </summary>
    public class DMXGruppe:DMXObject
        {
            /// <summary>
            /// Stored as "Inaktiv" in XML. It is read back as true only for the exact text "True".
            /// </summary>
            public bool inaktiv = false;
            /// <summary>
            /// Zero-based channel number. The label always shows it plus one, so 0 appears as
            /// "K:1".
            /// </summary>
            public int kanal = 0;
            /// <summary>
            /// Starts as an empty configuration. setAttributes replaces it with a fresh instance
            /// for every "visualkonfig" child it finds.
            /// </summary>
            public VisualKonfiguration visualkonfig = new VisualKonfiguration(null);
            /// <summary>
            /// Plain group name without the " K:n" suffix. The label is rebuilt from it, and
            /// saveGeraet uses it for the file name.
            /// </summary>
            public string gruppenname = "";




        /// <summary>
        /// kanal is still 0 here, so a group created with "Bar" is labelled "Bar K:1" until
        /// setAttributes changes the channel.
        /// </summary>
        public DMXGruppe(string pname, int gruppenid)
        {
            gruppenname = pname;
            this.Text = pname + " K:" + (kanal + 1);
            this.id = gruppenid;
        }

        /// <summary>
        /// Setze Eigenschaften der Gruppe anhand einer gegebenen XML-Spezifikation
        /// </summary>
        /// <param name="node"></param>
        public void setAttributes(XmlNode node)
        {
            // Attributes are handled before child elements, so an "id" from the XML is already in
            // place when it is copied into the visualkonfig. Unknown attribute names are ignored.
            foreach (XmlAttribute attribut in node.Attributes)
            {
                switch (attribut.Name)
                { 
                    case "id":
                        // Convert.ToInt32 throws a FormatException on non-numeric text and an
                        // OverflowException on values outside the int range.
                        this.id = Convert.ToInt32(attribut.Value);
                        break;

                    case "Kanal":
                        // Convert.ToInt16 limits the channel text to -32768..32767; anything
                        // larger throws an OverflowException rather than being clipped.
                        this.kanal = Convert.ToInt16(attribut.Value);
                        break;
                    case "relativ":
                        // The comparison is case-sensitive, which matches what bool.ToString
                        // writes in getAttributes. A hand-written "true" reads as false.
                        relativ = (attribut.Value == "True");
                        break;

                    case "Kuerzel":
                        kuerzel = attribut.Value;
                        break;

                    case "Inaktiv":
                        inaktiv = (attribut.Value == "True");
                        break;
                }
            }

            foreach (XmlNode node2 in node.ChildNodes)
            {
                if (node2.Name == "visualkonfig")
                {
                    // A new instance discards any earlier settings. If the element has several
                    // "visualkonfig" children, only the last one survives.
                    visualkonfig = new VisualKonfiguration(null);
                    visualkonfig.id = this.id;
                    foreach (XmlAttribute attribut in node2.Attributes)
                    {
                        switch (attribut.Name)
                        {
                            case "geraetetyp":
                                visualkonfig.geraetetyp = attribut.Value;
                                break;
                            case "pankanal":
                                // The stored pan channel id goes into moveid, not into the
                                // movekanal reference that getAttributes reads when writing
                                // "pankanal".
                                visualkonfig.moveid = Convert.ToInt32(attribut.Value);
                                break;
                            case "pangrad":
                                visualkonfig.pangrad = Convert.ToInt32(attribut.Value);
                                break;
                            case "tiltgrad":
                                visualkonfig.tiltgrad = Convert.ToInt32(attribut.Value);
                                break;
                            case "startpan":
                                visualkonfig.startPan = Convert.ToInt32(attribut.Value);
                                break;
                            case "starttilt":
                                visualkonfig.startTilt = Convert.ToInt32(attribut.Value);
                                break;
                            case "farbekanal":
                                visualkonfig.farbeid = Convert.ToInt32(attribut.Value);
                                break;
                            case "dimmerkanal":
                                visualkonfig.dimmerid = Convert.ToInt32(attribut.Value);
                                break;
                            case "anzeigen":
                                visualkonfig.anzeigen = (attribut.Value == "True");
                                break;
                            case "posx":
                                visualkonfig.posx = (float)Convert.ToDouble(attribut.Value);
                                break;
                            case "posy":
                                visualkonfig.posy = (float)Convert.ToDouble(attribut.Value);
                                break;
                            case "posz":
                                visualkonfig.posz = (float)Convert.ToDouble(attribut.Value);
                                break;
                            case "winkel":
                                visualkonfig.winkel = (float)Convert.ToDouble(attribut.Value);
                                break;
                            case "breiteBar":
                                visualkonfig.breiteBar = (float)Convert.ToDouble(attribut.Value);
                                break;
                            case "anzahlAbschnitte":
                                visualkonfig.anzahlAbschnitte = Convert.ToInt32(attribut.Value);
                                break;
                            case "shutterlangsam":
                                visualkonfig.shutterLangsam = Convert.ToInt32(attribut.Value);
                                break;
                            case "shutterschnell":
                                visualkonfig.shutterSchnell = Convert.ToInt32(attribut.Value);
                                break;
                            case "shutterfrequenzlangsam":
                                visualkonfig.shutterFrequenzLangsam = Convert.ToInt32(attribut.Value);
                                break;
                            case "shutterfrequenzschnell":
                                visualkonfig.shutterFrequenzSchnell = Convert.ToInt32(attribut.Value);
                                break;
                            case "shutterid":
                                visualkonfig.shutterid = Convert.ToInt32(attribut.Value);
                                break;

                        }
                    }

                    // Child elements other than "rgbkanal" and "farbenwert" are skipped.
                    foreach (XmlNode node3 in node2.ChildNodes)
                    {
                        
                        switch (node3.Name)
                        { 
                            case "rgbkanal":
                            RGBKanal rgbk = new RGBKanal();
                            // RGBKanal reads its own attributes from the element before being
                            // added, so it is complete when the configuration receives it.
                            rgbk.setAttributes(node3);
                            visualkonfig.AddRGBKanal(rgbk);
                            break;

                            case "farbenwert":
                                FarbeDMXWert fdmxw = new FarbeDMXWert();
                                // The entry is added to the list before its attributes are parsed.
                                // This works because the later assignments change the same object
                                // that the list holds.
                                visualkonfig.farbenwertliste.Add(fdmxw);
                                foreach (XmlAttribute attribut in node3.Attributes)
                                {
                                    switch (attribut.Name)
                                    {
                                        case "wertvon":
                                            fdmxw.wertvon = Convert.ToInt32(attribut.Value);
                                            break;
                                        case "wertbis":
                                            fdmxw.wertbis = Convert.ToInt32(attribut.Value);
                                            break;
                                        case "farbe":
                                            string farbe = attribut.Value;
                                            string[] rgbaString = farbe.Split(',');
                                            // The colour text must have exactly four
                                            // comma-separated parts. Part 0 is not read and alpha
                                            // is fixed at 100, so "255,10,20,30" gives
                                            // FromArgb(100, 10, 20, 30). Any other part count
                                            // gives Color.White. Non-numeric parts throw.
                                            if (rgbaString.Count() == 4)
                                            {
                                                int a = 100;
                                                int r = Convert.ToInt16(rgbaString[1]);
                                                int g = Convert.ToInt16(rgbaString[2]);
                                                int b = Convert.ToInt16(rgbaString[3]);
                                                fdmxw.farbe = System.Drawing.Color.FromArgb(a, r, g, b);
                                            }
                                            else
                                                fdmxw.farbe = Color.White;

                                            break;
                                    
                                    }
                                }
                            break;
                        }
                    }
                }
            }
            // The label is refreshed only for relative groups. Otherwise it keeps the text from
            // the constructor, so a non-relative group loaded with Kanal 4 still shows "K:1". A
            // relative one shows "K:5".
            if (this.relativ)
                this.Text = gruppenname + " K:" + (kanal + 1);

        }//-- setAttributes(XmlNode node)

        /// <summary>
        /// Appends the group's attributes to the given node and adds one new "visualkonfig" child
        /// element. The attribute names mirror the cases in setAttributes, so the output can be
        /// read back by it.
        /// </summary>
        public void getAttributes(XmlNode node, XmlDocument doc)
        {
            //id
            XmlAttribute attribute = doc.CreateAttribute("id");
            attribute.InnerText = this.id + "";
            node.Attributes.Append(attribute);
            //Kanal
            attribute = doc.CreateAttribute("Kanal");
            attribute.InnerText = this.kanal + "";
            node.Attributes.Append(attribute);
            //relativ
            attribute = doc.CreateAttribute("relativ");
            // bool concatenation writes "True" or "False", the exact forms that setAttributes
            // checks for.
            attribute.InnerText = this.relativ + "";
            node.Attributes.Append(attribute);
            //Inaktiv
            attribute = doc.CreateAttribute("Inaktiv");
            attribute.InnerText = this.inaktiv + "";
            node.Attributes.Append(attribute);
            //Kuerzel
            attribute = doc.CreateAttribute("Kuerzel");
            // A null kuerzel is written as an empty attribute rather than being left out.
            attribute.InnerText = kuerzel == null ? "" : kuerzel;
            node.Attributes.Append(attribute);


            XmlNode node2 = doc.CreateElement("visualkonfig");
            node.AppendChild(node2);

            // The pan channel is written only when a move channel object is assigned. Its id is
            // stored, and setAttributes reads it into moveid.
            if (this.visualkonfig.movekanal != null)
            {
                //pankanal
                attribute = doc.CreateAttribute("pankanal");
                attribute.InnerText = this.visualkonfig.movekanal.id + "";
                node2.Attributes.Append(attribute);
            }
            
            //geraetetyp
            attribute = doc.CreateAttribute("geraetetyp");
            attribute.InnerText = visualkonfig.geraetetyp;
            node2.Attributes.Append(attribute);
            //pangrad
            attribute = doc.CreateAttribute("pangrad");
            attribute.InnerText = this.visualkonfig.pangrad + "";
            node2.Attributes.Append(attribute);
            //tiltgrad
            attribute = doc.CreateAttribute("tiltgrad");
            attribute.InnerText = this.visualkonfig.tiltgrad + "";
            node2.Attributes.Append(attribute);
            //startpan
            attribute = doc.CreateAttribute("startpan");
            // The int cast keeps the text parseable by Convert.ToInt32 in setAttributes. If
            // startPan holds a fraction, it is truncated, so 12.7 is stored as 12.
            attribute.InnerText = (int)this.visualkonfig.startPan + "";
            node2.Attributes.Append(attribute);
            //starttilt
            attribute = doc.CreateAttribute("starttilt");
            attribute.InnerText = (int)this.visualkonfig.startTilt + "";
            node2.Attributes.Append(attribute);
            //anzeigen
            attribute = doc.CreateAttribute("anzeigen");
            attribute.InnerText = this.visualkonfig.anzeigen + "";
            node2.Attributes.Append(attribute);
            //posx
            attribute = doc.CreateAttribute("posx");
            attribute.InnerText = this.visualkonfig.posx + "";
            node2.Attributes.Append(attribute);
            //posy
            attribute = doc.CreateAttribute("posy");
            attribute.InnerText = this.visualkonfig.posy + "";
            node2.Attributes.Append(attribute);
            //posz
            attribute = doc.CreateAttribute("posz");
            attribute.InnerText = this.visualkonfig.posz + "";
            node2.Attributes.Append(attribute);
            //winkel
            attribute = doc.CreateAttribute("winkel");
            attribute.InnerText = this.visualkonfig.winkel + "";
            node2.Attributes.Append(attribute);

            //breiteBar
            attribute = doc.CreateAttribute("breiteBar");
            attribute.InnerText = visualkonfig.breiteBar + "";
            node2.Attributes.Append(attribute);
            //anzahlAbschnitte
            attribute = doc.CreateAttribute("anzahlAbschnitte");
            attribute.InnerText = visualkonfig.anzahlAbschnitte + "";
            node2.Attributes.Append(attribute);

            //farbekanal
            if (this.visualkonfig.farbekanal != null)
            {
                // Like "pankanal", this id is written only when the channel object exists. On
                // loading it lands in farbeid, not in farbekanal.
                attribute = doc.CreateAttribute("farbekanal");
                attribute.InnerText = this.visualkonfig.farbekanal.id + "";
                node2.Attributes.Append(attribute);
            }

            //dimmerkanal
            if (this.visualkonfig.dimmerkanal != null)
            {
                attribute = doc.CreateAttribute("dimmerkanal");
                attribute.InnerText = this.visualkonfig.dimmerkanal.id + "";
                node2.Attributes.Append(attribute);
            }

            //shutter
            attribute = doc.CreateAttribute("shutterlangsam");
            attribute.InnerText = visualkonfig.shutterLangsam + "";
            node2.Attributes.Append(attribute);

            attribute = doc.CreateAttribute("shutterschnell");
            attribute.InnerText = visualkonfig.shutterSchnell + "";
            node2.Attributes.Append(attribute);

            attribute = doc.CreateAttribute("shutterfrequenzlangsam");
            attribute.InnerText = visualkonfig.shutterFrequenzLangsam + "";
            node2.Attributes.Append(attribute);

            attribute = doc.CreateAttribute("shutterfrequenzschnell");
            attribute.InnerText = visualkonfig.shutterFrequenzSchnell + "";
            node2.Attributes.Append(attribute);

            // The shutter channel id is written under "shutterid" and is read back into
            // visualkonfig.shutterid.
            if (visualkonfig.shutterkanal != null)
            {
                attribute = doc.CreateAttribute("shutterid");
                attribute.InnerText = this.visualkonfig.shutterkanal.id + "";
                node2.Attributes.Append(attribute);
            }

            //Sub Kanäle
            foreach (RGBKanal kanal in visualkonfig.getKanaele())
            {
                kanal.getAttributes(node2, doc);
            }

            XmlNode farbenwert;

            foreach (FarbeDMXWert fdmxw in visualkonfig.farbenwertliste)
            {
                farbenwert = doc.CreateElement("farbenwert");
                node2.AppendChild(farbenwert);

                attribute = doc.CreateAttribute("wertvon");
                attribute.InnerText = fdmxw.wertvon + "";
                farbenwert.Attributes.Append(attribute);

                attribute = doc.CreateAttribute("wertbis");
                attribute.InnerText = fdmxw.wertbis + "";
                farbenwert.Attributes.Append(attribute);

                attribute = doc.CreateAttribute("farbe");
                // The colour is written as A,R,G,B. setAttributes reads only R, G and B from
                // positions 1 to 3 and uses alpha 100, so the stored alpha does not survive a
                // reload.
                attribute.InnerText = fdmxw.farbe.A + "," + fdmxw.farbe.R + "," + fdmxw.farbe.G + "," + fdmxw.farbe.B;
                farbenwert.Attributes.Append(attribute);
            }
        }//--getAttributes(XmlNode node, XmlDocument doc)


        /// <summary>
        /// Zum Speichern des Geräts mit seinen Kanälen
        /// </summary>
        internal void saveGeraet()
        {
            // Builds a fresh document on each call, so repeated saves overwrite the same file with
            // the current state.
            XmlDocument doc = new XmlDocument();

            //---------------------toplevel-knoten mit textinhalt einlegen
            XmlNode toplevel = doc.CreateElement("DMXGeraet");
            // The top-level text and the file name both come from gruppenname, the name without
            // the " K:n" suffix, which Gerät laden offers as the device name.
            toplevel.InnerText = this.gruppenname;
            // Because the text node is added before the attributes and children, the visualkonfig
            // element and the child elements follow it inside "DMXGeraet".
            doc.AppendChild(toplevel);
            //---------------------topknotenattribute einfügen
            this.getAttributes(toplevel, doc); 
            

            //---------------------nodes einfügen
            XmlNode parentnode;
            // Each child node becomes an element named after its label. Spaces become underscores
            // and slashes are removed, so "Pan/Tilt Fein" becomes "PanTilt_Fein".
            foreach (TreeNode dmxobject in this.Nodes)
            {
                parentnode = doc.CreateElement(dmxobject.Text.Replace(" ", "_").Replace("/", ""));
                ((DMXElement)dmxobject).createNode(parentnode, doc, true);//ruft den getAttributes-Aufruf über die nodes auf!!!
                toplevel.AppendChild(parentnode);
            }
            // The path is relative to the current working directory and the "Geräte" folder must
            // already exist. A group named "Spot 1/2" is saved as "Geräte\Spot_12.xml".
            doc.Save("Geräte\\" + this.gruppenname.Replace(" ", "_").Replace("/", "") + ".xml");
        }//--saveGeraet

        //----------------------------------------------------------------------------
        /// <summary>
        /// gibt eine leere Liste zurück
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<DMXBefehl> getDefaultCommand()
        {
            // Returns a new empty list on every call, so callers can add to it without affecting
            // other calls.
            return new List<DMXBefehl>();
        }


    }//--class DMXGruppe















}//--namespace Lichtsteuerung
