using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lichtsteuerung.Tests
{
    /// <summary>
    /// The jobs of scenes, variables, sequences with music, the video window and the project
    /// file through the windows' own handlers on the shipped configuration, read back from what
    /// DMX sent. The PAR dimmer is DMX channel 4.
    /// </summary>
    public class AblaufTests : IDisposable
    {
        private readonly string ordner = Path.Combine(Path.GetTempPath(), "ablauftests_" + Guid.NewGuid().ToString("N"));
        private readonly MainForm main;
        private readonly DMXElement dimmer;

        public AblaufTests()
        {
            Directory.CreateDirectory(ordner);
            main = TestUmgebung.Hauptfenster();
            dimmer = (DMXElement)main.tvElements.Nodes[0].Nodes[0].Nodes[1];
        }

        public void Dispose()
        {
            main.fablauf.timer1.Enabled = false;
            foreach (DMXState szene in main.fszenen.pButton.Controls)
                szene.run = false;
            // MCI aliases belong to the process, so the next test's window could not reuse them.
            foreach (Ablauf ablauf in main.fablauf.cbAblaeufe.Items)
                main.fablauf.mci.Close(ablauf.MusikVideodatei);
            TestUmgebung.Schliessen(main);
            Directory.Delete(ordner, true);
        }

        private static void Menuepunkt(ContextMenuStrip menue, string text)
        {
            ToolStripItem item = menue.Items.Cast<ToolStripItem>().First(i => i.Text == text);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menue, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        private void Klick(string feld)
        {
            ((ToolStripMenuItem)TestUmgebung.Privat(main.fablauf, feld)).PerformClick();
        }

        /// <summary>
        /// Answers the newest modal window from a timer that ticks inside the modal loops: a file
        /// dialog with the file, the name dialog with the name, a message box and the import
        /// question with Yes ("Ja").
        /// </summary>
        private static void MitDialogen(Action aktion, string datei = null, string name = null)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                if (f == null) return;
                if (f.GetType().DeclaringType == typeof(CommonDialog))
                {
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                    // Clicked after this tick, so that a question to overwrite is answered too.
                    Button knopf = f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
                    f.BeginInvoke((Action)knopf.PerformClick);
                    return;
                }
                if (f is InputDialog && name != null)
                    ((InputDialog)f).tText.Text = name;
                f.DialogResult = f.GetType().DeclaringType == typeof(MessageBox) || f is Variablenanlage ? DialogResult.Yes : DialogResult.OK;
                f.Close();
            };
            timer.Start();
            try { aktion(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// A WAV file of the given length: 8 kHz, 8 bit, mono.
        /// </summary>
        private string Wav(int ms)
        {
            string datei = Path.Combine(ordner, "musik.wav");
            int daten = ms * 8;
            using (BinaryWriter w = new BinaryWriter(File.Create(datei)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + daten); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000);
                w.Write((short)1); w.Write((short)8); w.Write("data".ToCharArray()); w.Write(daten);
                w.Write(new byte[daten]);
            }
            return datei;
        }

        /// <summary>
        /// Szenen → neue Szene named in the InputBox, Ändern, the dimmer dropped on the grid with
        /// the given start value at time 0, Abschließen.
        /// </summary>
        private DMXState Szene(string name, int wert)
        {
            Timer antwort = new Timer();
            antwort.Interval = 50;
            antwort.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "InputBox");
                if (box == null) return;
                antwort.Stop();
                box.Controls.OfType<TextBox>().First().Text = name;
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            antwort.Start();
            TestUmgebung.Privat(main.fszenen, "NeuerStatusButtonToolStripMenuItemClick", null, EventArgs.Empty);
            TestUmgebung.Warte(300);
            antwort.Dispose();
            DMXState szene = main.fszenen.pButton.Controls.OfType<DMXState>().Last();
            SzeneAendernUndAblegen(szene, dimmer);
            DMXInstanz block = main.fszenen.pbSzenen.Controls.OfType<DMXInstanz>().Last();
            block.Left = 0;
            block.iwStart.wert = wert;
            Menuepunkt(main.fszenen.stateMenu, "Abschließen");
            return szene;
        }

        /// <summary>
        /// Opens the scene for editing and drops the tree node on its grid.
        /// </summary>
        private void SzeneAendernUndAblegen(DMXState szene, object knoten)
        {
            main.fszenen.stateContextMenu = szene;
            Menuepunkt(main.fszenen.stateMenu, "Ändern");
            main.dragedObject = knoten;
            TestUmgebung.Privat(main.fszenen, "PSzeneDetailsDragDrop", null, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private void Spielen(DMXState szene)
        {
            TestUmgebung.Privat(szene, "mouseClick", szene, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TestUmgebung.Warte(400);
        }

        /// <summary>
        /// The tree node (channel, group or master element) dropped on the timeline of the shown
        /// sequence; gives its new block.
        /// </summary>
        private DMXInstanz Ablegen(object knoten)
        {
            main.dragedObject = knoten;
            TestUmgebung.Privat(main.fablauf, "PTimelineDragDrop", null, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            return main.fablauf.ablauf.pbAblauf.Controls.OfType<DMXInstanz>().Last();
        }

        /// <summary>
        /// The dimmer dropped on the timeline of the shown sequence, moved to the given step.
        /// </summary>
        private DMXInstanz Block(int links, int wert)
        {
            DMXInstanz block = Ablegen(dimmer);
            block.Left = links;
            block.Width = 20;
            block.iwStart.wert = wert;
            return block;
        }

        /// <summary>
        /// The values a command table gives the channel at the given steps, "-" where it gives none.
        /// </summary>
        private static string Verlauf(System.Collections.Generic.List<DMXBefehl>[] befehle, int kanal, params int[] schritte)
        {
            return string.Join(" ", schritte.Select(s => befehle[s] == null || !befehle[s].Any(b => b.kanal[0] == kanal)
                ? "-" : befehle[s].Last(b => b.kanal[0] == kanal).wert.ToString()));
        }

        /// <summary>
        /// Opens the block's editor (Instanzkonfig) and chooses the kind, the time and the first pattern.
        /// </summary>
        private static void Art(DMXInstanz block, string art, int zeit)
        {
            TestUmgebung.MitDialog(() => block.sysDoubleClick(block, EventArgs.Empty), f =>
            {
                Control[] controls = TestUmgebung.alleControls(f).ToArray();
                ((ComboBox)controls.Single(c => c.Name == "cbVorgangstyp")).SelectedItem = art;
                controls.Single(c => c.Name == "tbZeit").Text = zeit.ToString();
                ListBox muster = (ListBox)controls.Single(c => c.Name == "lbMuster");
                if (muster.Items.Count > 0) muster.SelectedIndex = 0;
                f.Close();
            });
        }

        [Fact]
        public void Jede_Blockart_aus_der_Instanzkonfig_gibt_im_Ablauf_ihren_Verlauf()
        {
            DMXInstanz dim = Block(0, 10);
            DMXInstanz spiegel = Ablegen(main.tvElements.Nodes[0].Nodes[1].Nodes[0]);
            // Dimmer (channel 4) from 10 to 110; mirror x/y (11/12) from 128/128 to 228/128, radius 100.
            // Kreis and Acht take one step per point at 3200 ms a round; their y is read off the round.
            var arten = new[]
            {
                Tuple.Create("Fader", dim, 4, new[] { 0, 10, 20 }, "10 60 110"),
                Tuple.Create("Swap", dim, 4, new[] { 0, 5, 10 }, "10 110 10"),
                Tuple.Create("Tick Tack", dim, 4, new[] { 0, 5, 11 }, "10 110 10"),
                Tuple.Create("Zufall", dim, 4, new[] { 1, 4 }, "- -"),
                Tuple.Create("Muster", spiegel, 11, new[] { 0, 6, 10, 15 }, "0 51 255 0"),
                Tuple.Create("Kreis", spiegel, 12, new[] { 2, 6, 10, 14 }, "166 220 220 166"),
                Tuple.Create("Acht", spiegel, 12, new[] { 2, 6, 10, 14 }, "198 198 57 57"),
            };
            foreach (var a in arten)
            {
                DMXInstanz block = a.Item2;
                Art(block, a.Item1, a.Item1 == "Kreis" || a.Item1 == "Acht" ? 3200 : 500);
                block.Left = 0;
                block.Width = 20;
                block.iwStart.wert = block == dim ? 10 : 128;
                block.iwStart.wert2 = block.iwEnde.wert2 = 128;
                block.iwEnde.wert = block == dim ? 110 : 228;

                TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");

                Assert.Equal(a.Item1 + ": " + a.Item5, a.Item1 + ": " + Verlauf(main.fablauf.ablauf.dmxwerte, a.Item3, a.Item4));
            }
            // Zufall draws a new value every 500 ms, from the start value up to the end value.
            Art(dim, "Zufall", 500);
            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");
            Assert.All(Verlauf(main.fablauf.ablauf.dmxwerte, 4, 0, 5, 10, 15, 20).Split(' '), w => Assert.InRange(int.Parse(w), 10, 109));

            // With closing values, a Tick Tack under 100 ms, a pattern the dimmer lacks and one
            // without points send only the closing value.
            dim.mitAbschluss = true;
            dim.iwAbschluss.wert = 5;
            Action<string> nurAbschluss = art =>
            {
                Art(dim, art, 50);
                dim.Left = 30;
                TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");
                Assert.Equal(art + ": - 5", art + ": " + Verlauf(main.fablauf.ablauf.dmxwerte, 4, 30, 50));
            };
            nurAbschluss("Tick Tack");
            nurAbschluss("Muster");
            Muster leer = new Muster();
            leer.name = "Leer";
            leer.erstelleBefehle(dimmer);
            dimmer.muster.Add(leer);
            nurAbschluss("Muster");

            // Transferring the mirror's pattern to the dimmer leaves the mirror its commands.
            Muster schwenk = ((DMXElement)main.tvElements.Nodes[0].Nodes[1].Nodes[0]).muster[0];
            int schritte = schwenk.dmxBefehle.Count;
            Musteruebertragung uebertragung = new Musteruebertragung(main.tvElements.Nodes[0], new System.Collections.Generic.List<Muster> { schwenk });
            ((ListBox)TestUmgebung.Feld(uebertragung, "lbAusgewaehlt")).Items.Add(dimmer);
            TestUmgebung.MitDialog(() => TestUmgebung.Privat(uebertragung, "bUebertragen_Click", null, EventArgs.Empty));
            Assert.Equal(schritte, schwenk.dmxBefehle.Count);
        }

        [Fact]
        public void Masterblock_aus_der_Instanzkonfig_verzoegert_seine_Kanaele_mit_Abschluss_und_spielt_seine_Farbmatrix()
        {
            Masterelement master = (Masterelement)main.tvElements.Nodes[1].Nodes[0].Nodes[0];
            DMXInstanz block = Ablegen(master);
            Action<Action<Control[]>> editor = eingabe => TestUmgebung.MitDialog(() => block.sysDoubleClick(block, EventArgs.Empty), f =>
            {
                eingabe(TestUmgebung.alleControls(f).ToArray());
                f.Close();
            });
            editor(c =>
            {
                ((CheckBox)c.Single(x => x.Name == "cbMitAbschluss")).Checked = true;
                ((CheckBox)c.Single(x => x.Name == "cbVerzoegerung")).Checked = true;
            });
            // The gobo (channel 14) joins the master later; the editor gives it a delay row and an
            // active flag. The fill in 6 s steps stops at the spinners' 10 s. A cell without a
            // number is no colour.
            master.kanaele.Add((DMXElement)main.tvElements.Nodes[0].Nodes[1].Nodes[2]);
            block.iwStart.wert = 50;
            block.iwAbschluss.wert = 5;
            editor(c =>
            {
                ((NumericUpDown)c.Single(x => x.Name == "nudstep")).Value = 6000;
                ((ComboBox)c.Single(x => x.Name == "coboTyp")).SelectedItem = "unten - oben";
                ((Button)c.Single(x => x.Name == "button3")).PerformClick();
                CheckedListBox kanaele = (CheckedListBox)c.Single(x => x.Name == "clbElemente");
                kanaele.SelectedIndex = 2;
                kanaele.SetItemChecked(2, false);
                ComboBox art = (ComboBox)c.Single(x => x.Name == "cbVorgangstyp");
                art.SelectedItem = "Master";
                ((Button)c.Single(x => x.Name == "button1")).PerformClick();
                art.SelectedItem = "setze Wert";
                DataGridView matrix = (DataGridView)c.Single(x => x.Name == "dgvAblauf");
                matrix.Rows.Add();
                matrix[0, 0].Value = "x";
                matrix[1, 0].Value = "1";
            });
            Assert.Equal(new[] { 0, 6000, 10000 }, block.verzoegertwerte.Select(r => r[0]));
            Assert.Equal(1, block.matrix[1, 0]);
            block.Left = 0;
            block.Width = 20;

            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");

            // The dimmer at once, the shutter 6 s later, each closing 2 s after its start.
            Assert.Equal("50 5 - -", Verlauf(main.fablauf.ablauf.dmxwerte, 4, 0, 20, 60, 80));
            Assert.Equal("- - 50 5", Verlauf(main.fablauf.ablauf.dmxwerte, 13, 0, 20, 60, 80));
            Assert.Equal("- - - - - -", Verlauf(main.fablauf.ablauf.dmxwerte, 14, 0, 20, 60, 80, 100, 120));
            // A manual value keeps the channel's delay up to its closing.
            block.vorgangsTyp = "Manuell";
            Instanzwerte manuell = new Instanzwerte();
            manuell.wert = 70;
            block.instanzwerte.Add(manuell);
            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");
            Assert.Equal("- - 70 70", Verlauf(main.fablauf.ablauf.dmxwerte, 13, 0, 20, 60, 80));
            block.vorgangsTyp = "setze Wert";

            // The colour matrix at 50 ms a step takes one step per row: the shutter gets colour 1.
            // A pasted copy without a window runs it on a worker, so that a loop without end fails.
            DMXInstanz farbblock = new DMXInstanz(main.dmx, main.fvariablen.pVariablen.Controls, master, new System.Collections.ArrayList(), null, main, 0);
            TestUmgebung.Privat(block, "copy", farbblock);
            farbblock.vorgangsTyp = "Master";
            farbblock.Zeit = 50;
            var befehle = new System.Collections.Generic.List<DMXBefehl>[200];
            System.Threading.Thread rechnen = new System.Threading.Thread(() => farbblock.setDMXCommands(befehle)) { IsBackground = true };
            rechnen.Start();
            bool fertig = rechnen.Join(5000);
            if (!fertig) rechnen.Abort();
            Assert.True(fertig);
            Assert.Equal("50 50 50", Verlauf(befehle, 13, 0, 10, 20));
            Assert.Equal("- - -", Verlauf(befehle, 4, 0, 10, 20));

            // The block as read from an older file, without Kanalaktiv nodes, plays all channels.
            System.Xml.XmlDocument datei = new System.Xml.XmlDocument();
            System.Xml.XmlElement knoten = datei.CreateElement("Instanz");
            block.makeXML(knoten, datei);
            foreach (System.Xml.XmlNode aktiv in knoten.SelectNodes("Kanalaktiv").Cast<System.Xml.XmlNode>().ToList())
                knoten.RemoveChild(aktiv);
            block.setAttributes(knoten);
            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");
            Assert.Equal("50 5", Verlauf(main.fablauf.ablauf.dmxwerte, 14, 100, 120));
            // A channel joining now, the PAR's program (channel 5), plays undelayed until the
            // editor gives it a row.
            master.kanaele.Add((DMXElement)main.tvElements.Nodes[0].Nodes[0].Nodes[2]);
            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");
            Assert.Equal("50 5", Verlauf(main.fablauf.ablauf.dmxwerte, 5, 0, 20));
        }

        [Fact]
        public void Gruppenblock_spielt_jedes_Element_ueber_die_Zeit_aus_der_Gruppeninstanzkonfig()
        {
            DMXInstanz gruppe = Ablegen(main.tvElements.Nodes[0].Nodes[1]);
            TestUmgebung.MitDialog(() => gruppe.sysDoubleClick(gruppe, EventArgs.Empty), f =>
            {
                Control[] controls = TestUmgebung.alleControls(f).ToArray();
                controls.Single(c => c.Name == "tbAnfangszeitpunkt").Text = "1";
                controls.Single(c => c.Name == "tbLaenge").Text = "2";
                f.Close();
            });
            // Closing the dialog gives the children back to the group.
            Assert.Same(gruppe, gruppe.gruppeninstanzen[0].Parent);
            // The scanner's mirror fades, its gobo (channel 14) is set.
            DMXInstanz spiegel = gruppe.gruppeninstanzen[0], gobo = gruppe.gruppeninstanzen[2];
            spiegel.vorgangsTyp = "Fader";
            spiegel.iwEnde.wert = 200;
            gobo.vorgangsTyp = "setze Wert";
            gobo.iwStart.wert = 16;

            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");

            Assert.Equal("- 0 100 200 -", Verlauf(main.fablauf.ablauf.dmxwerte, 11, 9, 10, 20, 30, 31));
            Assert.Equal("16", Verlauf(main.fablauf.ablauf.dmxwerte, 14, 10));
        }

        [Fact]
        public void Zwei_Schleifenbloecke_einer_Szene_laufen_jeder_mit_seinem_Versatz()
        {
            DMXState szene = Szene("Zwei", 10);
            SzeneAendernUndAblegen(szene, main.tvElements.Nodes[0].Nodes[1].Nodes[1]);
            foreach (DMXInstanz block in main.fszenen.pbSzenen.Controls)
            {
                block.vorgangsTyp = "Swap";
                block.Zeit = 1000;
                block.Width = 20;
                block.iwEnde.wert = 110;
            }
            // The shutter (channel 13) starts half a second after the dimmer.
            main.fszenen.pbSzenen.Controls.OfType<DMXInstanz>().Last().Left = 5;
            Menuepunkt(main.fszenen.stateMenu, "Abschließen");

            Assert.Equal("10 - 110 -", Verlauf(szene.commands2, 4, 0, 5, 10, 15));
            Assert.Equal("- 0 - 110", Verlauf(szene.commands2, 13, 0, 5, 10, 15));

            // Stopped and started again within one tick, the scene plays once, from its start:
            // 1.2 s after the first start but 0.8 s after the second the dimmer is still at 10.
            Spielen(szene);
            TestUmgebung.Privat(szene, "mouseClick", szene, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TestUmgebung.Privat(szene, "mouseClick", szene, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TestUmgebung.Warte(800);
            Assert.Equal(10, main.dmx.getWertProg(4));

            // Deleted while it plays, the scene sends no more.
            main.fszenen.stateContextMenu = szene;
            Menuepunkt(main.fszenen.stateMenu, "Löschen");
            main.dmx.SendData(new System.Collections.Generic.List<DMXBefehl> { new DMXBefehl(new[] { 4 }, 7) });
            TestUmgebung.Warte(1300);
            Assert.Equal(7, main.dmx.getWertProg(4));
        }

        [Fact]
        public void Szene_mit_langem_Vorspann_spielt_ihn_einmal_ganz_auch_im_Ablauf()
        {
            DMXState szene = Szene("Lang", 0);
            SzeneAendernUndAblegen(szene, main.tvElements.Nodes[0].Nodes[1].Nodes[1]);
            // The dimmer fades from 0 to 200 over 4 s, the shutter (channel 13) loops every second.
            DMXInstanz[] bloecke = main.fszenen.pbSzenen.Controls.OfType<DMXInstanz>().ToArray();
            bloecke[0].vorgangsTyp = "Fader";
            bloecke[0].Width = 40;
            bloecke[0].iwEnde.wert = 200;
            bloecke[1].vorgangsTyp = "Swap";
            bloecke[1].Zeit = 500;
            bloecke[1].Left = 0;
            bloecke[1].Width = 10;
            bloecke[1].iwEnde.wert = 110;
            Menuepunkt(main.fszenen.stateMenu, "Abschließen");

            main.fszenen.stateContextMenu = szene;
            Menuepunkt(main.fszenen.stateMenu, "Dem Ablauf hinzufügen");
            DMXInstanz block = main.fablauf.ablauf.pbAblauf.Controls.OfType<DMXInstanz>().Last();
            block.Left = 0;
            block.Width = 60;
            TestUmgebung.Privat(main.fablauf, "ablaufBerechnen");
            Assert.Equal("25 75 150 -", Verlauf(main.fablauf.ablauf.dmxwerte, 4, 5, 15, 30, 45));

            // Played from its button, the fade is half way after 2 s.
            TestUmgebung.Privat(szene, "mouseClick", szene, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TestUmgebung.Warte(2000);
            Assert.InRange(main.dmx.getWertProg(4), 80, 120);
        }

        [Fact]
        public void Szene_aus_setzeWert_Block_sendet_beim_Klick()
        {
            DMXState szene = Szene("Hell", 150);
            Assert.Equal("Hell", szene.Text);
            bool fremderThread = false;
            szene.ForeColorChanged += delegate { fremderThread |= szene.InvokeRequired; };

            Spielen(szene);

            Assert.Equal(150, main.dmx.getWertProg(4));
            // The scene has no loop, so its button turns idle again, on the window's thread.
            Assert.Equal(System.Drawing.Color.Black, szene.ForeColor);
            Assert.False(fremderThread);
        }

        [Fact]
        public void Variable_aus_dem_Blockeditor_bekommt_einen_Knopf_und_ihr_Wert_gilt_in_der_Szene()
        {
            DMXState szene = Szene("Hell", 150);
            DMXInstanz block = (DMXInstanz)szene.instanzpanel[0];
            block.iwStart.wertboolvar = true;
            block.iwStart.wertvar = "Stufe";
            TestUmgebung.MitDialog(() => block.sysDoubleClick(block, EventArgs.Empty));
            DMXVariable variable = main.fvariablen.pVariablen.Controls.OfType<DMXVariable>().Single();
            Assert.Equal("Stufe", variable.Text);

            // The variable's button opens the editor of its value; the scenes are rebuilt after it.
            TestUmgebung.MitDialog(() => variable.PerformClick(), f =>
            {
                TestUmgebung.alleControls(f).OfType<DMXSlider>().First().Controls.OfType<TextBox>().First().Text = "77";
                f.Close();
            });
            Spielen(szene);

            Assert.Equal(77, main.dmx.getWertProg(4));
        }

        [Fact]
        public void Variablen_importieren_legt_nach_Ja_die_Variable_des_anderen_Projekts_an()
        {
            main.fvariablen.pVariablen.Controls.Add(new DMXVariable("Stufe", dimmer, main.dmx, main.fvariablen.pVariablen.Controls, main) { Wert = 33 });
            string datei = Path.Combine(ordner, "anderes.xml");
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Speichern unter").PerformClick(), datei);
            main.fvariablen.pVariablen.Controls.Clear();

            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Variablen importieren").PerformClick(), datei);

            DMXVariable variable = main.fvariablen.pVariablen.Controls.OfType<DMXVariable>().Single();
            Assert.Equal("Stufe", variable.Text);
            Assert.Equal(33, ((DMXInstanz)TestUmgebung.Privat(variable, "instanz")).iwStart.wert);
        }

        [Fact]
        public void Ablauf_Neu_Umbenennen_Loeschen_und_Abspielen_mit_Endwerten()
        {
            MitDialogen(() => Klick("neuToolStripMenuItem"), name: "Zwei");
            Assert.Equal("Zwei", main.fablauf.ablauf.Name);
            MitDialogen(() => Klick("umbenennenToolStripMenuItem"), name: "B-Teil");
            Assert.Equal("B-Teil", main.fablauf.cbAblaeufe.SelectedItem.ToString());
            Klick("löschenToolStripMenuItem1");
            Assert.Equal(new[] { "1. Ablauf" }, main.fablauf.cbAblaeufe.Items.Cast<Ablauf>().Select(a => a.Name));
            Assert.Equal("1. Ablauf", main.fablauf.ablauf.Name);

            Block(0, 40);
            Block(5, 90);
            TestUmgebung.Privat(TestUmgebung.Privat(main.fablauf, "cbEndwerteSetzen"), "OnClick", EventArgs.Empty);
            Button play = (Button)TestUmgebung.Privat(main.fablauf, "bPlay");
            play.PerformClick();
            TestUmgebung.Warte(1500);
            Assert.Equal(90, main.dmx.getWertProg(4));

            // Stop sends each channel's last value of the sequence, kept once per channel.
            ((Button)TestUmgebung.Privat(main.fablauf, "bStop")).PerformClick();
            play.PerformClick();
            ((Button)TestUmgebung.Privat(main.fablauf, "bStop")).PerformClick();
            main.dmx.SendData(new System.Collections.Generic.List<DMXBefehl> { new DMXBefehl(new[] { 4 }, 7) });
            ((Button)TestUmgebung.Privat(main.fablauf, "bStop")).PerformClick();
            Assert.Equal(90, main.dmx.getWertProg(4));
            Assert.Single(main.endeBefehle, b => b.kanal[0] == 4);

            // Without music the sequence plays to its last step, here 4.5 s into 5 s.
            main.fablauf.ablauf.pbAblauf.Width = 40;
            Block(45, 120).Width = 2;
            play.PerformClick();
            TestUmgebung.Warte(5500);
            Assert.Equal(120, main.dmx.getWertProg(4));
        }

        [Fact]
        public void Spiele_von_bis_setzt_zuerst_den_letzten_Wert_vor_dem_gruenen_Marker()
        {
            Block(0, 40);
            Block(5, 90);
            PictureBox zeitleiste = main.fablauf.ablauf.pbAblauf;
            // A drag of the green marker with the left button.
            MouseEventArgs unten = new MouseEventArgs(MouseButtons.Left, 1, 3, 5, 0);
            TestUmgebung.Privat(zeitleiste, "OnMouseDown", unten);
            TestUmgebung.Privat(zeitleiste, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 5, 0));
            TestUmgebung.Privat(zeitleiste, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Assert.Equal(10, (int)TestUmgebung.Privat(main.fablauf, "timelinestart"));

            ((Button)TestUmgebung.Privat(main.fablauf, "bPlay2")).PerformClick();

            Assert.Equal(90, main.dmx.getWertProg(4));
        }

        [Fact]
        public void Kopieren_und_Einfuegen_legt_die_Kopie_an_die_Stelle_des_Rechtsklicks_auch_gescrollt()
        {
            DMXInstanz block = Block(20, 40);
            // Marked as "Kopieren" in the block's menu does.
            main.fablauf.kopierliste.Add(block);
            main.fablauf.pTimeline.AutoScrollPosition = new System.Drawing.Point(300, 0);
            Assert.Equal(-300, main.fablauf.pTimeline.AutoScrollPosition.X);

            // A right click at 500 px on the first sequence's timeline, then its menu's Einfügen.
            PictureBox zeitleiste = main.fablauf.ablauf.pbAblauf;
            TestUmgebung.Privat(zeitleiste, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 500, 5, 0));
            TestUmgebung.Privat(zeitleiste, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 500, 5, 0));
            zeitleiste.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Einfügen").PerformClick();

            DMXInstanz kopie = zeitleiste.Controls.OfType<DMXInstanz>().Last();
            Assert.NotSame(block, kopie);
            Assert.Equal(500, kopie.Left);
        }

        [Fact]
        public void Musik_laden_gibt_die_Zeit_vor_der_Ablauf_endet_mit_ihr_und_Musik_loeschen_nimmt_sie_weg()
        {
            MitDialogen(() => Klick("musikLadenToolStripMenuItem"), Wav(1500));
            Ablauf ablauf = main.fablauf.ablauf;
            Assert.Equal(Path.Combine(ordner, "musik.wav"), ablauf.musik);
            Assert.Equal("Musik löschen", ((ToolStripMenuItem)TestUmgebung.Privat(main.fablauf, "musikLadenToolStripMenuItem")).Text);
            Block(10, 60);

            ((Button)TestUmgebung.Privat(main.fablauf, "bPlay")).PerformClick();
            TestUmgebung.Warte(2200);

            Assert.Equal(60, main.dmx.getWertProg(4));
            Assert.False(main.fablauf.timer1.Enabled);
            Assert.Equal("1500", main.fablauf.mci.GetCurrentPosition(ablauf.MusikVideodatei));

            // Musik löschen takes the music from the sequence and from the saved project.
            Klick("musikLadenToolStripMenuItem");
            string datei = Path.Combine(ordner, "show.xml");
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Speichern unter").PerformClick(), datei);
            Assert.Contains("Musik=\"\"", File.ReadAllText(datei));
        }

        [Fact]
        public void Videomenue_des_Hauptfensters_bestimmt_wo_das_Video_erscheint()
        {
            ToolStripMenuItem inOberflaeche = TestUmgebung.Menue(main, "Video", "in Oberfläche");
            inOberflaeche.PerformClick();
            Assert.False(inOberflaeche.Checked);
            main.tbPositionX.Text = "120";
            main.tbPositionY.Text = "40";

            ((Button)TestUmgebung.Privat(main.fablauf, "bPlay")).PerformClick();

            VideoForm video = (VideoForm)TestUmgebung.Privat(main.fablauf, "videoform");
            Assert.True(video.Visible);
            Assert.Equal(new System.Drawing.Point(120, 40), video.Location);
            Assert.Same(video, main.pbVideo.Parent);
        }

        [Fact]
        public void Projekt_speichern_unter_und_oeffnen_bringt_Szenen_Ablaeufe_mit_Gruppenblock_Musik_und_Variablen_zurueck()
        {
            DMXState szene = Szene("Hell", 150);
            MitDialogen(() => Klick("musikLadenToolStripMenuItem"), Wav(1500));
            Block(10, 60);
            Ablegen(main.tvElements.Nodes[0].Nodes[0]);
            main.fszenen.stateContextMenu = szene;
            Menuepunkt(main.fszenen.stateMenu, "Dem Ablauf hinzufügen");
            main.fvariablen.pVariablen.Controls.Add(new DMXVariable("Stufe", dimmer, main.dmx, main.fvariablen.pVariablen.Controls, main) { Wert = 33 });
            string datei = Path.Combine(ordner, "show.xml");
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Speichern unter").PerformClick(), datei);
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Speichern unter").PerformClick(), datei);
            Assert.True(File.Exists(Path.Combine(ordner, "show_1.xml")));

            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Öffnen").PerformClick(), datei);

            Ablauf ablauf = main.fablauf.cbAblaeufe.Items.Cast<Ablauf>().Single();
            Assert.Equal(Path.Combine(ordner, "musik.wav"), ablauf.musik);
            Assert.Equal("1500", main.fablauf.mci.GetLength(ablauf.MusikVideodatei));
            DMXInstanz[] bloecke = ablauf.pbAblauf.Controls.OfType<DMXInstanz>().ToArray();
            Assert.Equal(new[] { "Element", "Gruppe", "DMXState" }, bloecke.Select(b => b.instanzTyp));
            Assert.Equal(3, bloecke[1].gruppeninstanzen.Count);
            Assert.Same(main.fszenen.getState(szene.id), bloecke[2].state);
            Assert.Equal(60, bloecke[0].iwStart.wert);
            Assert.Equal("Stufe", main.fvariablen.pVariablen.Controls.OfType<DMXVariable>().Single().Text);
            Spielen(main.fszenen.pButton.Controls.OfType<DMXState>().Single(s => s.Text == "Hell"));
            Assert.Equal(150, main.dmx.getWertProg(4));

            // A project without sequences opens; a second sequence whose music is missing leaves
            // the first one's music open; Speichern writes to the file last opened.
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.Load(datei);
            System.Xml.XmlElement ablaeufe = xml.DocumentElement["Ablaeufe"];
            System.Xml.XmlElement zwei = (System.Xml.XmlElement)ablaeufe.FirstChild.CloneNode(false);
            zwei.SetAttribute("Musik", Path.Combine(ordner, "fehlt.wav"));
            zwei.AppendChild(xml.CreateTextNode("Zwei"));
            string andere = Path.Combine(ordner, "andere.xml");
            string leer = Path.Combine(ordner, "leer.xml");
            ablaeufe.AppendChild(zwei);
            xml.Save(andere);
            ablaeufe.RemoveAll();
            xml.Save(leer);
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Öffnen").PerformClick(), leer);
            Assert.Empty(main.fablauf.cbAblaeufe.Items);
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Öffnen").PerformClick(), andere);
            Assert.Equal("1500", main.fablauf.mci.GetLength(ablauf.MusikVideodatei));
            MitDialogen(() => TestUmgebung.Menue(main, "Datei", "Speichern").PerformClick());
            Assert.True(File.Exists(Path.Combine(ordner, "andere_1.xml")));
            Assert.False(File.Exists(Path.Combine(ordner, "show_2.xml")));
        }
    }
}
