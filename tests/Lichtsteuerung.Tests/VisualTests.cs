/*
 * Drives the DMX visualisation through the main window on the shipped configuration. Each test
 * gets a fresh window from the constructor and configures a group's VisualKonfiguration, either
 * through the setup dialog or by setting its fields directly. It switches the visual on from the
 * menu, sends DMX values as a scene would, and then checks the lights in the static
 * BoxAppRun.lichter, the visual's window, or the configuration read back after a restart. Dispose
 * undoes what a test may leave open: the setup dialogs, the running visual and the main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SOLSALIN;
using Xunit;

namespace Lichtsteuerung.Tests
{
    /// <summary>
    /// The jobs of the DMX visualisation on the shipped configuration: PAR (Farbe 1-3,
    /// Dimmer 4, Programm 5; shown as Spot) and Scanner (Spiegel 11/12, Shutter 13, Gobo 14). The
    /// view is checked at the lights the renderer stand-in keeps (BoxAppRun.lichter) and its window.
    /// </summary>
    public class VisualTests : IDisposable
    {
        /// <summary>
        /// A restart replaces this window, so Dispose always closes the one that is current.
        /// </summary>
        private MainForm main;

        /// <summary>
        /// xUnit builds a new instance for each test, and Hauptfenster copies the template
        /// configuration over the startup file first. Each test therefore starts from the shipped
        /// state, even when an earlier test saved its changes.
        /// </summary>
        public VisualTests()
        {
            main = TestUmgebung.Hauptfenster();
        }

        /// <summary>
        /// Setup dialogs are closed first. The DMXVisual menu item toggles the visual, so it is
        /// clicked only while dmxvisual is set, which switches the visual off. Schliessen then
        /// clears the change flags, so closing asks nothing.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<DMXVisualKonfig>().ToList())
                form.Close();
            if (main.dmx.dmxvisual != null)
                TestUmgebung.Menue(main, "Datei", "DMXVisual").PerformClick();
            TestUmgebung.Schliessen(main);
        }

        /// <summary>
        /// Pumps messages on the test thread so that window timers, such as the strobe, actually
        /// run while the test waits.
        /// </summary>
        private static void Warte(int ms)
        {
            DateTime ende = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < ende)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Searches all nested controls. Index 0 throws if no control has that name, and the cast
        /// throws if the control is of another type.
        /// </summary>
        private static T Feld<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Takes child i of the tree's first node; on the shipped configuration 0 is the PAR and 1
        /// is the Scanner.
        /// </summary>
        private DMXGruppe Gruppe(int i)
        {
            return (DMXGruppe)main.tvElements.Nodes[0].Nodes[i];
        }

        /// <summary>
        /// Selecting the node first makes the context-menu handler act on this group. The menu is
        /// never opened, so ItemClicked is raised through the protected OnItemClicked by
        /// reflection. The newest DMXVisualKonfig in OpenForms is the dialog just opened.
        /// </summary>
        private DMXVisualKonfig Einrichten(DMXGruppe gruppe)
        {
            main.tvElements.SelectedNode = gruppe;
            ToolStripItem item = main.contextMenuStrip1.Items.Cast<ToolStripItem>().First(i => i.Text == "VisualDMX einrichten");
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.contextMenuStrip1, new object[] { new ToolStripItemClickedEventArgs(item) });
            return Application.OpenForms.OfType<DMXVisualKonfig>().Last();
        }

        private void VisualAn()
        {
            // Any modal window shown while the visual starts is answered with OK, and the pause
            // gives the visual time to build its lights.
            TestUmgebung.MitDialog(() => TestUmgebung.Menue(main, "Datei", "DMXVisual").PerformClick());
            Warte(300);
        }

        // Sent from another thread, as a running scene does.
        private void SendeAusSzene(params int[] kanalWert)
        {
            // Reads the arguments as channel/value pairs: (11, 255, 12, 0) gives two commands,
            // channel 11 at 255 and channel 12 at 0.
            List<DMXBefehl> befehle = new List<DMXBefehl>();
            for (int i = 0; i < kanalWert.Length; i += 2)
                befehle.Add(new DMXBefehl(new int[] { kanalWert[i] }, kanalWert[i + 1]));
            Thread szene = new Thread(() => main.dmx.SendData(befehle));
            // Join waits for the send to finish, so assertions made right after the call see its
            // effect.
            szene.Start();
            szene.Join();
        }

        private static Lichtquelle Licht(VisualKonfiguration vk)
        {
            // Single throws unless exactly one light carries this configuration's id.
            return BoxAppRun.lichter.Single(l => l.id == vk.id);
        }

        /// <summary>
        /// Configures the Scanner directly: Nodes[0] moves it, Nodes[1] is the shutter and Nodes[2]
        /// (the Gobo) picks the colour.
        /// </summary>
        private VisualKonfiguration ScannerAlsMovingHead()
        {
            DMXGruppe scanner = Gruppe(1);
            VisualKonfiguration vk = scanner.visualkonfig;
            vk.anzeigen = true;
            vk.geraetetyp = "Moving Head";
            vk.movekanal = (DMXElement)scanner.Nodes[0];
            vk.pangrad = 540;
            vk.tiltgrad = 270;
            vk.farbekanal = (DMXElement)scanner.Nodes[2];
            // Gobo values 16 to 31 give yellow with alpha 100.
            vk.farbenwertliste.Add(new FarbeDMXWert { wertvon = 16, wertbis = 31, farbe = Color.FromArgb(100, 255, 255, 0) });
            vk.shutterkanal = (DMXElement)scanner.Nodes[1];
            // Shutter values from 10 to 250 map onto flash rates from 5 to 10 Hz.
            vk.shutterLangsam = 10;
            vk.shutterSchnell = 250;
            vk.shutterFrequenzLangsam = 5;
            vk.shutterFrequenzSchnell = 10;
            return vk;
        }

        [Fact]
        public void Einrichten_wird_mit_der_Konfiguration_gespeichert_und_beim_Neustart_gelesen()
        {
            DMXVisualKonfig dialog = Einrichten(Gruppe(1));
            Feld<CheckBox>(dialog, "cbAnzeigen").Checked = true;
            Feld<ComboBox>(dialog, "coboTyp").SelectedItem = "Moving Head";
            Feld<ComboBox>(dialog, "cbKanalPan").SelectedIndex = 0;
            Feld<TextBox>(dialog, "tbPanGrad").Text = "540";
            Feld<NumericUpDown>(dialog, "nudPosx").Value = 1.5m;
            Feld<NumericUpDown>(dialog, "nudPan").Value = 90;
            // colour list on the Gobo dropdown: the chosen entry gives the range; the control of
            // a channel chosen before is gone
            Feld<ComboBox>(dialog, "cbColorPickerKanal").SelectedIndex = 2;
            Feld<ComboBox>(dialog, "cbColorPickerKanal").SelectedIndex = 1;
            Feld<ComboBox>(dialog, "cbColorPickerKanal").SelectedIndex = 2;
            // After selecting index 2 again, only the Gobo channel's dropdown exists, so First
            // finds it; entry 1 gives the range 16..31 asserted below.
            TestUmgebung.alleControls(dialog).OfType<DMXDropDown>().First().comboBox.SelectedIndex = 1;
            Feld<Button>(dialog, "bSetFarbenWert").PerformClick();
            Feld<ComboBox>(dialog, "coboShutter").SelectedIndex = 1;
            Feld<NumericUpDown>(dialog, "nudSchnell").Value = 250;
            Feld<NumericUpDown>(dialog, "nudHerzSchnell").Value = 10;
            dialog.Close();
            // The configuration is written to the startup file and then read back, since Neustart
            // does not copy the template again.
            TestUmgebung.Menue(main, "Datei", "Konfiguration speichern").PerformClick();
            TestUmgebung.Schliessen(main);
            main = TestUmgebung.Neustart();

            DMXGruppe scanner = Gruppe(1);
            VisualKonfiguration vk = scanner.visualkonfig;
            Assert.True(vk.anzeigen);
            Assert.Equal("Moving Head", vk.geraetetyp);
            Assert.Same(scanner.Nodes[0], vk.movekanal);
            Assert.Equal(540, vk.pangrad);
            // The decimal 1.5 from the up-down control is stored as the float 1.5.
            Assert.Equal(1.5f, vk.posx);
            Assert.Equal(90f, vk.startPan);
            Assert.Same(scanner.Nodes[2], vk.farbekanal);
            FarbeDMXWert farbe = Assert.Single(vk.farbenwertliste);
            Assert.Equal(new[] { 16, 31 }, new[] { farbe.wertvon, farbe.wertbis });
            Assert.Same(scanner.Nodes[1], vk.shutterkanal);
            Assert.Equal(250, vk.shutterSchnell);
            Assert.Equal(10, vk.shutterFrequenzSchnell);
        }

        [Fact]
        public void Farbe_uebernehmen_nimmt_bei_anderen_Kanaelen_von_bis_aus_den_Feldern()
        {
            // The PAR's colour channel has no dropdown, so the range comes from the From and To
            // text boxes.
            DMXVisualKonfig dialog = Einrichten(Gruppe(0));
            // text that is no number: a message, nothing added
            Feld<TextBox>(dialog, "tbVon").Text = "x";
            // The message box is answered with OK, and Single checks that exactly one window
            // appeared.
            List<string> texte = TestUmgebung.MitDialog(() => Feld<Button>(dialog, "bSetFarbenWert").PerformClick());
            Assert.Contains("Die Eingabe kann nicht in eine Zahl umgewandelt werden.", Assert.Single(texte));
            Assert.Empty(Gruppe(0).visualkonfig.farbenwertliste);
            Feld<TextBox>(dialog, "tbVon").Text = "0";
            Feld<TextBox>(dialog, "tbBis").Text = "127";
            Feld<Button>(dialog, "bSetFarbenWert").PerformClick();
            FarbeDMXWert farbe = Gruppe(0).visualkonfig.farbenwertliste.Last();
            Assert.Equal(new[] { 0, 127 }, new[] { farbe.wertvon, farbe.wertbis });
            Assert.Contains(farbe, Feld<ListBox>(dialog, "lbFarbenDMXWerte").Items.Cast<object>());
            // taking the definitions over from this device itself keeps them
            TestUmgebung.MitDialog(() => Feld<ComboBox>(dialog, "cbUebernahmeVonGeraet").SelectedItem = Gruppe(0));
            // Assert.Same shows that the existing object is kept, not copied or added a second
            // time.
            Assert.Same(farbe, Assert.Single(Gruppe(0).visualkonfig.farbenwertliste));
            Assert.Single(Feld<ListBox>(dialog, "lbFarbenDMXWerte").Items);
        }

        [Fact]
        public void Visual_an_Werte_aendern_Farbe_Dimmer_Richtung_Shutter_blitzt_aus_stoppt()
        {
            VisualKonfiguration scanner = ScannerAlsMovingHead();
            VisualKonfiguration par = Gruppe(0).visualkonfig;
            VisualAn();
            // One light for each of the two displayed groups.
            Assert.Equal(2, BoxAppRun.lichter.Count);

            // Channel 11 at 255, the top of the range, gives the full 540° of pangrad; channel 12
            // at 0 gives tilt 0; channel 14 at 20 falls in 16..31; channel 4 is the PAR dimmer.
            SendeAusSzene(11, 255, 12, 0, 14, 20, 4, 51);
            Assert.Equal(540f, Licht(scanner).pan);
            Assert.Equal(0f, Licht(scanner).tilt);
            // no dimmer channel: the colour shows at full alpha
            Assert.Equal(Color.FromArgb(100, 255, 255, 0), Licht(scanner).farbe);
            Assert.Equal(20, Licht(par).farbe.A);

            // 130 lies inside 10..250 and starts the strobe. Sixty samples, at least 1.2 s apart
            // in total, should see only the colour's alpha 100 and 0.
            SendeAusSzene(13, 130);
            HashSet<int> alpha = new HashSet<int>();
            for (int i = 0; i < 60; i++)
            {
                Warte(20);
                alpha.Add(Licht(scanner).farbe.A);
            }
            Assert.Equal(new HashSet<int> { 0, 100 }, alpha);
            // the slow end of the range 10..250 flashes at the slow frequency, 5 Hz
            SendeAusSzene(13, 10);
            // At 5 Hz one interval is 1000 / 5 = 200 ms.
            Assert.Equal(200d, scanner.shutterZeit);
            // frequencies left at 0 Hz give no interval: the strobe stays as it is
            scanner.shutterFrequenzLangsam = scanner.shutterFrequenzSchnell = 0;
            main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 13 }, 100) });
            Assert.Equal(200d, scanner.shutterZeit);
            // Value 0 lies below the range's slow end of 10 and stops the strobe, after which the
            // light returns to alpha 100.
            SendeAusSzene(13, 0);
            Warte(400);
            Assert.Equal(100, Licht(scanner).farbe.A);

            // The second click on the same item switches the visual off and closes its window.
            TestUmgebung.Menue(main, "Datei", "DMXVisual").PerformClick();
            Warte(200);
            Assert.Null(main.dmx.dmxvisual);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "DMX Visual");
        }

        [Fact]
        public void Bar_zeigt_Abschnitte_mit_eigenem_RGB_Kanal()
        {
            DMXGruppe gruppe = Gruppe(0);
            VisualKonfiguration bar = gruppe.visualkonfig;
            bar.geraetetyp = "Bar";
            bar.farbekanal = null;
            // A bar 1 wide with 2 sections; only section 1's RGB channel gets a red channel,
            // Nodes[2].
            bar.breiteBar = 1;
            bar.anzahlAbschnitte = 2;
            bar.setAnzahlRGBKanaele(2);
            bar.getRGBKanal(1).rotkanal = (DMXElement)gruppe.Nodes[2];
            VisualAn();

            List<Lichtquelle> abschnitte = BoxAppRun.lichter.Where(l => l.id < 2).OrderBy(l => l.id).ToList();
            // Each section is 0.5 wide, so their centres lie at -0.25 and +0.25 around the bar's
            // middle.
            Assert.Equal(new[] { -0.25f, 0.25f }, abschnitte.Select(l => l.position.X));
            Color vorher = abschnitte[0].farbe;
            // Here channel 5 is that of Nodes[2], so the value reaches only section 1's red.
            SendeAusSzene(5, 200);
            Assert.Equal(200, abschnitte[1].farbe.R);
            Assert.Equal(vorher, abschnitte[0].farbe);
        }

        [Fact]
        public void Pan_aendern_bei_laufendem_Visual_baut_die_Lichter_neu()
        {
            ScannerAlsMovingHead();
            VisualAn();
            DMXVisualKonfig dialog = Einrichten(Gruppe(1));
            Feld<NumericUpDown>(dialog, "nudPan").Value = 30;
            Feld<NumericUpDown>(dialog, "nudTilt").Value = 20;
            // Still two lights: the change rebuilds the lights and does not add more, and startPan
            // follows the control while the dialog stays open.
            Assert.Equal(2, BoxAppRun.lichter.Count);
            Assert.Equal(30f, Gruppe(1).visualkonfig.startPan);
        }

        [Fact]
        public void Optionen_Farben_gehen_ans_laufende_Visual_und_in_die_Konfiguration()
        {
            VisualAn();
            Form fenster = Application.OpenForms.Cast<Form>().First(f => f.Text == "DMX Visual");
            Assert.Contains("Fliesen1 255,40,40,40", fenster.Controls.OfType<Label>().First().Text);

            int schritt = 0;
            TestUmgebung.MitDialog(() => TestUmgebung.Menue(main, "Extra", "Optionen DMX Visual").PerformClick(), f =>
            {
                // Only the first modal window, the options dialog, is handled. Later ticks find
                // the colour dialog opened from inside this handler and must not handle it again.
                if (schritt++ > 0) return;
                // the colour dialog answers OK with its start colour, black
                System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer();
                ok.Interval = 100;
                ok.Tick += delegate
                {
                    // The options dialog is excluded, so the only modal window left is the colour
                    // dialog.
                    Form farbdialog = Application.OpenForms.Cast<Form>().FirstOrDefault(g => g.Modal && g.Visible && !(g is DMXVisualOptionen));
                    if (farbdialog != null)
                        TestUmgebung.alleControls(farbdialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                };
                ok.Start();
                // Clicking the tile opens the colour dialog modally; the call returns once the
                // timer has clicked OK.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Feld<Panel>(f, "pKachel1"), new object[] { EventArgs.Empty });
                ok.Stop();
                f.Close();
            });
            Warte(300);
            Assert.Contains("Fliesen1 255,0,0,0", fenster.Controls.OfType<Label>().First().Text);

            TestUmgebung.Menue(main, "Datei", "Konfiguration speichern").PerformClick();
            // Switches the visual off before closing, so the restarted window starts without it.
            TestUmgebung.Menue(main, "Datei", "DMXVisual").PerformClick();
            TestUmgebung.Schliessen(main);
            main = TestUmgebung.Neustart();
            Assert.Equal(Color.FromArgb(255, 0, 0, 0), main.kachel1);
        }
    }
}
