/*
 * Edits one DMXElement in a dialog built on AbstractDMXKonfig. The constructor shows the element's
 * controls, fills them from the element and picks the radio button that matches its gui type,
 * showing extra channel boxes for some types. It also writes back two fields: an empty gui becomes
 * "Schieber" and the alignment is normalized. The event handlers then change the element in place
 * as they run. The channel boxes store a parsed number on every text change, and the add buttons
 * append dropdown values, images and table images to the element's lists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lichtsteuerung
{
    public class ElementKonfig : AbstractDMXKonfig
    {
        /// <summary>
        /// The element being edited. Every handler below reads and writes this object directly, so
        /// the element changes as soon as a handler runs.
        /// </summary>
        private DMXElement element = null;

        /// <summary>
        /// The base class receives the same element and tree node. This constructor only sets
        /// visibility and values and normalizes gui and ausrichtung on the element.
        /// </summary>
        public ElementKonfig(DMXElement element, TreeNode pDMXElemente)
            : base(element, pDMXElemente)
        {
            this.element = element;
            #region form anpassen
            lName.Visible = true;
            tbName.Visible = true;
            lKanal.Visible = true;
            tbKanal.Visible = true;
            cbRelativ.Visible = true;
            // If the group is relative, each of its elements is shown as relative and the box is
            // locked.
            if (element.dmxGruppe.relativ)
                cbRelativ.Enabled = false;
            // The box is checked when either the element or its group is relative, so a checked
            // box does not show whether the element's own flag is set.
            if (element.relativ || element.dmxGruppe.relativ)
                this.cbRelativ.Checked = true;
            else
                cbRelativ.Checked = false;
            cb16Bit.Checked = element.ist16bit;
            lGruppe.Visible = true;
            tbGruppe.Visible = true;
            gbGUI.Visible = true;
            tbDefaultWert.Visible = true;
            lDefaultWert.Visible = true;
            #endregion
            #region Werte setzen
            tbButtonnormalwert.Text = element.buttonnormalwert + "";
            tbButtongeklicktwert.Text = element.buttongeklicktwert + "";
            this.tbName.Text = element.Text;
            this.tbKanal.Text = element.kanal + "";
            this.tbKanal2.Text = element.kanal2 + "";
            this.tbKanal3.Text = element.kanal3 + "";
            tbDefaultWert.Text = element.dmxdefault + "";
            this.tbKanal116bitlow.Text = element.kanal116 + "";
            this.tbKanal216bitlow.Text = element.kanal216 + "";

            this.tbGruppe.Text = element.dmxGruppe.Text;
            //GUI
            if (element.gui == "")
                element.gui = "Schieber";
            // gui is saved before the two radio assignments and restored after them, so any change
            // their handlers make to element.gui is undone and the switch sees the stored value.
            // rbSchieber stays checked unless a case below checks another button.
            string gui = element.gui;
            this.rbSpiegel.Checked = true;
            this.rbSchieber.Checked = true;
            element.gui = gui;
            switch (element.gui)
            {
                case "Schieber":
                    rbSchieber.Checked = true;
                    break;
                case "SchieberMitBild":
                    rbSchieberMitBild.Checked = true;
                    break;
                // A mirror uses a second channel. Its low-byte boxes appear only when the element
                // is 16-bit.
                case "Spiegel":
                    rbSpiegel.Checked = true;
                    this.cb16Bit.Visible = true;
                    this.tbKanal2.Visible = true;
                    tbKanal116bitlow.Visible = element.ist16bit;
                    tbKanal216bitlow.Visible = element.ist16bit;
                    break;
                case "Dropdown":
                    rbDropdown.Checked = true;
                    break;
                case "Button":
                    rbButton.Checked = true;
                    // Appearance.Normal selects the checkbox style; any other appearance selects
                    // the button style.
                    if (element.ButtonAppearance == Appearance.Normal)
                        rbCheckBox.Checked = true;
                    else
                        rbGuiButton.Checked = true;
                    break;
                // A color picker uses three channels, shown with the red, green and blue labels.
                case "ColorPicker":
                    rbColorPicker.Checked = true;
                    this.tbKanal.Visible = true;
                    tbKanal2.Visible = true;
                    tbKanal3.Visible = true;
                    lrot.Visible = true;
                    lgruen.Visible = true;
                    lblau.Visible = true;
                    break;
                // No radio button is set here, so a table element keeps rbSchieber checked from
                // the step above.
                case "Tabelle":
                    this.tbKanal2.Visible = true;
                    break;
            }
            // Any alignment other than "Horizontal" is stored back as "Vertikal".
            switch (element.ausrichtung)
            {
                case "Horizontal":
                    rbHorizontal.Checked = true;
                    break;
                default:
                    this.rbVertikal.Checked = true;
                    element.ausrichtung = "Vertikal";
                    break;
            }
            // The list is cleared first, so it holds exactly the element's entries in their stored
            // order.
            lbWerte.Items.Clear();
            foreach (Object name in element.dropdownwerte)
                lbWerte.Items.Add(name);
            #endregion
        }

        #region Event
        public override void BhinzufuegenClick(object sender, System.EventArgs e)
        {
            byte von = 0;
            byte bis = 0;
            try
            {
                // Values outside 0..255 or non-numbers show an error, and no entry is added.
                von = System.Convert.ToByte(tbKanalvon.Text);
                bis = System.Convert.ToByte(tbKanalbis.Text);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Fehler in Werten von, bis. " + exp.Message);
                return;
            }
            DMXWert dmxw = new DMXWert(tbDropDownName.Text, von, bis);
            lbWerte.Items.Add(dmxw);
            // The element's list is rebuilt from the listbox, so both keep the same order.
            element.dropdownwerte.Clear();
            foreach (Object ob in this.lbWerte.Items)
            {
                element.dropdownwerte.Add(ob);
            }
            // The new entry is selected, which makes the value that was just added the visible
            // selection.
            lbWerte.SelectedItem = dmxw;
        }

        /// <summary>
        /// Parses the range like the dropdown handler. The picture only goes into element.bilder
        /// and is not shown in this dialog.
        /// </summary>
        public override void bAddPicture_Click(object sender, System.EventArgs e)
        {
            byte von = 0;
            byte bis = 0;
            try
            {
                von = System.Convert.ToByte(tbVon.Text);
                bis = System.Convert.ToByte(tbBis.Text);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Fehler in Werten von, bis. " + exp.Message);
                return;
            }
            DMXBild bild = new DMXBild();
            bild.von = von;
            bild.bis = bis;
            bild.name = tbBildname.Text;
            // The image path is relative to the working directory; a missing file is reported and
            // no picture is added.
            try
            {
                bild.bild = Image.FromFile("Bilder//" + tbBildname.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Bild nicht vorhanden ...");
                return;
            }
            // This line is reached only after the file has loaded, so each stored DMXBild has an
            // image.
            element.bilder.Add(bild);
        }

        /// <summary>
        /// The numeric controls give whole numbers, so the casts do not lose a fraction. For
        /// example, nudSpalte 2 and nudZeile 3 give zeile 2 and spalte 3, and the box goes to cell
        /// (1, 2).
        /// </summary>
        public override void bTabellenwertHinzufuegen_Click(object sender, System.EventArgs e)
        {
            Tabellenbild tbild = new Tabellenbild();
            // Row and column are taken from the swapped controls here and swapped again at
            // Controls.Add. The table position is 1-based.
            tbild.zeile = (int)nudSpalte.Value;
            tbild.spalte = (int)nudZeile.Value;
            tbild.dmx1 = (int)nudDMX1.Value;
            tbild.dmx2 = (int)nudDMX2.Value;
            tbild.name = tbTabellenbildname.Text;
            try
            {
                tbild.bild = Image.FromFile("Bilder//" + tbild.name);
            }
            catch (Exception)
            {
                MessageBox.Show("Bild nicht vorhanden ...");
                return;
            }

            // The image is stored on the element before it is shown. A failed load returns before
            // either step, so the element and the table stay in step.
            element.tabellenbilder.Add(tbild);
            PictureBox box = new PictureBox();
            box.Image = tbild.bild;
            box.Size = new Size(75, 75);
            table.Controls.Add(box, tbild.zeile - 1, tbild.spalte - 1);
        }

        protected override void tbKuerzel_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void TbKanalTextChanged(object sender, System.EventArgs e)
        {
            // Text that is not a number sets the channel to 0. Each channel box below follows the
            // same rule.
            int z = 0;
            try
            {
                z = Convert.ToInt32(this.tbKanal.Text);
            }
            catch (Exception)
            {
            }
            // This runs on every keystroke. Typing "12" first stores 1 and then 12, and clearing
            // the box stores 0.
            this.element.kanal = z;
        }

        protected override void tbKanal2_TextChanged(object sender, System.EventArgs e)
        {
            int z = 0;
            try
            {
                z = Convert.ToInt32(this.tbKanal2.Text);
            }
            catch (Exception)
            {
            }
            this.element.kanal2 = z;
        }

        protected override void tbKanal3_TextChanged(object sender, System.EventArgs e)
        {
            int z = 0;
            try
            {
                z = Convert.ToInt32(this.tbKanal3.Text);
            }
            catch (Exception)
            {
            }
            this.element.kanal3 = z;
        }

        /// <summary>
        /// This box is visible only for 16-bit mirror elements. It parses with the same rule as the
        /// other channel boxes.
        /// </summary>
        protected override void tbKanal116bit_TextChanged(object sender, System.EventArgs e)
        {
            int z = 0;
            try
            {
                z = Convert.ToInt32(this.tbKanal116bitlow.Text);
            }
            catch (Exception)
            {
            }
            this.element.kanal116 = z;
        }

        protected override void tbKanal216bit_TextChanged(object sender, System.EventArgs e)
        {
            int z = 0;
            try
            {
                z = Convert.ToInt32(this.tbKanal216bitlow.Text);
            }
            catch (Exception)
            {
            }
            this.element.kanal216 = z;
        }

        protected override void cbInaktiv_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        protected override void bKanalHinzufuegen_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Appends each item of quelle to senke after senke's existing items, so a second call adds
        /// duplicates.
        /// </summary>
        private void addElements(ComboBox senke, ComboBox quelle)
        {
            foreach (Object o in quelle.Items)
                senke.Items.Add(o);
        }

        /// <summary>
        /// Places the control 10 pixels below the source, at the same left edge and width.
        /// </summary>
        private void setValues(Control neu, Control quelle)
        {
            neu.Left = quelle.Left;
            neu.Top = quelle.Top + quelle.Height + 10;
            neu.Width = quelle.Width;
        }
    }
}
