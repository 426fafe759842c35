#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lichtsteuerung.Properties;

#endregion

namespace Lichtsteuerung
{
    /// <summary>
    ///     Ablauffenster. Hier werden Abläufe zusammen mit Musik erstellt.
    /// </summary>
    public partial class fAblauf : Form, ISubform
    {
        /// <summary>
        ///     Ordnungszahl des Ablaufs.
        /// </summary>
        public int order = 0;

        /// <summary>
        ///     Liste von Formen. Ist im Programm nicht verwendet.
        /// </summary>
        public List<Form> formList;

        /// <summary>
        ///     Referenz zur Hauptform.
        /// </summary>
        private readonly MainForm main;

        /// <summary>
        ///     Referenz zur DMX Schnittstelle.
        /// </summary>
        private DMX dmx;

        /// <summary>
        /// True between mouse down and mouse up on the timeline; while set, MouseMove drags the
        /// green and red markers and MouseClick ignores the click.
        /// </summary>
        private bool TimelineMouseMove = false;

        /// <summary>
        ///     Referenz zu dem in diesem Ablauf enthaltenen Ablauf.
        /// </summary>
        public Ablauf ablauf;

        /// <summary>
        ///     MCI Klasse für diesen Ablauf.
        /// </summary>
        public MCIPlayback mci = new MCIPlayback();

        /// <summary>
        /// Set only by BPlay2Click; it makes TimerTick stop at the red marker and count time from
        /// the green marker instead of from zero.
        /// </summary>
        private bool playsound2 = false;
        /// <summary>
        /// Cleared by pause and set by resume and stop; while false TimerTick returns at once, but
        /// timer1 stays enabled, so resuming continues without a restart.
        /// </summary>
        private bool timerrun = true;

        /// <summary>
        /// Green start marker in timeline pixels; one pixel is 100 ms of show time, so 50 means 5
        /// s.
        /// </summary>
        private int timelinestart = 1;

        /// <summary>
        ///     Gerade gezeichnete Länge der Timeline in Millisekunden.
        /// </summary>
        private int timelineende;

        /// <summary>
        ///     Wenn ausgeschnittene Befehle kopiert werden, werden diese in dieser Liste gehalten.
        /// </summary>
        public List<DMXInstanz> kopierliste = new List<DMXInstanz>();
        // One font for the time labels, not one per label and paint.
        private static Font schrift = new Font(FontFamily.GenericSansSerif, 10);
        /// <summary>
        /// Created and shown once in the constructor, then hidden; BPlayClick only changes size,
        /// position and visibility.
        /// </summary>
        private VideoForm videoform = new VideoForm();

        private readonly Image pause = Resources.PauseNormalicon;
        private readonly Image play = Resources.Play;
        private readonly Image stop = Resources.Stop;

        /// <summary>
        ///     Position der x-Koordinate des Kontextmenueinträge in der Timeline. Wichtig wenn Kanalwerte an gewählter Position
        ///     verändert werden wollen.
        /// </summary>
        public int pbAblaufPositionX = 0;

        /// <summary>
        ///     Position der y-Koordinate des Kontextmenueinträge in der Timeline. Wichtig wenn Kanalwerte an gewählter Position
        ///     verändert werden wollen.
        /// </summary>
        public int pbAblaufPositionY = 0;

        /// <summary>
        ///     Momentane Position der Timeline im Bezug auf die Zeit des Ablaufs.
        /// </summary>
        private int pos = 1;

        /// <summary>
        ///     Letzte Systemzeit wo ein Tick gerechnet wurde.
        /// </summary>
        private long ticks = 0;
        /// <summary>
        ///     Notwendig für die Untergliederung in Form.Designer.cs
        /// </summary>
        private IContainer components = null;
        /// <summary>
        ///     Konstructor des Ablauffensters.
        /// </summary>
        /// <param name="main">Hauptfenster</param>
        public fAblauf(MainForm main)
        {
            // InitializeComponent must run first because every control used below is created
            // there.
            InitializeComponent();
            this.main = main;
            this.dmx = main.dmx;
            bPlay.Image = this.play;
            bStop.Image = this.stop;
            this.tbPositionX.TextChanged += (s, e) => this.main.tbPositionX.Text = this.tbPositionX.Text;
            this.tbPositionY.TextChanged += (s, e) => this.main.tbPositionY.Text = this.tbPositionY.Text;

            // The first Ablauf is built here by hand, and neuerAblaufToolStripMenuItem_Click
            // repeats the same setup; both must stay in line or new Abläufe will paint or react
            // differently.
            this.ablauf = new Ablauf();
            ablauf.Name = "1. Ablauf";
            ablauf.pbAblauf.Width = 2000;
            ablauf.pbAblauf.Height = 100;
            ablauf.pbAblauf.Paint += new PaintEventHandler(this.PbAblaufPaint);
            ablauf.pbAblauf.MouseDown += new MouseEventHandler(this.pbAblauf_MouseDown);
            ablauf.pbAblauf.ContextMenuStrip = this.contextMenuAblauf;
            // Setting SelectedItem raises cbAblaeufe_SelectedIndexChanged, which places pbAblauf
            // into pTimeline, so no explicit add is needed here.
            cbAblaeufe.Items.Add(ablauf);
            cbAblaeufe.SelectedItem = ablauf;

            // The red end marker starts at the panel width in pixels, for example 1010 px, which
            // is 101 s.
            this.timelineende = pTimeline.Width;
            videoform.Show();
            videoform.Visible = false;
        }

