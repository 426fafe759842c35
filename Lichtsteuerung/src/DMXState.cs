/*
 * A scene button that plays timed lists of DMX commands on a background thread, or sends one
 * prepared list at once when dmxbefehle is set. setCommands turns the held DMXInstanz panels into
 * three tick-indexed arrays. commands1 holds the "setze Wert" and "Fader" instances and plays once
 * as an intro. commands2 is the first pass of the loop built from all other instances, and
 * commands3 is the pass that repeats after it. start runs runDMX, which sends one entry of each
 * array per 100 ms tick, while setDMXCommands lays the same sequence into another array at a given
 * offset and width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Lichtsteuerung
{
    public class DMXState : Button
    {
        MainForm main;
        public int id;
        /// <summary>
        /// Intro commands indexed by tick; setCommands trims it so it ends at its last non-null
        /// entry.
        /// </summary>
        public List<DMXBefehl>[] commands1;
        /// <summary>
        /// First pass of the loop; null when the primfakt length is 1 or less.
        /// </summary>
        public List<DMXBefehl>[] commands2;
        /// <summary>
        /// Loop pass played again and again once commands2 has run out; same length as commands2.
        /// </summary>
        public List<DMXBefehl>[] commands3;
        DMX dmx;
        public List<DMXBefehl> dmxbefehle;
        /// <summary>
        /// Holds DMXInstanz objects; setCommands and getInstanzen cast each item to that type.
        /// </summary>
        public ArrayList instanzpanel = new ArrayList();
        /// <summary>
        /// Polled by runDMX on each tick; clearing it stops the thread within one tick.
        /// </summary>
        public bool run = true;
        /// <summary>
        /// When true, setCommands puts main.dmxdefault at tick 0 of the intro, ahead of the
        /// instances' own commands.
        /// </summary>
        public bool setzeDefaultWerte = false;
        // The thread of the latest start; an older thread ends at its next tick.
        Thread dmxthread;

        /// <summary>
        /// Static images shared by every state button: normal for idle and aktiv for playing.
        /// </summary>
        private static Bitmap normal = Properties.Resources.stateblaugruen;
        private static Bitmap aktiv = Properties.Resources.stateblaugruenrot;
        private static Font schrift = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold);

        public DMXState(String Name, ContextMenuStrip menu, MainForm pmain, PictureBox ppictureBox, int idcount, DMX pdmx)
        {
            this.Text = Name;
            this.ContextMenuStrip = menu;
            main = pmain;
            id = idcount;
            this.MouseDown += new MouseEventHandler(mouseDown);
            this.MouseClick += new MouseEventHandler(mouseClick);
            this.Width = 110;
            this.Height = 80;
            this.Font = schrift;
            this.BackgroundImage = normal;
            dmx = pdmx;
        }

        /// <summary>
        /// In config mode a press sets openContextMenu true only if this button is already the
        /// recorded stateContextMenu. Outside config mode every press records this button as
        /// stateContextMenu.
        /// </summary>
        private void mouseDown(object sender, MouseEventArgs e)
        {
            if (main.fszenen.stateKonfig)
            {
                if (main.fszenen.stateContextMenu == this)
                {
                    main.fszenen.openContextMenu = true;
                }
                else
                {
                    main.fszenen.openContextMenu = false;
                }
                return;
            }
            main.fszenen.stateContextMenu = this;
        }

        /// <summary>
        /// With dmxbefehle set, the list is sent once and nothing is toggled. Otherwise a click in
        /// the left half, where e.X is at most Width/2 (55 of 110), is exclusive and first resets
        /// every other button that runs or shows green.
        /// </summary>
        private void mouseClick(object sender, MouseEventArgs e)
        {
            if (this.dmxbefehle != null)
                //this ist 1x instanz fader
                dmx.SendData(dmxbefehle);
            else
            {
                bool exklusiv = false;
                int midlleX = this.Width / 2;
                if (e.X <= midlleX)
                    exklusiv = true;

                //Anfangswerte setzen
                if (exklusiv || (exklusiv && this.run))
                    foreach (DMXState button in main.fszenen.pButton.Controls)
                        if ((button.run || button.ForeColor == Color.DarkGreen) && button != this)
                        {
                            button.ForeColor = Color.Black;
                            button.BackgroundImage = normal;
                            button.run = false;
                        }
                // In config mode the other buttons are still reset, but this one is not toggled.
                if (main.fszenen.stateKonfig)
                    return;
                // mouseDown runs before the click and, outside config mode, has just stored this
                // button here, so this clears this button's own run flag before the toggle below.
                if (main.fszenen.stateContextMenu != null)
                    main.fszenen.stateContextMenu.run = false;
                // The green text marks a playing button: clicking it again stops it, and clicking
                // it otherwise starts a new thread.
                if (this.ForeColor == Color.DarkGreen)
                {
                    this.ForeColor = Color.Black;
                    this.BackgroundImage = normal;
                    run = false;
                }
                else
                {
                    this.ForeColor = Color.DarkGreen;
                    this.BackgroundImage = aktiv;
                    this.start();
                }
            }
        }

        /// <summary>
        /// run must be true before the thread starts, because the loop checks it at once. Each
        /// start makes a new thread, which replaces any earlier one.
        /// </summary>
        public void start()
        {
            run = true;
            dmxthread = new Thread(runDMX);
            // The button itself is the thread argument, because runDMX is static.
            dmxthread.Start(this);
        }

        #region laden
        /// <summary>
        /// Appends without clearing, so a second call adds the same instances again. A control that
        /// is not a DMXInstanz makes the cast in the foreach throw.
        /// </summary>
        public void setInstanzen(Control.ControlCollection collection)
        {
            foreach (DMXInstanz s in collection)
                instanzpanel.Add(s);
        }

        /// <summary>
        /// Returns the instances in list order and moves any that are off-panel back in place: a
        /// negative Left becomes 0, while a negative Top becomes 15 rather than 0.
        /// </summary>
        public Control[] getInstanzen()
        {
            Control[] controls = new Control[instanzpanel.Count];
            int index = 0;
            foreach (DMXInstanz s in instanzpanel)
            {
                controls[index] = s;
                if (s.Left < 0)
                    s.Left = 0;
                if (s.Top < 0)
                    s.Top = 15;
                index++;
            }
            return controls;
        }

        public void setCommands()
        {
            // zerlege is fed the width of each complex instance; getLaenge then sets the length of
            // both loop arrays.
            primfakt pf = new primfakt();
            // The rightmost edge of the simple instances. For example, Rights of 40 and 75 give
            // 75, so commands1 gets 76 entries.
            int width = 0;
            //nur Breite der Instanz ermitteln, nicht die Breite der Befehle
            foreach (DMXInstanz panel in instanzpanel)
                if (panel.vorgangsTyp == "setze Wert" || panel.vorgangsTyp == "Fader")
                {
                    //setzeWert und Fader breite ermitteln
                    if (width < panel.Right)
                        width = panel.Right;
                }
                else
                    //funktion primzahlenaddtion
                    pf.zerlege(panel.Width);
            //setzeWert und Fader Commands von Breite des Panels x+1, weil linker Wert mitgerechnet werden
            this.commands1 = new List<DMXBefehl>[width + 1];
            // Scratch arrays for one complex instance: [0] is rendered with its start settings and
            // [1] without them.
            List<DMXBefehl>[][] commands = new List<DMXBefehl>[2][];
            // Without a loop length above 1 both loop arrays are null, and runDMX then plays
            // commands1 alone.
            if (pf.getLaenge() > 1)
            {
                //Commands jeder Instanz hat die Breite getLaenge()
                this.commands2 = new List<DMXBefehl>[pf.getLaenge() + 1];
                this.commands3 = new List<DMXBefehl>[pf.getLaenge() + 1];
                commands[0] = new List<DMXBefehl>[pf.getLaenge() + 1];
                commands[1] = new List<DMXBefehl>[pf.getLaenge() + 1];
            }
            else
            {
                this.commands3 = null;
                this.commands2 = null;
            }
            if (setzeDefaultWerte)
            {
                // commands1 was just allocated, so tick 0 is normally still empty here.
                if (commands1[0] == null)
                    commands1[0] = new List<DMXBefehl>();
                this.commands1[0].AddRange(main.dmxdefault);
            }
            foreach (DMXInstanz panel in instanzpanel)
            {
                bool uebergelaufen = false;
                // Simple instances write straight into the shared commands1 array.
                if (panel.vorgangsTyp == "setze Wert" || panel.vorgangsTyp == "Fader")
                {
                    //panel Commands zu commands1 können direkt zugewiesen werden
                    panel.setDMXCommands(commands1);
                }
                else
                {
                    #region ComplexInstanz
                    // Width and Left are changed for rendering and are restored once the instance
                    // has been merged.
                    int breite = panel.Width;
                    int left = panel.Left;
                    // Each complex instance is rendered into arrays of its own, so its phase
                    // offset below moves only its own commands.
                    commands[0] = new List<DMXBefehl>[commands3.Length];
                    commands[1] = new List<DMXBefehl>[commands3.Length];
                    // Rendering with Left 0 and a width of one less than the array length fills
                    // every index of the loop.
                    panel.Width = commands3.Length - 1;
                    panel.Left = 0;
                    panel.setDMXCommands(commands[0]);
                    // The second render turns startaktuell and zeitanpassen off, so commands3
                    // repeats without them, and then restores both flags.
                    bool itemstart = panel.startaktuell;
                    bool itemzeit = panel.zeitanpassen;
                    panel.startaktuell = false;
                    panel.zeitanpassen = false;
                    panel.setDMXCommands(commands[1]);
                    panel.startaktuell = itemstart;
                    panel.zeitanpassen = itemzeit;
                    // The instance's own Left is the phase offset into the loop. Indices past the
                    // end wrap to 0; after the wrap, commands2 gets nothing more, but commands3
                    // still receives every tick. Commands of other instances at a tick are kept.
                    int i = left;
                    if (i < 0) i = 0;
                    // Example: with array length 10 and Left 7, y 0..2 land at 7..9 in both
                    // arrays, then y 3..9 wrap to 0..6 in commands3 only.
                    for (int y = 0; y < commands[0].Length; y++)
                    {
                        if (!uebergelaufen && commands[0][y] != null)
                        {
                            if (this.commands2[i] == null) this.commands2[i] = new List<DMXBefehl>();
                            this.commands2[i].AddRange(commands[0][y]);
                        }
                        if (commands[1][y] != null)
                        {
                            if (this.commands3[i] == null) this.commands3[i] = new List<DMXBefehl>();
                            this.commands3[i].AddRange(commands[1][y]);
                        }
                        i++;
                        // commands2 and commands3 share one length, so either one serves as the
                        // wrap bound.
                        if (i >= this.commands2.Length)
                        {
                            i = 0;
                            uebergelaufen = true;
                        }
                    }
                    panel.Width = breite;
                    panel.Left = left;
                    #endregion
                }
            }

            //befehlezusammenfassen nicht bearbeiten
            for (int i = commands1.Length - 1; i >= 0; i--)
            {
                // Scanning from the end, the first non-null entry sets the new length. For
                // example, if the last non-null entry is at index 40 of 76, the array shrinks to
                // 41 entries, so the intro ends there. If every entry is null, the array keeps its
                // full length.
                if (commands1[i] != null)
                {
                    List<DMXBefehl>[] newCommands = new List<DMXBefehl>[i + 1];
                    for (int y = 0; y <= i; y++)
                        newCommands[y] = commands1[y];
                    this.commands1 = newCommands;
                    break;
                }
            }
        }
        #endregion

        #region ausführen
        /// <summary>
        /// Thread body, one tick every 1,000,000 ticks (100 ms). The deadline grows from the start
        /// time rather than from the current time, so late ticks do not add drift. The intro plays
        /// once at intro 0..n; the loop plays beside it and restarts item at 0 after each pass.
        /// </summary>
        public static void runDMX(object ob)
        {
            long current = DateTime.Now.Ticks;
            long item = 0;
            // The intro has its own counter, as item starts again with each loop pass.
            long intro = 0;

            //beide Bools brauche ich um zu prüfen, ob das letzte Command für commands1 gefeuert wurde
            bool runC1 = true;
            bool runC23 = true;
            DMXState ds = (DMXState)ob;

            // commands1 is created by setCommands on every run, so all three being null means
            // setCommands has not run for this button.
            if (ds.commands1 == null && ds.commands2 == null && ds.commands3 == null)
            {
                MessageBox.Show("Dieser Status-Button wurde noch nicht definiert");
                return;
            }
            // The loop stops when run is cleared, when a newer start has replaced this thread, or
            // when there is no loop of more than one entry and the intro has finished.
            while (ds.run && ds.dmxthread == Thread.CurrentThread && ((ds.commands2 != null && ds.commands2.Length > 1) || runC1))
            {


                if (runC1 && ds.commands1.Length > (intro))
                {
                    ds.dmx.SendData(ds.commands1[intro]);
                }
                else
                {
                    runC1 = false;
                }
                // Example with length 10: item 0..9 sends commands2, then at item 10 the counter
                // resets and commands3[0] goes out on that same tick.
                if (ds.commands2 != null && ds.commands2.Length <= item && ds.commands2.Length > 1 && runC23)
                {
                    item = 0;
                    //muss vorher ausgeführt werden als `die späteren if
                    runC23 = false;
                }

                if (ds.commands2 != null && ds.commands2.Length > item && runC23 != false)
                {
                    ds.dmx.SendData(ds.commands2[item]);
                }
                // commands3 wraps to 0 after each pass and so repeats until run is cleared.
                if (ds.commands3 != null && ds.commands3.Length <= item && ds.commands3.Length > 1 && !runC23)
                {
                    item = 0;
                }
                if (ds.commands3 != null && ds.commands3.Length > item && !runC23)
                {
                    ds.dmx.SendData(ds.commands3[item]);
                }
                // With the intro finished and no loop left, the button stops itself. Its look is
                // reset through BeginInvoke, because this code runs off the UI thread.
                if (!runC1 && ds.commands3 == null && ds.commands2 == null)
                {
                    //Statesbutton muss stoppen
                    ds.run = false;
                    ds.BeginInvoke((Action)delegate
                    {
                        ds.BackgroundImage = normal;
                        ds.ForeColor = Color.Black;
                    });
                }
                // 1,000,000 ticks are 100 ms. Polling every 50 ms can make a tick up to about 50
                // ms late, but it does not push back the next deadline.
                current += 1000000;
                while (DateTime.Now.Ticks < current)
                {
                    Thread.Sleep(50);
                }
                // Both counters advance on every tick; item is reset only at pass boundaries.
                item++;
                intro++;
            }
        }
        #endregion

        /// <summary>
        /// Adds this state's sequence into the target array at indices left through left+width
        /// inclusive, using the same order as runDMX: commands1 from its index 0, then commands2
        /// and then commands3 repeating. Entries are appended to lists that are already there. The
        /// target needs at least left+width+1 entries, so left 5 with width 3 fills indices 5..8.
        /// </summary>
        internal void setDMXCommands(List<DMXBefehl>[] commands, int left, int width)
        {
            long item = 0;

            bool runC1 = true;
            bool runC23 = true;

            for (int i = left; i <= left + width; i++)
            {
                if (runC1 && commands1.Length > (i - left))
                {
                    if (commands1[i - left] != null)
                    {
                        if (commands[i] == null)
                            commands[i] = new List<DMXBefehl>();
                        commands[i].AddRange(commands1[i - left]);
                    }
                }
                else
                {
                    runC1 = false;
                }
                // Once commands2 is used up, the loop counter restarts and the commands3 pass
                // takes over.
                if (commands2 != null && commands2.Length <= item && commands2.Length > 1 && runC23)
                {
                    item = 0;
                    //muss vorher ausgeführt werden als `die späteren if
                    runC23 = false;
                }

                if (commands2 != null && commands2.Length > item && runC23 != false)
                {
                    if (commands2[item] != null)
                    {
                        if (commands[i] == null)
                            commands[i] = new List<DMXBefehl>();
                        commands[i].AddRange(commands2[item]);
                    }
                    
                }


                // commands3 wraps to its start so it keeps repeating up to the end of the range.
                if (commands3 != null && commands3.Length <= item && commands3.Length > 1 && !runC23)
                {
                    item = 0;
                }
                if (commands3 != null && commands3.Length > item && !runC23)
                {
                    if (commands3[item] != null)
                    {
                        if (commands[i] == null)
                            commands[i] = new List<DMXBefehl>();
                        commands[i].AddRange(commands3[item]);
                    }
                }
                item++;
            }

            

        }
    }
}
