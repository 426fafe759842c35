/*
 * A timeline bar (a Label) stands for one lighting action: Left is its start step and Width its
 * duration. It is dragged and resized with the mouse, set up by double-click, saved to and
 * restored from project XML, and turned into DMX commands. The constructor checks the passed
 * object's runtime type and becomes an element, master, scene (DMXState) or group instance;
 * elements and masters get Start/Ende/Abschluss controls bound to three Instanzwerte.
 * setDMXCommands fills a shared array of DMXBefehl lists indexed by time step. MouseDown stores
 * the cursor and geometry that MouseMove works from until MouseUp clears the mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace Lichtsteuerung
{
    /// <summary>
    /// Deriving from Label makes each instance a visible bar, so the control's own Left, Top and
    /// Width double as the timing data that the command generators read.
    /// </summary>
    public class DMXInstanz : Label
    {

        

        // Werte für die Verschiebung
        protected int mousex;
        /// <summary>
        /// Both coordinates are screen positions from Cursor.Position, taken in mouseDown, so
        /// mouseMove can subtract them from the current screen position to get the total drag
        /// distance.
        /// </summary>
        protected int mousey;

        /// <summary>
        /// These hold a geometry snapshot from mouseDown. mouseMove always sets the new position as
        /// snapshot plus total cursor offset instead of adding up small steps, so a drag has no
        /// rounding drift.
        /// </summary>
        protected int oldwidth;
        protected int oldleft;
        protected int oldtop;

        // Werte, welche die Instanz beschreiben
        protected int zeit;

        /// <summary>
        /// This is written to and read from the id attribute. Child instances of a group get 1, 2,
        /// 3 and so on, in the order of the group's nodes.
        /// </summary>
        public int id;
        /// <summary>
        /// diffx and diffy are this instance's offset from the bar being dragged. mouseDown sets
        /// them for every entry of the copy list, and mouseMove uses them to keep the selection's
        /// layout while it moves.
        /// </summary>
        public int diffx;
        public int diffy;
        /// <summary>
        /// The editor controls for the three value sets. Only element and master instances with a
        /// known gui value get them, and copy() needs all three to be non-null.
        /// </summary>
        public IUserControl start;
        public IUserControl ende;
        public IUserControl abschluss;
        /// <summary>
        /// This field is only created for the "Spiegel" gui, and copy() duplicates it only when it
        /// is present.
        /// </summary>
        public IUserControl spiegelControl;
        /// <summary>
        /// The three value holders are passed to the matching control constructors. The generators
        /// read iwStart and iwEnde as the two ends of a move and iwAbschluss as the closing value.
        /// </summary>
        public Instanzwerte iwStart;
        public Instanzwerte iwEnde;
        public Instanzwerte iwAbschluss;

        /// <summary>
        /// The constructor sets this to "Element", "Master", "DMXState" or "Gruppe". setAttributes
        /// falls back to "Element" when the attribute is missing.
        /// </summary>
        public string instanzTyp;
        /// <summary>
        /// This string picks the branch in setDMXCommandsElement (for example "Fader" or "Zufall").
        /// For a master, the value "Master" picks the matrix mode in setDMXCommandsMaster.
        /// </summary>
        public string vorgangsTyp;

        /**
         * Referenzen auf andere, im Programm weit benötigte Objekte
         */
        public IDMX dmx;
        /// <summary>
        /// Holds DMXVariable objects. sysDoubleClick appends new ones, and every getDMXWert call
        /// receives this list to resolve named values.
        /// </summary>
        public System.Collections.IList variablen;
        /// <summary>
        /// This is the list of sibling bars that getNahe searches for edges to snap to. Every item
        /// must be a DMXInstanz because the foreach casts each one.
        /// </summary>
        public System.Collections.IList instanzen;
        /// <summary>
        /// mouseMove rewrites this status label on every mouse move with start, length and end.
        /// </summary>
        protected ToolStripStatusLabel lPosition;
        public MainForm main;
        /// <summary>
        /// A scratch flag for the variable-name search in sysDoubleClick. It is reset before each
        /// of the three searches.
        /// </summary>
        bool found = false;
        /// <summary>
        /// sysDoubleClick sets this after any double click except one on a scene instance.
        /// </summary>
        public bool changed = false;
        /// <summary>
        /// When this is set, each generation mode also writes the closing value at the end of the
        /// block, or just past it in master matrix mode.
        /// </summary>
        public bool mitAbschluss = false;
        public bool xychecked = false;
        public bool xinvert=false;
        public bool yinvert = false;
        /// <summary>
        /// Only copied, saved and loaded here; no generation branch in this class reads it.
        /// </summary>
        public bool langsam = false;
        /// <summary>
        /// Fader and Tick Tack read this. When it is set, they take the channel's current output
        /// from dmx.getWertOut into account and mark ramp commands as rising or falling.
        /// </summary>
        public bool startaktuell = false;
        /// <summary>
        /// Together with startaktuell, this makes a ramp hold the current output until the computed
        /// ramp passes it.
        /// </summary>
        public bool zeitanpassen = false;
        /// <summary>
        /// One generator for the object's lifetime, used by the Zufall mode for random values
        /// between start and end.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// These are the child instances of a group, one per group node, built recursively in the
        /// constructor. Their commands take timing from this bar.
        /// </summary>
        public List<DMXInstanz> gruppeninstanzen;

        /**
         * Referenzen auf andere Objekte, welche von der Instanz benötigt werden
         */
        public DMXElement element = null;
        /// <summary>
        /// The constructor sets at most one of element, state, gruppe and master.
        /// setDMXCommandsMaster also points element at each master channel for a while and resets
        /// it to null afterwards.
        /// </summary>
        public DMXState state = null;
        /// <summary>
        /// When this is non-null, makeXML serialises the children recursively and sysDoubleClick
        /// opens the group dialog.
        /// </summary>
        public DMXGruppe gruppe=null;
        /// <summary>
        /// Masters carry a list of channels (kanaele) that matrix mode and the per-channel modes
        /// walk in order.
        /// </summary>
        public Masterelement master=null;
        /**
         * Start/Ende
         */
        public bool run = true;
        /// <summary>
        /// run is set to false when the configuration dialog opens. ended is not changed anywhere
        /// in this class.
        /// </summary>
        public bool ended = true;
        /// <summary>
        /// Holds "move", "laengerechts", "laengelinks" or empty. mouseDown sets it, mouseMove acts
        /// on it, and mouseUp clears it.
        /// </summary>
        string changetype = "";
        /// <summary>
        /// The palette for master matrix mode. A matrix cell value n greater than 0 selects
        /// farbenliste[n-1], so cell value 1 is the first entry.
        /// </summary>
        public List<Farbenitem> farbenliste = new List<Farbenitem>();
      
        /// <summary>
        /// Boolean is a project class with a wert field, not System.Boolean. For a master it holds
        /// one flag per channel, filled with true in the constructor.
        /// </summary>
        public List<Boolean> aktiveKanaele = new List<Boolean>();
        /// <summary>
        /// Each row has five ints per master channel. Entry [0] divided by 100 is the time offset
        /// in steps; [1],[2] are the percentage and reference for spec "1-1", and [3],[4] are those
        /// for the other specs (see prozentualerAufschlag).
        /// </summary>
        public int[][] verzoegertwerte = null;
        /// <summary>
        /// Values for the Manuell mode. Each entry's nr is its step offset from the block start.
        /// </summary>
        public List<Instanzwerte> instanzwerte = new List<Instanzwerte>();
        private List<List<DMXBefehl>> bassBefehle = new List<List<DMXBefehl>>();
        private int basscounter = -1;
        /// <summary>
        /// Indexed [channel index in master.kanaele, step column]. makeXML saves dimension 0 as
        /// Spalten and dimension 1 as Reihen.
        /// </summary>
        public int[,] matrix;
        /// <summary>
        /// This name is matched against the name of each entry in element.muster in the Muster
        /// mode.
        /// </summary>
        public string selectedMuster;
        /// <summary>
        /// When this is set, master channels use their verzoegertwerte row for time offset and
        /// value scaling.
        /// </summary>
        public bool verzoegert;

        /// <summary>
        /// When obj is null, construction stops after DoEvents: no handlers, no styling and id 0.
        /// main is assigned only in the element/master branch, so scene and group instances keep
        /// main null and skip all copy-list handling in the mouse handlers.
        /// </summary>
        public DMXInstanz(IDMX pdmx, System.Collections.IList pvariablen, object obj, System.Collections.IList pinstanzen, 
            ToolStripStatusLabel pPositionslabel,MainForm pmain,int pid)
        {
            // Processes pending window messages before the (possibly recursive) build runs.
            Application.DoEvents();
            if (obj == null) return;
            Text = "Instanz";
            //eventhandler setzen
            MouseDown += new MouseEventHandler(mouseDown);
            MouseUp += new MouseEventHandler(mouseUp);
            MouseMove += new MouseEventHandler(mouseMove);
            DoubleClick += new EventHandler(sysDoubleClick);
            Click += new EventHandler(DMXInstanz_Click);
            //formatierung
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = Color.White;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Width = 200;
            Height = 15;
            //this,instanz müssen in die Liste der sound2light eingetragen werden
             if (pmain!=null) pmain.sound2light.addInstanz(this);
            
          
            //die Referenzen belegen
            dmx = pdmx;
            variablen = pvariablen;
            lPosition = pPositionslabel;
            instanzen = pinstanzen;
            //feststellen welche art der aufrufenden istanz vorliegt
            //und welche Controls dafür erstellt werden sollen
            if (obj.GetType().ToString() == "Lichtsteuerung.DMXElement" || obj.GetType().ToString()=="Lichtsteuerung.Masterelement")
            {
                // An unmatched gui value leaves start, ende and abschluss null, which later breaks
                // copy().
                string gui = "";
                if (obj.GetType().ToString() == "Lichtsteuerung.DMXElement")
                {
                    // The cast follows the type-name string check, so only exact DMXElement
                    // instances reach here, not subclasses.
                    element = (DMXElement)obj;
                    gui = element.gui;
                    instanzTyp = "Element";
                }
                else if (obj.GetType().ToString() == "Lichtsteuerung.Masterelement")
                {
                    // The same exact-type check as for elements applies to masters.
                    master = (Masterelement)obj;
                    gui = master.gui;
                    instanzTyp = "Master";
                    // Every channel starts active, one flag per entry of master.kanaele, in the
                    // same order that setDMXCommandsMaster indexes by.
                    foreach (DMXElement element in master.kanaele)
                    {
                        Boolean b = new Boolean();
                        b.wert = true;
                        aktiveKanaele.Add(b);
                    } 

                }
                //Standardzeit für Instanz
                zeit = 1000;

                //Hauptfield
                main = pmain;

                // The three Instanzwerte must exist before the switch because each control
                // receives its value holder in its constructor.
                iwStart = new Instanzwerte();
                iwEnde = new Instanzwerte();
                iwAbschluss = new Instanzwerte();
                // Each case builds three controls of the same kind, labelled "Start", "Ende" and
                // "Abschluss".
                switch (gui)
                {
                    case "Schieber":
                        start = new DMXSlider(iwStart, this, "Start", false,null,main);
                        ende = new DMXSlider(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXSlider(iwAbschluss, this, "Abschluss", false, null, main);
                        break;
                    case "SchieberMitBild":
                        start = new DMXSliderPicture(iwStart, this, "Start", false,null,main);
                        ende = new DMXSliderPicture(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXSliderPicture(iwAbschluss, this, "Abschluss", false, null, main);
                        break;
                    case "Dropdown":
                        start = new DMXDropDown(iwStart, this, "Start", false, null, main);
                        ende = new DMXDropDown(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXDropDown(iwAbschluss, this, "Abschluss", false, null, main);
                        break;
                    case "Spiegel":
                        start = new DMXSpiegel(iwStart, this, "Start", false, null, main);
                        ende = new DMXSpiegel(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXSpiegel(iwAbschluss, this, "Abschluss", false, null, main);
                        // Only the mirror gui has this extra control, which receives no
                        // Instanzwerte.
                        spiegelControl = new DMXSpiegelControl(this, "Control");
                        break;
                    case "ColorPicker":
                        start = new DMXColorPicker(iwStart, this, "Start", false, null,main);
                        ende = new DMXColorPicker(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXColorPicker(iwAbschluss, this, "Abschluss", false, null, main);
                        break;
                    case "Button":
                        start = new DMXButton(iwStart, this, "Start", false, null, main);
                        ende = new DMXButton(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXButton(iwAbschluss, this, "Abschluss", false, null, main);
                        break;
                    // In this case, dropdowns are built only when element.abhaengig is set and
                    // abhaengigBilder is false; otherwise the instance has no controls.
                    case "abhängig":
                        if (element.abhaengig && element.abhaengigBilder==false)
                        {
                            start = new DMXDropDown(iwStart, this, "Start", false, null, main);
                            ende = new DMXDropDown(iwEnde, this, "Ende", false, null, main);
                            abschluss = new DMXDropDown(iwAbschluss, this, "Abschluss", false, null, main);
                        }
                        break;
                    case "Tabelle":
                        start = new DMXTabelle(iwStart, this, "Start", false, null, main);
                        ende = new DMXTabelle(iwEnde, this, "Ende", false, null, main);
                        abschluss = new DMXTabelle(iwAbschluss, this, "Abschluss", false, null, main);
                        break;
                }

            }
            else if (obj.GetType().ToString() == "Lichtsteuerung.DMXState")
            {
                // A scene instance gets no controls and no Instanzwerte, so iwStart and the others
                // stay null. Its commands come entirely from state.setDMXCommands.
                state=(DMXState)obj;
                instanzTyp = "DMXState";
          
            }
            else if (obj.GetType().ToString() == "Lichtsteuerung.DMXGruppe")
            {
                // Each node of the group becomes a child instance built by this same constructor
                // with the same references. The foreach casts every node to DMXElement, and the
                // child's text becomes "group - element".
                instanzTyp = "Gruppe";
                gruppe = (DMXGruppe)obj;
                int zaehler = 1;
                // A fresh object always has this list null, so a new list is made for each group
                // instance.
                if (gruppeninstanzen == null)
                {
                    gruppeninstanzen = new List<DMXInstanz>();
                }
                Text = Text + " - " + gruppe.Text;
                foreach (DMXElement element in gruppe.Nodes)
                {
                    // The counter passed as pid gives the children ids 1, 2, 3 and so on in node
                    // order.
                    DMXInstanz gruppeninstanz = new DMXInstanz(pdmx, pvariablen, element, pinstanzen, pPositionslabel, pmain, zaehler);
                    gruppeninstanz.Text = gruppe.Text + " - " + element.Text;
                    zaehler = zaehler + 1;
                    gruppeninstanzen.Add(gruppeninstanz);
                }
            }
            //DoubleBuffering aktivieren
            DoubleBuffered = true;
            // This is assigned last, after any recursive child construction.
            id = pid;
        }

       /// <summary>
       /// With shift held, a click toggles this bar in the copy list and colours it violet while it
       /// is selected; unselecting turns it white again. Selected bars move together in mouseMove.
       /// </summary>
       private void DMXInstanz_Click(object sender, EventArgs e)
        {
            if (main != null && main.shift)
            {
                if (main.fablauf.kopierliste.Contains(this))
                {
                    main.fablauf.kopierliste.Remove(this);
                    BackColor = Color.White;
                }
                else
                {
                    main.fablauf.kopierliste.Add(this);
                    BackColor = Color.Violet;
                }
            }
        }

       

        // Eventhandler

        protected void mouseMove(object sender, MouseEventArgs ev)
        {
            // A "move" sets the position from the snapshot plus cursor offset, with snapping and
            // clamping; a resize mode changes Width from one side. Every call also updates the
            // cursor shape and the status text, and grows the parent when the bar reaches past its
            // right edge.
            int nahe = 0;
            if (changetype == "move")
            {
                // Example: oldleft 100, mousex 500 and cursor X 530 give nahe = 130.
                nahe = oldleft + Cursor.Position.X - mousex;
                //soll am Rand des Parents haften bleiben
                int grenze = getNahe(nahe,nahe+Width);
                // This snaps the left edge when it is within 5 pixels of that edge. For example,
                // grenze 200 and nahe 197 set nahe to 200.
                if (Math.Abs(nahe-grenze)<=5)
                {
                    nahe = grenze;
                }
                // This snaps the right edge instead. With grenze 200 and Width 50, nahe 147 puts
                // the right edge at 197, so nahe becomes 150.
                if (Math.Abs(nahe + Width - grenze) <= 5)
                {
                    nahe = grenze - Width;
                }
                Left = nahe;
                if (Left < 0) Left = 0;
                Top = oldtop + Cursor.Position.Y - mousey;
                // Top is kept at 10 or more. A Top past the parent's height is pulled back to 30
                // above it.
                if (Top < 10) Top = 10;
                if (Top > Parent.Height) Top = Parent.Height-30;
              
                if (main != null)
                {
                    // The other selected bars follow, placed at this bar's new position plus their
                    // stored offsets. This bar's own entry is skipped.
                    foreach (DMXInstanz i in main.fablauf.kopierliste)
                    {
                        if (this != i)
                        {
                            i.Left = Left + i.diffx;
                            i.Top = Top + i.diffy;
                        }
                    }
                }
            }
            else if (changetype == "laengerechts")
            {
                // The width must stay at least 10. A drag that would go narrower is ignored, so
                // the bar keeps its last valid width.
                if (oldwidth + Cursor.Position.X - mousex >= 10)
                {
                    Width = oldwidth + Cursor.Position.X - mousex;
                }
            }
            else if (changetype == "laengelinks")
            {
                // Resizing on the left keeps the right edge fixed. With oldleft 100, oldwidth 50
                // and delta +20, Width becomes 30 and Left 120, so the end stays 150.
                if (oldwidth - (Cursor.Position.X - mousex) >= 10)
                {
                    Width = oldwidth - (Cursor.Position.X - mousex);
                    Left = oldleft + (Cursor.Position.X - mousex);
                }
            }

                

            //wenn das Ende rechts raussteht,Größe des Controls ändern
           
            if (PointToClient(System.Windows.Forms.Cursor.Position).X < 10)
            {
                // The cursor shape marks the same 10-pixel edge zones that mouseDown uses to pick
                // a resize mode.
                Cursor = System.Windows.Forms.Cursors.PanWest;
            }
            else if (PointToClient(System.Windows.Forms.Cursor.Position).X > Width - 10)
            {
                Cursor = System.Windows.Forms.Cursors.PanEast;
            }
            else
            {
                Cursor = System.Windows.Forms.Cursors.NoMove2D;
            }
            // The values are divided by 10 for display. Left 120 and Width 50 show "S: 12; L: 5;
            // E: 17".
            lPosition.Text = "S: " + Left / 10.0 + "; L: " + Width / 10.0 + "; E: " + (Left + Width) / 10.0;

            // The parent grows to 110 percent of this bar's right edge. A right edge at 1000 makes
            // the parent 1100 wide. This runs on every move, not only while dragging.
            if (Left + Width > Parent.Width) 
            {
                Parent.Width = (int)((Left + Width) * 1.1);

            }
        }

        /// <summary>
        /// Clearing the mode stops mouseMove from moving or resizing until the next left-button
        /// press.
        /// </summary>
        protected void mouseUp(object sender, MouseEventArgs e)
        {
            changetype = ""; 
        }

        /// <summary>
        /// The press point decides the mode for the whole drag, and the cursor position and
        /// copy-list offsets recorded here are what mouseMove measures from.
        /// </summary>
        protected void mouseDown(object sender, MouseEventArgs e)
        {
            
        

            // Only the left button sets a mode. Other buttons leave changetype as mouseUp left it,
            // which is empty, but still record the cursor below.
            if (e.Button == MouseButtons.Left)
            {
                // The last 10 pixels resize on the right and the first 10 resize on the left. For
                // a bar under 20 pixels wide the right zone is checked first.
                if (e.X < Width && e.X > Width - 10) 
                {
                    changetype = "laengerechts"; 
                    oldwidth = Width;
                }
                else if (e.X < 10)
                {
                    changetype = "laengelinks";
                    oldwidth = Width;
                    oldleft = Left;
                }
                else 
                {
                    changetype = "move";
                    oldleft = this.Left;
                    oldtop = Top;
                }
            }
            
            // Screen coordinates are used so that mouseMove can compare them with Cursor.Position
            // directly.
            mousex = Cursor.Position.X;
            mousey = Cursor.Position.Y;
            if (main != null)
            {
                // Offsets are taken for every selected bar, including this one at (0,0), which
                // mouseMove skips.
                foreach (DMXInstanz i in main.fablauf.kopierliste)
                {

                    i.diffx = i.Left - Left;
                    i.diffy = i.Top - Top;
                }
            }
        }

        /// <summary>
        /// Scene bars only show a message and highlight their scene. Group bars open the group
        /// dialog. Element and master bars open the modal config dialog and then make sure each
        /// variable named in the three value sets exists.
        /// </summary>
        public void sysDoubleClick(object sender, EventArgs e)
        {
            // The check order matters: state is tested before gruppe and element, so a scene bar
            // never opens a dialog.
            if (state != null)
            {
                System.Windows.Forms.MessageBox.Show("Diese Instanz ist eine Szene. Bitte die zugehörige Szene ändern.");
                state.BackColor = Color.DeepPink;
            }
            else if (gruppe != null)
            {
                // The sender is cast to DMXInstanz, so this handler expects to be wired to this
                // bar's own DoubleClick.
                DMXGruppeninstanzkonfig konfig = new DMXGruppeninstanzkonfig((DMXInstanz)sender);
                konfig.ShowDialog(this);
            }
            else if (element != null || master != null)
            {
                // run is cleared before the modal dialog and is not set back here.
                run = false;
                Instanzkonfig ikonfig = new Instanzkonfig((DMXInstanz)sender, variablen, true);
                ikonfig.ShowDialog(this);
                // A linear search by Text. When no variable has the name chosen in the dialog, a
                // new DMXVariable bound to this bar's element is added to the shared list. The
                // same steps follow for Ende and Abschluss.
                if (iwStart.wertvar != null)
                {
                    found = false;
                    foreach (DMXVariable variable in variablen)
                    {
                        if (variable.Text == iwStart.wertvar) found = true;
                    }
                    if (!found)
                    {
                        DMXVariable variable = new DMXVariable(iwStart.wertvar, element, dmx, variablen, main);
                        variablen.Add(variable);
                       
                    }
                }
                if (iwEnde.wertvar != null)
                {
                    found = false;
                    foreach (DMXVariable variable in variablen)
                    {
                        if (variable.Text == iwEnde.wertvar) found = true;
                    }
                    if (!found)
                    {
                        DMXVariable variable = new DMXVariable(iwEnde.wertvar, element, dmx, variablen, main);
                        variablen.Add(variable);
                    }
                }

                if (iwAbschluss.wertvar != null)
                {
                    found = false;
                    foreach (DMXVariable variable in variablen)
                    {
                        if (variable.Text == iwAbschluss.wertvar) found = true;
                    }
                    if (!found)
                    {
                        DMXVariable variable = new DMXVariable(iwAbschluss.wertvar, element, dmx, variablen, main);
                        variablen.Add(variable);
                    }
                }

            }
            // Every bar except a scene is marked changed, including one built with a null object.
            if (state == null) changed = true;
        }

        /// <summary>
        /// Writes geometry, types, ids and flags as attributes on node, and value sets, palette,
        /// matrix, delays, channel flags and group children as child elements. Booleans are written
        /// with ToString as "True"/"False", which is what setAttributes compares against.
        /// </summary>
        public void makeXML(XmlElement node, XmlDocument project)
        {

            // The bar's caption becomes the node's inner text, which setAttributes reads back as
            // Text.
            node.InnerText = Text;
            XmlAttribute attr = project.CreateAttribute("x");
            attr.InnerText = "" + Left;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("y");
            attr.InnerText = "" + Top;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("laenge");
            attr.InnerText = "" + Width;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("hoehe");
            attr.InnerText = "" + Height;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("typ");
            attr.InnerText = "" + vorgangsTyp;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("Instanztyp");
            attr.InnerText = "" + instanzTyp;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("selectedMuster");
            attr.InnerText = "" + selectedMuster;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("DMXElement");
            // An id of "0" is written when no element is attached. Element bars also write their
            // three value sets here with the prefixes start, ende and abschluss.
            if (element == null) attr.InnerText = "0";
            else
            {
                attr.InnerText = "" + element.id;
                iwStart.makeXML(node, project, "start");
                iwEnde.makeXML(node, project, "ende");
                iwAbschluss.makeXML(node, project, "abschluss");
               
            }
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("Masterelement");
            if (master != null)
            {
                attr.InnerText = "" + master.id;
               
            }
            else { attr.InnerText = "0"; }
            node.Attributes.Append(attr);

            // The delay flag is written as "True"/"False" by bool concatenation.
            attr = project.CreateAttribute("verzoegert");
            attr.InnerText = verzoegert+"";
            node.Attributes.Append(attr);

            

            if (master == null) attr.InnerText = "0"; 
            else
            {
                // Only masters get these child elements: value sets, palette entries, the matrix,
                // the delay rows and one Kanalaktiv per channel flag.
                iwStart.makeXML(node, project, "start");
                iwEnde.makeXML(node, project, "ende");
                iwAbschluss.makeXML(node, project, "abschluss");

                // The palette order must be kept, because matrix cells refer to entries by
                // position (n means entry n-1).
                foreach (Farbenitem fi in farbenliste)
                {
                    fi.makeXML(node, project);
                }
                //die Matrix speichern
                XmlNode nMatrix = project.CreateElement("Matrix");
                // The Matrix element is appended even when matrix is null, in which case it has no
                // attributes and setAttributes skips it.
                node.AppendChild(nMatrix);
                if (matrix != null)
                {

                    // Spalten is dimension 0 (channels) and Reihen is dimension 1 (steps).
                    attr = project.CreateAttribute("Spalten");
                    attr.InnerText = ""+ matrix.GetLength(0);
                    nMatrix.Attributes.Append(attr);
                    attr = project.CreateAttribute("Reihen");
                    attr.InnerText = "" + matrix.GetLength(1);
                    nMatrix.Attributes.Append(attr);
                    // The cells are written with the second index as the outer loop. A 2×3 matrix
                    // gives [0,0],[1,0],[0,1],[1,1],[0,2],[1,2], the same order that setAttributes
                    // fills in.
                    for (int i = 0; i < matrix.GetLength(1); i++)
                    {
                        for (int j = 0; j < matrix.GetLength(0); j++)
                        {
                            XmlNode nZelle = project.CreateElement("Zelle");
                            attr = project.CreateAttribute("wert");
                            attr.InnerText = ""+matrix[j, i];
                            nZelle.Attributes.Append(attr);
                            nMatrix.AppendChild(nZelle);

                        }
                    }

                }
              
                // Each delay row is written as wert0 to wert4, so every row must hold at least
                // five ints.
                if (verzoegertwerte != null)
                {
                    XmlNode nVerzoegertwerte = project.CreateElement("Verzoegerungen");
                    node.AppendChild(nVerzoegertwerte);
                    attr = project.CreateAttribute("anzkanaele");
                    attr.InnerText = "" + verzoegertwerte.GetLength(0);
                    nVerzoegertwerte.Attributes.Append(attr);

                    for (int i = 0; i < verzoegertwerte.GetLength(0); i++)
                    {
                        XmlNode nVerzoegerung = project.CreateElement("Verzoegerung");

                        attr = project.CreateAttribute("wert0");
                        attr.InnerText = ""+verzoegertwerte[i][0];
                        nVerzoegerung.Attributes.Append(attr);

                        attr = project.CreateAttribute("wert1");
                        attr.InnerText = "" + verzoegertwerte[i][1];
                        nVerzoegerung.Attributes.Append(attr);

                        attr = project.CreateAttribute("wert2");
                        attr.InnerText = "" + verzoegertwerte[i][2];
                        nVerzoegerung.Attributes.Append(attr);

                        attr = project.CreateAttribute("wert3");
                        attr.InnerText = "" + verzoegertwerte[i][3];
                        nVerzoegerung.Attributes.Append(attr);

                        attr = project.CreateAttribute("wert4");
                        attr.InnerText = "" + verzoegertwerte[i][4];
                        nVerzoegerung.Attributes.Append(attr);

                        nVerzoegertwerte.AppendChild(nVerzoegerung);
                    }
                }
                // One Kanalaktiv element per flag, in channel order, because setDMXCommandsMaster
                // matches flags to channels by position.
                foreach (Boolean b in aktiveKanaele)
                {
                    XmlNode nBoolean = project.CreateElement("Kanalaktiv");
                    node.AppendChild(nBoolean);
                    attr = project.CreateAttribute("wert");
                    attr.InnerText = b.wert+"";
                    nBoolean.Attributes.Append(attr);
                }
            }

            // The scene is saved by id, with "0" meaning there is none.
            attr = project.CreateAttribute("DMXState");
            if (state == null) { attr.InnerText = "0"; }
            else { attr.InnerText = "" + state.id; }
            node.Attributes.Append(attr);
           
            // A group writes each child bar as an Instanz element inside Gruppeninstanzen by
            // calling this same method recursively.
            attr = project.CreateAttribute("Gruppe");
            if (gruppe == null) attr.InnerText = "0";
            else 
            { 
                attr.InnerText = ""+gruppe.id;
                XmlElement instanzliste = project.CreateElement("Gruppeninstanzen");
                node.AppendChild(instanzliste);
                foreach (DMXInstanz instanz in gruppeninstanzen)
                {
                    XmlElement instanznode = project.CreateElement("Instanz");
                    instanzliste.AppendChild(instanznode);
                    instanz.makeXML(instanznode, project);
                }

            }
            node.Attributes.Append(attr);

            // These flags are read back by setAttributes with a comparison against "True".
            attr = project.CreateAttribute("xychecked");
            attr.InnerText = ""+xychecked;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("xinvert");
            attr.InnerText = "" + xinvert;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("yinvert");
            attr.InnerText = "" + yinvert;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("langsam");
            attr.InnerText = "" + langsam;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("zeit");
            attr.InnerText = "" + zeit;
            node.Attributes.Append(attr);

            attr=project.CreateAttribute("mitAbschluss");
            attr.InnerText = "" + mitAbschluss;
            node.Attributes.Append(attr);

            // The id is written near the end, after any group children have written their own ids
            // inside their nodes.
            attr = project.CreateAttribute("id");
            attr.InnerText = "" + id;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("startaktuell");
            attr.InnerText = "" + startaktuell;
            node.Attributes.Append(attr);

            attr = project.CreateAttribute("zeitanpassen");
            attr.InnerText = "" + zeitanpassen;
            node.Attributes.Append(attr);
        }

        /// <summary>
        /// Restores the values that makeXML wrote onto a bar whose kind the constructor has already
        /// fixed. Required attributes throw when missing because GetNamedItem returns null. Only
        /// Instanztyp, selectedMuster and the startaktuell/zeitanpassen pair have fallbacks.
        /// </summary>
        public void setAttributes(XmlNode node)
        {
            Text = node.InnerText;
            // Convert.ToInt32 throws on text that is not a number, so x, y, laenge and hoehe must
            // be integers.
            Left = Convert.ToInt32(node.Attributes.GetNamedItem("x").Value);
            Top = Convert.ToInt32(node.Attributes.GetNamedItem("y").Value);
            // On load, Top is clamped to the range 10 to 300.
            if (Top < 10) Top = 10;
            if (Top > 300) Top = 300;

            Width = Convert.ToInt32(node.Attributes.GetNamedItem("laenge").Value);
            Height = Convert.ToInt32(node.Attributes.GetNamedItem("hoehe").Value);
            vorgangsTyp = node.Attributes.GetNamedItem("typ").Value;
            // The flags the constructor filled are cleared so that saved Kanalaktiv nodes replace
            // them. A master saved without such nodes ends with an empty list, which counts as all
            // channels active.
            aktiveKanaele.Clear();
            //instanzien ohne gespeicherten instanztyp, passt jetzt immer mit try/catch
            try
            {
                // Reading .Value on a missing attribute throws, and the catch turns that into the
                // "Element" default.
                instanzTyp = node.Attributes.GetNamedItem("Instanztyp").Value;
            }
            catch (Exception e)
            {
                instanzTyp = "Element";
            }
                //zu alten Instanzen ohne das Attribut wird selectedmuster angelegt
                //diese Definition wird aber überschrieben falls das Muster dort gespeichert wird
                try
                {
                    // When the attribute is missing, the pattern name falls back to an empty
                    // string, which the Muster mode's name match then compares against.
                    selectedMuster = node.Attributes.GetNamedItem("selectedMuster").Value;
                }
                catch (Exception e)
                {
                    selectedMuster = "";
                }
            // Only element and master bars have Instanzwerte; scene and group bars would otherwise
            // dereference null.
            if (element != null || master != null)
            {
                iwStart.setAttributes(node, "start");
                iwEnde.setAttributes(node, "ende");
                iwAbschluss.setAttributes(node, "abschluss");
            }

            // The comparison is exact and case-sensitive against what bool.ToString wrote, so any
            // other text reads as false.
            xychecked = node.Attributes.GetNamedItem("xychecked").Value == "True";
            xinvert = node.Attributes.GetNamedItem("xinvert").Value == "True";
            yinvert = node.Attributes.GetNamedItem("yinvert").Value == "True";
            langsam = node.Attributes.GetNamedItem("langsam").Value == "True";
            zeit = Convert.ToInt32(node.Attributes.GetNamedItem("zeit").Value);
            mitAbschluss = node.Attributes.GetNamedItem("mitAbschluss").Value == "True";
            verzoegert = node.Attributes.GetNamedItem("verzoegert").Value == "True";
            id = Convert.ToInt32(node.Attributes.GetNamedItem("id").Value);
            // Both flags share one try. If startaktuell is missing, zeitanpassen is not read
            // either, both keep their previous values, and a message box shows the exception.
            try
            {
                startaktuell = node.Attributes.GetNamedItem("startaktuell").Value == "True";
                zeitanpassen = node.Attributes.GetNamedItem("zeitanpassen").Value == "True";
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("startaktuell und zeitanpassen sind nicht vorhanden?\n" + e.ToString());
            }
            // Child nodes are handled by name. Unknown names, such as the Instanzwerte children
            // and Gruppeninstanzen, fall through the switch.
            foreach (XmlNode node1 in node.ChildNodes)
            {
                switch (node1.Name)
                {
                    // Palette entries are appended in file order to whatever farbenliste already
                    // holds; it is not cleared first.
                    case "Farbenitem":
                        Farbenitem fi = new Farbenitem();
                        fi.setAttributes(node1);
                        farbenliste.Add(fi);
                        break;
                    // Missing or non-numeric dimensions skip this Matrix node through continue,
                    // which moves on to the next child node and leaves matrix as it was.
                    case "Matrix":
                         try
                    {
                         matrix = new int[Convert.ToInt32(node1.Attributes.GetNamedItem("Spalten").Value),
                         Convert.ToInt32(node1.Attributes.GetNamedItem("Reihen").Value)];


                    }
                    catch (Exception e)
                    {
                        continue;
                    }
                    // Cells are filled with the first index advancing fastest and wrapping into
                    // the next row. With Spalten 2, the cells a,b,c,d land in
                    // [0,0],[1,0],[0,1],[1,1], matching the order makeXML used.
                    int matrixReihe = 0;
                    int matrixSpalte = 0;
                         foreach (XmlNode node2 in node1.ChildNodes)
                         {
                             matrix[matrixSpalte,matrixReihe] = Convert.ToInt32(node2.Attributes.GetNamedItem("wert").Value);
                             matrixSpalte++;
                             if (matrixSpalte >= matrix.GetLength(0))
                             {
                                 matrixSpalte = 0;
                                 matrixReihe++;
                             }
                         }
                         
                        break;
                    // Flags are appended in file order, and that position is the channel index.
                    case "Kanalaktiv":
                        Boolean boo = new Boolean();
                        boo.wert = node1.Attributes.GetNamedItem("wert").Value == "True";
                        aktiveKanaele.Add(boo);
                        break;
                    // The row count comes from the number of child nodes, not from the anzkanaele
                    // attribute, and each row is made five wide.
                    case "Verzoegerungen":
                        verzoegertwerte = new int[node1.ChildNodes.Count][];
                      
                        for (int i = 0; i < node1.ChildNodes.Count; i++)
                        {
                            verzoegertwerte[i] = new int[5];
                        }

                        int itemnummer = 0;
                        foreach (XmlNode node2 in node1.ChildNodes)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                try
                                {
                                    // A missing or non-numeric wertN becomes 0 for that slot only,
                                    // and the other slots still load.
                                    verzoegertwerte[itemnummer][i] = Convert.ToInt32(node2.Attributes.GetNamedItem("wert" + i).Value);
                                }
                                catch (Exception e)
                                {
                                    verzoegertwerte[itemnummer][i] = 0;
                                }
                            }
                            itemnummer++;
                        }
                        break;

                }
            }

        }

        /// <summary>
        /// The scene writes its own commands, taking this bar's Left as start step and Width as
        /// length.
        /// </summary>
        public void setDMXCommandsDMXState(List<DMXBefehl>[] commands)
        {
            state.setDMXCommands(commands,Left,Width);
        }
       
     

         /// <summary>
         /// commands is indexed by time step, and each slot's list is created only when something
         /// is written there. Exactly one branch runs, tested in the order element, state, master,
         /// group.
         /// </summary>
         public void setDMXCommands(List<DMXBefehl>[] commands)
        {
            if (element != null)
            {
                // An all-zero offset array means no time shift, and prozentualerAufschlag returns
                // values unchanged because both percentage slots are 0.
                int[] k = new int[5];
                setDMXCommandsElement(commands, 0, k);
            }
            else if (state != null)
            {
                setDMXCommandsDMXState(commands);
            }
            else if (master != null)
            {
             
                setDMXCommandsMaster(commands);
            }
            else if (gruppeninstanzen!=null)
            {
                foreach (DMXInstanz gi in gruppeninstanzen)
                {
                    // Making the group bar the parent means setDMXCommandsElement takes left and
                    // width from this bar, so the children follow the group's position. Setting
                    // Parent also adds each child to this label's Controls.
                    gi.Parent = this;
                    gi.setDMXCommands(commands);
                }
            }
        }

        /// <summary>
        /// Outside "Master" mode, each channel is treated as its own element through
        /// setDMXCommandsElement, using the channel flags and delays. In "Master" mode, the matrix
        /// and palette produce commands step by step. element is reset to null at the end in both
        /// cases.
        /// </summary>
        private void setDMXCommandsMaster(List<DMXBefehl>[] commands)
        {
            
            // Any mode other than "Master" runs per channel, so a master can use Fader, Zufall and
            // the other modes on all its channels at once.
            if (vorgangsTyp != "Master")
            {
                int kanalzaehler = 0;
             
                int[] k = new int[5];
                foreach (DMXElement element in master.kanaele)
                {
                    // element is pointed at the current channel because setDMXCommandsElement
                    // reads everything from this.element.
                    this.element = element;
                    // aktiveKanaele has one entry per kanaele entry in the same order. A channel
                    // without an entry (an older file without Kanalaktiv nodes, or a channel added
                    // to the master later) is active, as the editor shows it.
                    if (kanalzaehler >= aktiveKanaele.Count || aktiveKanaele[kanalzaehler].wert)
                    {
                        // The delay row is only used when one exists for this channel. Otherwise
                        // the channel runs without offset or scaling.
                        if (verzoegert && kanalzaehler < verzoegertwerte.Length)
                        {
                            // The time offset is wert0 divided by 100 with integer division: 250
                            // gives 2 steps and 99 gives 0. The whole row is passed so that
                            // prozentualerAufschlag can use slots 1 to 4.
                            setDMXCommandsElement(commands, verzoegertwerte[kanalzaehler][0] / 100, verzoegertwerte[kanalzaehler]);
                        }
                        else
                        {
                            setDMXCommandsElement(commands, 0, k);
                        }
                    }
                    kanalzaehler++;
                }
            }
            else
            {
                // This returns before any state is changed when there is nothing to draw with.
                if (farbenliste == null || farbenliste.Count == 0 || master.kanaele.Count == 0) return;
                // vorgangsTyp is changed only for the length of the loop and set back to "Master"
                // afterwards.
                vorgangsTyp = "setze Wert";
                // Left serves as the loop cursor, so the bar itself moves during generation and is
                // restored from startzeit at the end.
                int startzeit = Left;
                // Each matrix step lasts zeit/100 time steps, at least one, so the loop always
                // advances Left.
                int schrittweite = Math.Max(1, zeit / 100);
                // The column counts up per step and wraps at the matrix's second dimension.
                int matrixspalte = 0;
                // Example: Left 100, Width 50 and zeit 1000 give a step width of 10, so steps
                // 100,110,…,150 each use the next column.
                for (; Left <= startzeit + Width; matrixspalte++, Left = Left + schrittweite)
                {
                    // With 4 columns, the fifth step goes back to column 0, so the matrix loops
                    // for as long as the block lasts.
                    if (matrixspalte == matrix.GetLength(1)) matrixspalte = 0;
                    foreach (DMXElement kana in master.kanaele)
                    {
                        // The slot is created before the try, so an empty list may remain for
                        // steps where every cell is 0.
                        if (commands[Left] == null) commands[Left] = new List<DMXBefehl>();
                        try
                        {
                            // A cell value of 0 writes nothing for that channel at that step. Any
                            // exception in this block, such as an index outside the matrix or
                            // palette, is caught and that channel is skipped for the step.
                            if (matrix[master.kanaele.IndexOf(kana), matrixspalte] > 0)
                            {
                                // Cell value n picks palette entry n-1, so 1 selects the first
                                // colour.
                                Farbenitem fi = farbenliste[matrix[master.kanaele.IndexOf(kana), matrixspalte] - 1];
                                // The master's gui decides how many palette values are written:
                                // two for a mirror, three for a colour picker, and one otherwise.
                                if (master.gui == "Spiegel")
                                {
                                    // 8-bit mirrors get one channel per axis; 16-bit mirrors send
                                    // each value to the pair "x-1"/"x-2".
                                    if (kana.ist16bit == false)
                                    {
                                        int[] k = new int[1];
                                        k[0] = kana.getKanal("1-1");
                                        List<DMXBefehl> befehle = commands[Left];
                                        befehle.Add(new DMXBefehl(k, fi.k1));
                                        k = new int[1];
                                        k[0] = kana.getKanal("2-1");
                                        befehle.Add(new DMXBefehl(k, fi.k2));
                                    }
                                    else
                                    {
                                        int[] k = new int[2];
                                        k[0] = kana.getKanal("1-1");
                                        k[1] = kana.getKanal("1-2");
                                        List<DMXBefehl> befehle = commands[Left];
                                        befehle.Add(new DMXBefehl(k, fi.k1));

                                        k = new int[2];
                                        k[0] = kana.getKanal("2-1");
                                        k[1] = kana.getKanal("2-2");
                                        befehle.Add(new DMXBefehl(k, fi.k2));
                                    }
                                }
                                else if (master.gui == "ColorPicker")
                                {
                                    // Colour pickers write k1, k2 and k3 to the channels "1-1",
                                    // "2-1" and "3-1".
                                    int[] k = new int[1];
                                    k[0] = kana.getKanal("1-1");
                                    List<DMXBefehl> befehle = commands[Left];
                                    befehle.Add(new DMXBefehl(k, fi.k1));
                                    k = new int[1];
                                    k[0] = kana.getKanal("2-1");
                                    befehle.Add(new DMXBefehl(k, fi.k2));
                                    k = new int[1];
                                    k[0] = kana.getKanal("3-1");
                                    befehle.Add(new DMXBefehl(k, fi.k3));
                                }
                                else
                                {
                                    int[] k = new int[1];
                                    k[0] = kana.getKanal("1-1");
                                    List<DMXBefehl> befehle = commands[Left];
                                    befehle.Add(new DMXBefehl(k, fi.k1));
                                }
                            }
                        }
                        catch (Exception e) { }

                    }
                }
                
                // After the loop, Left is the first step past the block, and the closing values go
                // one step later. For example, start 100, width 50 and step 10 end the loop at
                // Left 160, so closing lands at 161.
                if (mitAbschluss)
                {
                    // Only this one slot is created for the closing values.
                    if (commands[Left + 1] == null) commands[Left + 1] = new List<DMXBefehl>();
                    foreach (DMXElement kana in master.kanaele)
                    {

                        // The channel's own gui is checked here, not the master's. 16-bit mirror
                        // channels get pair commands in addition to the single-channel commands
                        // that follow.
                        if (kana.gui == "Spiegel" && kana.ist16bit)
                        {
                            int[] k = new int[2];
                            k[0] = kana.getKanal("1-1");
                            k[1] = kana.getKanal("1-2");
                            List<DMXBefehl> befehle16bit = commands[Left + 1];
                            befehle16bit.Add(new DMXBefehl(k, iwAbschluss.wert));

                            k = new int[2];
                            k[0] = kana.getKanal("2-1");
                            k[1] = kana.getKanal("2-2");
                            befehle16bit.Add(new DMXBefehl(k, iwAbschluss.wert2));
                        }

                        // Every channel gets closing values for "1-1", "2-1" and "3-1", whatever
                        // its gui.
                        int[] kanalnr = new int[1];
                        kanalnr[0] = kana.getKanal("1-1");
                        List<DMXBefehl> befehle = commands[Left + 1];
                        befehle.Add(new DMXBefehl(kanalnr, iwAbschluss.wert));

                        kanalnr = new int[1];
                        kanalnr[0] = kana.getKanal("2-1");
                        befehle.Add(new DMXBefehl(kanalnr, iwAbschluss.wert2));

                        kanalnr = new int[1];
                        kanalnr[0] = kana.getKanal("3-1");
                        befehle.Add(new DMXBefehl(kanalnr, iwAbschluss.wert3));
                    }
                }
                // The mode and the position are restored so that saving and the next generation
                // see the bar as it was.
                vorgangsTyp = "Master";
                Left = startzeit;
            }
            // element is reset so that a master bar does not look like an element bar to later
            // calls of setDMXCommands.
            element = null;
            
        }

        /// <summary>
        /// Copies the three values of a palette entry into the start value set.
        /// </summary>
        private void setIWStartWert(Farbenitem fi)
        {
            iwStart.wert = fi.k1;
            iwStart.wert2 = fi.k2;
            iwStart.wert3 = fi.k3;
        }


        /// <summary>
        /// Builds a list of channel specs for the element's gui, takes timing from this bar or from
        /// its parent group bar, and then writes commands in the mode named by vorgangsTyp.
        /// zeitversatz shifts the start in steps, and prozversatz scales values through
        /// prozentualerAufschlag.
        /// </summary>
        public virtual void setDMXCommandsElement(List<DMXBefehl>[] commands,int zeitversatz,int[] prozversatz)
        {
            
            // Each Hilfsklasse pairs a spec key such as "1-1" with the channel numbers that
            // commands for it address.
            List<Hilfsklasse> kanalspez = new List<Hilfsklasse>();
            // A mirror has two axes, "1-1" and "2-1". In 16-bit mode each axis addresses two
            // channels.
            if (element.gui == "Spiegel")
            {
                Hilfsklasse k1 = new Hilfsklasse();
                Hilfsklasse k2 = new Hilfsklasse();
                kanalspez.Add(k1);
                kanalspez.Add(k2);
                k1.spez = "1-1";
                k2.spez = "2-1";
                // With 16 bits, each axis addresses its "x-1" and "x-2" channels together in one
                // command.
                if (element.ist16bit)
                {
                    k1.kanalnummern = new int[2];
                    k1.kanalnummern[0] = element.getKanal("1-1");
                    k1.kanalnummern[1] = element.getKanal("1-2");

                    k2.kanalnummern = new int[2];
                    k2.kanalnummern[0] = element.getKanal("2-1");
                    k2.kanalnummern[1] = element.getKanal("2-2");
                }
                else
                {
                    k1.kanalnummern = new int[1];
                    k1.kanalnummern[0] = element.getKanal("1-1");

                    k2.kanalnummern = new int[1];
                    k2.kanalnummern[0] = element.getKanal("2-1");

                }
            }
            else if (element.gui == "Tabelle")
            {
                // A table has two 8-bit specs.
                Hilfsklasse k1 = new Hilfsklasse();
                Hilfsklasse k2 = new Hilfsklasse();
                kanalspez.Add(k1);
                kanalspez.Add(k2);
                k1.spez = "1-1";
                k2.spez = "2-1";
                k1.kanalnummern = new int[1];
                k1.kanalnummern[0] = element.getKanal("1-1");

                k2.kanalnummern = new int[1];
                k2.kanalnummern[0] = element.getKanal("2-1");
            }
            else if (element.gui == "ColorPicker")
            {
                // A colour picker has three specs, "1-1", "2-1" and "3-1", one channel each.
                Hilfsklasse k1 = new Hilfsklasse();
                Hilfsklasse k2 = new Hilfsklasse();
                Hilfsklasse k3 = new Hilfsklasse();
                kanalspez.Add(k1);
                kanalspez.Add(k2);
                kanalspez.Add(k3);
                k1.spez = "1-1";
                k2.spez = "2-1"; 
                k3.spez = "3-1";
                k1.kanalnummern = new int[1];
                k1.kanalnummern[0] = element.getKanal("1-1");

                k2.kanalnummern = new int[1];
                k2.kanalnummern[0] = element.getKanal("2-1");

                k3.kanalnummern = new int[1];
                k3.kanalnummern[0] = element.getKanal("3-1");
            }
            else
            {
                // Every other gui uses a single channel "1-1".
                Hilfsklasse k = new Hilfsklasse();
                kanalspez.Add(k);
                k.spez = "1-1";
                k.kanalnummern = new int[1];
                k.kanalnummern[0] = element.getKanal("1-1");
            }
            // A negative start is clamped to 0, and this also moves the bar on screen.
            if (Left < 0) Left = 0;
            // These locals are the timing that every mode below uses, in place of Left and Width.
            int left = Left;
            int width = Width;

            // Inside a group, Parent is the group bar set by setDMXCommands, so its timing is
            // used. Any parent that is not a PictureBox is cast to DMXInstanz.
            if (Parent!=null && Parent.GetType().ToString() != "System.Windows.Forms.PictureBox")
            {
                left = ((DMXInstanz)Parent).Left;
                width = ((DMXInstanz)Parent).Width;


            }

            switch (vorgangsTyp)
            {
                case "setze Wert":
                    
                    // One command at the start plus the offset, and with mitAbschluss one closing
                    // command at the end plus the same offset.
                    foreach (Hilfsklasse kanal in kanalspez)
                    {
                        // When the shifted start is past the end of the array, the method returns,
                        // so the remaining channel specs are skipped too.
                        if (left + zeitversatz >= commands.Length) return;
                        //einschwingzeit
                        int zeitpunkt = left + zeitversatz;
                        if (commands[zeitpunkt] == null) { commands[zeitpunkt] = new List<DMXBefehl>(); }
                        commands[zeitpunkt].Add(
                            new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez),
                            prozversatz, kanal.spez))
                        );
                        // With an offset of 3, a start at 100 and a width of 50, the closing value
                        // lands at 153.
                        if (mitAbschluss)
                        {
                            // The closing value keeps the channel's offset, like its start value.
                            if (commands[left + width + zeitversatz] == null) { commands[left + width + zeitversatz] = new List<DMXBefehl>(); }
                            commands[left +width+ zeitversatz].Add(
                                new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwAbschluss.getDMXWert(variablen, kanal.spez),
                                prozversatz, kanal.spez)));
                        }
                    }

                    break;
                // A linear ramp from the start to the end value over width steps, one command per
                // step.
                case "Fader":
                    int dmxwert;
                  
                    foreach (Hilfsklasse kanal in kanalspez)
                    {
                        // The current output of the channel's first number, read once per channel
                        // before the ramp.
                        dmxwert = dmx.getWertOut(kanal.kanalnummern[0]);

                        int dmxwert2 = dmxwert;

                       
                        // Both ends are scaled by the channel's offset before the step size is
                        // worked out.
                        int startwert = prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz,kanal.spez);
                        // The step size per time step. For example, start 0, end 255 and width 50
                        // give 5.1, so offset 10 from the start yields 51.
                        double werteschritt1 = Convert.ToDouble(prozentualerAufschlag(iwEnde.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez) - startwert) / Convert.ToDouble(width);


                        // The command kind flags a rising or falling ramp only when startaktuell
                        // is set. A flat ramp stays normal.
                        Type.Befehlsart be = Type.Befehlsart.normal;

                        // The direction is taken from the sign of the step size, after scaling.
                        if (startaktuell && werteschritt1 > 0)
                        {
                            be = Type.Befehlsart.hoch;
                        }
                        if (startaktuell && werteschritt1 < 0)
                        {
                            be = Type.Befehlsart.runter;
                        }

                       

                        // The loop starts at the shifted start, but values come from i-left, so a
                        // delayed channel joins the ramp partway along instead of starting at the
                        // start value. The last step carries the end value.
                        for (int i = left + zeitversatz; i <= left + width; i++)
                        {
                            if (commands[i] == null)
                            {
                                commands[i] = new List<DMXBefehl>();
                            }
                          

                            // The condition is true unless both startaktuell and zeitanpassen are
                            // set. Convert.ToInt32 rounds to the nearest integer, with ties going
                            // to the even one.
                            if ((startaktuell && zeitanpassen == false) || startaktuell == false)
                            {

                                dmxwert2 = Convert.ToInt32(startwert + (i - left) * werteschritt1);
                            }
                            else
                            {
                                // With both flags set, the current output is held until the ramp
                                // passes it. Example: output 100 and a 0→255 ramp over 50 steps
                                // keep 100 through offset 19 (96.9), then switch to 102 at offset
                                // 20.
                                if (werteschritt1 > 0)
                                {
                                    if (startwert + (i - left) * werteschritt1 > dmxwert)
                                    {
                                        dmxwert2 = Convert.ToInt32(startwert + (i - left) * werteschritt1);
                                    }
                                }
                                else
                                {
                                    if (startwert + (i - left) * werteschritt1 < dmxwert)
                                    {
                                        dmxwert2 = Convert.ToInt32(startwert + (i - left) * werteschritt1);
                                    }
                                }
                            }
                            // Every step gets a command, even when the held value repeats.
                            commands[i].Add(new DMXBefehl(kanal.kanalnummern, dmxwert2, be));
                           
                          
                        }
                        // The closing command goes into the last ramp slot, which the loop above
                        // created.
                        if (mitAbschluss)
                        {
                            commands[left + width].Add(
                                new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwAbschluss.getDMXWert(variablen, kanal.spez),
                                prozversatz, kanal.spez)));
                        }
                    }
                    break;
                // Random values between start and end, drawn once for every interval of zeit/100
                // steps.
                case "Zufall":

                    foreach (Hilfsklasse kanal in kanalspez)
                    {
                        
                        // With zeit 0 no random values are written, and only the closing value
                        // applies.
                        if (zeit > 0)
                        {
                            int i = left;
                            int letzteint = -1;
                            // Fractional intervals are rounded. For example, left 100 and zeit 250
                            // give j = 100, 102.5, 105, 107.5, so the steps are 100, 102, 105, 108
                            // under ties-to-even rounding.
                            for (double j = left; j <= left + width; j = j + (zeit / 100.0))
                            {
                                i = Convert.ToInt32(j);
                               
                                // When zeit is under 100, several j round to the same step, and
                                // this check writes only one value there.
                                if (i != letzteint)
                                {
                                    int zeitpunkt = i + zeitversatz;
                                    // Offsets that push past the block's end collect on its last
                                    // step.
                                    if (zeitpunkt > left + width)
                                    {
                                        zeitpunkt = left + width;
                                    }
                                    if (zeitpunkt < commands.Length)
                                    {
                                        if (commands[zeitpunkt] == null)
                                        {
                                            commands[zeitpunkt] = new List<DMXBefehl>();
                                        }
                                    }
                                    int wert1;
                                    int wert2;
                                    // The values are ordered so that rnd.Next gets lower, upper.
                                    // Its upper bound is exclusive, and when the values are equal
                                    // it returns that value.
                                    if (prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez) < prozentualerAufschlag(iwEnde.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez))
                                    {
                                        wert1 = prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                                        wert2 = prozentualerAufschlag(iwEnde.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                                    }
                                    else
                                    {
                                        wert2 = prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                                        wert1 = prozentualerAufschlag(iwEnde.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                                    }
                                    if (zeitpunkt < commands.Length)
                                    {
                                        // Each interval gets a fresh random draw per channel spec,
                                        // so the axes of a mirror move on their own.
                                        commands[zeitpunkt].Add(new DMXBefehl(kanal.kanalnummern, rnd.Next(wert1, wert2)));
                                    }
                                    letzteint = i;
                                }

                            }
                        }
                        // The closing value is written after the random values, on the last step
                        // of the block.
                        if (mitAbschluss)
                        {
                            if (commands[left + width] == null)
                            {
                                commands[left + width] = new List<DMXBefehl>();
                            }
                            commands[left + width].Add(new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwAbschluss.getDMXWert(variablen, kanal.spez),
                            prozversatz, kanal.spez)));
                        }
                    }
                    break;
                // Alternates between the start and end value once per interval of zeit/100 steps,
                // beginning with the start value.
                case "Swap":
                    foreach (Hilfsklasse kanal in kanalspez)
                    {
                        int dmxwert1 = prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                        int dmxwert2 = prozentualerAufschlag(iwEnde.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                       
                        // With zeit 0 nothing alternates, and only the closing value may be
                        // written.
                        if (zeit > 0)
                        {
                            int i = left;
                            int letzteint = -1;
                            // Step rounding works as in Zufall: fractional intervals round to
                            // whole steps, and repeated steps are skipped.
                            for (double j = left; j <= left + width; j = j + (zeit / 100.0))
                            {
                                i = Convert.ToInt32(j);
                                int zeitpunkt;
                                if (i != letzteint)
                                {
                                    zeitpunkt = i + zeitversatz;
                                    if (zeitpunkt > left + width)
                                    {
                                        zeitpunkt = left + width;
                                    }
                                    // The clamp to the block's end keeps the index at left+width
                                    // or below.
                                    if (commands[zeitpunkt] == null)
                                    {
                                        commands[zeitpunkt] = new List<DMXBefehl>();

                                    }
                                    // The value sent is the one now first, and the swap below
                                    // makes the next interval send the other value.
                                    commands[zeitpunkt].Add(new DMXBefehl(kanal.kanalnummern, dmxwert1));
                                    {
                                        int dmxwert3 = dmxwert1;
                                        dmxwert1 = dmxwert2;
                                        dmxwert2 = dmxwert3;
                                    }

                                    letzteint = i;
                                }

                            }
                        }
                        if (mitAbschluss)
                        {
                            if (commands[left + width] == null) commands[left + width] = new List<DMXBefehl>();
                            commands[left + width].Add(new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwAbschluss.getDMXWert(variablen, kanal.spez),
                            prozversatz, kanal.spez)));
                        }
                    }
                    break;
               // Ramps back and forth between the start and end values. Each half period of
               // zeit/100 steps ramps toward the target, then sends the target exactly and swaps
               // direction. zeit must be at least 100 for anything but the closing value.
               case "Tick Tack":
                    foreach (Hilfsklasse kanal in kanalspez)
                    {
                        int dmxwert1 = prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                        int dmxwert2 = prozentualerAufschlag(iwEnde.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                        
                       // The current output is read once before the loop and is the starting point
                       // when startaktuell is set.
                       int dmxwert3 = dmx.getWertOut(kanal.kanalnummern[0]);
                       
                       int dmxwert4 =dmxwert3;
                        int startwert;
                        // With startaktuell but without zeitanpassen, ramps are based on the
                        // current output. Otherwise they use the scaled start value.
                        if (startaktuell && zeitanpassen == false)
                        {
                              startwert = dmxwert3;
                        }
                        else
                        {
                            startwert = prozentualerAufschlag(iwStart.getDMXWert(variablen, kanal.spez), prozversatz, kanal.spez);
                        }
                        // zeit under 100 gives a half period of 0 steps, so this block is skipped.
                        if (zeit / 100 > 0)
                        {
                            double mod = 1d;
                            // The step size is computed once from the original ends. mod flips its
                            // sign each round, so after the swap the ramp runs from the former end
                            // back toward the former start.
                            double werteschritt = Convert.ToDouble(dmxwert2 - dmxwert1) / (Convert.ToDouble(zeit) / 100);

                            // The step size for ramps that begin at the current output instead of
                            // the start value.
                            double werteschritt1 = Convert.ToDouble(dmxwert2 - startwert) / (Convert.ToDouble(zeit) / 100);

                            int schwingbeginn = left;
                            int zeit1 = zeit / 100;

                            Type.Befehlsart be = Type.Befehlsart.normal;
                           
                            // Only the first round carries the rising or falling flag; be is set
                            // to normal after it.
                            if (startaktuell && dmxwert2 > dmxwert1)
                            {
                                be = Type.Befehlsart.hoch;
                            }
                            if (startaktuell && dmxwert2 < dmxwert1)
                            {
                                be = Type.Befehlsart.runter;
                            }
                            
                            // The outer loop runs width/zeit1 + 2 times, which covers the block
                            // even though each round uses zeit1+1 steps. Steps past the end are
                            // filtered inside the loop.
                            for (int y = 0; y <= width / zeit1 + 1; y++)
                            {
                                // Example: zeit 500 gives zeit1 5. A start of 0 and an end of 100
                                // give 20 per step: steps 0–4 send 0,20,40,60,80, step 5 sends
                                // 100, and then steps 6–10 go 100,80,60,40,20.
                                for (int z = schwingbeginn; z < schwingbeginn + zeit1; z++)
                                {
                                    // Commands past the block's end are dropped, while the offset
                                    // still shifts the ones inside it.
                                    if (z + zeitversatz <= left + width)
                                    {
                                        if (z + zeitversatz < commands.Length && commands[z + zeitversatz] == null)
                                        {
                                            commands[z + zeitversatz] = new List<DMXBefehl>();
                                        }
                                        // Both branches below add (z-schwingbeginn)·step·mod to a
                                        // base value; they differ in which base and step they use.
                                        if (startaktuell && zeitanpassen == false)
                                        {
                                            dmxwert4 = Convert.ToInt32(dmxwert3 + (z - schwingbeginn) * werteschritt1 * mod);
                                        }
                                        else
                                        {
                                            // With zeitanpassen, the base is held until the ramp
                                            // passes the current output, as in Fader.
                                            if (zeitanpassen)
                                            {
                                                if (werteschritt > 0)
                                                {
                                                    if (dmxwert1 + (z - schwingbeginn) * werteschritt * mod > dmxwert3)
                                                    {
                                                        dmxwert4 = Convert.ToInt32(dmxwert1 + (z - schwingbeginn) * werteschritt * mod);
                                                    }
                                                }
                                                else
                                                {
                                                    if (dmxwert1 + (z - schwingbeginn) * werteschritt * mod < dmxwert3)
                                                    {
                                                        dmxwert4 = Convert.ToInt32(dmxwert1 + (z - schwingbeginn) * werteschritt * mod);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                dmxwert4 = Convert.ToInt32(dmxwert1 + (z - schwingbeginn) * werteschritt * mod);
                                            }
                                        }
                                        if (z + zeitversatz < commands.Length)
                                        {
                                            commands[z + zeitversatz].Add(new DMXBefehl(kanal.kanalnummern, dmxwert4,be));
                                        }
                                    }

                                }
                                // The endpoint command is written only when the half period ends
                                // inside the block; it is clamped to the last step.
                                if (schwingbeginn + zeit1 <= left + width)
                                {
                                    int zeitpunkt = schwingbeginn + zeit1 + zeitversatz;
                                    if (zeitpunkt > left + width)
                                    {
                                        zeitpunkt = left + width;
                                    }
                                    if (commands[zeitpunkt] == null) commands[zeitpunkt] = new List<DMXBefehl>();


                                    // The exact target value closes each half period, so rounding
                                    // along the ramp does not add up.
                                    commands[zeitpunkt].Add(new DMXBefehl(kanal.kanalnummern, dmxwert2, Type.Befehlsart.normal));
                                   
                                 
                                    // Swapping the ends makes the next half period head back,
                                    // together with the sign flip of mod.
                                    int dmxwert3a = dmxwert1;
                                    dmxwert1 = dmxwert2;
                                    dmxwert2 = dmxwert3a;
                                }
                                mod = mod * -1;
                                be = Type.Befehlsart.normal;
                                // The next round starts one step after the endpoint step, so each
                                // round takes zeit1+1 steps.
                                schwingbeginn = schwingbeginn + zeit1 + 1;
                            }
                        }
                        if (mitAbschluss)
                        {
                            if (commands[left + width] == null) commands[left + width] = new List<DMXBefehl>();
                            commands[left + width].Add(new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwAbschluss.getDMXWert(variablen, kanal.spez),
                            prozversatz, kanal.spez)));
                        }
                    }
                    break;
                // Plays the element's pattern named selectedMuster, repeating it for the length of
                // the block.
                case "Muster":
                    Muster m= null;
                    // The first pattern whose name matches is used. When none matches, only the
                    // closing value may be written.
                    foreach (Muster pm in element.muster)
                    {
                        if (pm.name == selectedMuster)
                        {
                            m = pm;
                            break;
                        }
                    }
                    if (m != null)
                    {
                        // Pattern commands are built lazily, once, from the pattern's points;
                        // after that the stored list is reused.
                        if (m.dmxBefehle.Count == 0 && m.punkte.Count>0)
                        {
                            m.erstelleBefehle(element);
                        }
                        // The pattern repeats every wiederholungsrate steps, indexed by time since
                        // the block start. An empty pattern with no punkte leaves this count at 0,
                        // and then nothing is written.
                        int wiederholungsrate = m.dmxBefehle.Count;

                        // The loop condition on the count covers an empty pattern, which would
                        // otherwise divide by zero in the modulo below.
                        for (int z = left; z <= left + width && wiederholungsrate > 0; z++)
                        {
                            int zeitpunkt = z + zeitversatz;
                            if (zeitpunkt > left + width)
                            {
                                zeitpunkt = left + width;
                            }
                            // The time since the block start selects the pattern step. With a
                            // count of 4 and left 100, step 100 uses entry 0, 103 uses 3, and 104
                            // goes back to 0.
                            foreach (DMXBefehl befehl in m.dmxBefehle[(z - left) % wiederholungsrate])
                            {
                                if (commands[zeitpunkt] == null)
                                {
                                    commands[zeitpunkt] = new List<DMXBefehl>();
                                }
                                // The pattern's own DMXBefehl objects are added, not copies, so
                                // the same object can appear at many steps.
                                commands[zeitpunkt].Add(befehl);
                            }
                        }
                    }
                    // The closing values are written for every channel spec, even when no pattern
                    // was found.
                    if (mitAbschluss)
                    {
                        if (commands[left + width] == null) commands[left + width] = new List<DMXBefehl>();
                        foreach (Hilfsklasse kanal in kanalspez)
                        {
                            commands[left + width].Add(new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iwAbschluss.getDMXWert(variablen, kanal.spez),
                            prozversatz, kanal.spez))) ; 
                        }
                    }
                    break;
                // Each manual value set is placed at its own step: the block start plus the offset
                // plus its nr.
                case "Manuell":
                    foreach (Instanzwerte iw in instanzwerte)
                    {
                        // With left 100, an offset of 2 and nr 7, the commands go to step 109.
                        int i=left+zeitversatz+iw.nr;
                        foreach (Hilfsklasse kanal in kanalspez)
                        {
                            if (commands[i]==null) {
                                commands[i] = new List<DMXBefehl>();
                            }
                            commands[i].Add(new DMXBefehl(kanal.kanalnummern, prozentualerAufschlag(iw.getDMXWert(variablen, kanal.spez),
                            prozversatz, kanal.spez)));
                            // The closing command is added once per manual entry, so several
                            // entries give several closing commands on the same step.
                            if (mitAbschluss)
                            {
                                if (commands[left + width + zeitversatz] == null)
                                {
                                    commands[left + width + zeitversatz] = new List<DMXBefehl>();
                                }
                                // As in setze Wert, the closing value keeps the channel's offset.
                                // The closing command reuses the manual value instead of
                                // iwAbschluss.
                                commands[left + width +zeitversatz].Add(new DMXBefehl(kanal.kanalnummern, 
                                    prozentualerAufschlag(iw.getDMXWert(variablen, kanal.spez),
                                    prozversatz, kanal.spez)));
                            }

                        }
                        
                    }
                    break;
                case "Kreis":
                case "Acht":
                    // Figure path with 32 points around the start position: a circle, or for Acht a
                    // figure eight (y turns twice per round). The radius is the distance from start
                    // to end in the x/y plane of channels "1-1" and "2-1".
                    int anzMuster = 32;
                    // The point table holds an x and a y coordinate for each of the 32 points.
                    int[,] musterpunkte = new int[anzMuster, 2];
                    double hilfsx = iwEnde.getDMXWert(variablen, "1-1") - iwStart.getDMXWert(variablen, "1-1");
                    double hilfsy = iwEnde.getDMXWert(variablen, "2-1") - iwStart.getDMXWert(variablen, "2-1");
                    // Example: start (100,100) and end (130,140) give a radius of 50, so the point
                    // at angle 0 is (150,100). These values are not scaled by prozversatz.
                    double radius = Math.Sqrt(hilfsx * hilfsx + hilfsy * hilfsy);
                    hilfsx = iwStart.getDMXWert(variablen, "1-1");
                    hilfsy = iwStart.getDMXWert(variablen, "2-1");
                    int counter = 0;
                    // The angle advances by 2π/32 per point, around the start position as centre.
                    for (double winkel = 0; winkel < 2 * Math.PI; winkel = winkel + Math.PI * 2 / anzMuster)
                    {
                        musterpunkte[counter, 0] = (int)(hilfsx + (radius * Math.Cos(winkel)));
                        // For Acht, y turns twice per round while x turns once, which traces a
                        // figure eight.
                        musterpunkte[counter, 1] = (int)(hilfsy + (radius * Math.Sin(vorgangsTyp == "Acht" ? 2 * winkel : winkel)));
                        counter++;
                    }
                    // The steps per point are zeit divided by 3200: zeit 3200 gives 1 step per
                    // point, so one full round takes 32 steps.
                    double schrittweite = Convert.ToDouble(this.zeit) / (anzMuster * 100);
                    counter = 0;
                    // d is truncated to a step index. When the step width is under 1, several
                    // consecutive points are added to the same step in order.
                    for (double d = left + zeitversatz; d <= left + width; d = d + schrittweite)
                    {
                        if (commands[(int)d] == null) commands[(int)d] = new List<DMXBefehl>();
                        int counter1 = 0;
                        foreach (Hilfsklasse kanal in kanalspez)
                        {
                            // The first channel spec gets the x coordinate and the second gets y;
                            // the point index wraps every 32 points.
                            commands[(int)d].Add(new DMXBefehl(kanal.kanalnummern, musterpunkte[counter % anzMuster, counter1]));
                            counter1++;
                        }
                        counter++;
                    }
                    break;


            }
        }

        /// <summary>
        /// Spreads a value away from a reference by a percentage: wert + (wert − reference)·p/100.
        /// For example, wert 200, reference 100 and p 50 give 250, and wert 50 gives 25. Integer
        /// division truncates toward zero, so 33·10/100 adds 3.
        /// </summary>
        private int prozentualerAufschlag(int wert,int[] prozversatz,string spez)
        {
            int prozwert,absolutwert;
            // Spec "1-1" uses slots 1 and 2; every other spec uses slots 3 and 4. Slot 0 is the
            // time offset and is not read here.
            if (spez == "1-1")
            {
                prozwert=prozversatz[1];
                absolutwert=prozversatz[2];

            }
            else
            {
                prozwert=prozversatz[3];
                absolutwert=prozversatz[4];
            }
            // A percentage of 0 returns the value unchanged, which is how the all-zero offset
            // arrays leave values alone.
            if (prozwert == 0) return wert;
            return wert+((wert - absolutwert) *prozwert/100);
        }


        /// <summary>
        /// Appends command text to a string timeline at one step. If that step already holds text
        /// containing the first four characters of command, the clash is flagged in boolean and the
        /// step is appended to its ergebnis list.
        /// </summary>
        private void addCommand(string[] commands, string command,Boolean boolean,int zeitpunkt)
        {
            // Steps past the array are ignored, so nothing is written or flagged for them.
            if (zeitpunkt >= commands.Length) return;
            if (commands[zeitpunkt] == null)
            {
                commands[zeitpunkt] = "";
            }
            // Substring(0, 4) needs a command at least four characters long; a shorter one throws.
            if (commands[zeitpunkt].Contains(command.Substring(0, 4)))
            {
                boolean.wert = true;
                boolean.ergebnis = boolean.ergebnis + ", " + zeitpunkt;
            }
            commands[zeitpunkt] = commands[zeitpunkt] + command;
        }
        /// <summary>
        /// A get/set wrapper over the step length field, which saving and loading access directly.
        /// </summary>
        public int Zeit
        {
            get
            {
                return zeit;
            }
            set
            {
                zeit = value;
            }
        }
         
        /// <summary>
        /// Returns the left or right edge of another bar that is closest to either x or x2, or -100
        /// when no distance is under 999. Ties keep the first edge found, because the comparison is
        /// strict.
        /// </summary>
        protected int getNahe(int x,int x2)
        {
            // abstand starts at 999, so edges 999 or more away are never chosen.
            int erg = -100,abstand=999;
            foreach (DMXInstanz d in instanzen)
            {
                if (d != this)
                {
                    // All four edge-to-edge distances of each bar are tested, so both of this
                    // bar's edges can snap to either edge of another bar.
                    if (Math.Abs(d.Left - x) < abstand)
                    {
                       erg = d.Left;
                       abstand = Math.Abs(d.Left - x);
                    }
                    if (Math.Abs(d.Left - x2) < abstand)
                    {
                        erg = d.Left;
                        abstand = Math.Abs(d.Left - x2);
                    }
                    if (Math.Abs(d.Left + d.Width - x) < abstand)
                    {
                        erg = d.Left + d.Width;
                        abstand = Math.Abs(d.Left + d.Width - x);
                    }
                    if (Math.Abs(d.Left + d.Width - x2) < abstand)
                    {
                        erg = d.Left+d.Width;
                        abstand = Math.Abs(d.Left + d.Width - x2);
                    }

                }
            }
            return erg;
        }

        /// <summary>
        /// Copies settings from this bar into an existing bar. The value sets, controls, palette
        /// and matrix are copied anew, while element, state, gruppe, master and the shared lists
        /// are passed on as references. Position and id stay as the target had them.
        /// </summary>
        internal void copy(DMXInstanz kopieren)
        {
            
            // The target takes this bar's duration but keeps its own start position.
            kopieren.Width = Width;
            kopieren.xychecked = xychecked;
            kopieren.xinvert = xinvert;
            kopieren.yinvert = yinvert;
            kopieren.langsam = langsam;
            kopieren.startaktuell = startaktuell;
            kopieren.zeitanpassen = zeitanpassen;
            // New Instanzwerte are made first, because the control copies below are bound to the
            // target's new value sets.
            kopieren.iwStart = iwStart.copy();
            kopieren.iwEnde = iwEnde.copy();
            kopieren.iwAbschluss = iwAbschluss.copy();
            kopieren.start=start.copy(kopieren.iwStart, kopieren);
            kopieren.ende = ende.copy(kopieren.iwEnde, kopieren);
            kopieren.abschluss = abschluss.copy(kopieren.iwAbschluss, kopieren);
            if (spiegelControl != null)
            {
                kopieren.spiegelControl = spiegelControl.copy(null, kopieren);
            }
            kopieren.instanzTyp = instanzTyp;
            kopieren.vorgangsTyp = vorgangsTyp;
            // These are shared references, so the copy drives the same element, scene, group or
            // master and uses the same variable and sibling lists.
            kopieren.element = element;
            kopieren.state = state;
            kopieren.gruppe = gruppe;
            kopieren.master = master;
            kopieren.dmx = dmx;
            kopieren.variablen = variablen;
            kopieren.instanzen = instanzen;
            kopieren.changetype = changetype;
            kopieren.lPosition = lPosition;
            kopieren.main = main;
            kopieren.gruppeninstanzen = gruppeninstanzen;
            // Each palette entry is copied, so changing a colour in the copy leaves the original
            // alone.
            kopieren.farbenliste = new List<Farbenitem>();
            foreach(Farbenitem fi in farbenliste)
            {
                kopieren.farbenliste.Add(fi.copy());
            }
            if (matrix!=null)
            {
                // The matrix is copied cell by cell into a new array of the same size.
                kopieren.matrix = new int[matrix.GetLength(0), matrix.GetLength(1)];
                for (int i = 0; i < matrix.GetLength(1); i++)
                {
                    for (int j = 0; j < matrix.GetLength(0); j++)
                    {
                        kopieren.matrix[j, i] = matrix[j, i];
                    }
                }
            }
        }

        /// <summary>
        /// Plays the system beep and returns null, so callers get no command list from it.
        /// </summary>
        public List<DMXBefehl> bassschlag()
        {
            System.Media.SystemSounds.Beep.Play();
            return null;
        }
    }
}
