/*
 * Provides the dialog form that its subclasses build on to edit one DMXObject. The designer layout
 * creates every control, and the constructor binds the object and, for the table kind, rebuilds
 * its stored pictures. From then on the private handlers copy each control change straight into
 * that object. Events for the channels, abbreviation, inactive flag and add buttons reach the
 * subclasses only through the empty virtual handlers that the layout wires up. A group's displayed
 * Text is rebuilt here whenever its name, relative flag or channel changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Shared dialog of ElementKonfig, GruppenKonfig, MasterelementKonfig and
    /// MastergruppenKonfig. Every control starts hidden; each subclass shows what its object
    /// needs. Name, default value, button values, relativ, 16 bit, GUI kind, button look and
    /// orientation are written here to the edited object as soon as a control changes; the rest
    /// is written by the subclasses' handlers.
    /// </summary>
    public abstract class AbstractDMXKonfig : Form
    {
        /// <summary>
        /// The object being edited; handlers write into it directly, so every change reaches the
        /// caller's object at once and closing the dialog has nothing left to apply.
        /// </summary>
        private DMXObject dmxobjekt = null;

        /// <summary>
        /// The base constructor body runs before any subclass constructor body, so dmxobjekt is
        /// already set when a subclass fills the controls and their change handlers fire.
        /// </summary>
        public AbstractDMXKonfig(DMXObject pobjekt, TreeNode pDMXElemente)
        {
            // Must come first: the layout creates the controls that the table branch below fills.
            // The layout sets no text and checks no radio, so no handler here runs while dmxobjekt
            // is still null.
            InitializeComponent();
            this.dmxobjekt = pobjekt;
            // There is no radio for the table kind, so its controls follow the stored kind.
            if (pobjekt.gui == "Tabelle")
            {
                pTabelle.Visible = true;
                // With no stored pictures the table stays empty but is still shown.
                if (pobjekt.tabellenbilder != null)
                    foreach (Tabellenbild tbild in pobjekt.tabellenbilder)
                    {
                        PictureBox box = new PictureBox();
                        box.Image = tbild.bild;
                        box.Size = new Size(75, 75);
                        // Stored positions count from 1 while TableLayoutPanel cells count from 0,
                        // so the range 1–5 allowed by nudSpalte and nudZeile becomes 0–4 of the
                        // 5×5 table.
                        table.Controls.Add(box, tbild.zeile - 1, tbild.spalte - 1);
                    }
            }
        }

        #region Handler der Unterklassen
        /// <summary>
        /// The layout subscribes the control events to these empty virtual methods, so a subclass
        /// reacts to an event just by overriding; without an override the event does nothing.
        /// </summary>
        public virtual void BhinzufuegenClick(object sender, EventArgs e)
        {
        }

        public virtual void bAddPicture_Click(object sender, EventArgs e)
        {
        }

        public virtual void bTabellenwertHinzufuegen_Click(object sender, EventArgs e)
        {
        }

        protected virtual void tbKuerzel_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// tbKanal has two subscribers, this one first and tbKanal_Gruppentext second; multicast
        /// delegates run in subscription order, so the channel is stored before the group text is
        /// rebuilt from it.
        /// </summary>
        protected virtual void TbKanalTextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void tbKanal2_TextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void tbKanal3_TextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void tbKanal116bit_TextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void tbKanal216bit_TextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void cbInaktiv_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected virtual void bKanalHinzufuegen_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Zurückschreiben
        /// <summary>
        /// A group is saved under gruppenname; its shown Text adds the channel the way the
        /// loader builds it (DMXGruppe.setAttributes), so the tree looks the same after a restart.
        /// </summary>
        private void setzeGruppentext()
        {
            // Non-groups give null here and keep their Text untouched.
            DMXGruppe gruppe = dmxobjekt as DMXGruppe;
            if (gruppe != null)
                gruppe.Text = gruppe.gruppenname + " K:" + ((gruppe.relativ ? gruppe.kanal : 0) + 1);
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // Groups keep their real name in gruppenname because their Text also carries the
            // channel; writing tbName into Text would lose the name on reload.
            if (dmxobjekt is DMXGruppe)
            {
                ((DMXGruppe)dmxobjekt).gruppenname = tbName.Text;
                setzeGruppentext();
            }
            else
                dmxobjekt.Text = tbName.Text;
        }

        /// <summary>
        /// Runs after the subclass handler has written the channel.
        /// </summary>
        private void tbKanal_Gruppentext(object sender, EventArgs e)
        {
            setzeGruppentext();
        }

        /// <summary>
        /// Text that is not a number from 0 to 255 sets the value to 0, as the channel boxes do.
        /// </summary>
        private byte leseByte(TextBox tb)
        {
            // Stays 0 when conversion fails: "" and "abc" throw FormatException, "300" and "-1"
            // throw OverflowException, and all of them are swallowed.
            byte wert = 0;
            try
            {
                wert = Convert.ToByte(tb.Text);
            }
            catch (Exception)
            {
            }
            return wert;
        }

        private void tbDefaultWert_TextChanged(object sender, EventArgs e)
        {
            dmxobjekt.dmxdefault = leseByte(tbDefaultWert);
        }

        private void tbButtonnormalwert_TextChanged(object sender, EventArgs e)
        {
            dmxobjekt.buttonnormalwert = leseByte(tbButtonnormalwert);
        }

        private void tbButtongeklicktwert_TextChanged(object sender, EventArgs e)
        {
            dmxobjekt.buttongeklicktwert = leseByte(tbButtongeklicktwert);
        }

        private void cbRelativ_CheckedChanged(object sender, EventArgs e)
        {
            dmxobjekt.relativ = cbRelativ.Checked;
            setzeGruppentext();
        }

        private void cb16Bit_CheckedChanged(object sender, EventArgs e)
        {
            dmxobjekt.ist16bit = cb16Bit.Checked;
            // Uses the same condition as rbGui_CheckedChanged, so the low-byte boxes agree
            // whichever of the two controls changed last.
            tbKanal116bitlow.Visible = dmxobjekt.gui == "Spiegel" && dmxobjekt.ist16bit;
            tbKanal216bitlow.Visible = dmxobjekt.gui == "Spiegel" && dmxobjekt.ist16bit;
        }

        /// <summary>
        /// Sets the GUI kind of the checked radio and shows the controls that kind needs.
        /// </summary>
        private void rbGui_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // CheckedChanged also fires on the radio that loses its check; returning here means
            // only the newly checked radio writes its kind.
            if (!rb.Checked)
                return;
            // The Tag strings set in the layout are the values stored in gui and compared
            // throughout this dialog.
            string gui = (string)rb.Tag;
            dmxobjekt.gui = gui;
            // The kind panels share one position, so at most one of them is visible after this;
            // pTabelle is not touched because no radio stands for the table kind.
            pDropdown.Visible = gui == "Dropdown";
            pBilder.Visible = gui == "SchieberMitBild";
            pButton.Visible = gui == "Button";
            cb16Bit.Visible = gui == "Spiegel";
            tbKanal116bitlow.Visible = gui == "Spiegel" && dmxobjekt.ist16bit;
            tbKanal216bitlow.Visible = gui == "Spiegel" && dmxobjekt.ist16bit;
            tbKanal2.Visible = gui == "Spiegel" || gui == "ColorPicker";
            tbKanal3.Visible = gui == "ColorPicker";
            lrot.Visible = gui == "ColorPicker";
            lgruen.Visible = gui == "ColorPicker";
            lblau.Visible = gui == "ColorPicker";
            // tbKanal is forced visible only for ColorPicker; for other kinds it keeps whatever
            // visibility the subclass gave it.
            if (gui == "ColorPicker")
                tbKanal.Visible = true;
        }

        private void rbButtonart_CheckedChanged(object sender, EventArgs e)
        {
            // Reads both radios instead of sender, so each of the two events fired by a switch
            // stores the look of the radio that is checked at that moment; if neither is checked
            // nothing is written.
            if (rbCheckBox.Checked)
                dmxobjekt.ButtonAppearance = Appearance.Normal;
            else if (rbGuiButton.Checked)
                dmxobjekt.ButtonAppearance = Appearance.Button;
        }

        private void rbAusrichtung_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the button look: the checked radio decides, and with neither checked
            // the stored orientation is left unchanged.
            if (rbHorizontal.Checked)
                dmxobjekt.ausrichtung = "Horizontal";
            else if (rbVertikal.Checked)
                dmxobjekt.ausrichtung = "Vertikal";
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Every top-level control except bOK starts hidden. Controls that share a position, such
        /// as the kind panels at (300, 12) or tbKuerzel and the low-byte boxes, rely on only one of
        /// them being shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lKanal = new System.Windows.Forms.Label();
            this.tbKanal = new System.Windows.Forms.TextBox();
            this.tbKanal2 = new System.Windows.Forms.TextBox();
            this.tbKanal3 = new System.Windows.Forms.TextBox();
            this.lrot = new System.Windows.Forms.Label();
            this.lgruen = new System.Windows.Forms.Label();
            this.lblau = new System.Windows.Forms.Label();
            this.tbKanal116bitlow = new System.Windows.Forms.TextBox();
            this.tbKanal216bitlow = new System.Windows.Forms.TextBox();
            this.lKuerzel = new System.Windows.Forms.Label();
            this.tbKuerzel = new System.Windows.Forms.TextBox();
            this.cbRelativ = new System.Windows.Forms.CheckBox();
            this.cb16Bit = new System.Windows.Forms.CheckBox();
            this.cbInaktiv = new System.Windows.Forms.CheckBox();
            this.lGruppe = new System.Windows.Forms.Label();
            this.tbGruppe = new System.Windows.Forms.TextBox();
            this.lDefaultWert = new System.Windows.Forms.Label();
            this.tbDefaultWert = new System.Windows.Forms.TextBox();
            this.gbGUI = new System.Windows.Forms.GroupBox();
            this.rbSchieber = new System.Windows.Forms.RadioButton();
            this.rbSchieberMitBild = new System.Windows.Forms.RadioButton();
            this.rbSpiegel = new System.Windows.Forms.RadioButton();
            this.rbDropdown = new System.Windows.Forms.RadioButton();
            this.rbButton = new System.Windows.Forms.RadioButton();
            this.rbColorPicker = new System.Windows.Forms.RadioButton();
            this.pAusrichtung = new System.Windows.Forms.Panel();
            this.rbHorizontal = new System.Windows.Forms.RadioButton();
            this.rbVertikal = new System.Windows.Forms.RadioButton();
            this.pButton = new System.Windows.Forms.Panel();
            this.lButtonnormalwert = new System.Windows.Forms.Label();
            this.tbButtonnormalwert = new System.Windows.Forms.TextBox();
            this.lButtongeklicktwert = new System.Windows.Forms.Label();
            this.tbButtongeklicktwert = new System.Windows.Forms.TextBox();
            this.rbCheckBox = new System.Windows.Forms.RadioButton();
            this.rbGuiButton = new System.Windows.Forms.RadioButton();
            this.pDropdown = new System.Windows.Forms.Panel();
            this.lDropDownName = new System.Windows.Forms.Label();
            this.tbDropDownName = new System.Windows.Forms.TextBox();
            this.lKanalvon = new System.Windows.Forms.Label();
            this.tbKanalvon = new System.Windows.Forms.TextBox();
            this.lKanalbis = new System.Windows.Forms.Label();
            this.tbKanalbis = new System.Windows.Forms.TextBox();
            this.bHinzufuegen = new System.Windows.Forms.Button();
            this.lbWerte = new System.Windows.Forms.ListBox();
            this.pBilder = new System.Windows.Forms.Panel();
            this.lVon = new System.Windows.Forms.Label();
            this.tbVon = new System.Windows.Forms.TextBox();
            this.lBis = new System.Windows.Forms.Label();
            this.tbBis = new System.Windows.Forms.TextBox();
            this.lBildname = new System.Windows.Forms.Label();
            this.tbBildname = new System.Windows.Forms.TextBox();
            this.bAddPicture = new System.Windows.Forms.Button();
            this.pTabelle = new System.Windows.Forms.Panel();
            this.lSpalte = new System.Windows.Forms.Label();
            this.nudSpalte = new System.Windows.Forms.NumericUpDown();
            this.lZeile = new System.Windows.Forms.Label();
            this.nudZeile = new System.Windows.Forms.NumericUpDown();
            this.lDMX1 = new System.Windows.Forms.Label();
            this.nudDMX1 = new System.Windows.Forms.NumericUpDown();
            this.lDMX2 = new System.Windows.Forms.Label();
            this.nudDMX2 = new System.Windows.Forms.NumericUpDown();
            this.lTabellenbildname = new System.Windows.Forms.Label();
            this.tbTabellenbildname = new System.Windows.Forms.TextBox();
            this.bTabellenwertHinzufuegen = new System.Windows.Forms.Button();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.pKanaele = new System.Windows.Forms.Panel();
            this.lbClientKanaele = new System.Windows.Forms.ListBox();
            this.bKanalHinzufuegen = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.gbGUI.SuspendLayout();
            this.pAusrichtung.SuspendLayout();
            this.pButton.SuspendLayout();
            this.pDropdown.SuspendLayout();
            this.pBilder.SuspendLayout();
            this.pTabelle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpalte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDMX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDMX2)).BeginInit();
            this.pKanaele.SuspendLayout();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.Location = new System.Drawing.Point(12, 15);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(90, 20);
            this.lName.Text = "Name";
            this.lName.Visible = false;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(110, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(170, 20);
            this.tbName.TabIndex = 0;
            this.tbName.Visible = false;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // lKanal
            // 
            this.lKanal.Location = new System.Drawing.Point(12, 41);
            this.lKanal.Name = "lKanal";
            this.lKanal.Size = new System.Drawing.Size(90, 20);
            this.lKanal.Text = "Kanal";
            this.lKanal.Visible = false;
            // 
            // tbKanal
            // 
            this.tbKanal.Location = new System.Drawing.Point(110, 38);
            this.tbKanal.Name = "tbKanal";
            this.tbKanal.Size = new System.Drawing.Size(50, 20);
            this.tbKanal.TabIndex = 1;
            this.tbKanal.Visible = false;
            this.tbKanal.TextChanged += new System.EventHandler(this.TbKanalTextChanged);
            this.tbKanal.TextChanged += new System.EventHandler(this.tbKanal_Gruppentext);
            // 
            // tbKanal2
            // 
            this.tbKanal2.Location = new System.Drawing.Point(170, 38);
            this.tbKanal2.Name = "tbKanal2";
            this.tbKanal2.Size = new System.Drawing.Size(50, 20);
            this.tbKanal2.TabIndex = 2;
            this.tbKanal2.Visible = false;
            this.tbKanal2.TextChanged += new System.EventHandler(this.tbKanal2_TextChanged);
            // 
            // tbKanal3
            // 
            this.tbKanal3.Location = new System.Drawing.Point(230, 38);
            this.tbKanal3.Name = "tbKanal3";
            this.tbKanal3.Size = new System.Drawing.Size(50, 20);
            this.tbKanal3.TabIndex = 3;
            this.tbKanal3.Visible = false;
            this.tbKanal3.TextChanged += new System.EventHandler(this.tbKanal3_TextChanged);
            // 
            // lrot
            // 
            this.lrot.Location = new System.Drawing.Point(110, 64);
            this.lrot.Name = "lrot";
            this.lrot.Size = new System.Drawing.Size(50, 20);
            this.lrot.Text = "rot";
            this.lrot.Visible = false;
            // 
            // lgruen
            // 
            this.lgruen.Location = new System.Drawing.Point(170, 64);
            this.lgruen.Name = "lgruen";
            this.lgruen.Size = new System.Drawing.Size(50, 20);
            this.lgruen.Text = "grün";
            this.lgruen.Visible = false;
            // 
            // lblau
            // 
            this.lblau.Location = new System.Drawing.Point(230, 64);
            this.lblau.Name = "lblau";
            this.lblau.Size = new System.Drawing.Size(50, 20);
            this.lblau.Text = "blau";
            this.lblau.Visible = false;
            // 
            // tbKanal116bitlow
            // 
            this.tbKanal116bitlow.Location = new System.Drawing.Point(110, 64);
            this.tbKanal116bitlow.Name = "tbKanal116bitlow";
            this.tbKanal116bitlow.Size = new System.Drawing.Size(50, 20);
            this.tbKanal116bitlow.TabIndex = 4;
            this.tbKanal116bitlow.Visible = false;
            this.tbKanal116bitlow.TextChanged += new System.EventHandler(this.tbKanal116bit_TextChanged);
            // 
            // tbKanal216bitlow
            // 
            this.tbKanal216bitlow.Location = new System.Drawing.Point(170, 64);
            this.tbKanal216bitlow.Name = "tbKanal216bitlow";
            this.tbKanal216bitlow.Size = new System.Drawing.Size(50, 20);
            this.tbKanal216bitlow.TabIndex = 5;
            this.tbKanal216bitlow.Visible = false;
            this.tbKanal216bitlow.TextChanged += new System.EventHandler(this.tbKanal216bit_TextChanged);
            // 
            // lKuerzel
            // 
            this.lKuerzel.Location = new System.Drawing.Point(12, 67);
            this.lKuerzel.Name = "lKuerzel";
            this.lKuerzel.Size = new System.Drawing.Size(90, 20);
            this.lKuerzel.Text = "Kürzel";
            this.lKuerzel.Visible = false;
            // 
            // tbKuerzel
            // 
            this.tbKuerzel.Location = new System.Drawing.Point(110, 64);
            this.tbKuerzel.MaxLength = 5;
            this.tbKuerzel.Name = "tbKuerzel";
            this.tbKuerzel.Size = new System.Drawing.Size(60, 20);
            this.tbKuerzel.TabIndex = 6;
            this.tbKuerzel.Visible = false;
            this.tbKuerzel.TextChanged += new System.EventHandler(this.tbKuerzel_TextChanged);
            // 
            // cbRelativ
            // 
            this.cbRelativ.Location = new System.Drawing.Point(12, 90);
            this.cbRelativ.Name = "cbRelativ";
            this.cbRelativ.Size = new System.Drawing.Size(90, 24);
            this.cbRelativ.TabIndex = 7;
            this.cbRelativ.Text = "relativ";
            this.cbRelativ.Visible = false;
            this.cbRelativ.CheckedChanged += new System.EventHandler(this.cbRelativ_CheckedChanged);
            // 
            // cb16Bit
            // 
            this.cb16Bit.Location = new System.Drawing.Point(110, 90);
            this.cb16Bit.Name = "cb16Bit";
            this.cb16Bit.Size = new System.Drawing.Size(80, 24);
            this.cb16Bit.TabIndex = 8;
            this.cb16Bit.Text = "16 Bit";
            this.cb16Bit.Visible = false;
            this.cb16Bit.CheckedChanged += new System.EventHandler(this.cb16Bit_CheckedChanged);
            // 
            // cbInaktiv
            // 
            this.cbInaktiv.Location = new System.Drawing.Point(200, 90);
            this.cbInaktiv.Name = "cbInaktiv";
            this.cbInaktiv.Size = new System.Drawing.Size(80, 24);
            this.cbInaktiv.TabIndex = 9;
            this.cbInaktiv.Text = "inaktiv";
            this.cbInaktiv.Visible = false;
            this.cbInaktiv.CheckedChanged += new System.EventHandler(this.cbInaktiv_CheckedChanged);
            // 
            // lGruppe
            // 
            this.lGruppe.Location = new System.Drawing.Point(12, 119);
            this.lGruppe.Name = "lGruppe";
            this.lGruppe.Size = new System.Drawing.Size(90, 20);
            this.lGruppe.Text = "Gruppe";
            this.lGruppe.Visible = false;
            // 
            // tbGruppe
            // 
            this.tbGruppe.Location = new System.Drawing.Point(110, 116);
            this.tbGruppe.Name = "tbGruppe";
            this.tbGruppe.ReadOnly = true;
            this.tbGruppe.Size = new System.Drawing.Size(170, 20);
            this.tbGruppe.TabStop = false;
            this.tbGruppe.Visible = false;
            // 
            // lDefaultWert
            // 
            this.lDefaultWert.Location = new System.Drawing.Point(12, 145);
            this.lDefaultWert.Name = "lDefaultWert";
            this.lDefaultWert.Size = new System.Drawing.Size(90, 20);
            this.lDefaultWert.Text = "Defaultwert";
            this.lDefaultWert.Visible = false;
            // 
            // tbDefaultWert
            // 
            this.tbDefaultWert.Location = new System.Drawing.Point(110, 142);
            this.tbDefaultWert.Name = "tbDefaultWert";
            this.tbDefaultWert.Size = new System.Drawing.Size(50, 20);
            this.tbDefaultWert.TabIndex = 10;
            this.tbDefaultWert.Visible = false;
            this.tbDefaultWert.TextChanged += new System.EventHandler(this.tbDefaultWert_TextChanged);
            // 
            // gbGUI
            // 
            this.gbGUI.Controls.Add(this.rbSchieber);
            this.gbGUI.Controls.Add(this.rbSchieberMitBild);
            this.gbGUI.Controls.Add(this.rbSpiegel);
            this.gbGUI.Controls.Add(this.rbDropdown);
            this.gbGUI.Controls.Add(this.rbButton);
            this.gbGUI.Controls.Add(this.rbColorPicker);
            this.gbGUI.Controls.Add(this.pAusrichtung);
            this.gbGUI.Location = new System.Drawing.Point(12, 170);
            this.gbGUI.Name = "gbGUI";
            this.gbGUI.Size = new System.Drawing.Size(268, 165);
            this.gbGUI.TabIndex = 11;
            this.gbGUI.TabStop = false;
            this.gbGUI.Text = "GUI";
            this.gbGUI.Visible = false;
            // 
            // rbSchieber
            // 
            this.rbSchieber.Location = new System.Drawing.Point(10, 18);
            this.rbSchieber.Name = "rbSchieber";
            this.rbSchieber.Size = new System.Drawing.Size(130, 22);
            this.rbSchieber.Tag = "Schieber";
            this.rbSchieber.Text = "Schieber";
            this.rbSchieber.CheckedChanged += new System.EventHandler(this.rbGui_CheckedChanged);
            // 
            // rbSchieberMitBild
            // 
            this.rbSchieberMitBild.Location = new System.Drawing.Point(10, 41);
            this.rbSchieberMitBild.Name = "rbSchieberMitBild";
            this.rbSchieberMitBild.Size = new System.Drawing.Size(130, 22);
            this.rbSchieberMitBild.Tag = "SchieberMitBild";
            this.rbSchieberMitBild.Text = "Schieber mit Bild";
            this.rbSchieberMitBild.CheckedChanged += new System.EventHandler(this.rbGui_CheckedChanged);
            // 
            // rbSpiegel
            // 
            this.rbSpiegel.Location = new System.Drawing.Point(10, 64);
            this.rbSpiegel.Name = "rbSpiegel";
            this.rbSpiegel.Size = new System.Drawing.Size(130, 22);
            this.rbSpiegel.Tag = "Spiegel";
            this.rbSpiegel.Text = "Spiegel";
            this.rbSpiegel.CheckedChanged += new System.EventHandler(this.rbGui_CheckedChanged);
            // 
            // rbDropdown
            // 
            this.rbDropdown.Location = new System.Drawing.Point(10, 87);
            this.rbDropdown.Name = "rbDropdown";
            this.rbDropdown.Size = new System.Drawing.Size(130, 22);
            this.rbDropdown.Tag = "Dropdown";
            this.rbDropdown.Text = "Dropdown";
            this.rbDropdown.CheckedChanged += new System.EventHandler(this.rbGui_CheckedChanged);
            // 
            // rbButton
            // 
            this.rbButton.Location = new System.Drawing.Point(10, 110);
            this.rbButton.Name = "rbButton";
            this.rbButton.Size = new System.Drawing.Size(130, 22);
            this.rbButton.Tag = "Button";
            this.rbButton.Text = "Button";
            this.rbButton.CheckedChanged += new System.EventHandler(this.rbGui_CheckedChanged);
            // 
            // rbColorPicker
            // 
            this.rbColorPicker.Location = new System.Drawing.Point(10, 133);
            this.rbColorPicker.Name = "rbColorPicker";
            this.rbColorPicker.Size = new System.Drawing.Size(130, 22);
            this.rbColorPicker.Tag = "ColorPicker";
            this.rbColorPicker.Text = "ColorPicker";
            this.rbColorPicker.CheckedChanged += new System.EventHandler(this.rbGui_CheckedChanged);
            // 
            // pAusrichtung
            // 
            this.pAusrichtung.Controls.Add(this.rbHorizontal);
            this.pAusrichtung.Controls.Add(this.rbVertikal);
            this.pAusrichtung.Location = new System.Drawing.Point(150, 18);
            this.pAusrichtung.Name = "pAusrichtung";
            this.pAusrichtung.Size = new System.Drawing.Size(110, 48);
            // 
            // rbHorizontal
            // 
            this.rbHorizontal.Location = new System.Drawing.Point(0, 0);
            this.rbHorizontal.Name = "rbHorizontal";
            this.rbHorizontal.Size = new System.Drawing.Size(105, 22);
            this.rbHorizontal.Text = "horizontal";
            this.rbHorizontal.CheckedChanged += new System.EventHandler(this.rbAusrichtung_CheckedChanged);
            // 
            // rbVertikal
            // 
            this.rbVertikal.Location = new System.Drawing.Point(0, 23);
            this.rbVertikal.Name = "rbVertikal";
            this.rbVertikal.Size = new System.Drawing.Size(105, 22);
            this.rbVertikal.Text = "vertikal";
            this.rbVertikal.CheckedChanged += new System.EventHandler(this.rbAusrichtung_CheckedChanged);
            // 
            // pButton
            // 
            this.pButton.Controls.Add(this.lButtonnormalwert);
            this.pButton.Controls.Add(this.tbButtonnormalwert);
            this.pButton.Controls.Add(this.lButtongeklicktwert);
            this.pButton.Controls.Add(this.tbButtongeklicktwert);
            this.pButton.Controls.Add(this.rbCheckBox);
            this.pButton.Controls.Add(this.rbGuiButton);
            this.pButton.Location = new System.Drawing.Point(300, 12);
            this.pButton.Name = "pButton";
            this.pButton.Size = new System.Drawing.Size(280, 110);
            this.pButton.Visible = false;
            // 
            // lButtonnormalwert
            // 
            this.lButtonnormalwert.Location = new System.Drawing.Point(0, 3);
            this.lButtonnormalwert.Name = "lButtonnormalwert";
            this.lButtonnormalwert.Size = new System.Drawing.Size(110, 20);
            this.lButtonnormalwert.Text = "Wert normal";
            // 
            // tbButtonnormalwert
            // 
            this.tbButtonnormalwert.Location = new System.Drawing.Point(115, 0);
            this.tbButtonnormalwert.Name = "tbButtonnormalwert";
            this.tbButtonnormalwert.Size = new System.Drawing.Size(50, 20);
            this.tbButtonnormalwert.TextChanged += new System.EventHandler(this.tbButtonnormalwert_TextChanged);
            // 
            // lButtongeklicktwert
            // 
            this.lButtongeklicktwert.Location = new System.Drawing.Point(0, 29);
            this.lButtongeklicktwert.Name = "lButtongeklicktwert";
            this.lButtongeklicktwert.Size = new System.Drawing.Size(110, 20);
            this.lButtongeklicktwert.Text = "Wert geklickt";
            // 
            // tbButtongeklicktwert
            // 
            this.tbButtongeklicktwert.Location = new System.Drawing.Point(115, 26);
            this.tbButtongeklicktwert.Name = "tbButtongeklicktwert";
            this.tbButtongeklicktwert.Size = new System.Drawing.Size(50, 20);
            this.tbButtongeklicktwert.TextChanged += new System.EventHandler(this.tbButtongeklicktwert_TextChanged);
            // 
            // rbCheckBox
            // 
            this.rbCheckBox.Location = new System.Drawing.Point(0, 55);
            this.rbCheckBox.Name = "rbCheckBox";
            this.rbCheckBox.Size = new System.Drawing.Size(110, 22);
            this.rbCheckBox.Text = "CheckBox";
            this.rbCheckBox.CheckedChanged += new System.EventHandler(this.rbButtonart_CheckedChanged);
            // 
            // rbGuiButton
            // 
            this.rbGuiButton.Location = new System.Drawing.Point(0, 78);
            this.rbGuiButton.Name = "rbGuiButton";
            this.rbGuiButton.Size = new System.Drawing.Size(110, 22);
            this.rbGuiButton.Text = "Button";
            this.rbGuiButton.CheckedChanged += new System.EventHandler(this.rbButtonart_CheckedChanged);
            // 
            // pDropdown
            // 
            this.pDropdown.Controls.Add(this.lDropDownName);
            this.pDropdown.Controls.Add(this.tbDropDownName);
            this.pDropdown.Controls.Add(this.lKanalvon);
            this.pDropdown.Controls.Add(this.tbKanalvon);
            this.pDropdown.Controls.Add(this.lKanalbis);
            this.pDropdown.Controls.Add(this.tbKanalbis);
            this.pDropdown.Controls.Add(this.bHinzufuegen);
            this.pDropdown.Controls.Add(this.lbWerte);
            this.pDropdown.Location = new System.Drawing.Point(300, 12);
            this.pDropdown.Name = "pDropdown";
            this.pDropdown.Size = new System.Drawing.Size(280, 230);
            this.pDropdown.Visible = false;
            // 
            // lDropDownName
            // 
            this.lDropDownName.Location = new System.Drawing.Point(0, 3);
            this.lDropDownName.Name = "lDropDownName";
            this.lDropDownName.Size = new System.Drawing.Size(40, 20);
            this.lDropDownName.Text = "Name";
            // 
            // tbDropDownName
            // 
            this.tbDropDownName.Location = new System.Drawing.Point(45, 0);
            this.tbDropDownName.Name = "tbDropDownName";
            this.tbDropDownName.Size = new System.Drawing.Size(120, 20);
            // 
            // lKanalvon
            // 
            this.lKanalvon.Location = new System.Drawing.Point(0, 29);
            this.lKanalvon.Name = "lKanalvon";
            this.lKanalvon.Size = new System.Drawing.Size(40, 20);
            this.lKanalvon.Text = "von";
            // 
            // tbKanalvon
            // 
            this.tbKanalvon.Location = new System.Drawing.Point(45, 26);
            this.tbKanalvon.Name = "tbKanalvon";
            this.tbKanalvon.Size = new System.Drawing.Size(40, 20);
            // 
            // lKanalbis
            // 
            this.lKanalbis.Location = new System.Drawing.Point(95, 29);
            this.lKanalbis.Name = "lKanalbis";
            this.lKanalbis.Size = new System.Drawing.Size(25, 20);
            this.lKanalbis.Text = "bis";
            // 
            // tbKanalbis
            // 
            this.tbKanalbis.Location = new System.Drawing.Point(125, 26);
            this.tbKanalbis.Name = "tbKanalbis";
            this.tbKanalbis.Size = new System.Drawing.Size(40, 20);
            // 
            // bHinzufuegen
            // 
            this.bHinzufuegen.Location = new System.Drawing.Point(175, 24);
            this.bHinzufuegen.Name = "bHinzufuegen";
            this.bHinzufuegen.Size = new System.Drawing.Size(100, 23);
            this.bHinzufuegen.Text = "hinzufügen";
            this.bHinzufuegen.Click += new System.EventHandler(this.BhinzufuegenClick);
            // 
            // lbWerte
            // 
            this.lbWerte.Location = new System.Drawing.Point(0, 55);
            this.lbWerte.Name = "lbWerte";
            this.lbWerte.Size = new System.Drawing.Size(275, 170);
            // 
            // pBilder
            // 
            this.pBilder.Controls.Add(this.lVon);
            this.pBilder.Controls.Add(this.tbVon);
            this.pBilder.Controls.Add(this.lBis);
            this.pBilder.Controls.Add(this.tbBis);
            this.pBilder.Controls.Add(this.lBildname);
            this.pBilder.Controls.Add(this.tbBildname);
            this.pBilder.Controls.Add(this.bAddPicture);
            this.pBilder.Location = new System.Drawing.Point(300, 12);
            this.pBilder.Name = "pBilder";
            this.pBilder.Size = new System.Drawing.Size(280, 85);
            this.pBilder.Visible = false;
            // 
            // lVon
            // 
            this.lVon.Location = new System.Drawing.Point(0, 3);
            this.lVon.Name = "lVon";
            this.lVon.Size = new System.Drawing.Size(40, 20);
            this.lVon.Text = "von";
            // 
            // tbVon
            // 
            this.tbVon.Location = new System.Drawing.Point(45, 0);
            this.tbVon.Name = "tbVon";
            this.tbVon.Size = new System.Drawing.Size(40, 20);
            // 
            // lBis
            // 
            this.lBis.Location = new System.Drawing.Point(95, 3);
            this.lBis.Name = "lBis";
            this.lBis.Size = new System.Drawing.Size(25, 20);
            this.lBis.Text = "bis";
            // 
            // tbBis
            // 
            this.tbBis.Location = new System.Drawing.Point(125, 0);
            this.tbBis.Name = "tbBis";
            this.tbBis.Size = new System.Drawing.Size(40, 20);
            // 
            // lBildname
            // 
            this.lBildname.Location = new System.Drawing.Point(0, 29);
            this.lBildname.Name = "lBildname";
            this.lBildname.Size = new System.Drawing.Size(40, 20);
            this.lBildname.Text = "Bild";
            // 
            // tbBildname
            // 
            this.tbBildname.Location = new System.Drawing.Point(45, 26);
            this.tbBildname.Name = "tbBildname";
            this.tbBildname.Size = new System.Drawing.Size(120, 20);
            // 
            // bAddPicture
            // 
            this.bAddPicture.Location = new System.Drawing.Point(175, 24);
            this.bAddPicture.Name = "bAddPicture";
            this.bAddPicture.Size = new System.Drawing.Size(100, 23);
            this.bAddPicture.Text = "Bild hinzufügen";
            this.bAddPicture.Click += new System.EventHandler(this.bAddPicture_Click);
            // 
            // pTabelle
            // 
            this.pTabelle.AutoScroll = true;
            this.pTabelle.Controls.Add(this.lSpalte);
            this.pTabelle.Controls.Add(this.nudSpalte);
            this.pTabelle.Controls.Add(this.lZeile);
            this.pTabelle.Controls.Add(this.nudZeile);
            this.pTabelle.Controls.Add(this.lDMX1);
            this.pTabelle.Controls.Add(this.nudDMX1);
            this.pTabelle.Controls.Add(this.lDMX2);
            this.pTabelle.Controls.Add(this.nudDMX2);
            this.pTabelle.Controls.Add(this.lTabellenbildname);
            this.pTabelle.Controls.Add(this.tbTabellenbildname);
            this.pTabelle.Controls.Add(this.bTabellenwertHinzufuegen);
            this.pTabelle.Controls.Add(this.table);
            this.pTabelle.Location = new System.Drawing.Point(300, 12);
            this.pTabelle.Name = "pTabelle";
            this.pTabelle.Size = new System.Drawing.Size(420, 460);
            this.pTabelle.Visible = false;
            // 
            // lSpalte
            // 
            this.lSpalte.Location = new System.Drawing.Point(0, 3);
            this.lSpalte.Name = "lSpalte";
            this.lSpalte.Size = new System.Drawing.Size(45, 20);
            this.lSpalte.Text = "Spalte";
            // 
            // nudSpalte
            // 
            this.nudSpalte.Location = new System.Drawing.Point(50, 0);
            this.nudSpalte.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudSpalte.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSpalte.Name = "nudSpalte";
            this.nudSpalte.Size = new System.Drawing.Size(45, 20);
            this.nudSpalte.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lZeile
            // 
            this.lZeile.Location = new System.Drawing.Point(105, 3);
            this.lZeile.Name = "lZeile";
            this.lZeile.Size = new System.Drawing.Size(40, 20);
            this.lZeile.Text = "Zeile";
            // 
            // nudZeile
            // 
            this.nudZeile.Location = new System.Drawing.Point(150, 0);
            this.nudZeile.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudZeile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudZeile.Name = "nudZeile";
            this.nudZeile.Size = new System.Drawing.Size(45, 20);
            this.nudZeile.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lDMX1
            // 
            this.lDMX1.Location = new System.Drawing.Point(0, 29);
            this.lDMX1.Name = "lDMX1";
            this.lDMX1.Size = new System.Drawing.Size(45, 20);
            this.lDMX1.Text = "DMX 1";
            // 
            // nudDMX1
            // 
            this.nudDMX1.Location = new System.Drawing.Point(50, 26);
            this.nudDMX1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudDMX1.Name = "nudDMX1";
            this.nudDMX1.Size = new System.Drawing.Size(45, 20);
            // 
            // lDMX2
            // 
            this.lDMX2.Location = new System.Drawing.Point(105, 29);
            this.lDMX2.Name = "lDMX2";
            this.lDMX2.Size = new System.Drawing.Size(40, 20);
            this.lDMX2.Text = "DMX 2";
            // 
            // nudDMX2
            // 
            this.nudDMX2.Location = new System.Drawing.Point(150, 26);
            this.nudDMX2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudDMX2.Name = "nudDMX2";
            this.nudDMX2.Size = new System.Drawing.Size(45, 20);
            // 
            // lTabellenbildname
            // 
            this.lTabellenbildname.Location = new System.Drawing.Point(0, 55);
            this.lTabellenbildname.Name = "lTabellenbildname";
            this.lTabellenbildname.Size = new System.Drawing.Size(45, 20);
            this.lTabellenbildname.Text = "Bild";
            // 
            // tbTabellenbildname
            // 
            this.tbTabellenbildname.Location = new System.Drawing.Point(50, 52);
            this.tbTabellenbildname.Name = "tbTabellenbildname";
            this.tbTabellenbildname.Size = new System.Drawing.Size(145, 20);
            // 
            // bTabellenwertHinzufuegen
            // 
            this.bTabellenwertHinzufuegen.Location = new System.Drawing.Point(205, 50);
            this.bTabellenwertHinzufuegen.Name = "bTabellenwertHinzufuegen";
            this.bTabellenwertHinzufuegen.Size = new System.Drawing.Size(120, 23);
            this.bTabellenwertHinzufuegen.Text = "Bild hinzufügen";
            this.bTabellenwertHinzufuegen.Click += new System.EventHandler(this.bTabellenwertHinzufuegen_Click);
            // 
            // table
            // 
            this.table.ColumnCount = 5;
            this.table.RowCount = 5;
            this.table.Location = new System.Drawing.Point(0, 80);
            this.table.Name = "table";
            this.table.Size = new System.Drawing.Size(400, 380);
            // 
            // pKanaele
            // 
            this.pKanaele.Controls.Add(this.lbClientKanaele);
            this.pKanaele.Controls.Add(this.bKanalHinzufuegen);
            this.pKanaele.Location = new System.Drawing.Point(12, 250);
            this.pKanaele.Name = "pKanaele";
            this.pKanaele.Size = new System.Drawing.Size(280, 200);
            this.pKanaele.Visible = false;
            // 
            // lbClientKanaele
            // 
            this.lbClientKanaele.Location = new System.Drawing.Point(0, 0);
            this.lbClientKanaele.Name = "lbClientKanaele";
            this.lbClientKanaele.Size = new System.Drawing.Size(275, 160);
            // 
            // bKanalHinzufuegen
            // 
            this.bKanalHinzufuegen.Location = new System.Drawing.Point(0, 170);
            this.bKanalHinzufuegen.Name = "bKanalHinzufuegen";
            this.bKanalHinzufuegen.Size = new System.Drawing.Size(120, 23);
            this.bKanalHinzufuegen.Text = "Kanäle wählen";
            this.bKanalHinzufuegen.Click += new System.EventHandler(this.bKanalHinzufuegen_Click);
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(12, 345);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 12;
            this.bOK.Text = "OK";
            // 
            // AbstractDMXKonfig
            // 
            this.CancelButton = this.bOK;
            this.ClientSize = new System.Drawing.Size(735, 480);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lKanal);
            this.Controls.Add(this.tbKanal);
            this.Controls.Add(this.tbKanal2);
            this.Controls.Add(this.tbKanal3);
            this.Controls.Add(this.lrot);
            this.Controls.Add(this.lgruen);
            this.Controls.Add(this.lblau);
            this.Controls.Add(this.tbKanal116bitlow);
            this.Controls.Add(this.tbKanal216bitlow);
            this.Controls.Add(this.lKuerzel);
            this.Controls.Add(this.tbKuerzel);
            this.Controls.Add(this.cbRelativ);
            this.Controls.Add(this.cb16Bit);
            this.Controls.Add(this.cbInaktiv);
            this.Controls.Add(this.lGruppe);
            this.Controls.Add(this.tbGruppe);
            this.Controls.Add(this.lDefaultWert);
            this.Controls.Add(this.tbDefaultWert);
            this.Controls.Add(this.gbGUI);
            this.Controls.Add(this.pButton);
            this.Controls.Add(this.pDropdown);
            this.Controls.Add(this.pBilder);
            this.Controls.Add(this.pTabelle);
            this.Controls.Add(this.pKanaele);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbstractDMXKonfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguration";
            this.gbGUI.ResumeLayout(false);
            this.pAusrichtung.ResumeLayout(false);
            this.pButton.ResumeLayout(false);
            this.pButton.PerformLayout();
            this.pDropdown.ResumeLayout(false);
            this.pDropdown.PerformLayout();
            this.pBilder.ResumeLayout(false);
            this.pBilder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpalte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDMX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDMX2)).EndInit();
            this.pTabelle.ResumeLayout(false);
            this.pTabelle.PerformLayout();
            this.pKanaele.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Protected so subclasses can fill, show and read these controls; the private ones below
        /// are only shown or clicked through this class.
        /// </summary>
        protected System.Windows.Forms.Label lName;
        protected System.Windows.Forms.TextBox tbName;
        protected System.Windows.Forms.Label lKanal;
        protected System.Windows.Forms.TextBox tbKanal;
        protected System.Windows.Forms.TextBox tbKanal2;
        protected System.Windows.Forms.TextBox tbKanal3;
        protected System.Windows.Forms.Label lrot;
        protected System.Windows.Forms.Label lgruen;
        protected System.Windows.Forms.Label lblau;
        protected System.Windows.Forms.TextBox tbKanal116bitlow;
        protected System.Windows.Forms.TextBox tbKanal216bitlow;
        protected System.Windows.Forms.Label lKuerzel;
        protected System.Windows.Forms.TextBox tbKuerzel;
        protected System.Windows.Forms.CheckBox cbRelativ;
        protected System.Windows.Forms.CheckBox cb16Bit;
        protected System.Windows.Forms.CheckBox cbInaktiv;
        protected System.Windows.Forms.Label lGruppe;
        protected System.Windows.Forms.TextBox tbGruppe;
        protected System.Windows.Forms.Label lDefaultWert;
        protected System.Windows.Forms.TextBox tbDefaultWert;
        protected System.Windows.Forms.GroupBox gbGUI;
        protected System.Windows.Forms.RadioButton rbSchieber;
        protected System.Windows.Forms.RadioButton rbSchieberMitBild;
        protected System.Windows.Forms.RadioButton rbSpiegel;
        protected System.Windows.Forms.RadioButton rbDropdown;
        protected System.Windows.Forms.RadioButton rbButton;
        protected System.Windows.Forms.RadioButton rbColorPicker;
        /// <summary>
        /// Hidden together with gbGUI, which contains it, so the orientation radios appear only
        /// when the GUI box is shown.
        /// </summary>
        private System.Windows.Forms.Panel pAusrichtung;
        protected System.Windows.Forms.RadioButton rbHorizontal;
        protected System.Windows.Forms.RadioButton rbVertikal;
        private System.Windows.Forms.Panel pButton;
        private System.Windows.Forms.Label lButtonnormalwert;
        protected System.Windows.Forms.TextBox tbButtonnormalwert;
        private System.Windows.Forms.Label lButtongeklicktwert;
        protected System.Windows.Forms.TextBox tbButtongeklicktwert;
        protected System.Windows.Forms.RadioButton rbCheckBox;
        protected System.Windows.Forms.RadioButton rbGuiButton;
        private System.Windows.Forms.Panel pDropdown;
        private System.Windows.Forms.Label lDropDownName;
        protected System.Windows.Forms.TextBox tbDropDownName;
        private System.Windows.Forms.Label lKanalvon;
        protected System.Windows.Forms.TextBox tbKanalvon;
        private System.Windows.Forms.Label lKanalbis;
        protected System.Windows.Forms.TextBox tbKanalbis;
        private System.Windows.Forms.Button bHinzufuegen;
        protected System.Windows.Forms.ListBox lbWerte;
        private System.Windows.Forms.Panel pBilder;
        private System.Windows.Forms.Label lVon;
        protected System.Windows.Forms.TextBox tbVon;
        private System.Windows.Forms.Label lBis;
        protected System.Windows.Forms.TextBox tbBis;
        private System.Windows.Forms.Label lBildname;
        protected System.Windows.Forms.TextBox tbBildname;
        private System.Windows.Forms.Button bAddPicture;
        private System.Windows.Forms.Panel pTabelle;
        private System.Windows.Forms.Label lSpalte;
        protected System.Windows.Forms.NumericUpDown nudSpalte;
        private System.Windows.Forms.Label lZeile;
        protected System.Windows.Forms.NumericUpDown nudZeile;
        private System.Windows.Forms.Label lDMX1;
        protected System.Windows.Forms.NumericUpDown nudDMX1;
        private System.Windows.Forms.Label lDMX2;
        protected System.Windows.Forms.NumericUpDown nudDMX2;
        private System.Windows.Forms.Label lTabellenbildname;
        protected System.Windows.Forms.TextBox tbTabellenbildname;
        private System.Windows.Forms.Button bTabellenwertHinzufuegen;
        protected System.Windows.Forms.TableLayoutPanel table;
        protected System.Windows.Forms.Panel pKanaele;
        protected System.Windows.Forms.ListBox lbClientKanaele;
        private System.Windows.Forms.Button bKanalHinzufuegen;
        /// <summary>
        /// It is both CancelButton and a DialogResult.OK button, so Escape and OK both close with
        /// OK; the changes already made stay in the object either way.
        /// </summary>
        private System.Windows.Forms.Button bOK;
    }
}
