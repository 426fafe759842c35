/*
 * Drives each DMX output path of the program from the main window's menus and checks what reaches
 * the interface: bytes in files named by environment variables, UDP datagrams on the Art-Net port,
 * or the labels of the dummy window. Each test instance gets its own temporary folder, which the
 * constructor wires into the environment and Dispose deletes after closing whatever main window
 * the test left in main. Tests that open file dialogs start the Dialoge timer before the menu
 * click, so the dialogs' modal loops get answered from inside. In the output files, a channel's
 * value sits at byte index channel minus one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lichtsteuerung.Tests
{
    /// <summary>
    /// The jobs of the DMX output, each through the main window's menus on the shipped
    /// configuration, checked at the stand-in of the interface (stubs/uDMX.c, stubs/DMXFX5.c, a UDP
    /// listener for Art-Net, the Dummy window).
    /// </summary>
    public class DMXTests : IDisposable
    {
        /// <summary>
        /// Unique per class instance, and xUnit builds a new instance for each test, so no two
        /// tests share output or project files.
        /// </summary>
        private readonly string ordner = Path.Combine(Path.GetTempPath(), "dmxtests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each test sets this to the window it opened or restarted; Dispose closes that one and
        /// skips closing when a test failed before opening any.
        /// </summary>
        private MainForm main;

        public DMXTests()
        {
            // Created first, since every output and input path set below is a file inside this
            // folder.
            Directory.CreateDirectory(ordner);
            // The stand-ins read these at every call.
            Environment.SetEnvironmentVariable("UDMX_OUT", Path.Combine(ordner, "udmx_out.bin"));
            Environment.SetEnvironmentVariable("UDMX_LOG", Path.Combine(ordner, "udmx.log"));
            Environment.SetEnvironmentVariable("FX5_OUT", Path.Combine(ordner, "fx5_out.bin"));
            Environment.SetEnvironmentVariable("FX5_IN", Path.Combine(ordner, "fx5_in.txt"));
        }

        public void Dispose()
        {
            if (main != null)
                TestUmgebung.Schliessen(main);
            // The recursive delete also removes any project file the test saved here.
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Throws if nothing has written the file yet. Index i holds channel i + 1, e.g. index 6 is
        /// channel 7.
        /// </summary>
        private byte[] Ausgabe(string datei)
        {
            return File.ReadAllBytes(Path.Combine(ordner, datei));
        }

        /// <summary>
        /// Last() picks the most recently opened form of that type and throws when none is open.
        /// </summary>
        private static T Fenster<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Answers Mono's file dialogs with the given file and closes message boxes, from a timer
        /// that keeps ticking inside their modal loops.
        /// </summary>
        private static Timer Dialoge(string datei)
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, which a modal
            // dialog keeps pumping, so the handler runs while the dialog is up.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because closing a form removes it from OpenForms while
                // the loop is still running.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Dialog forms are recognised as types nested in MessageBox or CommonDialog,
                    // not by their titles.
                    if (f.GetType().DeclaringType == typeof(MessageBox))
                        f.Close();
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        // The editable combo box takes the file name; the button is whichever of
                        // Open or Save the dialog shows, so one handler serves both kinds.
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                        f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    }
                }
            };
            timer.Start();
            // It keeps answering every dialog with the same file until the caller disposes it,
            // which stops it.
            return timer;
        }

        private void ProjektSpeichernUndLaden()
        {
            string datei = Path.Combine(ordner, "projekt.xml");
            // One timer answers both dialogs, so the project is saved to and reopened from the
            // same file.
            using (Timer t = Dialoge(datei))
            {
                TestUmgebung.Menue(main, "Datei", "Speichern unter").PerformClick();
                TestUmgebung.Menue(main, "Datei", "Öffnen").PerformClick();
            }
        }

        [Fact]
        public void Schnittstellenauswahl_sendet_an_uDMX_und_wird_beim_Neustart_wiederhergestellt()
        {
            main = TestUmgebung.Hauptfenster();
            TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "uDMX").PerformClick();
            // Worked: channel 7 gets 99; the two-channel command splits 1000 into high byte 3 on
            // channel 8 and low byte 232 on channel 9, since 3 * 256 + 232 = 1000.
            main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 7 }, 99), new DMXBefehl(new int[] { 8, 9 }, 1000) });
            TestUmgebung.Warte(200);
            byte[] werte = Ausgabe("udmx_out.bin");
            // Skip(6) starts at channel 7, so the three bytes are channels 7, 8 and 9.
            Assert.Equal(new byte[] { 99, 3, 232 }, werte.Skip(6).Take(3).ToArray());

            // "aktualisiere Com Ports" keeps the active interface checked.
            TestUmgebung.Menue(main, "Datei", "aktualisiere Com Ports").PerformClick();
            Assert.True(TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "uDMX").Checked);

            // The restart can only restore uDMX because the configuration is saved before closing.
            TestUmgebung.Menue(main, "Datei", "Konfiguration speichern").PerformClick();
            TestUmgebung.Schliessen(main);
            main = TestUmgebung.Neustart();
            Assert.Equal("uDMX", main.dmx.getComName());
            Assert.True(TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "uDMX").Checked);
            // Only the restored interface is checked in the menu; the dummy entry is not.
            Assert.False(TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "DMX Dummy").Checked);
        }

        [Fact]
        public void Dummyfenster_zeigt_gesendete_Werte()
        {
            // The string overload shows nothing before the window exists or before any list.
            using (DMXDummy leer = new DMXDummy())
            {
                Assert.Equal("nicht angezeigt", leer.SendData("x"));
                leer.Show();
                Assert.Equal("nicht angezeigt", leer.SendData("x"));
            }
            main = TestUmgebung.Hauptfenster();
            TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "DMX Dummy").PerformClick();
            // Worked: 300 = 1 * 256 + 44, so channel 20 shows 1 and channel 21 shows 44.
            main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 12 }, 77), new DMXBefehl(new int[] { 20, 21 }, 300) });
            TestUmgebung.Warte(100);
            DMXDummy dummy = Fenster<DMXDummy>();
            Assert.True(dummy.Visible);
            // The labels inside the dummy's first control are indexed by channel number, so
            // labels[12] belongs to channel 12.
            Control.ControlCollection labels = dummy.Controls[0].Controls;
            Assert.Equal("12:77", labels[12].Text);
            Assert.Equal("20:1", labels[20].Text);
            Assert.Equal("21:44", labels[21].Text);
            // Once a list has been shown, the string overload returns "ok" and leaves the channel
            // labels as they were.
            Assert.Equal("ok", dummy.SendData("x"));
            Assert.Equal("12:77", labels[12].Text);
        }

        [Fact]
        public void ArtNet_Knoten_neu_empfaengt_ArtDmx_und_geloescht_nicht_mehr()
        {
            main = TestUmgebung.Hauptfenster();
            using (UdpClient empfaenger = new UdpClient(new IPEndPoint(IPAddress.Loopback, 6454)))
            {
                // With a 2 s timeout, Receive throws SocketException when nothing arrives; the
                // later checks use that throw as proof that no packet was sent.
                empfaenger.Client.ReceiveTimeout = 2000;
                TestUmgebung.Menue(main, "Datei", "Art-Net konfigurieren").PerformClick();
                ArtNetKonfig konfig = Fenster<ArtNetKonfig>();
                TestUmgebung.Feld(konfig, "tbIP").Text = "127.0.0.1";
                TestUmgebung.Feld(konfig, "tbUniverse").Text = "3";
                ((Button)TestUmgebung.Feld(konfig, "bNeu")).PerformClick();
                TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "Art-Net").PerformClick();
                main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 1 }, 200), new DMXBefehl(new int[] { 512 }, 5) });

                IPEndPoint absender = null;
                byte[] paket = empfaenger.Receive(ref absender);
                // 530 bytes = an 18-byte ArtDmx header + 512 channel bytes.
                Assert.Equal(530, paket.Length);
                Assert.Equal("Art-Net\0", System.Text.Encoding.ASCII.GetString(paket, 0, 8));
                // The opcode is little-endian in bytes 8 and 9; 0x5000 is ArtDmx.
                Assert.Equal(0x5000, paket[8] + paket[9] * 256);
                // Byte 14 carries the universe typed into the form, here 3.
                Assert.Equal(3, paket[14]);
                Assert.Equal(200, paket[18]);
                // Channel data starts at byte 18, so channel 1 is byte 18 and channel 512 is byte
                // 18 + 511 = 529.
                Assert.Equal(5, paket[529]);

                ListBox liste = (ListBox)TestUmgebung.Feld(konfig, "lbClients");
                // The node added above is the only entry, so index 0 selects it for deletion.
                liste.SelectedIndex = 0;
                ((Button)TestUmgebung.Feld(konfig, "bLoeschen")).PerformClick();
                main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 1 }, 100) });
                Assert.Equal(0, liste.Items.Count);
                // A send after the deletion must yield no datagram within the 2 s timeout.
                Assert.Throws<SocketException>(() => empfaenger.Receive(ref absender));

                // A universe that is no number adds no node that would send unlisted.
                TestUmgebung.Feld(konfig, "tbUniverse").Text = "";
                // Pressing Neu with an empty universe raises exactly one dialog and adds nothing
                // to the list.
                Assert.Single(TestUmgebung.MitDialog(() => ((Button)TestUmgebung.Feld(konfig, "bNeu")).PerformClick()));
                Assert.Empty(liste.Items);
                main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 1 }, 100) });
                Assert.Throws<SocketException>(() => empfaenger.Receive(ref absender));
                konfig.Close();
            }
        }

        [Fact]
        public void uDMX_Konfiguration_ruft_Configure_auf()
        {
            main = TestUmgebung.Hauptfenster();
            TestUmgebung.Menue(main, "Datei", "uDMX Konfiguration").PerformClick();
            // Only the trace in the log file is checked, a line that equals "Configure".
            Assert.Contains("Configure", File.ReadAllLines(Path.Combine(ordner, "udmx.log")));
        }

        [Fact]
        public void Werte_auf_Kanaele_schreiben_schaltet_Kanal_2_um()
        {
            main = TestUmgebung.Hauptfenster();
            TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "DMX FX5").PerformClick();
            ToolStripMenuItem schreiben = TestUmgebung.Menue(main, "Extra", "Werte auf Kanäle schreiben");
            // Each click toggles channel 2: the first writes 255 at index 1, the second writes 0.
            schreiben.PerformClick();
            Assert.Equal(255, Ausgabe("fx5_out.bin")[1]);
            schreiben.PerformClick();
            Assert.Equal(0, Ausgabe("fx5_out.bin")[1]);
        }

        [Fact]
        public void Mapping_gibt_DMX_FX5_Eingang_auf_Ausgangskanaele_und_wird_im_Projekt_gespeichert()
        {
            main = TestUmgebung.Hauptfenster();
            TestUmgebung.Menue(main, "Datei", "DMX Schnittstellenauswahl", "DMX FX5").PerformClick();
            // The form gets one input channel, 5, added twice with output channels 30 and 31;
            // Mapping verwenden then switches the mapping on.
            TestUmgebung.Menue(main, "Bearbeiten", "DMXIN - Out", "Mapping eingeben").PerformClick();
            MappingForm form = Fenster<MappingForm>();
            TestUmgebung.Feld(form, "tbInKanal").Text = "5";
            TestUmgebung.Feld(form, "tbOutKanal").Text = "30";
            ((Button)TestUmgebung.Feld(form, "bHinzufuegen")).PerformClick();
            TestUmgebung.Feld(form, "tbOutKanal").Text = "31";
            ((Button)TestUmgebung.Feld(form, "bHinzufuegen")).PerformClick();
            form.Close();
            TestUmgebung.Menue(main, "Bearbeiten", "DMXIN - Out", "Mapping verwenden").PerformClick();

            // The input line gives a channel and then a value, here 200 on channel 5. Writing the
            // file, not a method call, starts the transfer, so the test waits before reading the
            // output.
            File.WriteAllText(Path.Combine(ordner, "fx5_in.txt"), "5 200\n");
            TestUmgebung.Warte(400);
            // Skip(29) reads channels 30 and 31, both carrying the mapped 200.
            Assert.Equal(new byte[] { 200, 200 }, Ausgabe("fx5_out.bin").Skip(29).Take(2).ToArray());

            // Saved in the project and loaded back, the mapping still works.
            ProjektSpeichernUndLaden();
            // A new value, 17, shows that the reloaded mapping is working and that the bytes are
            // not the 200 left from before.
            File.WriteAllText(Path.Combine(ordner, "fx5_in.txt"), "5 17\n");
            TestUmgebung.Warte(400);
            Assert.Equal(new byte[] { 17, 17 }, Ausgabe("fx5_out.bin").Skip(29).Take(2).ToArray());
        }

        [Fact]
        public void Szene_speichert_aktuelle_Werte_und_sendet_sie_beim_Klick_wieder()
        {
            main = TestUmgebung.Hauptfenster();
            main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 7 }, 42), new DMXBefehl(new int[] { 8, 9 }, 1000) });
            // Incremented first, so the new scene gets an id that is not yet in use.
            main.stateIdCount++;
            DMXState szene = new DMXState("Probe", main.fszenen.stateMenu, main, main.fszenen.pbSzenen, main.stateIdCount, main.dmx);
            main.fszenen.pButton.Controls.Add(szene);
            main.fszenen.stateContextMenu = szene;
            ToolStripItem setzen = main.fszenen.stateMenu.Items.Cast<ToolStripItem>().First(i => i.Text == "aktuelle Einstellungen als Zustand setzen");
            // Raises the private click handler with the "aktuelle Einstellungen als Zustand
            // setzen" item. That stores the current 42 on channel 7 and 1000 on channels 8 and 9
            // into the scene set as stateContextMenu.
            TestUmgebung.Privat(main.fszenen, "stateMenuItemClicked", main.fszenen.stateMenu, new ToolStripItemClickedEventArgs(setzen));

            ProjektSpeichernUndLaden();
            // Zeroes the channels, so any value seen afterwards can only come from the scene.
            main.dmx.SendData(new List<DMXBefehl> { new DMXBefehl(new int[] { 7 }, 0), new DMXBefehl(new int[] { 8, 9 }, 0) });
            // After reopening, the scene is looked up again by its text; Single also requires it
            // to appear only once.
            szene = main.fszenen.pButton.Controls.OfType<DMXState>().Single(s => s.Text == "Probe");
            TestUmgebung.Privat(szene, "mouseClick", szene, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // On the first channel of the pair getWertOut returns the whole 1000, while channel 9
            // returns its low byte, 232.
            Assert.Equal(42, main.dmx.getWertOut(7));
            Assert.Equal(1000, main.dmx.getWertOut(8));
            Assert.Equal(232, main.dmx.getWertOut(9));
        }
    }
}
