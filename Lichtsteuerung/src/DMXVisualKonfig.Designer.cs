namespace Lichtsteuerung
{
    partial class DMXVisualKonfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbColorPickerKanal = new System.Windows.Forms.ComboBox();
            this.cbKanalPan = new System.Windows.Forms.ComboBox();
            this.bSetFarbenWert = new System.Windows.Forms.Button();
            this.lbFarbenDMXWerte = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPanGrad = new System.Windows.Forms.TextBox();
            this.tbTiltGrad = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbBewegung = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.gbBar = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.nudAnzahlAbschnitte = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.nudBreiteBar = new System.Windows.Forms.NumericUpDown();
            this.coboTyp = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbFarbe = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbUebernahmeVonGeraet = new System.Windows.Forms.ComboBox();
            this.bLoeschen = new System.Windows.Forms.Button();
            this.gbFunktionen = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.coboDimmer = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.coboShutter = new System.Windows.Forms.ComboBox();
            this.gbLichtstrahl = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nudTilt = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.nudPan = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbAnzeigen = new System.Windows.Forms.CheckBox();
            this.nupPosz = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nupPosy = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nudPosx = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nupWinkel = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudAbschnittnummer = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.coboBlau = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.coboGruen = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.coboRot = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudHerzSchnell = new System.Windows.Forms.NumericUpDown();
            this.nudHerzLangsam = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.nudSchnell = new System.Windows.Forms.NumericUpDown();
            this.nudLangsam = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tbVon = new System.Windows.Forms.TextBox();
            this.tbBis = new System.Windows.Forms.TextBox();
            this.gbBewegung.SuspendLayout();
            this.gbBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnzahlAbschnitte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreiteBar)).BeginInit();
            this.gbFarbe.SuspendLayout();
            this.gbFunktionen.SuspendLayout();
            this.gbLichtstrahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTilt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPosz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPosy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPosx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupWinkel)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAbschnittnummer)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHerzSchnell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHerzLangsam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSchnell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLangsam)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kanal";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kanal Colorpicker";
            // 
            // cbColorPickerKanal
            // 
            this.cbColorPickerKanal.FormattingEnabled = true;
            this.cbColorPickerKanal.Location = new System.Drawing.Point(9, 51);
            this.cbColorPickerKanal.Name = "cbColorPickerKanal";
            this.cbColorPickerKanal.Size = new System.Drawing.Size(175, 24);
            this.cbColorPickerKanal.TabIndex = 5;
            this.cbColorPickerKanal.SelectedIndexChanged += new System.EventHandler(this.cbColorPickerKanal_SelectedIndexChanged);
            // 
            // cbKanalPan
            // 
            this.cbKanalPan.FormattingEnabled = true;
            this.cbKanalPan.Location = new System.Drawing.Point(86, 73);
            this.cbKanalPan.Name = "cbKanalPan";
            this.cbKanalPan.Size = new System.Drawing.Size(121, 24);
            this.cbKanalPan.TabIndex = 7;
            this.cbKanalPan.SelectedIndexChanged += new System.EventHandler(this.cbPanKanal_SelectedIndexChanged);
            // 
            // bSetFarbenWert
            // 
            this.bSetFarbenWert.Enabled = false;
            this.bSetFarbenWert.Location = new System.Drawing.Point(370, 51);
            this.bSetFarbenWert.Name = "bSetFarbenWert";
            this.bSetFarbenWert.Size = new System.Drawing.Size(142, 23);
            this.bSetFarbenWert.TabIndex = 8;
            this.bSetFarbenWert.Text = "Farbe übernehmen";
            this.bSetFarbenWert.UseVisualStyleBackColor = true;
            this.bSetFarbenWert.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbFarbenDMXWerte
            // 
            this.lbFarbenDMXWerte.FormattingEnabled = true;
            this.lbFarbenDMXWerte.ItemHeight = 16;
            this.lbFarbenDMXWerte.Location = new System.Drawing.Point(518, 51);
            this.lbFarbenDMXWerte.Name = "lbFarbenDMXWerte";
            this.lbFarbenDMXWerte.Size = new System.Drawing.Size(269, 260);
            this.lbFarbenDMXWerte.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 17);
            this.label5.TabIndex = 12;
            this.label5.Text = "Pan Grad";
            // 
            // tbPanGrad
            // 
            this.tbPanGrad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tbPanGrad.Location = new System.Drawing.Point(86, 103);
            this.tbPanGrad.Name = "tbPanGrad";
            this.tbPanGrad.Size = new System.Drawing.Size(121, 22);
            this.tbPanGrad.TabIndex = 13;
            this.tbPanGrad.TextChanged += new System.EventHandler(this.tbPanGrad_TextChanged);
            // 
            // tbTiltGrad
            // 
            this.tbTiltGrad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tbTiltGrad.Location = new System.Drawing.Point(86, 131);
            this.tbTiltGrad.Name = "tbTiltGrad";
            this.tbTiltGrad.Size = new System.Drawing.Size(121, 22);
            this.tbTiltGrad.TabIndex = 15;
            this.tbTiltGrad.TextChanged += new System.EventHandler(this.tbTiltGrad_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "Tilt Grad";
            // 
            // gbBewegung
            // 
            this.gbBewegung.Controls.Add(this.label18);
            this.gbBewegung.Controls.Add(this.comboBox1);
            this.gbBewegung.Controls.Add(this.tbPanGrad);
            this.gbBewegung.Controls.Add(this.tbTiltGrad);
            this.gbBewegung.Controls.Add(this.label1);
            this.gbBewegung.Controls.Add(this.label6);
            this.gbBewegung.Controls.Add(this.label5);
            this.gbBewegung.Controls.Add(this.cbKanalPan);
            this.gbBewegung.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbBewegung.Location = new System.Drawing.Point(254, 12);
            this.gbBewegung.Name = "gbBewegung";
            this.gbBewegung.Size = new System.Drawing.Size(221, 267);
            this.gbBewegung.TabIndex = 16;
            this.gbBewegung.TabStop = false;
            this.gbBewegung.Text = "Spiegel/Bewegung";
            this.gbBewegung.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(169, 17);
            this.label18.TabIndex = 24;
            this.label18.Text = "Orientierung des Gerätes";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Spot",
            "Scanner",
            "Moving Head",
            "Bar"});
            this.comboBox1.Location = new System.Drawing.Point(9, 42);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(198, 24);
            this.comboBox1.TabIndex = 23;
            // 
            // gbBar
            // 
            this.gbBar.Controls.Add(this.label22);
            this.gbBar.Controls.Add(this.nudAnzahlAbschnitte);
            this.gbBar.Controls.Add(this.label21);
            this.gbBar.Controls.Add(this.nudBreiteBar);
            this.gbBar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbBar.Location = new System.Drawing.Point(254, 290);
            this.gbBar.Name = "gbBar";
            this.gbBar.Size = new System.Drawing.Size(213, 267);
            this.gbBar.TabIndex = 25;
            this.gbBar.TabStop = false;
            this.gbBar.Text = "Einstellungen LED Bar";
            this.gbBar.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 88);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(121, 17);
            this.label22.TabIndex = 25;
            this.label22.Text = "Anzahl Abschnitte";
            // 
            // nudAnzahlAbschnitte
            // 
            this.nudAnzahlAbschnitte.Location = new System.Drawing.Point(6, 111);
            this.nudAnzahlAbschnitte.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudAnzahlAbschnitte.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAnzahlAbschnitte.Name = "nudAnzahlAbschnitte";
            this.nudAnzahlAbschnitte.Size = new System.Drawing.Size(196, 22);
            this.nudAnzahlAbschnitte.TabIndex = 24;
            this.nudAnzahlAbschnitte.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAnzahlAbschnitte.ValueChanged += new System.EventHandler(this.nudAnzahlAbschnitte_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 32);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 17);
            this.label21.TabIndex = 23;
            this.label21.Text = "Breite der LED Bar [m]";
            // 
            // nudBreiteBar
            // 
            this.nudBreiteBar.DecimalPlaces = 1;
            this.nudBreiteBar.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBreiteBar.Location = new System.Drawing.Point(6, 55);
            this.nudBreiteBar.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudBreiteBar.Name = "nudBreiteBar";
            this.nudBreiteBar.Size = new System.Drawing.Size(196, 22);
            this.nudBreiteBar.TabIndex = 22;
            this.nudBreiteBar.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBreiteBar.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // coboTyp
            // 
            this.coboTyp.FormattingEnabled = true;
            this.coboTyp.Items.AddRange(new object[] {
            "Spot",
            "Scanner",
            "Moving Head",
            "Bar"});
            this.coboTyp.Location = new System.Drawing.Point(-3, 93);
            this.coboTyp.Name = "coboTyp";
            this.coboTyp.Size = new System.Drawing.Size(223, 24);
            this.coboTyp.TabIndex = 16;
            this.coboTyp.SelectedIndexChanged += new System.EventHandler(this.coboTyp_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(-3, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 17);
            this.label7.TabIndex = 17;
            this.label7.Text = "Wähle den Typ";
            // 
            // gbFarbe
            // 
            this.gbFarbe.Controls.Add(this.tbBis);
            this.gbFarbe.Controls.Add(this.tbVon);
            this.gbFarbe.Controls.Add(this.label11);
            this.gbFarbe.Controls.Add(this.cbUebernahmeVonGeraet);
            this.gbFarbe.Controls.Add(this.bLoeschen);
            this.gbFarbe.Controls.Add(this.label3);
            this.gbFarbe.Controls.Add(this.cbColorPickerKanal);
            this.gbFarbe.Controls.Add(this.bSetFarbenWert);
            this.gbFarbe.Controls.Add(this.lbFarbenDMXWerte);
            this.gbFarbe.Location = new System.Drawing.Point(497, 12);
            this.gbFarbe.Name = "gbFarbe";
            this.gbFarbe.Size = new System.Drawing.Size(804, 366);
            this.gbFarbe.TabIndex = 18;
            this.gbFarbe.TabStop = false;
            this.gbFarbe.Text = "Farbfilter";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(367, 294);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(149, 17);
            this.label11.TabIndex = 19;
            this.label11.Text = "Übernahme von Gerät";
            // 
            // cbUebernahmeVonGeraet
            // 
            this.cbUebernahmeVonGeraet.FormattingEnabled = true;
            this.cbUebernahmeVonGeraet.Location = new System.Drawing.Point(365, 320);
            this.cbUebernahmeVonGeraet.Name = "cbUebernahmeVonGeraet";
            this.cbUebernahmeVonGeraet.Size = new System.Drawing.Size(422, 24);
            this.cbUebernahmeVonGeraet.TabIndex = 18;
            this.cbUebernahmeVonGeraet.SelectedIndexChanged += new System.EventHandler(this.cbUebernahmeVonGeraet_SelectedIndexChanged);
            // 
            // bLoeschen
            // 
            this.bLoeschen.Location = new System.Drawing.Point(370, 111);
            this.bLoeschen.Name = "bLoeschen";
            this.bLoeschen.Size = new System.Drawing.Size(142, 23);
            this.bLoeschen.TabIndex = 12;
            this.bLoeschen.Text = "Löschen";
            this.bLoeschen.UseVisualStyleBackColor = true;
            this.bLoeschen.Click += new System.EventHandler(this.bLoeschen_Click);
            // 
            // gbFunktionen
            // 
            this.gbFunktionen.Controls.Add(this.label20);
            this.gbFunktionen.Controls.Add(this.comboBox3);
            this.gbFunktionen.Controls.Add(this.label10);
            this.gbFunktionen.Controls.Add(this.coboDimmer);
            this.gbFunktionen.Location = new System.Drawing.Point(497, 388);
            this.gbFunktionen.Name = "gbFunktionen";
            this.gbFunktionen.Size = new System.Drawing.Size(218, 156);
            this.gbFunktionen.TabIndex = 20;
            this.gbFunktionen.TabStop = false;
            this.gbFunktionen.Text = "Sontiges";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Enabled = false;
            this.label20.Location = new System.Drawing.Point(6, 99);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 17);
            this.label20.TabIndex = 23;
            this.label20.Text = "Gobo";
            // 
            // comboBox3
            // 
            this.comboBox3.Enabled = false;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(4, 125);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(206, 24);
            this.comboBox3.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(145, 17);
            this.label10.TabIndex = 19;
            this.label10.Text = "Kanal für den Dimmer";
            // 
            // coboDimmer
            // 
            this.coboDimmer.FormattingEnabled = true;
            this.coboDimmer.Location = new System.Drawing.Point(1, 53);
            this.coboDimmer.Name = "coboDimmer";
            this.coboDimmer.Size = new System.Drawing.Size(206, 24);
            this.coboDimmer.TabIndex = 18;
            this.coboDimmer.SelectedIndexChanged += new System.EventHandler(this.coboDimmer_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Enabled = false;
            this.label19.Location = new System.Drawing.Point(6, 23);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 17);
            this.label19.TabIndex = 21;
            this.label19.Text = "Shutterkanal";
            // 
            // coboShutter
            // 
            this.coboShutter.FormattingEnabled = true;
            this.coboShutter.Location = new System.Drawing.Point(4, 49);
            this.coboShutter.Name = "coboShutter";
            this.coboShutter.Size = new System.Drawing.Size(206, 24);
            this.coboShutter.TabIndex = 20;
            this.coboShutter.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // gbLichtstrahl
            // 
            this.gbLichtstrahl.Controls.Add(this.panel2);
            this.gbLichtstrahl.Controls.Add(this.nudTilt);
            this.gbLichtstrahl.Controls.Add(this.panel1);
            this.gbLichtstrahl.Controls.Add(this.label14);
            this.gbLichtstrahl.Controls.Add(this.nudPan);
            this.gbLichtstrahl.Controls.Add(this.label13);
            this.gbLichtstrahl.Controls.Add(this.label12);
            this.gbLichtstrahl.Controls.Add(this.cbAnzeigen);
            this.gbLichtstrahl.Controls.Add(this.nupPosz);
            this.gbLichtstrahl.Controls.Add(this.label7);
            this.gbLichtstrahl.Controls.Add(this.coboTyp);
            this.gbLichtstrahl.Controls.Add(this.label9);
            this.gbLichtstrahl.Controls.Add(this.nupPosy);
            this.gbLichtstrahl.Controls.Add(this.label8);
            this.gbLichtstrahl.Controls.Add(this.nudPosx);
            this.gbLichtstrahl.Controls.Add(this.label4);
            this.gbLichtstrahl.Controls.Add(this.nupWinkel);
            this.gbLichtstrahl.Controls.Add(this.label2);
            this.gbLichtstrahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLichtstrahl.Location = new System.Drawing.Point(15, 12);
            this.gbLichtstrahl.Name = "gbLichtstrahl";
            this.gbLichtstrahl.Size = new System.Drawing.Size(233, 663);
            this.gbLichtstrahl.TabIndex = 19;
            this.gbLichtstrahl.TabStop = false;
            this.gbLichtstrahl.Text = "Gerät";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Location = new System.Drawing.Point(121, 419);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 100);
            this.panel2.TabIndex = 22;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseUp);
            // 
            // nudTilt
            // 
            this.nudTilt.DecimalPlaces = 1;
            this.nudTilt.Location = new System.Drawing.Point(13, 465);
            this.nudTilt.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudTilt.Name = "nudTilt";
            this.nudTilt.Size = new System.Drawing.Size(95, 22);
            this.nudTilt.TabIndex = 22;
            this.nudTilt.ValueChanged += new System.EventHandler(this.nudTilt_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Location = new System.Drawing.Point(121, 306);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 100);
            this.panel1.TabIndex = 21;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 433);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(27, 17);
            this.label14.TabIndex = 20;
            this.label14.Text = "Tilt";
            // 
            // nudPan
            // 
            this.nudPan.DecimalPlaces = 1;
            this.nudPan.Location = new System.Drawing.Point(13, 350);
            this.nudPan.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudPan.Name = "nudPan";
            this.nudPan.Size = new System.Drawing.Size(95, 22);
            this.nudPan.TabIndex = 21;
            this.nudPan.ValueChanged += new System.EventHandler(this.nudPan_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 322);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 17);
            this.label13.TabIndex = 19;
            this.label13.Text = "Pan";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(-3, 278);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(127, 17);
            this.label12.TabIndex = 18;
            this.label12.Text = "Abstrahlrichtung";
            // 
            // cbAnzeigen
            // 
            this.cbAnzeigen.AutoSize = true;
            this.cbAnzeigen.Location = new System.Drawing.Point(6, 40);
            this.cbAnzeigen.Name = "cbAnzeigen";
            this.cbAnzeigen.Size = new System.Drawing.Size(175, 21);
            this.cbAnzeigen.TabIndex = 13;
            this.cbAnzeigen.Text = "In VisualDMX anzeigen";
            this.cbAnzeigen.UseVisualStyleBackColor = true;
            this.cbAnzeigen.CheckedChanged += new System.EventHandler(this.cbAnzeigen_CheckedChanged);
            // 
            // nupPosz
            // 
            this.nupPosz.DecimalPlaces = 3;
            this.nupPosz.Location = new System.Drawing.Point(121, 182);
            this.nupPosz.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nupPosz.Name = "nupPosz";
            this.nupPosz.Size = new System.Drawing.Size(100, 22);
            this.nupPosz.TabIndex = 12;
            this.nupPosz.ValueChanged += new System.EventHandler(this.nupPosz_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-3, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 17);
            this.label9.TabIndex = 11;
            this.label9.Text = "Position z";
            // 
            // nupPosy
            // 
            this.nupPosy.DecimalPlaces = 3;
            this.nupPosy.Location = new System.Drawing.Point(121, 152);
            this.nupPosy.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nupPosy.Name = "nupPosy";
            this.nupPosy.Size = new System.Drawing.Size(100, 22);
            this.nupPosy.TabIndex = 10;
            this.nupPosy.ValueChanged += new System.EventHandler(this.nupPosy_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-3, 154);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 17);
            this.label8.TabIndex = 9;
            this.label8.Text = "Position y";
            // 
            // nudPosx
            // 
            this.nudPosx.DecimalPlaces = 3;
            this.nudPosx.Increment = new decimal(new int[] {
            125,
            0,
            0,
            196608});
            this.nudPosx.Location = new System.Drawing.Point(121, 123);
            this.nudPosx.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nudPosx.Name = "nudPosx";
            this.nudPosx.Size = new System.Drawing.Size(100, 22);
            this.nudPosx.TabIndex = 8;
            this.nudPosx.ValueChanged += new System.EventHandler(this.nudPosx_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "Position x";
            // 
            // nupWinkel
            // 
            this.nupWinkel.DecimalPlaces = 1;
            this.nupWinkel.Location = new System.Drawing.Point(121, 210);
            this.nupWinkel.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nupWinkel.Name = "nupWinkel";
            this.nupWinkel.Size = new System.Drawing.Size(100, 22);
            this.nupWinkel.TabIndex = 6;
            this.nupWinkel.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupWinkel.ValueChanged += new System.EventHandler(this.nupWinkel_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-3, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Abstrahlwinkel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudAbschnittnummer);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.coboBlau);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.coboGruen);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.coboRot);
            this.groupBox1.Location = new System.Drawing.Point(254, 332);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 212);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RGBWA Farbe";
            // 
            // nudAbschnittnummer
            // 
            this.nudAbschnittnummer.Location = new System.Drawing.Point(7, 63);
            this.nudAbschnittnummer.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudAbschnittnummer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAbschnittnummer.Name = "nudAbschnittnummer";
            this.nudAbschnittnummer.Size = new System.Drawing.Size(216, 22);
            this.nudAbschnittnummer.TabIndex = 25;
            this.nudAbschnittnummer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAbschnittnummer.Visible = false;
            this.nudAbschnittnummer.ValueChanged += new System.EventHandler(this.nudAbschnittnummer_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 179);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 17);
            this.label17.TabIndex = 10;
            this.label17.Text = "Blau";
            // 
            // coboBlau
            // 
            this.coboBlau.FormattingEnabled = true;
            this.coboBlau.Location = new System.Drawing.Point(46, 179);
            this.coboBlau.Name = "coboBlau";
            this.coboBlau.Size = new System.Drawing.Size(175, 24);
            this.coboBlau.TabIndex = 11;
            this.coboBlau.SelectedIndexChanged += new System.EventHandler(this.coboBlau_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 139);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 17);
            this.label16.TabIndex = 8;
            this.label16.Text = "Grün";
            // 
            // coboGruen
            // 
            this.coboGruen.FormattingEnabled = true;
            this.coboGruen.Location = new System.Drawing.Point(46, 136);
            this.coboGruen.Name = "coboGruen";
            this.coboGruen.Size = new System.Drawing.Size(175, 24);
            this.coboGruen.TabIndex = 9;
            this.coboGruen.SelectedIndexChanged += new System.EventHandler(this.coboGruen_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 99);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 17);
            this.label15.TabIndex = 6;
            this.label15.Text = "Rot";
            // 
            // coboRot
            // 
            this.coboRot.FormattingEnabled = true;
            this.coboRot.Location = new System.Drawing.Point(46, 99);
            this.coboRot.Name = "coboRot";
            this.coboRot.Size = new System.Drawing.Size(175, 24);
            this.coboRot.TabIndex = 7;
            this.coboRot.SelectedIndexChanged += new System.EventHandler(this.coboRot_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudHerzSchnell);
            this.groupBox2.Controls.Add(this.nudHerzLangsam);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.nudSchnell);
            this.groupBox2.Controls.Add(this.nudLangsam);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.coboShutter);
            this.groupBox2.Location = new System.Drawing.Point(721, 388);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 287);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Shutter";
            // 
            // nudHerzSchnell
            // 
            this.nudHerzSchnell.Location = new System.Drawing.Point(117, 159);
            this.nudHerzSchnell.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudHerzSchnell.Name = "nudHerzSchnell";
            this.nudHerzSchnell.Size = new System.Drawing.Size(95, 22);
            this.nudHerzSchnell.TabIndex = 29;
            this.nudHerzSchnell.ValueChanged += new System.EventHandler(this.nudHerzSchnell_ValueChanged);
            // 
            // nudHerzLangsam
            // 
            this.nudHerzLangsam.Location = new System.Drawing.Point(6, 159);
            this.nudHerzLangsam.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudHerzLangsam.Name = "nudHerzLangsam";
            this.nudHerzLangsam.Size = new System.Drawing.Size(95, 22);
            this.nudHerzLangsam.TabIndex = 28;
            this.nudHerzLangsam.ValueChanged += new System.EventHandler(this.nudHerzLangsam_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Enabled = false;
            this.label25.Location = new System.Drawing.Point(124, 139);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(86, 17);
            this.label25.TabIndex = 27;
            this.label25.Text = "Herz schnell";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Enabled = false;
            this.label26.Location = new System.Drawing.Point(8, 139);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(95, 17);
            this.label26.TabIndex = 26;
            this.label26.Text = "Herz langsam";
            // 
            // nudSchnell
            // 
            this.nudSchnell.Location = new System.Drawing.Point(115, 103);
            this.nudSchnell.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudSchnell.Name = "nudSchnell";
            this.nudSchnell.Size = new System.Drawing.Size(95, 22);
            this.nudSchnell.TabIndex = 25;
            this.nudSchnell.ValueChanged += new System.EventHandler(this.nudSchnell_ValueChanged);
            // 
            // nudLangsam
            // 
            this.nudLangsam.Location = new System.Drawing.Point(4, 103);
            this.nudLangsam.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudLangsam.Name = "nudLangsam";
            this.nudLangsam.Size = new System.Drawing.Size(95, 22);
            this.nudLangsam.TabIndex = 24;
            this.nudLangsam.ValueChanged += new System.EventHandler(this.nudLangsam_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Enabled = false;
            this.label24.Location = new System.Drawing.Point(136, 83);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(74, 17);
            this.label24.TabIndex = 23;
            this.label24.Text = "bis schnell";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Enabled = false;
            this.label23.Location = new System.Drawing.Point(6, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 17);
            this.label23.TabIndex = 22;
            this.label23.Text = "von langsam";
            // 
            // tbVon
            // 
            this.tbVon.Location = new System.Drawing.Point(9, 333);
            this.tbVon.Name = "tbVon";
            this.tbVon.Size = new System.Drawing.Size(78, 22);
            this.tbVon.TabIndex = 20;
            // 
            // tbBis
            // 
            this.tbBis.Location = new System.Drawing.Point(106, 333);
            this.tbBis.Name = "tbBis";
            this.tbBis.Size = new System.Drawing.Size(78, 22);
            this.tbBis.TabIndex = 21;
            // 
            // DMXVisualKonfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1314, 687);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbFunktionen);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbLichtstrahl);
            this.Controls.Add(this.gbFarbe);
            this.Controls.Add(this.gbBewegung);
            this.Controls.Add(this.gbBar);
            this.Name = "DMXVisualKonfig";
            this.Text = "Konfiguriere die Einstellungen für Visual DMX";
            this.gbBewegung.ResumeLayout(false);
            this.gbBewegung.PerformLayout();
            this.gbBar.ResumeLayout(false);
            this.gbBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnzahlAbschnitte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreiteBar)).EndInit();
            this.gbFarbe.ResumeLayout(false);
            this.gbFarbe.PerformLayout();
            this.gbFunktionen.ResumeLayout(false);
            this.gbFunktionen.PerformLayout();
            this.gbLichtstrahl.ResumeLayout(false);
            this.gbLichtstrahl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTilt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPosz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPosy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPosx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupWinkel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAbschnittnummer)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHerzSchnell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHerzLangsam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSchnell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLangsam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbColorPickerKanal;
        private System.Windows.Forms.ComboBox cbKanalPan;
        private System.Windows.Forms.Button bSetFarbenWert;
        private System.Windows.Forms.ListBox lbFarbenDMXWerte;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPanGrad;
        private System.Windows.Forms.TextBox tbTiltGrad;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbBewegung;
        private System.Windows.Forms.ComboBox coboTyp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbFarbe;
        private System.Windows.Forms.Button bLoeschen;
        private System.Windows.Forms.GroupBox gbLichtstrahl;
        private System.Windows.Forms.NumericUpDown nupPosz;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nupPosy;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudPosx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nupWinkel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbAnzeigen;
        private System.Windows.Forms.GroupBox gbFunktionen;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox coboDimmer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbUebernahmeVonGeraet;
        private System.Windows.Forms.NumericUpDown nudTilt;
        private System.Windows.Forms.NumericUpDown nudPan;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox coboBlau;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox coboGruen;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox coboRot;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox coboShutter;
        private System.Windows.Forms.NumericUpDown nudBreiteBar;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox gbBar;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown nudAnzahlAbschnitte;
        private System.Windows.Forms.NumericUpDown nudAbschnittnummer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudSchnell;
        private System.Windows.Forms.NumericUpDown nudLangsam;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown nudHerzSchnell;
        private System.Windows.Forms.NumericUpDown nudHerzLangsam;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbBis;
        private System.Windows.Forms.TextBox tbVon;
    }
}
