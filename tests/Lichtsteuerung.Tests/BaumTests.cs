/*
 * Drives the main window's device tree by calling its private context-menu handler through
 * reflection. A Windows Forms timer polls for the topmost visible modal form and runs queued
 * actions against it in order. Each test queues the dialogs it expects, keyed by form type name,
 * and triggers a menu entry. It then checks that no action failed and that every queued dialog was
 * served. Most tests then save, restart through TestUmgebung and find the results again by node
 * text paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lichtsteuerung.Tests
{
    /// <summary>
    /// The jobs of the device tree through its context menu on the shipped configuration
    /// (PAR K:1 with Farbe 1-3, Dimmer 4, Programm 5; Scanner K:11 with Spiegel, Shutter, Gobo;
    /// master group Alle). Dialogs are filled through their controls from a timer that ticks in
    /// their modal loops; each job ends with Konfiguration speichern and a restart.
    /// </summary>
    public class BaumTests : IDisposable
    {
        /// <summary>
        /// Reflection flags for reaching the private handlers and fields of the forms under test.
        /// </summary>
        private const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
        // The output folder, where the build makes Bilder/ and Geräte/.
        private readonly string ordner = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The working directory before the constructor changes it for the whole process; Dispose
        /// restores it.
        /// </summary>
        private readonly string vorher = Environment.CurrentDirectory;
        /// <summary>
        /// Expected dialogs in the order they appear, each pairing a form type name with the action
        /// that fills it. Bedienen only compares the head, so the queue order must match the order
        /// in which the dialogs open.
        /// </summary>
        private readonly Queue<KeyValuePair<string, Action<Form>>> dialoge = new Queue<KeyValuePair<string, Action<Form>>>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside a modal dialog's message
        /// loop. This lets Bedienen reach dialogs while the test code is blocked in the call that
        /// opened them.
        /// </summary>
        private readonly Timer timer = new Timer();
        /// <summary>
        /// The first failure from an action or an unexpected dialog; later ones do not replace it.
        /// Baummenue and Neustart rethrow it on the test thread.
        /// </summary>
        private Exception fehler;
        /// <summary>
        /// When the current modal form started waiting unserved; reset whenever no modal form is
        /// open or one is served.
        /// </summary>
        private DateTime seit = DateTime.Now;
        private MainForm main;

        public BaumTests()
        {
            // Pictures and device files are read relative to the working directory.
            using (Bitmap bild = new Bitmap(4, 4))
                bild.Save(Path.Combine(ordner, "Bilder", "rot 2.png"));
            // Set after the picture is saved, which uses an absolute path under the output folder.
            Environment.CurrentDirectory = ordner;
            timer.Interval = 50;
            timer.Tick += Bedienen;
            timer.Start();
            main = TestUmgebung.Hauptfenster();
        }

        public void Dispose()
        {
            // The timer is disposed first, so no tick can run against a window that is closing.
            timer.Dispose();
            TestUmgebung.Schliessen(main);
            Environment.CurrentDirectory = vorher;
            // PAR.xml only exists after the device test; File.Delete does not throw for a missing
            // file.
            File.Delete(Path.Combine(ordner, "Bilder", "rot 2.png"));
            File.Delete(Path.Combine(ordner, "Geräte", "PAR.xml"));
        }

        /// <summary>
        /// Serves the next expected dialog when it is the topmost modal form; an unexpected one is
        /// closed after five seconds so the test fails instead of hanging.
        /// </summary>
        private void Bedienen(object sender, EventArgs e)
        {
            // OpenForms keeps opening order, so the last visible modal form is the innermost
            // dialog, such as Kanalauswahl opened from MasterelementKonfig.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
            if (f == null) { seit = DateTime.Now; return; }
            // For a form class nested in another type, the outer type's name is the key; otherwise
            // the form's own class name is used.
            string art = f.GetType().DeclaringType != null ? f.GetType().DeclaringType.Name : f.GetType().Name;
            // A dialog that appears out of order is not served and falls through to the timeout
            // branch.
            if (dialoge.Count > 0 && dialoge.Peek().Key == art)
            {
                seit = DateTime.Now;
                Action<Form> aktion = dialoge.Dequeue().Value;
                // On failure the dialog is closed, so its modal loop returns and the click that
                // opened it can finish.
                try { aktion(f); }
                catch (Exception ex) { fehler = fehler ?? ex; f.Close(); }
            }
            else if (DateTime.Now - seit > TimeSpan.FromSeconds(5))
            {
                fehler = fehler ?? new Exception("unerwarteter Dialog " + art);
                f.Close();
            }
        }

        private void Dialog(string art, Action<Form> aktion)
        {
            dialoge.Enqueue(new KeyValuePair<string, Action<Form>>(art, aktion));
        }

        /// <summary>
        /// Selects the node and clicks the entry of the tree's context menu; returns when the
        /// dialogs it opens are closed.
        /// </summary>
        private void Baummenue(TreeNode knoten, string eintrag)
        {
            // The handler acts on the selected node, so the selection is made first.
            main.tvElements.SelectedNode = knoten;
            // The handler gets a fresh menu item whose text names the entry and a null sender. Any
            // modal dialog it opens has closed by the time Invoke returns.
            typeof(MainForm).GetMethod("ContextMenuStrip1ItemClicked", privat).Invoke(main,
                new object[] { null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem(eintrag)) });
            // Runs calls the handler posted, for example with BeginInvoke, before the checks.
            Application.DoEvents();
            if (fehler != null) throw fehler;
            // A dialog that was queued but never shown fails the test here.
            Assert.Empty(dialoge);
        }

        private void Neustart()
        {
            // The configuration is saved before closing, since the restarted window reads its
            // state from disk.
            TestUmgebung.Menue(main, "Datei", "Konfiguration speichern").PerformClick();
            TestUmgebung.Schliessen(main);
            main = TestUmgebung.Neustart();
            if (fehler != null) throw fehler;
        }

        /// <summary>
        /// Goes down one level for each text in the path. First throws when a level has no node
        /// with exactly that text, so a path such as "Bar K:21" stops matching once the name or
        /// channel changes.
        /// </summary>
        private TreeNode Knoten(params string[] pfad)
        {
            TreeNodeCollection nodes = main.tvElements.Nodes;
            TreeNode knoten = null;
            foreach (string text in pfad)
            {
                knoten = nodes.Cast<TreeNode>().First(n => n.Text == text);
                nodes = knoten.Nodes;
            }
            return knoten;
        }

        /// <summary>
        /// Arguments come in pairs: even indexes are control names and odd indexes are texts. An
        /// odd count throws at the last i + 1.
        /// </summary>
        private static void Eingabe(Form form, params string[] namenUndTexte)
        {
            for (int i = 0; i < namenUndTexte.Length; i += 2)
                TestUmgebung.Feld(form, namenUndTexte[i]).Text = namenUndTexte[i + 1];
        }

        /// <summary>
        /// Radio buttons are only set, check boxes are toggled from their current state, and any
        /// other control must be a Button, or the cast throws.
        /// </summary>
        private static void Anklicken(Form form, params string[] namen)
        {
            foreach (string name in namen)
            {
                Control c = TestUmgebung.Feld(form, name);
                if (c is RadioButton) ((RadioButton)c).Checked = true;
                else if (c is CheckBox) ((CheckBox)c).Checked = !((CheckBox)c).Checked;
                else ((Button)c).PerformClick();
            }
        }

        [Fact]
        public void Neue_Gruppe_und_Gruppe_aendern_bleiben_nach_Neustart_und_das_Menue_schliesst_vor_dem_Dialog()
        {
            // The menu is shown so the dialog action can record whether it closed before the
            // dialog opened.
            main.contextMenuStrip1.Show(main.tvElements, new Point(20, 20));
            bool menueOffen = true;
            Dialog("GruppenKonfig", f => { menueOffen = main.contextMenuStrip1.Visible; Eingabe(f, "tbName", "Bar", "tbKanal", "20", "tbKuerzel", "BA"); Anklicken(f, "cbRelativ", "cbInaktiv"); f.Close(); });
            // Channel 20 entered here appears as "Bar K:21" in the tree, while the stored kanal
            // stays 20.
            Baummenue(Knoten("DMXElemente"), "neue Gruppe");
            Assert.False(menueOffen);
            Dialog("GruppenKonfig", f => { Eingabe(f, "tbName", "Bar Zwei"); f.Close(); });
            Baummenue(Knoten("DMXElemente", "Bar K:21"), "Gruppe ändern");
            Neustart();
            DMXGruppe gruppe = (DMXGruppe)Knoten("DMXElemente", "Bar Zwei K:21");
            Assert.Equal(20, gruppe.kanal);
            Assert.Equal("BA", gruppe.kuerzel);
            Assert.True(gruppe.relativ && gruppe.inaktiv);
        }

        [Fact]
        public void Neuer_Kanal_mit_Werten_und_Bild_wird_Default_und_bleibt_nach_Neustart()
        {
            Dialog("ElementKonfig", f =>
            {
                Eingabe(f, "tbName", "Strobe", "tbKanal", "6", "tbDefaultWert", "17");
                Anklicken(f, "rbDropdown");
                Eingabe(f, "tbDropDownName", "an", "tbKanalvon", "1", "tbKanalbis", "9");
                Anklicken(f, "bHinzufuegen", "rbSchieberMitBild");
                // A missing picture is only reported.
                Eingabe(f, "tbVon", "0", "tbBis", "255", "tbBildname", "fehlt.png");
                // The click is posted, so this action returns first. The message it raises then
                // opens as a separate modal form and is served by the next entry. After that, the
                // same ElementKonfig is served again.
                f.BeginInvoke((Action)(() => Anklicken(f, "bAddPicture")));
            });
            Dialog("MessageBox", f => f.Close());
            Dialog("ElementKonfig", f =>
            {
                Eingabe(f, "tbBildname", "rot 2.png", "tbTabellenbildname", "rot 2.png");
                ((ElementKonfig)f).bTabellenwertHinzufuegen_Click(null, null);
                Anklicken(f, "bAddPicture", "rbSpiegel", "cb16Bit", "rbHorizontal");
                Eingabe(f, "tbKanal2", "7", "tbKanal116bitlow", "8", "tbKanal216bitlow", "9");
                f.Close();
            });
            Baummenue(Knoten("DMXElemente", "PAR K:1"), "neuer Kanal");
            // The default entry holds channel 6 and its 16-bit low channel 8 with the value 17,
            // and the output on channel 6 is set at once.
            Assert.Contains(main.dmxdefault, b => b.kanal.SequenceEqual(new[] { 6, 8 }) && b.wert == 17);
            Assert.Equal(17, main.dmx.getWertOut(6));
            Neustart();
            DMXElement e = (DMXElement)Knoten("DMXElemente", "PAR K:1", "Strobe");
            Assert.Equal(new[] { 6, 7, 8, 9 }, new[] { e.kanal, e.kanal2, e.kanal116, e.kanal216 });
            Assert.True(e.ist16bit);
            Assert.Equal("Spiegel Horizontal 17", e.gui + " " + e.ausrichtung + " " + e.dmxdefault);
            Assert.Equal("an 1 bis 9", e.dropdownwerte[0].ToString());
            Assert.Equal("rot 2.png", e.bilder.Single().name);
            Assert.Equal("rot 2.png", e.tabellenbilder.Single().name);
        }

        [Fact]
        public void Kanal_aendern_setzt_Buttonart_und_Werte()
        {
            Dialog("ElementKonfig", f => { Anklicken(f, "rbCheckBox"); Eingabe(f, "tbButtonnormalwert", "5", "tbButtongeklicktwert", "99"); f.Close(); });
            Baummenue(Knoten("DMXElemente", "Scanner K:11", "Shutter"), "Kanal ändern");
            Neustart();
            DMXElement e = (DMXElement)Knoten("DMXElemente", "Scanner K:11", "Shutter");
            // The CheckBox choice is stored as Appearance.Normal; the button choice in the master
            // test gives Appearance.Button.
            Assert.Equal(Appearance.Normal, e.ButtonAppearance);
            Assert.Equal(5, e.buttonnormalwert);
            Assert.Equal(99, e.buttongeklicktwert);
        }

        [Fact]
        public void Mastergruppe_und_Masterelement_mit_Kanalauswahl_bleiben_nach_Neustart()
        {
            Dialog("MastergruppenKonfig", f => { Eingabe(f, "tbName", "Front", "tbKuerzel", "FR"); f.Close(); });
            Baummenue(Knoten("DMXMaster"), "neue Mastergruppe");
            Dialog("MasterelementKonfig", f =>
            {
                Eingabe(f, "tbName", "Dim");
                Anklicken(f, "rbButton", "rbGuiButton");
                f.BeginInvoke((Action)(() => Anklicken(f, "bKanalHinzufuegen")));
            });
            Dialog("Kanalauswahl", f =>
            {
                TreeView baum = (TreeView)TestUmgebung.Feld(f, "tvDMXElemente");
                // Root, first device, second channel: the final assert shows this is Dimmer of PAR
                // K:1.
                baum.SelectedNode = baum.Nodes[0].Nodes[0].Nodes[1];
                // Scrolled so that the device node is the first visible one.
                baum.Height = 40;
                // The tree is shrunk and scrolled so the selected channel is not at the top when
                // the double-click is handled.
                baum.TopNode = baum.Nodes[0].Nodes[0];
                Assert.Same(baum.Nodes[0].Nodes[0], baum.TopNode);
                // The double-click is posted so this action returns first. The Kanalauswahl form
                // stays open and the next entry of the same type closes it.
                f.BeginInvoke((Action)(() => f.GetType().GetMethod("tvDMXElemente_DoubleClick", privat).Invoke(f, new object[] { null, null })));
            });
            Dialog("Kanalauswahl", f => f.Close());
            Dialog("MasterelementKonfig", f => f.Close());
            Baummenue(Knoten("DMXMaster", "Front"), "neues Masterelement");
            Neustart();
            Masterelement m = (Masterelement)Knoten("DMXMaster", "Front", "Dim");
            Assert.Equal("FR", m.mastergruppe.kuerzel);
            Assert.Equal(Appearance.Button, m.ButtonAppearance);
            Assert.Same(Knoten("DMXElemente", "PAR K:1", "Dimmer"), m.kanaele.Single());
        }

        [Fact]
        public void Mastergruppe_aus_gleichen_Geraeten_bleibt_nach_Neustart()
        {
            Dialog("ErstelleMastergruppe", f =>
            {
                ((ListBox)TestUmgebung.Feld(f, "lbGeraete")).SelectedIndex = 0;
                // Double-clicks the first listed device. The new group is named after it, with one
                // master element per channel.
                f.GetType().GetMethod("lbGeraete_DoubleClick", privat).Invoke(f, new object[] { null, null });
                f.Close();
            });
            Baummenue(Knoten("DMXMaster"), "Mastergruppe aus gleichen Geräten");
            Neustart();
            TreeNode gruppe = Knoten("DMXMaster", "PAR");
            Assert.Equal(new[] { "Farbe", "Dimmer", "Programm" }, gruppe.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Same(Knoten("DMXElemente", "PAR K:1", "Programm"), ((Masterelement)gruppe.Nodes[2]).kanaele.Single());
        }

        [Fact]
        public void Loeschen_nach_oben_und_nach_unten_bleiben_nach_Neustart()
        {
            // A root node has no place to move to.
            Baummenue(Knoten("DMXElemente"), "nach oben");
            Baummenue(Knoten("DMXElemente", "Scanner K:11"), "nach oben");
            Baummenue(Knoten("DMXElemente", "PAR K:1", "Farbe"), "nach unten");
            main.tvElements.SelectedNode = Knoten("DMXElemente", "PAR K:1", "Programm");
            // Deleting a channel must open no dialog; a dialog here would be closed after the
            // timeout and fail at Neustart.
            typeof(MainForm).GetMethod("LöschenClick", privat).Invoke(main, new object[] { null, null });
            // A master group asks first; Cancel keeps it.
            Dialog("MessageBox", f => f.DialogResult = DialogResult.Cancel);
            main.tvElements.SelectedNode = Knoten("DMXMaster", "Alle");
            typeof(MainForm).GetMethod("LöschenClick", privat).Invoke(main, new object[] { null, null });
            Assert.Empty(dialoge);
            Neustart();
            // Scanner now sits above PAR; Farbe moved below Dimmer, and Programm is gone.
            Assert.Equal(new[] { "Scanner K:11", "PAR K:1" }, Knoten("DMXElemente").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Dimmer", "Farbe" }, Knoten("DMXElemente", "PAR K:1").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.NotNull(Knoten("DMXMaster", "Alle"));
        }

        [Fact]
        public void Geraet_speichern_und_laden_fragt_Name_Kuerzel_Kanal()
        {
            // Saving is expected to open no dialog; any dialog would be treated as unexpected and
            // fail the test.
            Baummenue(Knoten("DMXElemente", "PAR K:1"), "Gerät speichern");
            Dialog("CommonDialog", f =>
            {
                // The editable combo box takes the full path, and Open confirms it.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(ordner, "Geräte", "PAR.xml");
                f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            // Answered in order as name, short name and channel; channel 30 shows as "PAR2 K:31".
            foreach (string antwort in new[] { "PAR2", "P2", "30" })
                Dialog("InputBox", f => { Eingabe(f, "tbEingabe", antwort); Anklicken(f, "bOK"); });
            // Cleared so the assert shows that loading sets it.
            main.konfigChanged = false;
            Baummenue(Knoten("DMXElemente"), "Gerät laden");
            Assert.False(main.contextMenuStrip1.Visible);
            Assert.True(main.konfigChanged);
            Neustart();
            DMXGruppe gruppe = (DMXGruppe)Knoten("DMXElemente", "PAR2 K:31");
            Assert.Equal("P2", gruppe.kuerzel);
            Assert.NotEqual(((DMXGruppe)Knoten("DMXElemente", "PAR K:1")).id, gruppe.id);
            Assert.Equal(new[] { "Farbe", "Dimmer", "Programm" }, gruppe.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void Kanalbelegung_zeigt_Doppelte_rot_und_Textausgabe_loeschen_leert()
        {
            // Scanner moves to channel 2 ("Scanner K:3"), so its channels overlap PAR's, as the
            // listing lines show.
            Dialog("GruppenKonfig", f => { Eingabe(f, "tbKanal", "2"); f.Close(); });
            Baummenue(Knoten("DMXElemente", "Scanner K:11"), "Gruppe ändern");
            TestUmgebung.Menue(main, "Extra", "Kanalbelegung ausgeben").PerformClick();
            RichTextBox rtb = ((Textausgabe)typeof(MainForm).GetField("fOutput", privat).GetValue(main)).rtbOutput;
            Assert.Equal("1:PAR K:1-Farbe", rtb.Lines[0]);
            Assert.Equal("3:PAR K:1-Farbe, Scanner K:3-Spiegel", rtb.Lines[2]);
            Assert.Equal("5:PAR K:1-Programm, Scanner K:3-Shutter", rtb.Lines[4]);
            rtb.Select(rtb.GetFirstCharIndexFromLine(2), 1);
            Assert.Equal(Color.Red, rtb.SelectionColor);
            rtb.Select(rtb.GetFirstCharIndexFromLine(0), 1);
            Assert.NotEqual(Color.Red, rtb.SelectionColor);
            TestUmgebung.Menue(main, "Bearbeiten", "Textausgabe löschen").PerformClick();
            Assert.Equal("", rtb.Text);
        }
    }
}