        /// <summary>
        ///     Nach dem Wechseln des Ablaufs wird die zweite Teil der Anzeige ausgetauscht.
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">cbAblaeufe_SelectedIndexChanged</param>
        private void cbAblaeufe_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bPlay.Image = this.play;
            if (ablauf != null)
            {
                try
                {
                    // Stops the media of the Ablauf being left before the field is switched to the
                    // new selection.
                    mci.Stop(this.ablauf.MusikVideodatei);
                }
                catch (MCIPlaybackException cie)
                {
                    MessageBox.Show(cie.Message, "MCI Stop Error");
                }
            }
            timer1.Enabled = false;
            // Runs again when umbenennen removes and re-adds the item; under Mono it also runs after
            // the selected item is removed, with no selection, and then ablauf stays as it is.
            if (cbAblaeufe.SelectedItem == null)
            {
                return;
            }
            ablauf = (Ablauf) cbAblaeufe.SelectedItem;
            cbdefaultWerteAblauf.Checked = ablauf.defaultset;
            cbEndwerteSetzen.Checked = ablauf.endeset;
            if (ablauf.musik != "")
            {
                musikLadenToolStripMenuItem.Text = "Musik löschen";
            }
            else
            {
                musikLadenToolStripMenuItem.Text = "Musik laden";
            }
            rtbAblaufInfo.Text = ablauf.info;
            pTimeline.Controls.Clear();
            pTimeline.Controls.Add(ablauf.pbAblauf);
            ablauf.pbAblauf.Top = 0;
            ablauf.pbAblauf.Dock = DockStyle.None;
            // Adds another MouseClick handler on every selection; choosing the same Ablauf again
            // makes one click run the handler several times.
            ablauf.pbAblauf.MouseClick += pbAblauf_MouseClick;
            // The marker drag handlers, joined once per timeline.
            ablauf.pbAblauf.MouseDown -= PbAblaufMouseDown;
            ablauf.pbAblauf.MouseDown += PbAblaufMouseDown;
            ablauf.pbAblauf.MouseMove -= PbAblaufMouseMove;
            ablauf.pbAblauf.MouseMove += PbAblaufMouseMove;
            ablauf.pbAblauf.MouseUp -= PbAblaufMouseUp;
            ablauf.pbAblauf.MouseUp += PbAblaufMouseUp;
        }

