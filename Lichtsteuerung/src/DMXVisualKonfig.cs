/*
 * Edits the VisualKonfiguration of one DMXGruppe tree node. The constructor fills the channel
 * comboboxes with the group's child DMXElement nodes, selects the channels already stored, and
 * copies the stored numbers into the controls. Each control handler then writes its value straight
 * back into visualkonfig, so every change takes effect at once, with no separate save step.
 * Handlers for position, angle, pan and tilt also rebuild the lights of dmxVisual when one was
 * passed in. For the "Bar" type they first push the group's settings into every configuration in
 * visualkonfig.vks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SOLSALIN;

namespace Lichtsteuerung
{
    public partial class DMXVisualKonfig : Form
    {
        /// <summary>
        /// Colour picker placed in the colour box; its colour is used when button1_Click adds an
        /// entry.
        /// </summary>
        private DMXColorPicker cp = null;
        private VisualKonfiguration visualkonfig = null;
        /// <summary>
        /// Rebuilt each time another colour channel is chosen; button1_Click reads its start
        /// control for the DMX value range.
        /// </summary>
        private DMXInstanz instanz = null;
        private MainForm mainform = null;
        private DMXVisual dmxVisual = null;
        private DMXGruppe gruppe = null;
        /// <summary>
        /// Set while a mouse button is held on panel1 (pan dial); mousedown2 does the same for
        /// panel2 (tilt dial), so the two dials never react to each other's drags.
        /// </summary>
        private bool mousedown = false;
        private bool mousedown2 = false;

        public DMXVisualKonfig(TreeNode node,MainForm mainform,DMXVisual dmxVisual)
        {
            InitializeComponent();
            this.mainform = mainform;
            this.dmxVisual = dmxVisual;
            // The picker is placed to the right of the channel combobox before that combobox is
            // widened. With the designer width of 175 and Left 9, cp.Left is 9 + 175 + 20 = 204.
            cp = new DMXColorPicker(null, null, "wählen", true, null, mainform);
            cp.Left = cbColorPickerKanal.Left + cbColorPickerKanal.Width + 20;
            cbColorPickerKanal.Width = cp.Width;
            cp.Top = 50;
            gbFarbe.Controls.Add(cp);
            // The node must be a DMXGruppe and each child a DMXElement; any other node type fails
            // these casts with an exception.
            gruppe = (DMXGruppe)node;
            visualkonfig = gruppe.visualkonfig;
            List<DMXElement> elements = new List<DMXElement>();
            foreach(TreeNode treenode in node.Nodes)
            {
                DMXElement element = (DMXElement)treenode;
                elements.Add(element);
                cbColorPickerKanal.Items.Add(element);
                cbKanalPan.Items.Add(element);
                coboDimmer.Items.Add(element);
                coboRot.Items.Add(element);
                coboGruen.Items.Add(element);
                coboBlau.Items.Add(element);
                coboShutter.Items.Add(element);
            }
            // Lists every group under the first root node as a source for copying colour entries,
            // so this group itself appears too.
            foreach (TreeNode geraete_node in mainform.tvElements.Nodes[0].Nodes)
            {
                cbUebernahmeVonGeraet.Items.Add((DMXGruppe)geraete_node);
            }
            // Only section 0 is read here, because nudAbschnittnummer starts at 1 and the RGB
            // comboboxes show that section first. A null result leaves all three comboboxes empty.
            RGBKanal rgb= visualkonfig.getRGBKanal(0);
            foreach (DMXElement element in elements)
            {
                if(element == visualkonfig.movekanal)
                {
                    // Assigning SelectedItem raises the matching SelectedIndexChanged handler,
                    // which writes the same element back into visualkonfig. For the colour
                    // channel, this also builds the first DMXInstanz.
                    cbKanalPan.SelectedItem = element;
                }
                if(element == visualkonfig.farbekanal)
                {
                    cbColorPickerKanal.SelectedItem = element;
                }
                if (element == visualkonfig.dimmerkanal)
                {
                    coboDimmer.SelectedItem = element;
                }
                if (element == visualkonfig.shutterkanal)
                {
                    coboShutter.SelectedItem = element;
                }
                if (rgb != null && element == rgb.rotkanal)
                {
                    coboRot.SelectedItem = element;
                }
                if (rgb != null && element == rgb.gruenkanal)
                {
                    coboGruen.SelectedItem = element;
                }
                if (rgb != null && element == rgb.blaukanal)
                {
                    coboBlau.SelectedItem = element;
                }
            }
            // String equality compares by value. A stored type that is none of the four entries
            // leaves nothing selected, and the group boxes keep their designer visibility.
            foreach (String s in coboTyp.Items)
            {
                if(s == visualkonfig.geraetetyp)
                {
                    // Raises coboTyp_SelectedIndexChanged, which shows or hides the boxes for the
                    // stored type.
                    coboTyp.SelectedItem = s;
                    break;
                }
            }
            foreach (FarbeDMXWert farbenwert in gruppe.visualkonfig.farbenwertliste)
            {
                lbFarbenDMXWerte.Items.Add(farbenwert);
            }
            // Setting Text raises tbPanGrad_TextChanged, which parses the number back into pangrad
            // and turns the box white.
            tbPanGrad.Text = "" + gruppe.visualkonfig.pangrad;
            tbTiltGrad.Text = "" + gruppe.visualkonfig.tiltgrad;
            // Each Value assignment that differs from the control's current value raises its
            // ValueChanged handler. That handler writes the value back and, for position and
            // angle, may already rebuild the lights in dmxVisual. A stored value outside the
            // control's Minimum..Maximum makes NumericUpDown throw.
            nudPan.Value = (decimal)gruppe.visualkonfig.startPan;
            nudTilt.Value = (decimal)gruppe.visualkonfig.startTilt;
            nudPosx.Value = (decimal)visualkonfig.posx;
            nupPosy.Value = (decimal)visualkonfig.posy;
            nupPosz.Value = (decimal)visualkonfig.posz;
            nupWinkel.Value = (decimal)visualkonfig.winkel;
            nudBreiteBar.Value = (decimal)visualkonfig.breiteBar;
            cbAnzeigen.Checked = visualkonfig.anzeigen;
            // nudAnzahlAbschnitte has a Minimum of 1, so a stored 0 or negative count is first
            // raised to 1; without this the Value assignment below would throw.
            if(visualkonfig.anzahlAbschnitte < 1)
            {
                visualkonfig.anzahlAbschnitte = 1;
            }
            nudAnzahlAbschnitte.Value = visualkonfig.anzahlAbschnitte;
            nudAbschnittnummer.Maximum = visualkonfig.anzahlAbschnitte;
            // Called explicitly because the assignment above raises no ValueChanged when the count
            // equals the designer default of 1. In that case nudAnzahlAbschnitte_ValueChanged
            // would never size the RGB channel list.
            visualkonfig.setAnzahlRGBKanaele(visualkonfig.anzahlAbschnitte);
            nudLangsam.Value = visualkonfig.shutterLangsam;
            nudSchnell.Value = visualkonfig.shutterSchnell;
            nudHerzLangsam.Value = visualkonfig.shutterFrequenzLangsam;
            nudHerzSchnell.Value = visualkonfig.shutterFrequenzSchnell;
        }
        // übernimmt die gewählten Farben und Kanäle in Liste
        private void button1_Click(object sender, EventArgs e)
        {
            // The button is enabled only after a colour channel is selected, and that selection
            // also creates instanz.
            FarbeDMXWert farbenwert = new FarbeDMXWert();
            DMXElement element = (DMXElement)cbColorPickerKanal.SelectedItem;
            if (element == null)
            {
                MessageBox.Show("Bitte zuerst den zugehörigen Kanal auswählen.");
                return;
            }
            farbenwert.wertvon = instanz.iwStart.wert;
            farbenwert.wertbis = instanz.iwStart.wert;
            // Only a channel whose gui is "Dropdown" has a DMXDropDown start control. If that
            // dropdown has no selection, wert_drop is null and the text boxes are used.
            DMXWert wert_drop = element.gui == "Dropdown" ? (DMXWert)((DMXDropDown)instanz.start).comboBox.SelectedItem : null;
            // A dropdown channel takes the von..bis range of the chosen entry. Any other channel
            // uses the text boxes; text that is not a number or lies outside -32768..32767 shows a
            // message and adds nothing.
            if (wert_drop != null)
            {
                farbenwert.wertvon = wert_drop.von;
                farbenwert.wertbis = wert_drop.bis;
            }
            else
            {

                try
                {
                    // An empty text box also throws here, a FormatException, and ends in the same
                    // message.
                    farbenwert.wertvon = Convert.ToInt16(tbVon.Text);
                    farbenwert.wertbis = Convert.ToInt16(tbBis.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Die Eingabe kann nicht in eine Zahl umgewandelt werden.");
                    return;
                }
            }
            // Keeps the picker's red, green and blue but sets alpha to 100 of 255, so the stored
            // colour is about 39 % opaque.
            farbenwert.farbe = Color.FromArgb(100, cp.farbe);
            // The list box and farbenwertliste receive the same object in the same order, so
            // bLoeschen_Click can remove an entry from both by reference.
            lbFarbenDMXWerte.Items.Add(farbenwert);
            visualkonfig.farbenwertliste.Add(farbenwert);
        }

        private void cbColorPickerKanal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbColorPickerKanal.SelectedItem == null)
            {
                // A cleared selection only disables the button; farbekanal and the current instanz
                // stay as they were.
                bSetFarbenWert.Enabled = false;
                return;
            }
            else
            {
                bSetFarbenWert.Enabled = true;
            }
            visualkonfig.farbekanal = (DMXElement)cbColorPickerKanal.SelectedItem;
            // A new DMXInstanz is built for the selected colour channel, and its start control is
            // placed 10 px below the channel combobox; the control of the previous channel goes.
            if (instanz != null)
            {
                ((UserControl)instanz.start).Dispose();
            }
            instanz = new DMXInstanz(mainform.dmx,null, visualkonfig.farbekanal, null, null, mainform,0);
            gbFarbe.Controls.Add((UserControl)instanz.start);
            ((UserControl)instanz.start).Left = cbColorPickerKanal.Left;
            ((UserControl)instanz.start).Top = cbColorPickerKanal.Top + cbColorPickerKanal.Height + 10;
            IUserControl w = (IUserControl)instanz.start;
            // Called only after the control is placed in gbFarbe.
            w.setWerte();
        }

        private void cbPanKanal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores null when the selection is cleared.
            visualkonfig.movekanal = (DMXElement)cbKanalPan.SelectedItem;
        }

        private void tbPanGrad_TextChanged(object sender, EventArgs e)
        {
            // An empty box is marked but shows no message, so clearing the field to retype does
            // not open a dialog. pangrad keeps its last value.
            if(tbPanGrad.Text == "")
            {
                tbPanGrad.BackColor = Color.MistyRose;
                return;
            }
            try
            {
                // Runs on every keystroke; a lone "-" typed first for a negative number fails the
                // parse and shows the message before the digits follow.
                visualkonfig.pangrad = Convert.ToInt32(tbPanGrad.Text);
                tbPanGrad.BackColor = Color.White;
            }
            catch (Exception)
            {
                tbPanGrad.BackColor = Color.MistyRose;
                MessageBox.Show("Die Eingabe kann nicht in eine Zahl umgewandelt werden.");
            }
        }

        private void tbTiltGrad_TextChanged(object sender, EventArgs e)
        {
            // Same rules as tbPanGrad_TextChanged, applied to tiltgrad.
            if (tbTiltGrad.Text == "")
            {
                tbTiltGrad.BackColor = Color.MistyRose;
                return;
            }
            try
            {
                visualkonfig.tiltgrad = Convert.ToInt32(tbTiltGrad.Text);
                tbTiltGrad.BackColor = Color.White;
            }
            catch (Exception)
            {
                tbTiltGrad.BackColor = Color.MistyRose;
                MessageBox.Show("Die Eingabe kann nicht in eine Zahl umgewandelt werden.");
            }
        }

        // erstellt je nach Geräteart verschiedene Optionen
        private void coboTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is read without a null check, so this handler expects an entry to be
            // selected whenever it runs.
            String typ = coboTyp.SelectedItem.ToString();
            visualkonfig.geraetetyp = typ;
            if (typ == "Moving Head" || typ == "Scanner")
            {
                // gbBewegung is hidden only in the Bar branch; switching from "Moving Head" to
                // "Spot" leaves it as it was.
                gbBewegung.Visible = true;                
            }
            if(typ == "Bar")
            {
                gbFarbe.Visible = false;
                nudAnzahlAbschnitte.Visible = true;
                gbBewegung.Visible = false;
                // gbBar takes the place of gbBewegung, which is hidden just above, so the two
                // boxes share one spot on the form.
                gbBar.Left = gbBewegung.Left;
                gbBar.Top = gbBewegung.Top;
                gbBar.Visible = true;
                nudAbschnittnummer.Visible = true;
            }
            else
            {
                gbFarbe.Visible = true;
                gbBar.Visible = false;
                // Outside Bar mode the RGB comboboxes always edit section 1, whatever number was
                // chosen before.
                nudAbschnittnummer.Visible = false;
            }
        }
        //entferne Farbwert aus Liste und von visualkonfig
        private void bLoeschen_Click(object sender, EventArgs e)
        {
            // The model is updated first, while SelectedItem still refers to the entry; removing
            // it from the list box changes the selection.
            visualkonfig.farbenwertliste.Remove((FarbeDMXWert)lbFarbenDMXWerte.SelectedItem);
            lbFarbenDMXWerte.Items.Remove(lbFarbenDMXWerte.SelectedItem);
        }

        // wenn Positionen sich ändern Lichtquellen anpassen
        private void nudPosx_ValueChanged(object sender, EventArgs e)
        {
            visualkonfig.posx = (float)nudPosx.Value;
            if (dmxVisual != null)
            {
                // Bar sections are brought up to date before the lights are rebuilt, so the
                // rebuilt lights use the new position.
                if(visualkonfig.geraetetyp == "Bar")
                {
                    aktualisiereBarAbschnitte();
                }
                // All three coordinates are read from the controls, not only the one that changed.
                dmxVisual.changePosition(gruppe.id, (double)nudPosx.Value, (double)nupPosy.Value, (double)nupPosz.Value);
                // Lights are removed and then added again; addLights runs after every change to
                // position, angle, pan or tilt.
                dmxVisual.loescheLichtquellen();
                dmxVisual.addLights();
            }
        }

        private void cbAnzeigen_CheckedChanged(object sender, EventArgs e)
        {
            visualkonfig.anzeigen = cbAnzeigen.Checked;
        }

        private void nupPosy_ValueChanged(object sender, EventArgs e)
        {
            // Same sequence as nudPosx_ValueChanged, for the y coordinate.
            visualkonfig.posy = (float)nupPosy.Value;
            if (dmxVisual != null)
            {
                if (visualkonfig.geraetetyp == "Bar")
                {
                    aktualisiereBarAbschnitte();
                }
                dmxVisual.changePosition(gruppe.id, (double)nudPosx.Value, (double)nupPosy.Value, (double)nupPosz.Value);
                dmxVisual.loescheLichtquellen();
                dmxVisual.addLights();
            }
        }

        private void nupPosz_ValueChanged(object sender, EventArgs e)
        {
            // Same sequence as nudPosx_ValueChanged, for the z coordinate.
            visualkonfig.posz = (float)nupPosz.Value;
            if (dmxVisual != null)
            {
                if (visualkonfig.geraetetyp == "Bar")
                {
                    aktualisiereBarAbschnitte();
                }
                dmxVisual.changePosition(gruppe.id, (double)nudPosx.Value, (double)nupPosy.Value, (double)nupPosz.Value);
                dmxVisual.loescheLichtquellen();
                dmxVisual.addLights();
            }
        }

        private void nupWinkel_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the position handlers, this one does not call changePosition; only the lights
            // are rebuilt.
            visualkonfig.winkel = (float)nupWinkel.Value;
            if (dmxVisual != null)
            {
                if (visualkonfig.geraetetyp == "Bar")
                {
                    aktualisiereBarAbschnitte();
                }
                dmxVisual.loescheLichtquellen();
                dmxVisual.addLights();
            }
        }

        private void coboDimmer_SelectedIndexChanged(object sender, EventArgs e)
        {
            visualkonfig.dimmerkanal = (DMXElement)coboDimmer.SelectedItem;
        }

        // entsprechenden RGB Kanal für Kanal in Dropdown setzen
        private void coboRot_SelectedIndexChanged(object sender, EventArgs e)
        {
            // nudAbschnittnummer counts from 1 and getRGBKanal from 0. Section 3 therefore edits
            // index 2. A cleared selection stores null for red.
            visualkonfig.getRGBKanal(((int)nudAbschnittnummer.Value) - 1).rotkanal = (DMXElement)coboRot.SelectedItem;
        }

        private void coboGruen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index rule as coboRot_SelectedIndexChanged, for the green channel.
            visualkonfig.getRGBKanal(((int)nudAbschnittnummer.Value) - 1).gruenkanal = (DMXElement)coboGruen.SelectedItem;
        }

        private void coboBlau_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index rule as coboRot_SelectedIndexChanged, for the blue channel.
            visualkonfig.getRGBKanal(((int)nudAbschnittnummer.Value) - 1).blaukanal = (DMXElement)coboBlau.SelectedItem;
        }

        //übernehme die Farbwerte von anderem Gerät
        private void cbUebernahmeVonGeraet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever another group is selected; choosing the entry already selected raises
            // no event and opens no dialog.
            InputDialog dialog = new InputDialog();
            dialog.Text = "Definitionen wirklich von diesem Gerät übernehmen?";
            DialogResult result = dialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // The old list is emptied first, so the copy replaces the entries instead of
                // appending to them. Nothing changes unless the dialog returns OK.
                // The source entries are copied before, as the source may be this device.
                VisualKonfiguration vc = ((DMXGruppe)cbUebernahmeVonGeraet.SelectedItem).visualkonfig;
                List<FarbeDMXWert> farben = new List<FarbeDMXWert>(vc.farbenwertliste);
                visualkonfig.farbenwertliste.Clear();
                lbFarbenDMXWerte.Items.Clear();
                foreach(FarbeDMXWert farbe in farben)
                {
                    visualkonfig.farbenwertliste.Add(farbe);
                    lbFarbenDMXWerte.Items.Add(farbe);
                }
            }
        }

        // Pan und Tilt Winkel anpassen und geänderten Wert geben
        private void nudPan_ValueChanged(object sender, EventArgs e)
        {
            // The control allows 0..360, and the modulo maps 360 to 0, so startPan stays in 0..360
            // exclusive. The dial drag also lands here through nudPan.Value.
            visualkonfig.startPan = (float)nudPan.Value%360.0f;
            if(dmxVisual != null)
            {
                if(visualkonfig.geraetetyp == "Bar")
                {
                    aktualisiereBarAbschnitte();
                }
                dmxVisual.loescheLichtquellen();
                dmxVisual.addLights();
            }
            
        }

        private void nudTilt_ValueChanged(object sender, EventArgs e)
        {
            // Same as nudPan_ValueChanged, for startTilt.
            visualkonfig.startTilt = (float)nudTilt.Value%360.0f;
            if(dmxVisual != null)
            {
                if (visualkonfig.geraetetyp == "Bar")
                {
                    aktualisiereBarAbschnitte();
                }
                dmxVisual.loescheLichtquellen();
                dmxVisual.addLights();
            }
            
        }

        // Kreisscheibe zeichnen
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Shared by both dials; the sender decides whether the red pointer shows pan or tilt.
            Panel panel = (Panel)sender;
            int halbeBreite = panel.Width / 2;
            int halbeHoehe = panel.Height / 2;
            Pen p = new Pen(Color.Black);
            // Circle inset by 10 px, then horizontal, vertical and both diagonal guide lines
            // through the centre.
            e.Graphics.DrawEllipse(p, 10, 10, panel.Width - 20, panel.Height - 20);
            e.Graphics.DrawLine(p, 0, halbeHoehe, panel.Width, halbeHoehe);
            e.Graphics.DrawLine(p, halbeBreite, 0, halbeBreite, panel.Height);
            e.Graphics.DrawLine(p, 0, 0, panel.Width, panel.Height);
            e.Graphics.DrawLine(p, panel.Width, 0, 0, panel.Height);
            Pen p2 = new Pen(Color.Red);
            if (panel == panel1)
            {
                
                // The sine is subtracted because screen y grows downward, so angles turn
                // counterclockwise from the right. On the 100 × 100 panel, 90° gives cos 0 and sin
                // 1, so the pointer ends at (50, 0), the top centre.
                e.Graphics.DrawLine(p2, halbeBreite, halbeHoehe, halbeBreite + Mathf.Cos((float)nudPan.Value * Mathf.PI / 180.0f) * halbeBreite, halbeHoehe - Mathf.Sin((float)nudPan.Value * Mathf.PI / 180.0f) * halbeHoehe);
            }
            else
            {
                // Same pointer drawn from nudTilt for panel2.
                e.Graphics.DrawLine(p2, halbeBreite, halbeHoehe, halbeBreite + Mathf.Cos((float)nudTilt.Value * Mathf.PI / 180.0f) * halbeBreite, halbeHoehe - Mathf.Sin((float)nudTilt.Value * Mathf.PI / 180.0f) * halbeHoehe);
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the press is recorded; panel1_MouseMove changes the angle while the flag is
            // set.
            mousedown = true;
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown = false;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousedown)
            {
                // Mouse position relative to the panel centre, with y flipped to match the Paint
                // drawing. Integer division gives a centre of 50 on the 100 px panel.
                double x = e.X - panel1.Width / 2;
                double y = panel1.Height / 2 - e.Y;
                // Atan2 returns -180..180 degrees. Worked example: the mouse at (50, 90) gives x =
                // 0 and y = -40, so -90, which the step below turns into 270.
                double winkel = Math.Atan2(y, x) * 180 / Math.PI;
                if (winkel < 0)
                {
                    winkel = winkel + 360.0;
                }
                if (winkel > 360)
                {
                    winkel = winkel % 360.0;
                }
                // Angles are accepted only inside the control's 0..360 range; outside that, the
                // value is not set.
                if ((decimal)winkel >= nudPan.Minimum && (decimal)winkel <= nudPan.Maximum)
                {
                    visualkonfig.startPan = (float)winkel;
                    // Raises nudPan_ValueChanged, which stores startPan again with the modulo and
                    // rebuilds the lights.
                    nudPan.Value = (decimal)winkel;
                }
                // Repaints the pointer during the drag; nudPan_ValueChanged does not invalidate
                // the dial itself.
                panel1.Invalidate();
            }
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown2 = true;
        }

        private void panel2_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown2 = false;
        }

        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousedown2)
            {
                // Same computation as panel1_MouseMove, writing to startTilt and nudTilt.
                double x = e.X - panel2.Width / 2;
                double y = panel2.Height / 2 - e.Y;
                double winkel = Math.Atan2(y, x) * 180 / Math.PI;
                if (winkel < 0)
                {
                    winkel = winkel + 360.0;
                }
                if (winkel > 360)
                {
                    winkel = winkel % 360.0;
                }
                if ((decimal)winkel >= nudTilt.Minimum && (decimal)winkel <= nudTilt.Maximum)
                {
                    visualkonfig.startTilt = (float)winkel;
                    nudTilt.Value = (decimal)winkel;
                }
                panel2.Invalidate();
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Only the stored width changes here; no lights are rebuilt.
            visualkonfig.breiteBar = (float)nudBreiteBar.Value;
        }
        // passe Anzahl der Abschnitte an
        private void nudAnzahlAbschnitte_ValueChanged(object sender, EventArgs e)
        {
            // Raised by the constructor and by the user; visualkonfig.anzahlAbschnitte is written
            // before the RGB list is resized.
            visualkonfig.anzahlAbschnitte = (int)nudAnzahlAbschnitte.Value;
            nudAbschnittnummer.Minimum = 1;
            // Lowering the Maximum below the current section number clamps that number and raises
            // nudAbschnittnummer_ValueChanged. With 5 sections and section 5 shown, choosing 3
            // switches the comboboxes to section 3.
            nudAbschnittnummer.Maximum = (int)nudAnzahlAbschnitte.Value;
            // Called after the section-number bounds change, so the RGB list has anzahlAbschnitte
            // entries for every index that nudAbschnittnummer can reach.
            visualkonfig.setAnzahlRGBKanaele((int)nudAnzahlAbschnitte.Value);
        }
        // setze Dropdownwert auf übergebenen Kanal
        private void nudAbschnittnummer_ValueChanged(object sender, EventArgs e)
        {
            // Shows the stored channels of the chosen section. Only coboRot.Items is walked,
            // because all three comboboxes hold the same elements in the same order.
            RGBKanal rgb = visualkonfig.getRGBKanal(((int)nudAbschnittnummer.Value)-1);
            foreach(Object item in coboRot.Items)
            {
                // Reference comparison; a null channel matches no item, and that combobox keeps
                // the selection from the previous section.
                if(item == rgb.rotkanal)
                {
                    coboRot.SelectedItem = item;
                }
                if(item == rgb.gruenkanal)
                {
                    coboGruen.SelectedItem = item;
                }
                if(item == rgb.blaukanal)
                {
                    coboBlau.SelectedItem = item;
                }
            }
        }

        // aktualisiert visualkonfigurationen der Barabschnitte
        private void aktualisiereBarAbschnitte()
        {
            // Each section configuration in vks takes the current group settings; the position,
            // angle, pan and tilt handlers call this before rebuilding lights in Bar mode.
            foreach(VisualKonfiguration vk in visualkonfig.vks)
            {
                vk.aktualisieren(visualkonfig);
            }
        }
        // passe alle Zeitwerte der Abschnitte an
        private void nudLangsam_ValueChanged(object sender, EventArgs e)
        {
            // The group's value is copied into every section so that all sections share the same
            // shutter timing.
            visualkonfig.shutterLangsam = (int)nudLangsam.Value;
            foreach (VisualKonfiguration vk in visualkonfig.vks)
            {
                vk.shutterLangsam = visualkonfig.shutterLangsam;
            }
        }

        private void nudSchnell_ValueChanged(object sender, EventArgs e)
        {
            // Same copying as nudLangsam_ValueChanged, for shutterSchnell.
            visualkonfig.shutterSchnell = (int)nudSchnell.Value;
            foreach (VisualKonfiguration vk in visualkonfig.vks)
            {
                vk.shutterSchnell = visualkonfig.shutterSchnell;
            }
        }

        private void nudHerzLangsam_ValueChanged(object sender, EventArgs e)
        {
            // Same copying as nudLangsam_ValueChanged, for shutterFrequenzLangsam.
            visualkonfig.shutterFrequenzLangsam = (int)nudHerzLangsam.Value;
            foreach (VisualKonfiguration vk in visualkonfig.vks)
            {
                vk.shutterFrequenzLangsam = visualkonfig.shutterFrequenzLangsam;
            }
        }

        private void nudHerzSchnell_ValueChanged(object sender, EventArgs e)
        {
            // Same copying as nudLangsam_ValueChanged, for shutterFrequenzSchnell.
            visualkonfig.shutterFrequenzSchnell = (int)nudHerzSchnell.Value;
            foreach (VisualKonfiguration vk in visualkonfig.vks)
            {
                vk.shutterFrequenzSchnell = visualkonfig.shutterFrequenzSchnell;
            }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shutter channel is copied to every section, unlike the dimmer channel, which
            // coboDimmer_SelectedIndexChanged stores only on the group.
            visualkonfig.shutterkanal = (DMXElement)coboShutter.SelectedItem;
            foreach (VisualKonfiguration vk in visualkonfig.vks)
            {
                vk.shutterkanal = visualkonfig.shutterkanal;
            }
        }
    }
}
