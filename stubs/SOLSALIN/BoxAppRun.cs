// Stand-in for SOLSALIN.BoxAppRun, the Direct3D renderer (through SlimDX) of the DMX visualisation.
// It keeps the lights as Lichtquelle objects, changes their colour, pan/tilt and position as the
// renderer's entry points do and builds their points and faces again through Lichtquelle after
// every change. Instead of drawing in 3D, Main shows a plain window listing each light (id, type,
// position, colour, pan, tilt, number of points) until stop is called.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SlimDX;

namespace SOLSALIN
{
    public static class BoxAppRun
    {
        private static readonly object sperre = new object();
        public static List<Lichtquelle> lichter = new List<Lichtquelle>();
        private static Dictionary<Lichtquelle, string> geraetetypen = new Dictionary<Lichtquelle, string>();
        private static List<Vertex> vertices = new List<Vertex>();
        private static List<uint> indices = new List<uint>();
        private static Color kachel1 = Color.Black, kachel2 = Color.Gray, hintergrund = Color.DarkKhaki;
        private static int version = 0;
        private static Form fenster = null;
        private static int stopps = 0;

        public static void addLight(int id, double x, double y, double z, Color farbe, double radius, float richtungfloor, float richtungshoehe, string geraetetyp, float breiteBar)
        {
            lock (sperre)
            {
                Lichtquelle licht = new Lichtquelle(id, x, y, z, farbe, radius, richtungfloor, richtungshoehe, geraetetyp, breiteBar);
                lichter.Add(licht);
                geraetetypen[licht] = geraetetyp;
                erstelleAlles();
            }
        }

        public static void changeColor(int id, Color farbe)
        {
            lock (sperre)
            {
                foreach (Lichtquelle licht in lichter)
                    if (licht.id == id) licht.farbe = farbe;
                erstelleAlles();
            }
        }

        public static void changeDirection(int id, float pan, float tilt)
        {
            lock (sperre)
            {
                foreach (Lichtquelle licht in lichter)
                {
                    if (licht.id == id)
                    {
                        licht.pan = pan;
                        licht.tilt = tilt;
                    }
                }
                erstelleAlles();
            }
        }

        public static void changeLightPosition(int id, double x, double y, double z)
        {
            lock (sperre)
            {
                foreach (Lichtquelle licht in lichter)
                    if (licht.id == id) licht.position = new Vector3((float)x, (float)y, (float)z);
                erstelleAlles();
            }
        }

        public static void loescheLichter()
        {
            lock (sperre)
            {
                lichter.Clear();
                geraetetypen.Clear();
                erstelleAlles();
            }
        }

        public static void setOptionen(Color farbeKachel1, Color farbeKachel2, Color farbeHintergrund)
        {
            lock (sperre)
            {
                kachel1 = farbeKachel1;
                kachel2 = farbeKachel2;
                hintergrund = farbeHintergrund;
                version++;
            }
        }

        // Punkte und Flächen aller Lichter neu aufbauen, in der Reihenfolge Punkte, Lichtfläche, Gehäuse.
        private static void erstelleAlles()
        {
            vertices.Clear();
            indices.Clear();
            foreach (Lichtquelle licht in lichter)
            {
                licht.erstellePunkte(vertices);
                licht.laenge = vertices.Count - licht.start;
                licht.erstelleFlaechenLicht(indices);
                licht.erstelleFlaechenGeraet(indices);
            }
            version++;
        }