        private void pbAblauf_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.TimelineMouseMove)
            {
                // The non-short-circuit & is enough here because both sides are plain comparisons
                // without side effects.
                if (e.Button == MouseButtons.Left &
                    e.X < this.timelineende)
                {
                    this.timelinestart = e.X;
                }
                if (e.Button == MouseButtons.Right & e.X > this.timelinestart)
                {
                    this.timelineende = e.X;
                }
                if (ablauf != null)
                {
                    // Paints at once through CreateGraphics instead of Invalidate; the rectangle
                    // is not read by PbAblaufPaint.
                    this.PbAblaufPaint(this, new PaintEventArgs(ablauf.pbAblauf.CreateGraphics(),
                                                       new Rectangle(0, 0, 100, 100)));
                }
            }
        }

        /// <summary>
        ///     Zeichnet den Aktualisieren Graphen des aktuelllen Ablaufs. Zeichnet einen Grauen Balken der angezeigt wird wenn
        ///     eine Musikdatei geladen wurde.
        /// </summary>
        /// <param name="sender">pbAblauf</param>
        /// <param name="e">PaintEventArgs</param>
        public void PbAblaufPaint(object sender, PaintEventArgs e)
        {
            var largef = 1d;
            var g = e.Graphics;

            // Clears the whole graphics object and redraws the full ruler, so each call costs time
            // in proportion to the timeline width.
            g.Clear(Color.AliceBlue);
            this.pTimeline.BackColor = Color.AliceBlue;
            if (ablauf != null)
            {
                for (var i = 0; i < ablauf.pbAblauf.Width; i += 5)
                {
                    // Integer and floating division are equal only when i is a multiple of 100;
                    // the same rule picks multiples of 50 and 10 below.
                    if (i / 100 == i / 100.0)
                    {
                        g.DrawLine(new Pen(Color.Blue), i, 0, i, ablauf.pbAblauf.Height);
                        if (i != 0)
                        {
                            // Log10 grows with the digit count, so the label moves left by 4 px
                            // per extra digit; at i = 1000, largef = 3 and the label starts 12 px
                            // left of the line.
                            largef = Math.Log10(i);
                        }
                        // i / 10 gives seconds, because a pixel is 100 ms; the line at 300 px gets
                        // the label "30".
                        g.DrawString(Convert.ToString(i / 10),
                                     schrift, Brushes.Black,
                                     i - 4 * Convert.ToInt32(Math.Floor(largef)), 8);
                    }
                    else if (i / 50 == i / 50.0)
                    {
                        g.DrawLine(new Pen(Color.Blue), i, 0, i, ablauf.pbAblauf.Height);
                    }
                    else if (i / 10 == i / 10.0)
                    {
                        g.DrawLine(new Pen(Color.LightGray), i, 0, i, ablauf.pbAblauf.Height);
                    }
                }
            }
            // These three lines are outside the null check, so they need ablauf to be set.
            g.DrawLine(new Pen(Color.Green), this.timelinestart, 0, this.timelinestart, ablauf.pbAblauf.Height);
            g.DrawLine(new Pen(Color.Red), this.timelineende, 0, this.timelineende, ablauf.pbAblauf.Height);
            g.DrawLine(new Pen(Color.Black), this.pos, 0, this.pos, ablauf.pbAblauf.Height);

            if (ablauf != null && this.mci.enthalten(ablauf.MusikVideodatei) &&
                this.mci.GetLength(ablauf.MusikVideodatei) != "")
            {
                try
                {
                    // The media length is in ms because the time format is set to "ms" when
                    // loading; 125000 ms becomes a bar 1250 px wide.
                    var x = (int) Math.Ceiling(Convert.ToDouble(this.mci.GetLength(ablauf.MusikVideodatei))/100.0);
                    if (ablauf != null && ablauf.pbAblauf.Width < x)
                    {
                        // Only widens the timeline and never narrows it, so it grows to fit the
                        // media.
                        ablauf.pbAblauf.Width = x;
                    }
                    g.FillRectangle(Brushes.DarkSeaGreen, 0, 30, x, 10);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        ///     Initiiert das mousedown über die Ablauftimeline. Aktiviert das Verschieben der Balken des roter Balken des
        ///     Spielzeitendes und der des grüner Balken des Spielzeitanfang.
        /// </summary>
        /// <param name="sender">pbAblauf</param>
        /// <param name="e">MouseEventArgs</param>
        public void PbAblaufMouseDown(object sender, MouseEventArgs e)
        {
            this.TimelineMouseMove = true;
            // MouseClick comes before MouseUp and ignores the click, so a left click sets the
            // green marker here; the right one is set when the timeline menu opens.
            if (e.Button == MouseButtons.Left)
            {
                this.PbAblaufMouseMove(sender, e);
            }
        }

        /// <summary>
        ///     Verschiebt die Balken des roter Balken des Spielzeitendes und der des grüner Balken des
        ///     Spielzeitanfang. Falls die Maustaste gedrückt wird.
        /// </summary>
        /// <param name="sender">pbAblauf</param>
        /// <param name="e">MouseEventargs</param>
        private void PbAblaufMouseMove(object sender, MouseEventArgs e)
        {
            if (this.TimelineMouseMove)
            {
                if (e.Button == MouseButtons.Left &
                    e.X < this.timelineende)
                {
                    this.timelinestart = e.X;
                }
                // Unlike the others, this check uses && but gives the same result.
                if (e.Button == MouseButtons.Right && e.X > this.timelinestart)
                {
                    this.timelineende = e.X;
                }
                if (ablauf != null)
                {
                    this.PbAblaufPaint(this, new PaintEventArgs(ablauf.pbAblauf.CreateGraphics(),
                                                       new Rectangle(0, 0, 100, 100)));
                }
            }
        }

        /// <summary>
        ///     Initiiert das Ende des MouseDown Verschiebens der Balken des roter Balken des Spielzeitendes und der des grüner
        ///     Balken des Spielzeitanfang. Falls die Maustaste gedrückt wird.
        /// </summary>
        /// <param name="sender">pbAblauf</param>
        /// <param name="e">MouseEventargs</param>
        private void PbAblaufMouseUp(object sender, MouseEventArgs e)
        {
            this.TimelineMouseMove = false;
        }

        /// <summary>
        ///     Berechnet wo sich die Maus befindet relativ zum Ablauf. Wird gebraucht um dmxChannel Änderung vornehmen zu
        ///     können.
        /// </summary>
        /// <param name="sender">pbAblauf oder ein dmxInstanz element</param>
        /// <param name="e">MouseEventArgs</param>
        public void pbAblauf_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded on every mouse down so the context menu handlers can later use the point
            // where the menu was opened.
            this.pbAblaufPositionX = e.X;
            this.pbAblaufPositionY = e.Y;
        }

        /// <summary>
        ///     Funktion der Timeline. Diese Funktion steuert den Ablauf während des Abspielens inkl. Musik.
        /// </summary>
        /// <param name="sender">CS unused</param>
        /// <param name="e">CS unused</param>
        private void TimerTick(object sender, EventArgs e)
        {
            // Paused playback keeps the timer running but returns here and sends nothing.
            if (!this.timerrun || ablauf == null)
            {
                return;
            }
            var posalt = this.pos;
            if (ablauf != null && this.mci.enthalten(ablauf.MusikVideodatei))
            {
                // With media present, the media position is the clock, in 100 ms steps; 4530 ms
                // gives pos 45.
                this.pos = Convert.ToInt32(this.mci.GetCurrentPosition(ablauf.MusikVideodatei))/100;

                // Ticks that do not change pos send nothing, so each step's commands go out once;
                // for a section play this also checks the stop at the red marker or at the media
                // end.
                if (posalt == this.pos)
                {
                    if (this.playsound2 &&
                        Math.Min(this.timelineende, Convert.ToInt32(this.mci.GetLength(ablauf.MusikVideodatei))/100) <=
                        this.pos)
                    {
                        timer1.Enabled = false;
                        this.mci.Stop(ablauf.MusikVideodatei);
                    }
                    return;
                }

                // Stops at the exact end of the media, but still sends the last step below.
                if (this.mci.GetCurrentPosition(ablauf.MusikVideodatei) == this.mci.GetLength(ablauf.MusikVideodatei))
                {
                    timer1.Enabled = false;
                    this.mci.Stop(ablauf.MusikVideodatei);
                }

                var commands = new List<DMXBefehl>();
                // Covers every step from the previous pos to the new one, both ends included, so
                // skipped steps still send; the step at posalt is sent again in each tick.
                for (var i = posalt; i <= this.pos; i++)
                {
                    // Steps beyond the array or without commands are skipped.
                    if (i < ablauf.dmxwerte.Length && ablauf.dmxwerte[i] != null)
                    {
                        commands.AddRange(ablauf.dmxwerte[i]);
                    }
                }
                // All steps go in one call, in step order, so later values for a channel follow
                // earlier ones.
                this.dmx.SendData(commands);

                if (ablauf != null)
                {
                    ablauf.pbInvalidate(new Rectangle(posalt, 0, this.pos, this.pTimeline.Height));
                }
            }
            else
            {
                // Without media, wall-clock time since the start set in ticks is the clock; 3.2 s
                // gives pos 32.
                var diff = new TimeSpan(DateTime.Now.Ticks - this.ticks);
                posalt = this.pos;
                if (!this.playsound2)
                {
                    this.pos = (int) (diff.TotalMilliseconds/100);
                }
                else
                {
                    this.pos = this.timelinestart + (int) (diff.TotalMilliseconds/100);
                    // Ends after timelineende - timelinestart steps; for markers at 10 and 60 that
                    // is after 5 s.
                    if ((int) (diff.TotalMilliseconds/100) >= this.timelineende - this.timelinestart)
                    {
                        timer1.Enabled = false;
                        this.mci.Stop(ablauf.MusikVideodatei);
                    }
                }
                if (ablauf.dmxwerte == null)
                {
                    timer1.Enabled = false;
                    return;
                }
                // The timer stops once pos, the step reached, passes the array length, so the
                // last steps are still sent.
                if (ablauf.dmxwerte != null && this.pos > ablauf.dmxwerte.Length)
                {
                    timer1.Enabled = false;
                }

                for (var i = posalt; i <= this.pos; i++)
                {
                    if (i < ablauf.dmxwerte.Length && ablauf.dmxwerte[i] != null)
                    {
                        // Unlike the media branch, each step is sent as its own call.
                        this.dmx.SendData(ablauf.dmxwerte[i]);
                    }
                }
            }
            if (ablauf != null)
            {
                ablauf.pbInvalidate(new Rectangle(posalt, 0, this.pos, this.pTimeline.Height));
            }
            // Blocks the UI thread in 10 ms sleeps until 1,000,000 ticks (100 ms) after the
            // playback start held in ticks; since ticks is not updated per tick, it waits only in
            // the first 100 ms.
            while (DateTime.Now.Ticks < this.ticks + 1000000)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        ///     Startet oder pausiert das Abspielen je nach Wiedergabestatus.
        /// </summary>
        /// <param name="sender">bPlay</param>
        /// <param name="e">BPlayClick</param>
        private void BPlayClick(object sender, EventArgs e)
        {
            var screens = Screen.AllScreens;
            var monitor = 0;
            // The monitor choice comes from the main window's menu, not this form's tsmMonitor
            // items.
            if (this.main.tsmMonitor2.Checked)
            {
                monitor = 1;
            }
            if (!this.main.inOberflächeToolStripMenuItem.Checked)
            {
                if (this.main.cbFullscreen.Checked)
                {
                    this.videoform.Width = screens[monitor].Bounds.Width;
                    this.videoform.Height = screens[monitor].Bounds.Height;
                    this.videoform.Location = screens[monitor].Bounds.Location;
                }
                else
                {
                    // The "0" prefix turns an empty box into 0; other non-numeric text throws a
                    // FormatException.
                    this.videoform.Top = screens[monitor].Bounds.Location.Y + Convert.ToInt32("0" + this.main.tbPositionY.Text);
                    this.videoform.Left = screens[monitor].Bounds.Location.X + Convert.ToInt32("0" + this.main.tbPositionX.Text);
                    this.videoform.Width = 400;
                    this.videoform.Height = 300;
                }
                // pbVideo moves between videoform and the main window, as a control has only one
                // parent.
                this.videoform.Controls.Add(this.main.pbVideo);
                this.videoform.Visible = true;
                this.videoform.BringToFront();
            }
            else
            {
                this.videoform.Visible = false;
                this.main.splitContainer1.Panel2.Controls.Add(this.main.pbVideo);
            }

            // A running timer or a shown pause image means playback is active, so this button only
            // toggles pause.
            if (timer1.Enabled || this.bPlay.Image == this.pause)
            {
                if (this.bPlay.Image == this.play)
                {
                    this.bPlay.Image = this.pause;
                    this.mci.Resume(ablauf.MusikVideodatei);
                    this.timerrun = true;
                }
                else
                {
                    this.bPlay.Image = this.play;
                    this.mci.Pause(ablauf.MusikVideodatei);
                    this.timerrun = false;
                }
            }
            else
            {
                this.bPlay.Image = this.pause;
                if (this.cbdefaultWerteAblauf.Checked)
                {
                    this.dmx.SendData(this.main.dmxdefault);
                }
                this.ablaufBerechnen();

                // Updates main.endeBefehle so each channel keeps one entry, the last command found
                // for it in step order; BStopClick sends this list.
                foreach (var befehle in ablauf.dmxwerte)
                {
                    if (befehle != null)
                    {
                        foreach (var befehl in befehle)
                        {
                            foreach (var ende in this.main.endeBefehle)
                            {
                                if (System.Linq.Enumerable.SequenceEqual(ende.kanal, befehl.kanal))
                                {
                                    // Removing inside the foreach is allowed only because break
                                    // leaves the loop at once.
                                    this.main.endeBefehle.Remove(ende);
                                    break;
                                }
                            }
                            this.main.endeBefehle.Add(befehl);
                        }
                    }
                }
                try
                {
                    if (this.mci.GetLength(ablauf.MusikVideodatei) != "")
                    {
                        // Plays the whole media from 0 ms to its length.
                        this.mci.Play(0, Convert.ToInt32(this.mci.GetLength(ablauf.MusikVideodatei)), false,
                                      this.main.pbVideo, ablauf.MusikVideodatei);
                    }
                }
                catch (MCIPlaybackException cie)
                {
                    MessageBox.Show(cie.Message, "MCI Play Error");
                }
                // The clock start is set after Play so media and commands start together; pos 0
                // makes the first tick send from step 0.
                this.ticks = DateTime.Now.Ticks;
                this.pos = 0;
                this.playsound2 = false;
                timer1.Enabled = true;
                if (ablauf != null)
                {
                    ablauf.pbInvalidate();
                }
            }
        }

        /// <summary>
        ///     Stoppt das Abspielen des Ablaufs inklusive der Musik.
        /// </summary>
        /// <param name="sender">bStop</param>
        /// <param name="e">BStopClick</param>
        private void BStopClick(object sender, EventArgs e)
        {
            this.bPlay.Image = this.play;
            try
            {
                this.mci.Stop(ablauf.MusikVideodatei);
            }
            catch (MCIPlaybackException cie)
            {
                MessageBox.Show(cie.Message, "MCI Stop Error");
            }
            timer1.Enabled = false;
            this.timerrun = true;
            // End values come from the last full play; BPlay2Click does not update endeBefehle.
            if (ablauf.endeset)
            {
                this.dmx.SendData(this.main.endeBefehle);
            }
        }

        /// <summary>
        ///     Spielt den Ablauf zwischen den Zeitmarkern ab.
        /// </summary>
        /// <param name="sender">bPlay2</param>
        /// <param name="e">BPlay2Click</param>
        private void BPlay2Click(object sender, EventArgs e)
        {
            var commands = new List<DMXBefehl>();
            if (timer1.Enabled) return;
            ablaufBerechnen();
            // Collects every step up to and including the green marker, so the state at the start
            // point is set before section play.
            for (var i = 0; i <= this.timelinestart; i++)
            {
                // Index i has no bounds check here, so a marker past the array end throws.
                if (ablauf != null && ablauf.dmxwerte[i] != null)
                {
                    commands.AddRange(ablauf.dmxwerte[i]);
                }
            }
            //Die Befehle im Ablauf werden bereinigt
            commands = this.bereinigeBefehle(commands);
            this.dmx.SendData(commands);
            this.playsound2 = true;
            try
            {
                if (this.mci.GetLength(ablauf.MusikVideodatei) != "")
                {
                    // Pixels become ms by ×100; the end is capped at the media length, so markers
                    // 10 and 60 play 1000 to 6000 ms.
                    this.mci.Play(this.timelinestart*100,
                                  Math.Min(this.timelineende*100,
                                           Convert.ToInt32(this.mci.GetLength(ablauf.MusikVideodatei))), false,
                                  this.main.pbVideo, ablauf.MusikVideodatei);
                }
            }
            catch (MCIPlaybackException cie)
            {
                MessageBox.Show(cie.Message, "MCI Play Error");
            }
            // In the branch without media, TimerTick adds this elapsed time to timelinestart.
            this.ticks = DateTime.Now.Ticks;
            timer1.Enabled = true;
            if (ablauf != null)
            {
                ablauf.pbInvalidate();
            }
        }

        /// <summary>
        ///     Wird bei jeder Änderung auf den Ablauf angewendet. Digt dazu um den Defaultwert zu setzen.
        /// </summary>
        /// <param name="sender">cbdefaultwerteAbluaf.CheckedChanged</param>
        /// <param name="e">cbdefaultwerteAbluaf_CheckedChanged</param>
        private void cbdefaultWerteAblauf_CheckedChanged(object sender, EventArgs e)
        {
            ablauf.defaultset = cbdefaultWerteAblauf.Checked;
        }

        /// <summary>
        ///     Wird bei jeder Änderung auf den Ablauf angewendet. Digt dazu um den Endewert zu setzen.
        /// </summary>
        /// <param name="sender">cbEndwerteSetzen.CheckedChanged</param>
        /// <param name="e">cbEndwerteSetzen_CheckedChanged</param>
        private void cbEndwerteSetzen_CheckedChanged(object sender, EventArgs e)
        {
            ablauf.endeset = cbEndwerteSetzen.Checked;
        }

        /// <summary>
        ///     Übernimmt die eingegebenen Informationstexte in den Ablauf.
        /// </summary>
        /// <param name="sender">rtbAblaufInfo.TextChanged</param>
        /// <param name="e">rtbAblaufInfo_TextChanged</param>
        private void rtbAblaufInfo_TextChanged(object sender, EventArgs e)
        {
            ablauf.info = rtbAblaufInfo.Text;
        }

        private void videoToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Shows the main window's choices, which playback and the project file read.
            this.inOberflächeToolStripMenuItem.Checked = this.main.inOberflächeToolStripMenuItem.Checked;
            this.tsmMonitor1.Checked = this.main.tsmMonitor1.Checked;
            this.tbPositionX.Text = this.main.tbPositionX.Text;
            this.tbPositionY.Text = this.main.tbPositionY.Text;
            this.cbFullscreen.Checked = this.main.cbFullscreen.Checked;
            var screens = Screen.AllScreens;
            // With one screen, monitor 2 is hidden and monitor 1 forced on; the two items stay
            // mutually exclusive.
            if (screens.GetLength(0) >= 2)
            {
                this.tsmMonitor2.Visible = true;
                this.tsmMonitor2.Checked = !this.tsmMonitor1.Checked;
            }
            else
            {
                this.tsmMonitor2.Visible = false;
                this.tsmMonitor1.Checked = true;
            }
        }

        private void fullscreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.main.cbFullscreen.Checked = this.cbFullscreen.Checked = !this.cbFullscreen.Checked;
        }

        private void inOberflächeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.main.inOberflächeToolStripMenuItem.Checked = this.inOberflächeToolStripMenuItem.Checked = !this.inOberflächeToolStripMenuItem.Checked;
        }

        private void tsmMonitor1_Click(object sender, EventArgs e)
        {
            this.main.tsmMonitor1.Checked = this.tsmMonitor1.Checked = true;
            this.main.tsmMonitor2.Checked = this.tsmMonitor2.Checked = !this.tsmMonitor1.Checked;
        }

        private void tsmMonitor2_Click(object sender, EventArgs e)
        {
            this.main.tsmMonitor2.Checked = this.tsmMonitor2.Checked = true;
            this.main.tsmMonitor1.Checked = this.tsmMonitor1.Checked = !this.tsmMonitor2.Checked;
        }

        /// <summary>
        ///     Rechnet für jeden Moment der Ablaufmarkierung die Werte der jeweiligen DMXInstanz Element zu einem Befehl zusammen.
        ///     Dies wird während der Wiedergabe nachgeschaut.
        /// </summary>
        private void ablaufBerechnen()
        {
            if (ablauf == null)
            {
                MessageBox.Show("Es gibt noch keinen Ablauf");
                return;
            }
            // Rebuilt on each play; one entry per timeline pixel plus 10 spare, for example 2010
            // entries for width 2000.
            ablauf.dmxwerte = new List<DMXBefehl>[ablauf.pbAblauf.Width + 10];
            if (this.cbdefaultWerteAblauf.Checked)
            {
                // Always null right after creating the array; the check makes no difference.
                if (ablauf.dmxwerte[0] == null)
                {
                    ablauf.dmxwerte[0] = new List<DMXBefehl>();
                }
                ablauf.dmxwerte[0].AddRange(this.main.dmxdefault);
            }

            // Every control on pbAblauf must be a DMXInstanz, or this cast throws.
            foreach (DMXInstanz instanz in ablauf.pbAblauf.Controls)
            {
                instanz.setDMXCommands(ablauf.dmxwerte);
            }
        }

        /// <summary>
        ///     Bereinigt eine Liste von Befehlen. Entfernt jeweils die früheren Werte falls vorhanden.
        /// </summary>
        /// <param name="commands">
        ///     List DMXBefehle Liste die gereinigt werden soll.
        /// </param>
        /// <returns>Liste DMXBefehle Liste die nach der Bereinigung herauskommt.</returns>
        private List<DMXBefehl> bereinigeBefehle(List<DMXBefehl> commands)
        {
            // Walking the reversed list keeps only the first seen, that is the latest, command for
            // each channel; the result is in reverse order and the input list is emptied.
            var commandsreversed = new List<DMXBefehl>();
            commands.Reverse();
            while (commands.Count != 0)
            {
                var b = commands[0];
                commands.Remove(b);
                var exists = false;
                foreach (var command in commandsreversed)
                {
                    if (System.Linq.Enumerable.SequenceEqual(command.kanal, b.kanal))
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    commandsreversed.Add(b);
                }
            }
            return commandsreversed;
        }

        /// <summary>
        ///     Zeichnet den Ablauf neu unter bestimmten Bedingungen , wenn ein Object in den Ablauf gezogen wird.
        /// </summary>
        /// <param name="sender">pTimeline</param>
        /// <param name="e">PtimelineDragEnter</param>
        private void PTimelineDragEnter(object sender, DragEventArgs e)
        {
            var lass = e.Data.GetData(DataFormats.Text);
            // Types are compared by full name string, so a renamed class or namespace will stop
            // drops from being accepted.
            if (this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXElement" ||
                this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXGruppe" ||
                this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.Masterelement")
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        ///     Legt ein in den Ablauf gezogenes Element als neue DMXInstanz an der Mausposition ab.
        /// </summary>
        /// <param name="sender">pTimeline</param>
        /// <param name="e">DragEventArgs</param>
        private void PTimelineDragDrop(object sender, DragEventArgs e)
        {
            if (this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXElement" ||
                this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXGruppe" ||
                this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.Masterelement")
            {
                var element = this.main.dragedObject;
                var instanz = new DMXInstanz(this.dmx, this.main.fvariablen.pVariablen.Controls, element,
                                             ablauf.pbAblauf.Controls, this.main.fablauf.linstanzpos, this.main,
                                             this.main.projektinstanzcounter);
                // Each instance gets the next project number; the counter only grows.
                this.main.projektinstanzcounter++;
                if (this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXElement")
                {
                    var dmxElement = (DMXElement) element;
                    instanz.Text = dmxElement.dmxGruppe.kuerzel + " - " + dmxElement.Text;
                }
                else if (this.main.dragedObject.GetType().ToString() == "Lichtsteuerung.Masterelement")
                {
                    var masterelement = (Masterelement) element;
                    instanz.Text = "Master:" + masterelement.Text;
                }
                instanz.vorgangsTyp = "setze Wert";
                // Subtracting AutoScrollPosition.X, which is 0 or negative, turns a screen point
                // into a timeline position when scrolled.
                instanz.Location = this.pTimeline.PointToClient(new Point(e.X - this.pTimeline.AutoScrollPosition.X, e.Y));
                instanz.Visible = true;
                if (ablauf != null)
                {
                    ablauf.pbAblauf.Controls.Add(instanz);
                }
                instanz.ContextMenuStrip = this.contextMenuInstanz;
                this.main.projectChanged = true;
            }
        }

        /// <summary>
        ///     Führt den gewählten Kontextmenüeintrag einer DMXInstanz aus.
        /// </summary>
        /// <param name="sender">contextMenuInstanz</param>
        /// <param name="e">ToolStripItemClickedEventArgs</param>
        private void contextMenuInstanzItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var instanz = (DMXInstanz) ((ContextMenuStrip) sender).SourceControl;
            // Matches the menu item's displayed text, so renaming an item in the designer stops
            // its action.
            switch (e.ClickedItem.Text)
            {
                case "Ändern":
                    instanz.sysDoubleClick(instanz, e);
                    this.main.projectChanged = true;
                    break;
                case "Löschen":
                    // Removes from pTimeline, but instances are added to ablauf.pbAblauf.Controls.
                    this.pTimeline.Controls.Remove(instanz);
                    instanz.Dispose();
                    this.main.projectChanged = true;
                    break;
                case "Kopieren":
                    if (!this.kopierliste.Contains(instanz))
                    {
                        this.kopierliste.Add(instanz);
                        instanz.BackColor = Color.Violet;
                    }
                    break;
                case "Markierung löschen":
                    this.kopierliste.Remove(instanz);
                    instanz.BackColor = Color.White;
                    break;
            }
        }

        /// <summary>
        ///     Passt die Höhe des Ablaufs an die Timeline an.
        /// </summary>
        /// <param name="sender">pTimeline</param>
        /// <param name="e">EventArgs</param>
        private void PTimelineResize(object sender, EventArgs e)
        {
            if (ablauf != null)
            {
                ablauf.pbAblauf.Height = this.pTimeline.Height - 10;
            }
        }

        /// <summary>
        ///     Lädt eine Musikdatei in den Ablauf oder entfernt sie wieder.
        /// </summary>
        /// <param name="sender">musikLadenToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void MusikLadenToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (musikLadenToolStripMenuItem.Text == "Musik laden")
            {
                musikLadenToolStripMenuItem.Text = "Musik löschen";
            }
            else
            {
                musikLadenToolStripMenuItem.Text = "Musik laden";
                if (ablauf != null)
                {
                    this.mci.Close(ablauf.MusikVideodatei);
                    ablauf.musik = "";
                }
                ablauf.pbAblauf.Invalidate();
                return;
            }
            var dialog = new OpenFileDialog();
            dialog.Title = "Musik öffnen";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    this.mci.Open(dialog.FileName, "mpegvideo", this.main.pbVideo, ablauf.MusikVideodatei);
                    this.mci.SetTimeFormat("ms", ablauf.MusikVideodatei);
                    // Sized as length/250 + 100, so a 60000 ms track gets 340 entries;
                    // ablaufBerechnen replaces this array before each play anyway.
                    ablauf.dmxwerte =
                        new List<DMXBefehl>[Convert.ToInt64(this.mci.GetLength(ablauf.MusikVideodatei))/250 + 100];
                    ablauf.musik = dialog.FileName;
                }
                catch (MCIPlaybackException cie)
                {
                    MessageBox.Show(
                        "Die Beispielmusik wurde nicht gefunden.\nBitte öffnen sie eine Datei zur Medienwiedergabe.\n" +
                        cie.Message, "MCI Error");
                    // Closed after a failed open so no half-opened media stays under this alias.
                    this.mci.Close(ablauf.MusikVideodatei);
                }
                ablauf.pbAblauf.Invalidate();
            }
        }

        /// <summary>
        ///     Legt einen neuen Ablauf an und lässt ihn benennen.
        /// </summary>
        /// <param name="sender">neuToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void neuerAblaufToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var neuerAblauf = new Ablauf();
            neuerAblauf.Name = "";
            neuerAblauf.pbAblauf.Width = 2000;
            neuerAblauf.pbAblauf.Height = 100;
            neuerAblauf.pbAblauf.Paint += new PaintEventHandler(this.PbAblaufPaint);
            neuerAblauf.pbAblauf.MouseDown += new MouseEventHandler(this.pbAblauf_MouseDown);
            neuerAblauf.pbAblauf.ContextMenuStrip = this.contextMenuAblauf;
            cbAblaeufe.Items.Add(neuerAblauf);
            cbAblaeufe.SelectedItem = neuerAblauf;
            // Passing null is fine because umbenennen reads neither argument.
            this.umbenennenToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        ///     Entfernt den gewählten Ablauf.
        /// </summary>
        /// <param name="sender">löschenToolStripMenuItem1</param>
        /// <param name="e">EventArgs</param>
        private void ablaufLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cbAblaeufe.Items.Remove(cbAblaeufe.SelectedItem);
            this.mci.Close(ablauf.MusikVideodatei);
            if (cbAblaeufe.Items.Count > 0)
            {
                cbAblaeufe.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///     Benennt den gewählten Ablauf um und öffnet dessen Musik neu.
        /// </summary>
        /// <param name="sender">umbenennenToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void umbenennenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var gewaehlterAblauf = (Ablauf) cbAblaeufe.SelectedItem;
            var dialog = new InputDialog();
            dialog.tText.Text = gewaehlterAblauf.Name;
            dialog.ShowDialog(this);
            this.mci.Close(gewaehlterAblauf.MusikVideodatei);
            gewaehlterAblauf.Name = dialog.tText.Text;
            // Reopens the media under the new name; without a music file nothing is opened.
            this.mci.Open(gewaehlterAblauf.musik, "mpegvideo", this.main.pbVideo, gewaehlterAblauf.MusikVideodatei);
            this.mci.SetTimeFormat("ms", gewaehlterAblauf.MusikVideodatei);
            dialog.Dispose();
            cbAblaeufe.Invalidate();
            // Remove and add again to make the sorted ComboBox update the shown name and order.
            cbAblaeufe.Items.Remove(gewaehlterAblauf);
            cbAblaeufe.Items.Add(gewaehlterAblauf);
            cbAblaeufe.SelectedItem = gewaehlterAblauf;
        }

        /// <summary>
        ///     Setzt das Spielzeitende direkt, wenn nichts zum Einfügen markiert ist, und unterdrückt dann das Kontextmenü.
        /// </summary>
        /// <param name="sender">contextMenuAblauf</param>
        /// <param name="e">CancelEventArgs</param>
        private void contextMenuAblauf_Opening(object sender, CancelEventArgs e)
        {
            // Without copied instances, a right click after the green marker moves the red marker
            // there and no menu opens.
            if (this.kopierliste.Count == 0 && this.timelinestart < this.pbAblaufPositionX)
            {
                this.timelineende = this.pbAblaufPositionX;
                this.PbAblaufPaint(this, new PaintEventArgs(ablauf.pbAblauf.CreateGraphics(),
                                                   new Rectangle(0, 0, 100, 100)));
                e.Cancel = true;
            }
        }

        /// <summary>
        ///     Setzt das Spielzeitende an die Position des Kontextmenüs.
        /// </summary>
        /// <param name="sender">spielzeitendeToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void spielzeitendeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.pbAblaufPositionX > this.timelinestart)
            {
                this.timelineende = this.pbAblaufPositionX;
                this.PbAblaufPaint(this, new PaintEventArgs(ablauf.pbAblauf.CreateGraphics(),
                                                   new Rectangle(0, 0, 100, 100)));
            }
            else
            {
                MessageBox.Show("Das Spielzeitende kann nicht vor dem Anfang liegen.");
            }
        }

        /// <summary>
        ///     Gibt die Ordnungszahl zurück.
        /// </summary>
        /// <returns>Ordnungszahl</returns>
        public int getOrder()
        {
            return this.order;
        }

        /// <summary>
        ///     Passt die Timeline an die Größe des rechten Bereichs an.
        /// </summary>
        /// <param name="sender">spAblauf.Panel2</param>
        /// <param name="e">EventArgs</param>
        private void spAblauf_Panel2_Resize(object sender, EventArgs e)
        {
            this.pTimeline.Width = this.spAblauf.Panel2.Width;
            this.pTimeline.Height = this.spAblauf.Panel2.Height - 20;
        }

        /// <summary>
        ///     Fügt Kopien der markierten DMXInstanzen an der Position des Kontextmenüs ein. Die Kopien werden danach markiert.
        /// </summary>
        /// <param name="sender">einfügenToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void einfuegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Smallest Left among copied instances; -1 means none found yet, so pasted items keep
            // their gaps relative to the leftmost one.
            var links = -1;
            foreach (var instanz in this.kopierliste)
            {
                if (links == -1 || instanz.Left < links)
                {
                    links = instanz.Left;
                }
            }
            var kopien = new List<DMXInstanz>();
            foreach (var instanz in this.kopierliste)
            {
                object element = null;
                var text = "";
                if (instanz.element != null)
                {
                    element = instanz.element;
                    text = instanz.element.dmxGruppe.kuerzel + " - " + instanz.element.Text;
                }
                else if (instanz.master != null)
                {
                    element = instanz.master;
                    text = "Master:" + instanz.master.Text;
                }
                var kopie = new DMXInstanz(this.dmx, this.main.fvariablen.pVariablen.Controls, element,
                                           ablauf.pbAblauf.Controls, this.linstanzpos, this.main,
                                           this.main.projektinstanzcounter);
                kopie.Text = text;
                this.main.projektinstanzcounter++;
                kopien.Add(kopie);
                kopie.BackColor = Color.Violet;
                kopie.vorgangsTyp = "setze Wert";
                kopie.Location = new Point(this.pbAblaufPositionX + instanz.Left - links,
                                           instanz.Top);
                kopie.Visible = true;
                if (ablauf != null)
                {
                    ablauf.pbAblauf.Controls.Add(kopie);
                }
                kopie.ContextMenuStrip = this.contextMenuInstanz;
                // Copy settings to the new instance after it is added and given its context menu.
                instanz.copy(kopie);
                instanz.BackColor = Color.White;
            }
            // The new copies replace the marked originals, so pasting again copies the copies.
            this.kopierliste.Clear();
            this.kopierliste.AddRange(kopien);
        }
    }
}
