/*
 * Starts the program on the shipped configuration and checks the element tree, the windows and the
 * default output it builds. It also covers the Ansicht toggles, the About box, saving and
 * restoring the configuration, and the questions asked on closing. Each test opens its own main
 * window and closes it in a finally block, so a failed assertion still leaves no window open. Baum
 * turns a tree into one string, so two trees can be compared as a single value.
 */
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lichtsteuerung.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBautBaumUndFensterAusDerKonfigurationUndSendetDefaults()
        {
            MainForm main = TestUmgebung.Hauptfenster();
            try
            {
                // The element section comes first and the master section second.
                Assert.Equal(new[] { "DMXElemente", "DMXMaster" }, new[] { main.tvElements.Nodes[0].Text, main.tvElements.Nodes[1].Text });
                Assert.Equal("PAR K:1", main.tvElements.Nodes[0].Nodes[0].Text);
                // The PAR group lists its three elements beneath it.
                Assert.Equal(3, main.tvElements.Nodes[0].Nodes[0].Nodes.Count);
                Assert.Equal("Alle", main.tvElements.Nodes[1].Nodes[0].Text);
                Assert.Equal("Buehne", main.fdirekt.tabControl1.TabPages[0].Text);
                Assert.NotEmpty(main.fdirekt.tabControl1.TabPages[0].Controls[0].Controls);
                Assert.True(main.fszenen.Visible);
                Assert.False(main.fsound.Visible);
                // PAR dimmer (channel 4) defaults to 255, the scanner mirror (11, 12) to 128
                Assert.Equal(255, main.dmx.getWertOut(4));
                Assert.Equal(128, main.dmx.getWertOut(12));
            }
            finally { TestUmgebung.Schliessen(main); }
        }

        [Fact]
        public void AnsichtZeigtUndVerbirgtFenster()
        {
            MainForm main = TestUmgebung.Hauptfenster();
            try
            {
                TestUmgebung.Menue(main, "Ansicht", "Szenen").PerformClick();
                Assert.False(main.fszenen.Visible);
                TestUmgebung.Menue(main, "Ansicht", "Szenen").PerformClick();
                Assert.True(main.fszenen.Visible);
            }
            finally { TestUmgebung.Schliessen(main); }
        }

        [Fact]
        public void KonfigurationSpeichernUndNeustartGebenDenselbenBaum()
        {
            MainForm main = TestUmgebung.Hauptfenster();
            string vorher;
            try
            {
                // This position change must reach the saved file, checked below as the Left
                // attribute of PanelSzenen.
                main.fszenen.Left = 123;
                TestUmgebung.Menue(main, "Datei", "Konfiguration speichern").PerformClick();
                // Taken after saving, so it is exactly the tree the restart has to rebuild.
                vorher = Baum(main.tvElements.Nodes);
            }
            finally { TestUmgebung.Schliessen(main); }
            XmlDocument gespeichert = new XmlDocument();
            gespeichert.Load(TestUmgebung.Konfigdatei);
            Assert.Equal("123", gespeichert.DocumentElement["PanelSzenen"].GetAttribute("Left"));
            main = TestUmgebung.Neustart();
            try
            {
                Assert.Equal(vorher, Baum(main.tvElements.Nodes));
                Assert.Equal("Buehne", main.fdirekt.tabControl1.TabPages[0].Text);
            }
            finally { TestUmgebung.Schliessen(main); }
        }

        [Fact]
        public void UeberZeigtSeineBox()
        {
            MainForm main = TestUmgebung.Hauptfenster();
            try
            {
                // MitDialog returns the texts of the dialogs shown while the action ran; the About
                // box must be the only one.
                var texte = TestUmgebung.MitDialog(() => TestUmgebung.Menue(main, "?", "Über").PerformClick());
                Assert.Single(texte);
                Assert.Contains("Programmiert von", texte[0]);
            }
            finally { TestUmgebung.Schliessen(main); }
        }

        [Fact]
        public void Schliessen_fragt_nach_Projektaenderungen_und_Nein_laesst_das_Fenster_offen()
        {
            MainForm main = TestUmgebung.Hauptfenster();
            try
            {
                // An unsaved project makes Close ask first; the answer No keeps the window open.
                main.projectChanged = true;
                var texte = TestUmgebung.MitDialog(() => main.Close(), DialogResult.No);
                Assert.Contains("Das Projekt enthält Änderungen", Assert.Single(texte));
                Assert.True(main.Visible);

                // Yes saves the changed interface; No to the project still keeps the window.
                main.konfigChanged = true;
                int n = 0;
                // The answer depends on the order of the dialogs: the first is answered Yes and
                // the second No. That yields two texts, and the window stays open.
                texte = TestUmgebung.MitDialog(() => main.Close(), f => { f.DialogResult = n++ == 0 ? DialogResult.Yes : DialogResult.No; f.Close(); });
                Assert.Equal(2, texte.Count);
                Assert.True(main.Visible);
            }
            finally { TestUmgebung.Schliessen(main); }
        }

        /// <summary>
        /// Worked: a root A with one child B gives "A(B())"; every leaf ends in "()".
        /// </summary>
        static string Baum(TreeNodeCollection knoten)
        {
            string s = "";
            foreach (TreeNode k in knoten) s += k.Text + "(" + Baum(k.Nodes) + ")";
            return s;
        }
    }
}
