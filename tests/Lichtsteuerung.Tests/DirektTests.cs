/*
 * Tests the direct-control window by dropping tree elements onto its tab panels, moving and
 * removing them, and driving the controls with raised mouse events or values set from code, then
 * reading each channel's output back from main.dmx. The constructor opens a main window for each
 * test. Tests that check persistence save the configuration and restart through
 * SpeichernUndNeustart, which replaces main. Dispose therefore closes the current window, together
 * with any positioning-panel windows still open. Knoten finds a tree object by its text, Ablegen
 * places it the way a drop does, and Maus feeds mouse input to a control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lichtsteuerung.Tests
{
    /// <summary>
    /// The jobs of the direct control on the shipped configuration: tab "Buehne" with
    /// PAR (Farbe 1-3, Dimmer 4, Programm 5), Scanner (Spiegel 11/12, Shutter 13, Gobo 14) and the
    /// master element Gesamtdimmer on Dimmer and Shutter. What a control sends is read back from
    /// the DMX dispatcher.
    /// </summary>
    public class DirektTests : IDisposable
    {
        /// <summary>
        /// Replaced on every restart; Dispose closes the instance held here at the end.
        /// </summary>
        private MainForm main;

        public DirektTests()
        {
            main = TestUmgebung.Hauptfenster();
        }

        public void Dispose()
        {
            // ToList takes a snapshot, because closing a form removes it from OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is PosPanel).ToList())
                form.Close();
            if (main != null)
                TestUmgebung.Schliessen(main);
        }

        private static void Maus(Control control, string ereignis, int x, int y)
        {
            // Calls Control's protected OnMouseDown, OnMouseMove or OnMouseUp by reflection. That
            // raises the control's handlers with the left button at (x, y) in control coordinates,
            // without any real mouse input.
            typeof(Control).GetMethod("On" + ereignis, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private Panel TabPanel(int index)
        {
            // Each tab page holds its drop panel as its first control.
            return (Panel)main.fdirekt.tabControl1.TabPages[index].Controls[0];
        }

        private DMXObject Knoten(string text)
        {
            // Searches exactly three levels (section, group, element) and returns the first match
            // by text; deeper nodes are not searched.
            foreach (TreeNode abschnitt in main.tvElements.Nodes)
                foreach (TreeNode gruppe in abschnitt.Nodes)
                    foreach (TreeNode knoten in gruppe.Nodes)
                        if (knoten.Text == text) return (DMXObject)knoten;
            // An unknown text ends the test with an ArgumentException that names it.
            throw new ArgumentException(text);
        }

        /// <summary>
        /// Drops the object on the first tab at (x, y) of its panel, as a drag from the tree does.
        /// </summary>
        private Control Ablegen(DMXObject objekt, int x, int y)
        {
            Panel panel = TabPanel(0);
            // The object goes both into main.dragedObject and into the DataObject, the way a drag
            // from the tree leaves it.
            main.dragedObject = objekt;
            // DragEventArgs carry screen coordinates, so the panel point is converted; the control
            // still lands at (x, y) of the panel, as the button test shows.
            Point p = panel.PointToScreen(new Point(x, y));
            DragEventArgs e = new DragEventArgs(new DataObject(objekt), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.None);
            main.fdirekt.panel_DragEnter(panel, e);
            // DragEnter must accept the object as a copy; the drop is only performed after that
            // check passes.
            Assert.Equal(DragDropEffects.Copy, e.Effect);
            int anzahl = panel.Controls.Count;
            main.fdirekt.panel_DragDrop(panel, e);
            Assert.True(panel.Controls.Count > anzahl);
            // The new control is appended, so its index equals the control count before the drop.
            return panel.Controls[anzahl];
        }

        private void SpeichernUndNeustart()
        {
            TestUmgebung.Menue(main, "Datei", "Konfiguration speichern").PerformClick();
            TestUmgebung.Schliessen(main);
            // The restart reads the configuration saved just before; main now refers to the new
            // window.
            main = TestUmgebung.Neustart();
        }

        [Fact]
        public void Start_ZeigtTabUndPlatzierteSteuerungen_MenueBlendetFensterAusUndEin()
        {
            Assert.Equal("Buehne", main.fdirekt.tabControl1.TabPages[0].Text);
            Panel panel = TabPanel(0);
            Control dimmer = panel.Controls.OfType<DMXSlider>().First(c => c.label.Text == "PAR Dimmer");
            // This position comes from the shipped configuration.
            Assert.Equal(new Point(340, 10), dimmer.Location);
            Assert.Single(panel.Controls.OfType<DMXButton>());
            Assert.Single(panel.Controls.OfType<DMXSpiegelControl>());
            Assert.Single(panel.Controls.OfType<DMXColorPicker>());

            // The same menu item toggles the window, so two clicks hide it and then show it again.
            TestUmgebung.Menue(main, "Ansicht", "Direkte Steuerung").PerformClick();
            Assert.False(main.fdirekt.Visible);
            TestUmgebung.Menue(main, "Ansicht", "Direkte Steuerung").PerformClick();
            Assert.True(main.fdirekt.Visible);
        }

        [Fact]
        public void Ablegen_Button_StehtAmAblagepunktUndSendetBeideWerte()
        {
            DMXObject shutter = Knoten("Shutter");
            DMXButton button = (DMXButton)Ablegen(shutter, 50, 60);

            // Worked: a drop at (50, 60) yields Location (50, 60). The object also keeps the panel
            // name and coordinates, so the next save can write them.
            Assert.Equal(new Point(50, 60), button.Location);
            Assert.Equal("Buehne", shutter.guiPanelName);
            Assert.Equal(50, shutter.guiLeft);
            Assert.Equal(60, shutter.guiTop);
            Assert.True(shutter.istAufGui);
            // Placing a control marks the configuration as changed; closing then asks about it, as
            // the close test in StartTests shows.
            Assert.True(main.konfigChanged);
            // Channel 13, the shutter, gets 255 while the button is checked and 0 once it is
            // unchecked.
            button.checkBox.Checked = true;
            Assert.Equal(255, main.dmx.getWertOut(13));
            button.checkBox.Checked = false;
            Assert.Equal(0, main.dmx.getWertOut(13));
        }

        [Fact]
        public void Ablegen_Masterelement_SendetAufJedenSeinerKanaele()
        {
            DMXSlider slider = (DMXSlider)Ablegen(Knoten("Gesamtdimmer"), 20, 20);

            // The master writes one value to each of its member channels: 4 (PAR dimmer) and 13
            // (shutter).
            slider.slider.Value = 100;
            Assert.Equal(100, main.dmx.getWertOut(4));
            Assert.Equal(100, main.dmx.getWertOut(13));
        }

        [Fact]
        public void Ablegen_Spiegel16Bit_SendetAufBeideBytesSchonVorDemErstenZiehen()
        {
            DMXElement spiegel = (DMXElement)Knoten("Spiegel");
            // The mirror is made 16-bit before dropping, so its control is built for two bytes
            // from the start.
            spiegel.ist16bit = true;
            spiegel.kanal116 = 5;
            spiegel.kanal216 = 6;
            DMXSpiegel pad = (DMXSpiegel)Ablegen(spiegel, 20, 20);
            // Of the mirror controls on the panel, exactly one sits 10 px to the right of the
            // dropped pad, at x = 20 + pad width + 10.
            Assert.Single(TabPanel(0).Controls.OfType<DMXSpiegelControl>(), c => c.Left == 20 + pad.Width + 10);

            // Typing sends at once, before any drag: channel 11 reads back the whole 1000 and
            // channel 15 its low byte, 1000 % 256 = 232.
            pad.tbx.Text = "1000";
            Assert.Equal(1000, main.dmx.getWertOut(11));
            Assert.Equal(1000 % 256, main.dmx.getWertOut(15));

            // A click on the pad after text that is no number changes nothing.
            TestUmgebung.MitDialog(() => pad.tbx.Text = "x");
            Maus(pad.Controls["panel"], "MouseDown", 10, 10);
            Maus(pad.Controls["panel"], "MouseUp", 10, 10);
            // After the non-numeric text, the click leaves the last valid value, 1000, on channel
            // 11.
            Assert.Equal(1000, main.dmx.getWertOut(11));
        }

        [Fact]
        public void Masterspiegel_OhneKanaeleKlickbar_VomStartPlatziertMit16BitKanal()
        {
            Masterelement master = (Masterelement)Knoten("Gesamtdimmer");
            // A master with no channels, shown as a pad: the press and release below must pass
            // without an error even with an empty channel list.
            master.gui = "Spiegel";
            master.kanaele.Clear();
            DMXSpiegel leer = (DMXSpiegel)Ablegen(master, 20, 20);
            Maus(leer.Controls["panel"], "MouseDown", 10, 10);
            Maus(leer.Controls["panel"], "MouseUp", 10, 10);

            DMXElement spiegel = (DMXElement)Knoten("Spiegel");
            spiegel.ist16bit = true;
            spiegel.kanal116 = 5;
            spiegel.kanal216 = 6;
            // With the 16-bit mirror added, save and restart build the pad from the configuration
            // before the master's channels are complete. That pad must still send on both bytes.
            master.kanaele.Add(spiegel);
            SpeichernUndNeustart();
            DMXSpiegel pad = TabPanel(0).Controls.OfType<DMXSpiegel>().Single(c => c.label.Text == "M Gesamtdimmer");

            pad.tbx.Text = "1000";
            // The readback matches the dropped pad: 1000 on channel 11 and 232 on channel 15.
            Assert.Equal(1000, main.dmx.getWertOut(11));
            Assert.Equal(1000 % 256, main.dmx.getWertOut(15));
        }

        [Fact]
        public void Verschieben_Entfernen_NachSpeichernUndNeustartWieZuletzt()
        {
            DMXSlider dimmer = TabPanel(0).Controls.OfType<DMXSlider>().First(c => c.label.Text == "PAR Dimmer");
            // Worked: a press at (5, 5) and a move to (45, 25) shift the control by (40, 20), so
            // the dimmer goes from (340, 10) to (380, 30).
            Maus(dimmer.movepanel, "MouseDown", 5, 5);
            Maus(dimmer.movepanel, "MouseMove", 45, 25);
            Maus(dimmer.movepanel, "MouseUp", 45, 25);
            Assert.Equal(new Point(380, 30), dimmer.Location);
            DMXButton shutter = TabPanel(0).Controls.OfType<DMXButton>().Single();
            // The shutter button is removed through its move handle's context menu.
            shutter.movepanel.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Element entfernen").PerformClick();
            Assert.Empty(TabPanel(0).Controls.OfType<DMXButton>());

            SpeichernUndNeustart();

            // Both the new position and the removal survive the save and restart.
            Assert.Equal(new Point(380, 30), TabPanel(0).Controls.OfType<DMXSlider>().First(c => c.label.Text == "PAR Dimmer").Location);
            Assert.Empty(TabPanel(0).Controls.OfType<DMXButton>());
        }

        [Fact]
        public void Neustart_MasterFarbwahlVomStartPlatziert_SendetAufJedenSeinerKanaele()
        {
            // Placed at start, the control is built before the master's channels are filled in.
            Knoten("Gesamtdimmer").gui = "ColorPicker";
            SpeichernUndNeustart();
            DMXColorPicker picker = TabPanel(0).Controls.OfType<DMXColorPicker>().Single(c => c.label.Text == "M Gesamtdimmer");
            Control rad = picker.Controls["pbFarben"];

            // A press near the right edge of the wheel picks a colour whose red part is not 0.
            Maus(rad, "MouseDown", rad.Width - 5, rad.Width / 2);

            Assert.NotEqual(0, picker.farbe.R);
            // Both member channels of the master receive the red part.
            Assert.Equal(picker.farbe.R, main.dmx.getWertOut(4));
            Assert.Equal(picker.farbe.R, main.dmx.getWertOut(13));

            // Dragging sends the colour under the mouse; moving after release sends nothing.
            int rot = picker.farbe.R;
            Maus(rad, "MouseMove", 5, rad.Width / 2);
            Assert.NotEqual(rot, picker.farbe.R);
            Assert.Equal(picker.farbe.R, main.dmx.getWertOut(4));
            Maus(rad, "MouseUp", 5, rad.Width / 2);
            Maus(rad, "MouseMove", rad.Width - 5, rad.Width / 2);
            // After release, moving back to the right edge is not sent: channel 4 keeps the colour
            // picked at x = 5, not the first red.
            Assert.NotEqual(rot, main.dmx.getWertOut(4));

            // The picker of the visual setup has no instance; dragging only shows the colour.
            DMXColorPicker wahl = new DMXColorPicker(null, null, "wählen", true, null, main);
            rad = wahl.Controls["pbFarben"];
            // This picker is built with no values object, no instance and no element; the drag
            // still changes farbe.
            Maus(rad, "MouseDown", rad.Width - 5, rad.Width / 2);
            Maus(rad, "MouseMove", 5, rad.Width / 2);
            Assert.NotEqual(rot, wahl.farbe.R);
        }

        [Fact]
        public void Masterinstanz_MitAbgeschaltetemKanal_SendetNurAufDieAktiven()
        {
            Masterelement master = (Masterelement)Knoten("Gesamtdimmer");
            // A bare instance of the master, built with only the dispatcher and the element.
            DMXInstanz instanz = new DMXInstanz(main.dmx, null, master, null, null, null, 1);
            // Switches off the second member channel. For all three controls below, channel 13
            // stays 0 while channel 4 follows the control.
            instanz.aktiveKanaele[1].wert = false;

            DMXColorPicker picker = new DMXColorPicker(new Instanzwerte(), instanz, "Farbe", true, master, main);
            Control rad = picker.Controls["pbFarben"];
            Maus(rad, "MouseDown", 5, rad.Width / 2);
            Maus(rad, "MouseMove", rad.Width - 5, rad.Width / 2);
            Assert.Equal(picker.farbe.R, main.dmx.getWertOut(4));
            Assert.Equal(0, main.dmx.getWertOut(13));

            // One range from 0 to 255 covers every trackbar value; setWerte is called after adding
            // it, so the control takes it in.
            master.dropdownwerte.Add(new DMXWert("Stufen", 0, 255));
            DMXDropDown liste = new DMXDropDown(new Instanzwerte(), instanz, "Liste", true, master, main);
            liste.setWerte();
            liste.trackBar.Value = 100;
            Assert.Equal(100, main.dmx.getWertOut(4));
            Assert.Equal(0, main.dmx.getWertOut(13));

            DMXSliderPicture bild = new DMXSliderPicture(new Instanzwerte(), instanz, "Bild", true, master, main);
            TrackBar schieber = (TrackBar)bild.Controls["slider"];
            // Setting Value from code raises no Scroll event in Windows Forms, so OnScroll is
            // invoked by reflection to make the control send.
            schieber.Value = 50;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(schieber, new object[] { EventArgs.Empty });
            Assert.Equal(50, main.dmx.getWertOut(4));
            Assert.Equal(0, main.dmx.getWertOut(13));
        }

        [Fact]
        public void Ablegen_Dropdown_WertAusserhalbAllerBereicheUndMasterOhneWerte()
        {
            DMXDropDown gobo = (DMXDropDown)Ablegen(Knoten("Gobo"), 20, 20);
            // The value 200 lies outside every gobo range. setWerte must still accept it, and the
            // trackbar must still send afterwards.
            gobo.instanzwerte.wert = 200;
            gobo.setWerte();
            gobo.trackBar.Value = 10;
            Assert.Equal(10, main.dmx.getWertOut(14));

            Masterelement master = (Masterelement)Knoten("Gesamtdimmer");
            master.gui = "Dropdown";
            // The master dropdown is dropped while it has no values; the range is added only
            // afterwards and setWerte is called again.
            DMXDropDown liste = (DMXDropDown)Ablegen(master, 200, 20);
            master.dropdownwerte.Add(new DMXWert("Stufen", 0, 255));
            liste.setWerte();
            liste.trackBar.Value = 100;
            Assert.Equal(100, main.dmx.getWertOut(4));
        }

        [Fact]
        public void TabMenue_BenenntUmUndFuegtHinzu_SteuerungenBleibenNachNeustart()
        {
            // Answers the name dialog with "Vorne".
            Timer antwort = new Timer();
            antwort.Interval = 100;
            // Stops itself on the first tick that finds the InputBox, so it answers only the
            // rename dialog.
            antwort.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "InputBox");
                if (box == null) return;
                antwort.Stop();
                box.Controls.OfType<TextBox>().First().Text = "Vorne";
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            antwort.Start();
            ContextMenuStrip menue = main.fdirekt.contextMenuStrip2;
            menue.Items.Cast<ToolStripItem>().First(i => i.Text == "Tab umbenennen").PerformClick();
            // Disposed once the rename has returned, since its ticks ran inside that dialog's
            // modal loop.
            antwort.Dispose();
            menue.Items.Cast<ToolStripItem>().First(i => i.Text == "Tab hinzufügen").PerformClick();
            // The added tab gets a panel that accepts drops, like the first one.
            Assert.Equal(2, main.fdirekt.tabControl1.TabPages.Count);
            Assert.True(TabPanel(1).AllowDrop);

            SpeichernUndNeustart();

            // The renamed first tab and the default name of the added tab, "Tab 2", both come back
            // after the restart.
            Assert.Equal(new[] { "Vorne", "Tab 2" }, main.fdirekt.tabControl1.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(new Point(340, 10), TabPanel(0).Controls.OfType<DMXSlider>().First(c => c.label.Text == "PAR Dimmer").Location);
        }

        [Fact]
        public void Positionierungspanel_ZiehenAufDemPadSendetDieKanaeleDesSpiegels()
        {
            TestUmgebung.Menue(main, "Extra", "Positionierungspanel").PerformClick();
            PosPanel fenster = Application.OpenForms.OfType<PosPanel>().Single();
            DMXSpiegel pad = fenster.Controls[0].Controls.OfType<DMXSpiegel>().Single();
            Control flaeche = pad.Controls["panel"];

            // Worked: a drag from (10, 10) to (30, 40) moves by (20, 30), so channel 11 gets 128 +
            // 20 = 148 and channel 12 gets 128 + 30 = 158.
            Maus(flaeche, "MouseDown", 10, 10);
            Maus(flaeche, "MouseMove", 30, 40);
            Maus(flaeche, "MouseUp", 30, 40);

            // The defaults are 128 on both axes.
            Assert.Equal(148, main.dmx.getWertOut(11));
            Assert.Equal(158, main.dmx.getWertOut(12));
        }

        [Fact]
        public void Soundgesteuert_MenueZeigtUndVerbirgtDasFenster()
        {
            ToolStripMenuItem item = TestUmgebung.Menue(main, "Ansicht", "Soundgesteuert");
            item.PerformClick();
            // The window's visibility is not assumed before the click; it must match the item's
            // check state, and the second click must flip it.
            bool sichtbar = main.fsound.Visible;
            Assert.Equal(item.Checked, sichtbar);
            item.PerformClick();
            Assert.Equal(!sichtbar, main.fsound.Visible);
        }
    }
}
