/*
 * Manages the lighting scenes: each scene is a DMXState button in pButton, and the scene being
 * edited is laid out as DMXInstanz controls on the pbSzenen ruler grid. Right-clicking a scene
 * opens stateMenu, whose visible items stateMenuOpening chooses from stateKonfig and
 * openContextMenu, and stateMenuItemClicked then acts on stateContextMenu according to the clicked
 * caption. "Ändern" loads the scene's instances onto the grid, hides the other buttons and sets
 * stateKonfig so that drops are accepted. "Abschließen" writes the grid back into the scene,
 * clears it and rebuilds the scene's commands. Counters, the dragged object and the modified flag
 * live on the main form and are shared with the other panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Lichtsteuerung
{
    /// <summary>
    /// Docked scene panel: pButton holds the DMXState buttons, pbSzenen is the ruler grid where the
    /// scene being edited is laid out.
    /// </summary>
    public class FSzenen: Form, ISubform
    {
    	/// <summary>
    	/// Source of the shared project state used here: dragedObject, projektinstanzcounter,
    	/// stateIdCount, projectChanged, and the timeline and variables panels.
    	/// </summary>
    	private MainForm main;
    	/// <summary>
    	/// Read from main.dmx once in the constructor. It is handed to every new scene and instance
    	/// and read for live values when a scene captures them.
    	/// </summary>
    	private DMX dmx;
        // One font for the time labels, not one per label and paint.
        private static Font schrift = new Font(FontFamily.GenericSansSerif, 10f);

        /// <summary>
        /// Returned as is by getOrder. Nothing in this class assigns it.
        /// </summary>
        public int order;
        public List<Form> formList;

        /// <summary>
        /// The scene the state menu acts on. Most menu actions read it without a null check, so it
        /// must be set before the menu runs.
        /// </summary>
        public DMXState stateContextMenu;

        /// <summary>
        /// Both editing cases and getState cast every child to DMXState in their loops, so only
        /// scenes should be added here. stop is the only loop that checks the type first.
        /// </summary>
        public FlowLayoutPanel pButton;
        private Panel pSzeneDetails;
        /// <summary>
        /// Holds instances only while a scene is open. The "Abschließen" case hands them to the
        /// scene and then empties the grid.
        /// </summary>
        public PictureBox pbSzenen;
        /// <summary>
        /// The splitter distance toggles between 120, which shows the grid, and the full width,
        /// which hides it.
        /// </summary>
        public SplitContainer spSzenen;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem szenenToolStripMenuItem;
        private ToolStripMenuItem neueSzeneToolStripMenuItem;
        private ToolStripMenuItem ändernToolStripMenuItem;
        private ToolStripMenuItem abschließenToolStripMenuItem;
        private ToolStripMenuItem nameÄndernToolStripMenuItem;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ToolStripMenuItem defaultwerteÄndernToolStripMenuItem;
        private ToolStripMenuItem defaultwerteNichtÄndernToolStripMenuItem;
        private ToolStripMenuItem demAblaufHinzufügenToolStripMenuItem;
        private ToolStripMenuItem nachVornToolStripMenuItem;
        private ToolStripMenuItem nachHintenToolStripMenuItem;
        private ToolStripMenuItem anzahlNachVornToolStripMenuItem;
        private ToolStripMenuItem anzahlNachHintenToolStripMenuItem;
        private ToolStripMenuItem aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem;
        /// <summary>
        /// Passed to every new DMXState, so all scenes share one menu. stateMenuOpening addresses
        /// its items by index, so their order here is fixed.
        /// </summary>
        public ContextMenuStrip stateMenu;

        /// <summary>
        /// True while one scene is open for editing; drops onto the grid are accepted only then.
        /// </summary>
        public bool stateKonfig = false;
        /// <summary>
        /// When false, opening the menu hides the edit, rename, delete and toggle entries whatever
        /// the edit state.
        /// </summary>
        public bool openContextMenu = true;

	   	private IContainer components = null;

        /// <summary>
        /// main.dmx must already exist, because it is cached straight after the designer controls
        /// are built.
        /// </summary>
        public FSzenen(MainForm main)
        {
            InitializeComponent();
            this.main = main;
            this.dmx = main.dmx;
        }

        /// <summary>
        /// Drag check for the button list. The dragged type is compared by its full name as a
        /// string, and Effect stays None unless both tests pass, so no drop follows.
        /// </summary>
        private void FlowLayoutPanel2DragEnter(object sender, DragEventArgs e)
        {
            // Non-short-circuit '&' means dragedObject is read even when no scene is selected, so
            // it must not be null here.
            if (main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXVorgang" & stateContextMenu != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Drop onto the button list: the dragged element becomes an instance that is added to
        /// pbSzenen with a fixed width of 100 px.
        /// </summary>
        private void FlowLayoutPanel2DragDrop(object sender, DragEventArgs e)
        {
            DMXElement element = (DMXElement)main.dragedObject;
            // Each instance takes the current project counter as its number, and the counter is
            // bumped straight after so numbers stay distinct.
            DMXInstanz instanz = new DMXInstanz(dmx, main.fvariablen.pVariablen.Controls, element, pbSzenen.Controls, main.fablauf.linstanzpos, main, main.projektinstanzcounter);
            main.projektinstanzcounter++;
            instanz.Text = element.Text;
            // "setze Wert" is the action type that every scene instance in this class gets.
            instanz.vorgangsTyp = "setze Wert";
            instanz.Width = 100;
            instanz.Visible = true;
            pbSzenen.Controls.Add(instanz);
            // Marks the project as modified.
            main.projectChanged = true;
        }

        /// <summary>
        /// Wired to both pSzeneDetails and pbSzenen. It admits elements and master elements only
        /// while a scene is open for editing.
        /// </summary>
        private void PSzeneDetailsDragEnter(object sender, DragEventArgs e)
        {
            string typ = main.dragedObject.GetType().ToString();
            if (typ == "Lichtsteuerung.DMXElement" || typ == "Lichtsteuerung.Masterelement")
            {
                if (stateKonfig)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Shared drop handler for the panel and the grid. It builds one instance, labels it
        /// according to the dragged type, and places it where the mouse was released.
        /// </summary>
        private void PSzeneDetailsDragDrop(object sender, DragEventArgs e)
        {
            // The target list passed is the timeline's controls, but the instance is added to
            // pbSzenen below.
            DMXInstanz instanz = new DMXInstanz(dmx, main.fvariablen.pVariablen.Controls, main.dragedObject, main.fablauf.ablauf.pbAblauf.Controls, main.fablauf.linstanzpos, main, main.projektinstanzcounter);
            if (main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXElement")
            {
                DMXElement element = (DMXElement)main.dragedObject;
                // Label is the group's short name, then " - ", then the element text.
                instanz.Text = element.dmxGruppe.kuerzel + " - " + element.Text;
            }
            else if (main.dragedObject.GetType().ToString() == "Lichtsteuerung.Masterelement")
            {
                Masterelement master = (Masterelement)main.dragedObject;
                // Master elements get a "Master:" prefix instead of a group name.
                instanz.Text = "Master:" + master.Text;
            }
            // Bumped only after the constructor has read it, matching the button-list drop.
            main.projektinstanzcounter++;
            instanz.vorgangsTyp = "setze Wert";
            // e.X and e.Y are screen coordinates. Subtracting the horizontal scroll offset keeps
            // the drop point on the grid when the panel is scrolled sideways.
            instanz.Location = pSzeneDetails.PointToClient(new Point(e.X - pSzeneDetails.AutoScrollPosition.X, e.Y));
            instanz.Visible = true;
            pbSzenen.Controls.Add(instanz);
            // Uses the timeline's instance menu, so grid instances offer the same actions as
            // timeline instances.
            instanz.ContextMenuStrip = main.fablauf.contextMenuInstanz;
            main.projectChanged = true;
        }

        /// <summary>
        /// Draws the ruler behind the scene instances. There is a light line every 10 px, a blue
        /// line every 50 px, and a numbered blue line every 100 px.
        /// </summary>
        private void PbSzeneDetailsPaint(object sender, PaintEventArgs e)
        {
            // Starts at 1 so the x = 0 label takes the single-digit offset instead of Log10(0).
            double stellen = 1d;
            Graphics grafik = e.Graphics;
            grafik.Clear(Color.AliceBlue);
            pSzeneDetails.BackColor = Color.AliceBlue;
            // Only the ruler's width comes from the timeline; its height comes from pbSzenen.
            if (main.fablauf.ablauf != null)
            {
                // The grid is as wide as the timeline, so both rulers line up. Without a timeline
                // only the cleared background is drawn.
                for (int x = 0; x < main.fablauf.ablauf.pbAblauf.Width; x += 5)
                {
                    // The 100 test comes first, so x = 0, 100 and 200 get the labelled line rather
                    // than the plain 50 px one.
                    if (x % 100 == 0)
                    {
                        grafik.DrawLine(new Pen(Color.Blue), x, 0, x, pbSzenen.Height);
                        if (x != 0)
                        {
                            // Shifts labels left by their digit count. At x = 300, Log10 is about
                            // 2.48, floored to 2, so the label moves 8 px left; at x = 1000 it
                            // moves 12 px.
                            stellen = Math.Log10(x);
                        }
                        // Labels read x / 10, so each 100 px major line is 10 units apart.
                        grafik.DrawString((x / 10).ToString(), schrift, Brushes.Black, x - 4 * Convert.ToInt32(Math.Floor(stellen)), 8f);
                    }
                    else if (x % 50 == 0)
                    {
                        // Unlabelled blue line halfway between two labels, for example at x = 150
                        // or 250.
                        grafik.DrawLine(new Pen(Color.Blue), x, 0, x, pbSzenen.Height);
                    }
                    else if (x % 10 == 0)
                    {
                        // The loop steps by 5, so x = 5, 15 or 25 pass none of the tests and draw
                        // nothing.
                        grafik.DrawLine(new Pen(Color.LightGray), x, 0, x, pbSzenen.Height);
                    }
                }
            }
        }

        /// <summary>
        /// The "neue Szene" menu entry, which is disabled while a scene is being edited.
        /// </summary>
        private void NeuerStatusButtonToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The id counter is bumped before use, so the new scene gets the incremented value.
            main.stateIdCount++;
            // Each scene is built with the shared stateMenu and the grid, so it can later load its
            // instances onto pbSzenen and store them back.
            DMXState state = new DMXState("neue Szene", stateMenu, main, pbSzenen, main.stateIdCount, dmx);
            // New scenes go to the end of the button list.
            pButton.Controls.Add(state);
            main.projectChanged = true;
            // Selected so that the rename step below has a scene to work on.
            stateContextMenu = state;
            // Opens the rename box at once: a null argument falls through to "Name ändern".
            stateMenuItemClicked(null, null);
        }

        /// <summary>
        /// Dispatches on the clicked item's text, so menu captions and case labels must match
        /// exactly. A null argument means rename.
        /// </summary>
        private void stateMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Used when the method is called directly with null arguments rather than from the
            // menu.
            string auswahl = "Name ändern";
            if (e != null)
            {
                auswahl = e.ClickedItem.Text;
            }
            switch (auswahl)
            {
                case "Abschließen":
                    {
                        // Undoes the hiding done by "Ändern", so every scene button shows again.
                        foreach (DMXState state in pButton.Controls)
                        {
                            state.Visible = true;
                        }
                        // Allows new scenes again now that no scene is open.
                        neueSzeneToolStripMenuItem.Enabled = true;
                        stateContextMenu.BackColor = Color.LightGray;
                        // Order matters: the instances are stored from pbSzenen before the grid is
                        // cleared, and commands are built from them before the selection is
                        // dropped.
                        stateContextMenu.instanzpanel.Clear();
                        stateKonfig = false;
                        main.projectChanged = true;
                        stateContextMenu.setInstanzen(pbSzenen.Controls);
                        pbSzenen.Controls.Clear();
                        stateContextMenu.setCommands();
                        // Ends the selection; later menu actions need a scene selected again.
                        stateContextMenu = null;
                        // A splitter at full width hides the grid once editing ends.
                        spSzenen.SplitterDistance = spSzenen.Width;
                        break;
                    }
                case "Ändern":
                    {
                        // A scene holding captured values must have them cleared before it is
                        // edited as instances. Cancel leaves it unchanged.
                        if (stateContextMenu.dmxbefehle != null)
                        {
                            // InputDialog doubles as a yes/no prompt: the disabled text box shows
                            // the question and only the dialog result is used.
                            InputDialog frage = new InputDialog();
                            frage.tText.Text = "Szene ist direkt definiert! Ändern?";
                            frage.tText.Enabled = false;
                            DialogResult ergebnis = frage.ShowDialog(this);
                            frage.Dispose();
                            if (ergebnis == DialogResult.Cancel)
                            {
                                return;
                            }
                            // Clears the captured values, so the scene is defined by its instances
                            // from now on.
                            stateContextMenu.dmxbefehle = null;
                        }
                        // Opens the grid beside the button list.
                        spSzenen.SplitterDistance = 120;
                        // Red marks the scene under edit; "Abschließen" sets it back to light
                        // gray.
                        stateContextMenu.BackColor = Color.Red;
                        // The grid is expected to be empty here, because "Abschließen" clears it
                        // and "neue Szene" is disabled during editing.
                        pbSzenen.Controls.AddRange(stateContextMenu.getInstanzen());
                        foreach (DMXState state in pButton.Controls)
                        {
                            if (state != stateContextMenu)
                            {
                                state.Visible = false;
                            }
                        }
                        // Blocks new scenes so that only one scene is open at a time.
                        neueSzeneToolStripMenuItem.Enabled = false;
                        // Stacks the loaded instances 15 px apart from y = 30, one row each,
                        // whatever their saved positions.
                        for (int i = 0; i < pbSzenen.Controls.Count; i++)
                        {
                            pbSzenen.Controls[i].Top = 30 + i * 15;
                        }
                        main.projectChanged = true;
                        // Set last, after the grid is filled, so drops are accepted only once
                        // editing is fully set up.
                        stateKonfig = true;
                        break;
                    }
                case "Name ändern":
                    {
                        // Shown without waiting, with the scene passed in directly.
                        InputBox eingabe = new InputBox(stateContextMenu);
                        eingabe.Show();
                        // The selection is released at once, so the box must not rely on
                        // stateContextMenu afterwards.
                        stateContextMenu = null;
                        main.projectChanged = true;
                        break;
                    }
                case "Löschen":
                    // A running scene stops with its button.
                    stateContextMenu.run = false;
                    pButton.Controls.Remove(stateContextMenu);
                    // Removed before disposing so the panel keeps no reference to a disposed
                    // control.
                    stateContextMenu.Dispose();
                    stateContextMenu = null;
                    main.projectChanged = true;
                    break;
                case "Defaultwerte setzen":
                    // This flag also chooses which of the two default toggles stateMenuOpening
                    // shows.
                    stateContextMenu.setzeDefaultWerte = true;
                    break;
                case "Defaultwerte nicht setzen":
                    stateContextMenu.setzeDefaultWerte = false;
                    break;
                case "Dem Ablauf hinzufügen":
                    // The selection is passed as an argument; it stays selected afterwards.
                    fuegeDMXStatedemAblaufhinzu(stateContextMenu);
                    break;
                case "nach vorn":
                    // At index 0 this asks for index -1.
                    pButton.Controls.SetChildIndex(stateContextMenu, pButton.Controls.IndexOf(stateContextMenu) - 1);
                    break;
                case "nach hinten":
                    // Moves the scene one place later. For example, index 2 becomes 3.
                    pButton.Controls.SetChildIndex(stateContextMenu, pButton.Controls.IndexOf(stateContextMenu) + 1);
                    break;
                case "anzahl nach vorn":
                    {
                        // The dialog result is not read, so the text box is parsed however the
                        // dialog closes.
                        InputDialog frage = new InputDialog();
                        int anzahl = 1;
                        frage.ShowDialog(this);
                        try
                        {
                            // Bad input is swallowed and the count stays 1. Convert.ToInt16 limits
                            // it to -32768..32767, and a negative count moves the other way.
                            anzahl = Convert.ToInt16(frage.tText.Text);
                        }
                        catch (Exception)
                        {
                        }
                        // Worked example: at index 5 with a count of 3 the new index is 2. With a
                        // count of 10 it would be -5, which the check below clamps to 0.
                        int index = pButton.Controls.IndexOf(stateContextMenu) - anzahl;
                        // Clamped at the front. The backward move below has no such clamp.
                        if (index < 0)
                        {
                            index = 0;
                        }
                        pButton.Controls.SetChildIndex(stateContextMenu, index);
                        break;
                    }
                case "anzahl nach hinten":
                    {
                        InputDialog frage = new InputDialog();
                        int anzahl = 1;
                        frage.ShowDialog(this);
                        try
                        {
                            // Same parsing as the forward move: bad input leaves the count at 1.
                            anzahl = Convert.ToInt16(frage.tText.Text);
                        }
                        catch (Exception)
                        {
                        }
                        // Worked example: at index 2 with a count of 3 the scene asks for index 5.
                        pButton.Controls.SetChildIndex(stateContextMenu, pButton.Controls.IndexOf(stateContextMenu) + anzahl);
                        break;
                    }
                case "aktuelle Einstellungen als Zustand setzen":
                    {
                        // Asks for confirmation only when values have already been captured. A
                        // fresh scene is overwritten at once.
                        if (stateContextMenu.dmxbefehle != null)
                        {
                            InputDialog frage = new InputDialog();
                            frage.tText.Text = "Szene ist definiert! Überschreiben?";
                            frage.tText.Enabled = false;
                            DialogResult ergebnis = frage.ShowDialog(this);
                            frage.Dispose();
                            if (ergebnis == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        // Captures the live output as the scene's fixed values; the same field is
                        // checked at the top of the "Ändern" case.
                        stateContextMenu.dmxbefehle = dmx.getWerteProg();
                        break;
                    }
                default:
                    // Reached by any caption that no case label matches exactly.
                    MessageBox.Show("ausgewählten Menüeintrag nicht gefunden :(");
                    break;
            }
        }

        /// <summary>
        /// Runs before the menu appears and sets the visibility of each of the twelve entries by
        /// its position.
        /// </summary>
        private void stateMenuOpening(object sender, CancelEventArgs e)
        {
            // Item visibility depends on position in stateMenu.Items, so reordering the menu
            // changes which entries show. While editing only "Abschließen" and the matching
            // default toggle appear.
            if (stateKonfig & openContextMenu)
            {
                stateMenu.Items[0].Visible = false;
                // Index 1 is "Abschließen", the only way shown to leave edit mode.
                stateMenu.Items[1].Visible = true;
                stateMenu.Items[2].Visible = false;
                stateMenu.Items[3].Visible = false;
                // Shows only the toggle that changes the current setting.
                stateMenu.Items[4].Visible = !stateContextMenu.setzeDefaultWerte;
                stateMenu.Items[5].Visible = stateContextMenu.setzeDefaultWerte;
                stateMenu.Items[6].Visible = false;
                stateMenu.Items[7].Visible = false;
                stateMenu.Items[8].Visible = false;
                stateMenu.Items[9].Visible = false;
                stateMenu.Items[10].Visible = false;
                stateMenu.Items[11].Visible = false;
            }
            else if (openContextMenu)
            {
                // Normal mode shows "Ändern", rename, delete and the add, move and capture
                // entries, and hides both default toggles.
                stateMenu.Items[0].Visible = true;
                stateMenu.Items[1].Visible = false;
                stateMenu.Items[2].Visible = true;
                stateMenu.Items[3].Visible = true;
                stateMenu.Items[4].Visible = false;
                stateMenu.Items[5].Visible = false;
                stateMenu.Items[6].Visible = true;
                stateMenu.Items[7].Visible = true;
                stateMenu.Items[8].Visible = true;
                stateMenu.Items[9].Visible = true;
                stateMenu.Items[10].Visible = true;
                stateMenu.Items[11].Visible = true;
            }
            else
            {
                // With openContextMenu false, items 6 to 9 keep their last visibility.
                stateMenu.Items[0].Visible = false;
                stateMenu.Items[1].Visible = false;
                stateMenu.Items[2].Visible = false;
                stateMenu.Items[3].Visible = false;
                stateMenu.Items[4].Visible = false;
                stateMenu.Items[5].Visible = false;
                stateMenu.Items[10].Visible = false;
                stateMenu.Items[11].Visible = false;
            }
        }

        /// <summary>
        /// Adds the scene as a single instance on the timeline. The parameter shadows the field of
        /// the same name.
        /// </summary>
        private void fuegeDMXStatedemAblaufhinzu(DMXState stateContextMenu)
        {
            // Unlike the grid drops, the main form argument is null here.
            DMXInstanz instanz = new DMXInstanz(dmx, main.fvariablen.pVariablen.Controls, stateContextMenu, main.fablauf.ablauf.pbAblauf.Controls, main.fablauf.linstanzpos, null, main.projektinstanzcounter);
            main.projektinstanzcounter++;
            // An empty label is used when the scene has no text, so Text is never null.
            instanz.Text = stateContextMenu.Text ?? "";
            // Tags the instance as standing for a whole scene rather than a single value.
            instanz.instanzTyp = "DMXState";
            // Placed 10 px into the visible part of the scrolled timeline, at y = 50.
            instanz.Location = new Point(-main.fablauf.pTimeline.AutoScrollPosition.X + 10, 50);
            instanz.Visible = true;
            // Goes onto the timeline's controls, not onto the scene grid.
            main.fablauf.ablauf.pbAblauf.Controls.Add(instanz);
            instanz.ContextMenuStrip = main.fablauf.contextMenuInstanz;
        }

        /// <summary>
        /// Linear search by id; returns null when no scene matches.
        /// </summary>
        public DMXState getState(int id)
        {
            DMXState gefunden = null;
            // Walks the buttons in their display order.
            foreach (DMXState state in pButton.Controls)
            {
                if (state.id == id)
                {
                    gefunden = state;
                    // Stops at the first match, so with duplicate ids the earliest button in the
                    // list wins.
                    break;
                }
            }
            return gefunden;
        }

        /// <summary>
        /// Clears the run flag of every scene but leaves them in the list.
        /// </summary>
        internal void stop()
        {
            foreach (object control in pButton.Controls)
            {
                // The type is checked by name, so any non-scene child is skipped here.
                if (control.GetType().ToString() == "Lichtsteuerung.DMXState")
                {
                    ((DMXState)control).run = false;
                }
            }
        }

        public int getOrder()
        {
            return order;
        }

        /// <summary>
        /// Runs whenever the panel is resized, so the grid height follows the docked panel.
        /// </summary>
        private void pSzeneDetails_Resize(object sender, EventArgs e)
        {
            // Keeps the grid 20 px shorter than its panel, room for the horizontal scroll bar.
            pbSzenen.Height = pSzeneDetails.Height - 20;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns stateMenu, because the menu was created with this container, so the
            // menu is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.spSzenen = new System.Windows.Forms.SplitContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.szenenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neueSzeneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pButton = new System.Windows.Forms.FlowLayoutPanel();
            this.pSzeneDetails = new System.Windows.Forms.Panel();
            this.pbSzenen = new System.Windows.Forms.PictureBox();
            this.stateMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ändernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abschließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultwerteÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultwerteNichtÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demAblaufHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachVornToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachHintenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anzahlNachVornToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anzahlNachHintenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.spSzenen)).BeginInit();
            this.spSzenen.Panel1.SuspendLayout();
            this.spSzenen.Panel2.SuspendLayout();
            this.spSzenen.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pSzeneDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSzenen)).BeginInit();
            this.stateMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // spSzenen
            // 
            this.spSzenen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spSzenen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spSzenen.Location = new System.Drawing.Point(0, 0);
            this.spSzenen.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.spSzenen.MinimumSize = new System.Drawing.Size(40, 37);
            this.spSzenen.Name = "spSzenen";
            // 
            // spSzenen.Panel1
            // 
            this.spSzenen.Panel1.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.spSzenen.Panel1.Controls.Add(this.menuStrip1);
            this.spSzenen.Panel1.Controls.Add(this.pButton);
            this.spSzenen.Panel1.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            // 
            // spSzenen.Panel2
            // 
            this.spSzenen.Panel2.Controls.Add(this.pSzeneDetails);
            this.spSzenen.Size = new System.Drawing.Size(740, 463);
            this.spSzenen.SplitterDistance = 118;
            this.spSzenen.SplitterWidth = 5;
            this.spSzenen.TabIndex = 28;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.szenenToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(7, 7);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(76, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // szenenToolStripMenuItem
            // 
            this.szenenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueSzeneToolStripMenuItem});
            this.szenenToolStripMenuItem.Name = "szenenToolStripMenuItem";
            this.szenenToolStripMenuItem.Size = new System.Drawing.Size(68, 24);
            this.szenenToolStripMenuItem.Text = "Szenen";
            // 
            // neueSzeneToolStripMenuItem
            // 
            this.neueSzeneToolStripMenuItem.Name = "neueSzeneToolStripMenuItem";
            this.neueSzeneToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.neueSzeneToolStripMenuItem.Text = "neue Szene";
            this.neueSzeneToolStripMenuItem.Click += new System.EventHandler(this.NeuerStatusButtonToolStripMenuItemClick);
            // 
            // pButton
            // 
            this.pButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton.AutoScroll = true;
            this.pButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pButton.Location = new System.Drawing.Point(0, 39);
            this.pButton.Margin = new System.Windows.Forms.Padding(4);
            this.pButton.Name = "pButton";
            this.pButton.Size = new System.Drawing.Size(114, 420);
            this.pButton.TabIndex = 0;
            this.pButton.DragDrop += new System.Windows.Forms.DragEventHandler(this.FlowLayoutPanel2DragDrop);
            this.pButton.DragEnter += new System.Windows.Forms.DragEventHandler(this.FlowLayoutPanel2DragEnter);
            // 
            // pSzeneDetails
            // 
            this.pSzeneDetails.AllowDrop = true;
            this.pSzeneDetails.AutoScroll = true;
            this.pSzeneDetails.Controls.Add(this.pbSzenen);
            this.pSzeneDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSzeneDetails.Location = new System.Drawing.Point(0, 0);
            this.pSzeneDetails.Margin = new System.Windows.Forms.Padding(4);
            this.pSzeneDetails.Name = "pSzeneDetails";
            this.pSzeneDetails.Size = new System.Drawing.Size(613, 459);
            this.pSzeneDetails.TabIndex = 29;
            this.pSzeneDetails.DragDrop += new System.Windows.Forms.DragEventHandler(this.PSzeneDetailsDragDrop);
            this.pSzeneDetails.DragEnter += new System.Windows.Forms.DragEventHandler(this.PSzeneDetailsDragEnter);
            this.pSzeneDetails.Resize += new System.EventHandler(this.pSzeneDetails_Resize);
            // 
            // pbSzenen
            // 
            this.pbSzenen.Location = new System.Drawing.Point(4, 4);
            this.pbSzenen.Margin = new System.Windows.Forms.Padding(4);
            this.pbSzenen.Name = "pbSzenen";
            this.pbSzenen.Size = new System.Drawing.Size(1234, 430);
            this.pbSzenen.TabIndex = 0;
            this.pbSzenen.TabStop = false;
            this.pbSzenen.DragDrop += new System.Windows.Forms.DragEventHandler(this.PSzeneDetailsDragDrop);
            this.pbSzenen.DragEnter += new System.Windows.Forms.DragEventHandler(this.PSzeneDetailsDragEnter);
            this.pbSzenen.Paint += new System.Windows.Forms.PaintEventHandler(this.PbSzeneDetailsPaint);
            // 
            // stateMenu
            // 
            this.stateMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ändernToolStripMenuItem,
            this.abschließenToolStripMenuItem,
            this.nameÄndernToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.defaultwerteÄndernToolStripMenuItem,
            this.defaultwerteNichtÄndernToolStripMenuItem,
            this.demAblaufHinzufügenToolStripMenuItem,
            this.nachVornToolStripMenuItem,
            this.nachHintenToolStripMenuItem,
            this.anzahlNachVornToolStripMenuItem,
            this.anzahlNachHintenToolStripMenuItem,
            this.aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem});
            this.stateMenu.Name = "stateMenu";
            this.stateMenu.Size = new System.Drawing.Size(348, 292);
            this.stateMenu.Opening += new System.ComponentModel.CancelEventHandler(this.stateMenuOpening);
            this.stateMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.stateMenuItemClicked);
            // 
            // ändernToolStripMenuItem
            // 
            this.ändernToolStripMenuItem.Name = "ändernToolStripMenuItem";
            this.ändernToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.ändernToolStripMenuItem.Text = "Ändern";
            // 
            // abschließenToolStripMenuItem
            // 
            this.abschließenToolStripMenuItem.Name = "abschließenToolStripMenuItem";
            this.abschließenToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.abschließenToolStripMenuItem.Text = "Abschließen";
            // 
            // nameÄndernToolStripMenuItem
            // 
            this.nameÄndernToolStripMenuItem.Name = "nameÄndernToolStripMenuItem";
            this.nameÄndernToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.nameÄndernToolStripMenuItem.Text = "Name ändern";
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.löschenToolStripMenuItem.Text = "Löschen";
            // 
            // defaultwerteÄndernToolStripMenuItem
            // 
            this.defaultwerteÄndernToolStripMenuItem.Name = "defaultwerteÄndernToolStripMenuItem";
            this.defaultwerteÄndernToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.defaultwerteÄndernToolStripMenuItem.Text = "Defaultwerte setzen";
            // 
            // defaultwerteNichtÄndernToolStripMenuItem
            // 
            this.defaultwerteNichtÄndernToolStripMenuItem.Name = "defaultwerteNichtÄndernToolStripMenuItem";
            this.defaultwerteNichtÄndernToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.defaultwerteNichtÄndernToolStripMenuItem.Text = "Defaultwerte nicht setzen";
            // 
            // demAblaufHinzufügenToolStripMenuItem
            // 
            this.demAblaufHinzufügenToolStripMenuItem.Name = "demAblaufHinzufügenToolStripMenuItem";
            this.demAblaufHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.demAblaufHinzufügenToolStripMenuItem.Text = "Dem Ablauf hinzufügen";
            // 
            // nachVornToolStripMenuItem
            // 
            this.nachVornToolStripMenuItem.Name = "nachVornToolStripMenuItem";
            this.nachVornToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.nachVornToolStripMenuItem.Text = "nach vorn";
            // 
            // nachHintenToolStripMenuItem
            // 
            this.nachHintenToolStripMenuItem.Name = "nachHintenToolStripMenuItem";
            this.nachHintenToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.nachHintenToolStripMenuItem.Text = "nach hinten";
            // 
            // anzahlNachVornToolStripMenuItem
            // 
            this.anzahlNachVornToolStripMenuItem.Name = "anzahlNachVornToolStripMenuItem";
            this.anzahlNachVornToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.anzahlNachVornToolStripMenuItem.Text = "anzahl nach vorn";
            // 
            // anzahlNachHintenToolStripMenuItem
            // 
            this.anzahlNachHintenToolStripMenuItem.Name = "anzahlNachHintenToolStripMenuItem";
            this.anzahlNachHintenToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.anzahlNachHintenToolStripMenuItem.Text = "anzahl nach hinten";
            // 
            // aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem
            // 
            this.aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem.Name = "aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem";
            this.aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem.Size = new System.Drawing.Size(347, 24);
            this.aktuelleEinstellungenAlsZustandSetzenToolStripMenuItem.Text = "aktuelle Einstellungen als Zustand setzen";
            // 
            // FSzenen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 463);
            this.ControlBox = false;
            this.Controls.Add(this.spSzenen);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FSzenen";
            this.Text = "Szenen - beim Anklicken links wird die Szene exklusiv, rechts zusätzlich gestartet. Entsprechend beim Stoppen.";
            this.spSzenen.Panel1.ResumeLayout(false);
            this.spSzenen.Panel1.PerformLayout();
            this.spSzenen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spSzenen)).EndInit();
            this.spSzenen.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pSzeneDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSzenen)).EndInit();
            this.stateMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