        /// <summary>
        /// Shows the window until stop and returns then. Called on its own thread (DMXVisual.start),
        /// the window is shown on the thread of the program's open forms: Mono's X11 backend hangs
        /// with message loops on two threads. Without an open form it runs its own loop.
        /// </summary>
        public static void Main()
        {
            Form haupt = null;
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.IsHandleCreated) { haupt = f; break; }
                }
            }
            catch (InvalidOperationException) { }
            if (haupt != null && haupt.InvokeRequired)
            {
                int lauf;
                lock (sperre) lauf = stopps;
                ManualResetEvent geschlossen = new ManualResetEvent(false);
                haupt.BeginInvoke(new MethodInvoker(delegate
                {
                    // stop kam vor dem Öffnen
                    lock (sperre) if (stopps != lauf) { geschlossen.Set(); return; }
                    Form form = erstelleFenster();
                    form.FormClosed += delegate { geschlossen.Set(); };
                    form.Show();
                }));
                geschlossen.WaitOne();
            }
            else
            {
                Application.Run(erstelleFenster());
            }
        }

        private static Form erstelleFenster()
        {
            Form form = new Form();
            form.Text = "DMX Visual";
            form.ClientSize = new Size(760, 360);
            Label lOptionen = new Label();
            lOptionen.Dock = DockStyle.Top;
            lOptionen.Height = 24;
            ListView lvLichter = new ListView();
            lvLichter.Dock = DockStyle.Fill;
            lvLichter.View = View.Details;
            lvLichter.FullRowSelect = true;
            foreach (string spalte in new string[] { "Id", "Typ", "Position", "Farbe (A,R,G,B)", "Pan", "Tilt", "Punkte" })
                lvLichter.Columns.Add(spalte, spalte == "Position" || spalte == "Farbe (A,R,G,B)" ? 170 : 80);
            form.Controls.Add(lvLichter);
            form.Controls.Add(lOptionen);
            int gezeigt = -1;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                lock (sperre)
                {
                    if (gezeigt == version) return;
                    gezeigt = version;
                    form.BackColor = hintergrund;
                    lOptionen.ForeColor = hintergrund.GetBrightness() < 0.5 ? Color.White : Color.Black;
                    lOptionen.Text = "Fliesen1 " + farbeText(kachel1) + "   Fliesen2 " + farbeText(kachel2) + "   Hintergrund " + farbeText(hintergrund) + "   Lichter: " + lichter.Count + ", Punkte: " + vertices.Count + ", Flächen: " + indices.Count / 3;
                    lvLichter.BeginUpdate();
                    lvLichter.Items.Clear();
                    foreach (Lichtquelle licht in lichter)
                    {
                        ListViewItem item = new ListViewItem(licht.id.ToString());
                        item.UseItemStyleForSubItems = false;
                        item.SubItems.Add(geraetetypen[licht]);
                        item.SubItems.Add(licht.position.X.ToString("0.00") + "; " + licht.position.Y.ToString("0.00") + "; " + licht.position.Z.ToString("0.00"));
                        ListViewItem.ListViewSubItem farbe = item.SubItems.Add(farbeText(licht.farbe));
                        // Ein unsichtbares Licht (Alpha 0) bleibt weiß hinterlegt.
                        farbe.BackColor = licht.farbe.A == 0 ? Color.White : Color.FromArgb(licht.farbe.R, licht.farbe.G, licht.farbe.B);
                        farbe.ForeColor = licht.farbe.GetBrightness() < 0.4 && licht.farbe.A > 0 ? Color.White : Color.Black;
                        item.SubItems.Add(licht.pan.ToString("0.0"));
                        item.SubItems.Add(licht.tilt.ToString("0.0"));
                        item.SubItems.Add(licht.laenge.ToString());
                        lvLichter.Items.Add(item);
                    }
                    lvLichter.EndUpdate();
                }
            };
            form.FormClosed += delegate
            {
                timer.Stop();
                lock (sperre) if (fenster == form) fenster = null;
            };
            timer.Start();
            lock (sperre) fenster = form;
            return form;
        }

        private static string farbeText(Color c)
        {
            return c.A + "," + c.R + "," + c.G + "," + c.B;
        }

        public static void stop()
        {
            Form form;
            lock (sperre)
            {
                stopps++;
                form = fenster;
            }
            if (form == null) return;
            try
            {
                if (form.InvokeRequired)
                    form.Invoke(new MethodInvoker(form.Close));
                else
                    form.Close();
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
    }
}
