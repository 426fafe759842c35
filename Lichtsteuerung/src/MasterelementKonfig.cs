/*
 * Configures a master element in the shared DMX settings form. The constructor shows the fields
 * that apply, fills them from the element and ticks the radio buttons for its GUI type and
 * orientation. Edits to dropdown values and linked channels go straight into the element's lists
 * as they are made. The handlers for settings that a master element does not use are left empty.
 */
using System;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    class MasterelementKonfig : AbstractDMXKonfig
    {
        /// <summary>
        /// Element edited in place; the handlers change its lists directly.
        /// </summary>
        private Masterelement masterelement = null;
        /// <summary>
        /// Tree of DMX elements handed to the channel selection dialog.
        /// </summary>
        private TreeNode DMXElemente = null;
        public MasterelementKonfig(Masterelement melement, TreeNode pDMXElemente)
            : base(melement, pDMXElemente)
        {
            masterelement = melement;
            DMXElemente = pDMXElemente;
            lName.Visible = true;
            tbName.Visible = true;
            lGruppe.Visible = true;
            tbGruppe.Visible = true;
            gbGUI.Visible = true;
            tbDefaultWert.Visible = true;
            lDefaultWert.Visible = true;
            cbRelativ.Visible = false;
            pKanaele.Visible = true;
            pKanaele.Left = 300;

            tbName.Text = masterelement.Text;
            tbDefaultWert.Text = Convert.ToString(masterelement.dmxdefault);
            // Precondition: the element's mastergruppe is set, since its Text is read here.
            tbGruppe.Text = masterelement.mastergruppe.Text;
            tbButtonnormalwert.Text = Convert.ToString(masterelement.buttonnormalwert);
            tbButtongeklicktwert.Text = Convert.ToString(masterelement.buttongeklicktwert);
            foreach (DMXElement d in masterelement.kanaele)
            {
                lbClientKanaele.Items.Add(d);
            }
            // An empty GUI type is stored back into the element as "Schieber", not only shown in
            // the form.
            if (masterelement.gui == "")
            {
                masterelement.gui = "Schieber";
            }
            switch (masterelement.gui)
            {
                case "Schieber":
                    // Setting false and then true makes the radio button raise CheckedChanged even
                    // when it was already checked, because WinForms raises that event only when
                    // the value changes.
                    rbSchieber.Checked = false;
                    rbSchieber.Checked = true;
                    break;
                case "SchieberMitBild":
                    rbSchieberMitBild.Checked = true;
                    break;
                case "Spiegel":
                    rbSpiegel.Checked = true;
                    cb16Bit.Visible = true;
                    this.tbKanal2.Visible = true;
                    // The low-byte fields are shown only for 16-bit elements.
                    tbKanal116bitlow.Visible = masterelement.ist16bit;
                    tbKanal216bitlow.Visible = masterelement.ist16bit;
                    break;
                case "Dropdown":
                    rbDropdown.Checked = true;

                    break;
                case "Button":
                    rbButton.Checked = true;
                    if (masterelement.ButtonAppearance == Appearance.Normal)
                        this.rbCheckBox.Checked = true;
                    else
                        this.rbGuiButton.Checked = true;
                    break;
                case "ColorPicker":
                    rbColorPicker.Checked = true;
                    this.tbKanal.Visible = true;
                    this.tbKanal2.Visible = true;
                    this.tbKanal3.Visible = true;
                    lrot.Visible = true;
                    lgruen.Visible = true;
                    lblau.Visible = true;
                    break;
            }
            // Any orientation other than "Horizontal", including an empty one, is shown as
            // vertical and stored back as "Vertikal".
            switch (masterelement.ausrichtung)
            {
                case "Horizontal":
                    rbHorizontal.Checked = true;
                    break;
                default:
                    rbVertikal.Checked = true;
                    masterelement.ausrichtung = "Vertikal";
                    break;
            }
            // DropDownWerte 
            lbWerte.Items.Clear();
            // The list box mirrors dropdownwerte in order; BhinzufuegenClick relies on that when
            // it copies the box back.
            if (masterelement.dropdownwerte != null)
                foreach (DMXWert w in masterelement.dropdownwerte)
                {
                    lbWerte.Items.Add(w);
                }


        }

        /// <summary>
        /// Adds one dropdown entry from the name, von and bis fields, e.g. name "A", von 10, bis
        /// 20. It then rebuilds dropdownwerte from the list box, so both hold the same entries in
        /// the same order.
        /// </summary>
        public override void BhinzufuegenClick(object sender, EventArgs e)
        {
            byte von = 0, bis = 0;
            // If parsing fails, the error is shown and no entry is added.
            try
            {
                von = Convert.ToByte(this.tbKanalvon.Text);
                bis = Convert.ToByte(this.tbKanalbis.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler in Werten von, bis. " + ex.Message);
                return;
            }
            DMXWert wert = new DMXWert(tbDropDownName.Text, von, bis);
            lbWerte.Items.Add(wert);
            masterelement.dropdownwerte.Clear();
            foreach (DMXWert w in lbWerte.Items)
            {
                masterelement.dropdownwerte.Add(w);
            }
        }

        /// <summary>
        /// Pictures and table values do not apply to a master element, so these handlers do
        /// nothing.
        /// </summary>
        public override void bAddPicture_Click(object sender, EventArgs e)
        {

        }

        public override void bTabellenwertHinzufuegen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the channel selection dialog with the current channels already selected. After it
        /// closes, the list box and kanaele are both replaced by the dialog's selected list; the
        /// dialog result is not checked.
        /// </summary>
        protected override void bKanalHinzufuegen_Click(object sender, EventArgs e)
        {
            Kanalauswahl kanalauswahl = new Kanalauswahl(DMXElemente);
            foreach (DMXElement d in this.masterelement.kanaele)
            {
                kanalauswahl.lbAusgewaehlt.Items.Add(d);
            }
            kanalauswahl.ShowDialog(this);
            lbClientKanaele.Items.Clear();
            this.masterelement.kanaele.Clear();
            foreach (DMXElement d in kanalauswahl.lbAusgewaehlt.Items)
            {
                lbClientKanaele.Items.Add(d);
                this.masterelement.kanaele.Add(d);
            }
            // The dialog is disposed only after its selection has been copied.
            kanalauswahl.Dispose();

        }
        /// <summary>
        /// Short name, channel fields and the inactive flag do not apply to a master element, so
        /// these handlers are no-ops.
        /// </summary>
        protected override void tbKuerzel_TextChanged(object sender, EventArgs e)
        {
        }
        protected override void TbKanalTextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal2_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal3_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal116bit_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal216bit_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void cbInaktiv_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
