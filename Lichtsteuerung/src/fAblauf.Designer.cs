using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class fAblauf
    {
        /// <summary>
        /// Left panel holds buttons and the Ablauf list; the right panel holds the scrollable
        /// timeline.
        /// </summary>
        public SplitContainer spAblauf;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only parts added to components, such as the timer and context menus; the
            // other controls go with the form's own Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.spAblauf = new System.Windows.Forms.SplitContainer();
            this.pAblaufButton = new System.Windows.Forms.Panel();
            this.rtbAblaufInfo = new System.Windows.Forms.RichTextBox();
            this.cbEndwerteSetzen = new System.Windows.Forms.CheckBox();
            this.cbAblaeufe = new System.Windows.Forms.ComboBox();
            this.cbdefaultWerteAblauf = new System.Windows.Forms.CheckBox();
            this.bPlay2 = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bPlay = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pTimeline = new System.Windows.Forms.Panel();
            this.contextMenuAblauf = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.spielzeitendeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopieEinfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markierungenLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umbenennenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.musikLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.videoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inOberflächeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMonitor1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMonitor2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.xPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbPositionX = new System.Windows.Forms.ToolStripTextBox();
            this.yPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbPositionY = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cbFullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuInstanz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ändernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markierungLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.linstanzpos = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.spAblauf)).BeginInit();
            this.spAblauf.Panel1.SuspendLayout();
            this.spAblauf.Panel2.SuspendLayout();
            this.spAblauf.SuspendLayout();
            this.pAblaufButton.SuspendLayout();
            this.pTimeline.SuspendLayout();
            this.contextMenuAblauf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuInstanz.SuspendLayout();
            this.SuspendLayout();
            // 
            // spAblauf
            // 
            this.spAblauf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spAblauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spAblauf.Location = new System.Drawing.Point(0, 0);
            this.spAblauf.Margin = new System.Windows.Forms.Padding(4);
            this.spAblauf.Name = "spAblauf";
            // 
            // spAblauf.Panel1
            // 
            this.spAblauf.Panel1.Controls.Add(this.pAblaufButton);
            // 
            // spAblauf.Panel2
            // 
            this.spAblauf.Panel2.AutoScroll = true;
            this.spAblauf.Panel2.Controls.Add(this.pTimeline);
            this.spAblauf.Panel2.Resize += new System.EventHandler(this.spAblauf_Panel2_Resize);
            this.spAblauf.Size = new System.Drawing.Size(1356, 454);
            this.spAblauf.SplitterDistance = 328;
            this.spAblauf.SplitterWidth = 5;
            this.spAblauf.TabIndex = 29;
            //
            // pAblaufButton
            //
            this.pAblaufButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pAblaufButton.Controls.Add(this.rtbAblaufInfo);
            this.pAblaufButton.Controls.Add(this.cbEndwerteSetzen);
            this.pAblaufButton.Controls.Add(this.cbAblaeufe);
            this.pAblaufButton.Controls.Add(this.cbdefaultWerteAblauf);
            this.pAblaufButton.Controls.Add(this.bPlay2);
            this.pAblaufButton.Controls.Add(this.bStop);
            this.pAblaufButton.Controls.Add(this.bPlay);
            this.pAblaufButton.Controls.Add(this.menuStrip1);
            this.pAblaufButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pAblaufButton.Location = new System.Drawing.Point(0, 0);
            this.pAblaufButton.Margin = new System.Windows.Forms.Padding(4);
            this.pAblaufButton.Name = "pAblaufButton";
            this.pAblaufButton.Size = new System.Drawing.Size(324, 450);
            this.pAblaufButton.TabIndex = 26;
            // 
            // rtbAblaufInfo
            // 
            this.rtbAblaufInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbAblaufInfo.Location = new System.Drawing.Point(8, 249);
            this.rtbAblaufInfo.Name = "rtbAblaufInfo";
            this.rtbAblaufInfo.Size = new System.Drawing.Size(309, 194);
            this.rtbAblaufInfo.TabIndex = 14;
            this.rtbAblaufInfo.Text = "";
            this.rtbAblaufInfo.TextChanged += new System.EventHandler(this.rtbAblaufInfo_TextChanged);
            // 
            // cbEndwerteSetzen
            // 
            this.cbEndwerteSetzen.AutoSize = true;
            this.cbEndwerteSetzen.Location = new System.Drawing.Point(164, 180);
            this.cbEndwerteSetzen.Name = "cbEndwerteSetzen";
            this.cbEndwerteSetzen.Size = new System.Drawing.Size(153, 21);
            this.cbEndwerteSetzen.TabIndex = 13;
            this.cbEndwerteSetzen.Text = "Endwerte bei Stopp";
            this.cbEndwerteSetzen.UseVisualStyleBackColor = true;
            this.cbEndwerteSetzen.Click += new System.EventHandler(this.cbEndwerteSetzen_CheckedChanged);
            // 
            // cbAblaeufe
            // 
            this.cbAblaeufe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAblaeufe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAblaeufe.FormattingEnabled = true;
            this.cbAblaeufe.Location = new System.Drawing.Point(6, 209);
            this.cbAblaeufe.Margin = new System.Windows.Forms.Padding(4);
            this.cbAblaeufe.Name = "cbAblaeufe";
            this.cbAblaeufe.Size = new System.Drawing.Size(314, 33);
            this.cbAblaeufe.Sorted = true;
            this.cbAblaeufe.TabIndex = 12;
            this.cbAblaeufe.SelectedIndexChanged += new System.EventHandler(this.cbAblaeufe_SelectedIndexChanged);
            // 
            // cbdefaultWerteAblauf
            // 
            this.cbdefaultWerteAblauf.AutoSize = true;
            this.cbdefaultWerteAblauf.Location = new System.Drawing.Point(4, 180);
            this.cbdefaultWerteAblauf.Margin = new System.Windows.Forms.Padding(4);
            this.cbdefaultWerteAblauf.Name = "cbdefaultWerteAblauf";
            this.cbdefaultWerteAblauf.Size = new System.Drawing.Size(121, 21);
            this.cbdefaultWerteAblauf.TabIndex = 11;
            this.cbdefaultWerteAblauf.Text = "Default setzen";
            this.cbdefaultWerteAblauf.UseVisualStyleBackColor = true;
            this.cbdefaultWerteAblauf.CheckedChanged += new System.EventHandler(this.cbdefaultWerteAblauf_CheckedChanged);
            // 
            // bPlay2
            // 
            this.bPlay2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bPlay2.Location = new System.Drawing.Point(0, 142);
            this.bPlay2.Margin = new System.Windows.Forms.Padding(4);
            this.bPlay2.Name = "bPlay2";
            this.bPlay2.Size = new System.Drawing.Size(320, 28);
            this.bPlay2.TabIndex = 10;
            this.bPlay2.Text = "Spiele von bis";
            this.bPlay2.UseVisualStyleBackColor = true;
            this.bPlay2.Click += new System.EventHandler(this.BPlay2Click);
            // 
            // bStop
            // 
            this.bStop.Dock = System.Windows.Forms.DockStyle.Top;
            this.bStop.Image = global::Lichtsteuerung.Properties.Resources.Stop;
            this.bStop.Location = new System.Drawing.Point(0, 82);
            this.bStop.Margin = new System.Windows.Forms.Padding(4);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(320, 60);
            this.bStop.TabIndex = 9;
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Click += new System.EventHandler(this.BStopClick);
            // 
            // bPlay
            // 
            this.bPlay.Dock = System.Windows.Forms.DockStyle.Top;
            this.bPlay.Image = global::Lichtsteuerung.Properties.Resources.Play;
            this.bPlay.Location = new System.Drawing.Point(0, 24);
            this.bPlay.Margin = new System.Windows.Forms.Padding(4);
            this.bPlay.Name = "bPlay";
            this.bPlay.Size = new System.Drawing.Size(320, 58);
            this.bPlay.TabIndex = 8;
            this.bPlay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bPlay.UseVisualStyleBackColor = true;
            this.bPlay.Click += new System.EventHandler(this.BPlayClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bearbeitenToolStripMenuItem,
            this.videoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(320, 24);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // pTimeline
            // 
            this.pTimeline.AllowDrop = true;
            this.pTimeline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pTimeline.AutoScroll = true;
            this.pTimeline.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pTimeline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pTimeline.ContextMenuStrip = this.contextMenuAblauf;
            this.pTimeline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTimeline.Controls.Add(this.pictureBox1);
            this.pTimeline.Location = new System.Drawing.Point(0, 0);
            this.pTimeline.Margin = new System.Windows.Forms.Padding(4);
            this.pTimeline.Name = "pTimeline";
            this.pTimeline.Size = new System.Drawing.Size(1010, 433);
            this.pTimeline.TabIndex = 12;
            this.pTimeline.DragDrop += new System.Windows.Forms.DragEventHandler(this.PTimelineDragDrop);
            this.pTimeline.DragEnter += new System.Windows.Forms.DragEventHandler(this.PTimelineDragEnter);
            this.pTimeline.Resize += new System.EventHandler(this.PTimelineResize);
            // 
            // contextMenuAblauf
            // 
            this.contextMenuAblauf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spielzeitendeToolStripMenuItem,
            this.kopieEinfügenToolStripMenuItem,
            this.markierungenLöschenToolStripMenuItem,
            this.einfügenToolStripMenuItem});
            this.contextMenuAblauf.Name = "contextMenuAblauf";
            this.contextMenuAblauf.Size = new System.Drawing.Size(224, 100);
            this.contextMenuAblauf.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAblauf_Opening);
            // 
            // spielzeitendeToolStripMenuItem
            // 
            this.spielzeitendeToolStripMenuItem.Name = "spielzeitendeToolStripMenuItem";
            this.spielzeitendeToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.spielzeitendeToolStripMenuItem.Text = "Spielzeitende";
            this.spielzeitendeToolStripMenuItem.Click += new System.EventHandler(this.spielzeitendeToolStripMenuItem_Click);
            // 
            // kopieEinfügenToolStripMenuItem
            // 
            this.kopieEinfügenToolStripMenuItem.Name = "kopieEinfügenToolStripMenuItem";
            this.kopieEinfügenToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.kopieEinfügenToolStripMenuItem.Text = "Markierung kopieren";
            // 
            // markierungenLöschenToolStripMenuItem
            // 
            this.markierungenLöschenToolStripMenuItem.Name = "markierungenLöschenToolStripMenuItem";
            this.markierungenLöschenToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.markierungenLöschenToolStripMenuItem.Text = "Markierungen löschen";
            // 
            // einfügenToolStripMenuItem
            // 
            this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
            this.einfügenToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
            this.einfügenToolStripMenuItem.Text = "Einfügen";
            this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.einfuegenToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(282, 92);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(2000, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem,
            this.umbenennenToolStripMenuItem,
            this.musikLadenToolStripMenuItem,
            this.löschenToolStripMenuItem1});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(93, 24);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            // 
            // neuToolStripMenuItem
            // 
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            this.neuToolStripMenuItem.Size = new System.Drawing.Size(166, 24);
            this.neuToolStripMenuItem.Text = "Neu";
            this.neuToolStripMenuItem.Click += new System.EventHandler(this.neuerAblaufToolStripMenuItem_Click);
            // 
            // umbenennenToolStripMenuItem
            // 
            this.umbenennenToolStripMenuItem.Name = "umbenennenToolStripMenuItem";
            this.umbenennenToolStripMenuItem.Size = new System.Drawing.Size(166, 24);
            this.umbenennenToolStripMenuItem.Text = "Umbenennen";
            this.umbenennenToolStripMenuItem.Click += new System.EventHandler(this.umbenennenToolStripMenuItem_Click);
            // 
            // musikLadenToolStripMenuItem
            // 
            this.musikLadenToolStripMenuItem.Name = "musikLadenToolStripMenuItem";
            this.musikLadenToolStripMenuItem.Size = new System.Drawing.Size(166, 24);
            this.musikLadenToolStripMenuItem.Text = "Musik laden";
            this.musikLadenToolStripMenuItem.Click += new System.EventHandler(this.MusikLadenToolStripMenuItemClick);
            // 
            // löschenToolStripMenuItem1
            // 
            this.löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
            this.löschenToolStripMenuItem1.Size = new System.Drawing.Size(166, 24);
            this.löschenToolStripMenuItem1.Text = "Löschen";
            this.löschenToolStripMenuItem1.Click += new System.EventHandler(this.ablaufLöschenToolStripMenuItem_Click);
            // 
            // videoToolStripMenuItem
            // 
            this.videoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inOberflächeToolStripMenuItem,
            this.monitorToolStripMenuItem,
            this.toolStripSeparator1,
            this.xPositionToolStripMenuItem,
            this.tbPositionX,
            this.yPositionToolStripMenuItem,
            this.tbPositionY,
            this.toolStripSeparator2,
            this.cbFullscreen});
            this.videoToolStripMenuItem.Name = "videoToolStripMenuItem";
            this.videoToolStripMenuItem.Size = new System.Drawing.Size(60, 24);
            this.videoToolStripMenuItem.Text = "Video";
            this.videoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.videoToolStripMenuItem_DropDownOpened);
            // 
            // inOberflächeToolStripMenuItem
            // 
            this.inOberflächeToolStripMenuItem.Name = "inOberflächeToolStripMenuItem";
            this.inOberflächeToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.inOberflächeToolStripMenuItem.Text = "in Oberfläche";
            this.inOberflächeToolStripMenuItem.Click += new System.EventHandler(this.inOberflächeToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMonitor1,
            this.tsmMonitor2});
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.monitorToolStripMenuItem.Text = "Monitor";
            // 
            // tsmMonitor1
            // 
            this.tsmMonitor1.Checked = true;
            this.tsmMonitor1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmMonitor1.Name = "tsmMonitor1";
            this.tsmMonitor1.Size = new System.Drawing.Size(146, 24);
            this.tsmMonitor1.Text = "1. Monitor";
            this.tsmMonitor1.Click += new System.EventHandler(this.tsmMonitor1_Click);
            // 
            // tsmMonitor2
            // 
            this.tsmMonitor2.Name = "tsmMonitor2";
            this.tsmMonitor2.Size = new System.Drawing.Size(146, 24);
            this.tsmMonitor2.Text = "2. Monitor";
            this.tsmMonitor2.Click += new System.EventHandler(this.tsmMonitor2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // xPositionToolStripMenuItem
            // 
            this.xPositionToolStripMenuItem.Enabled = false;
            this.xPositionToolStripMenuItem.Name = "xPositionToolStripMenuItem";
            this.xPositionToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.xPositionToolStripMenuItem.Text = "x-Position";
            // 
            // tbPositionX
            // 
            this.tbPositionX.Name = "tbPositionX";
            this.tbPositionX.Size = new System.Drawing.Size(100, 27);
            // 
            // yPositionToolStripMenuItem
            // 
            this.yPositionToolStripMenuItem.Name = "yPositionToolStripMenuItem";
            this.yPositionToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.yPositionToolStripMenuItem.Text = "y-Position";
            // 
            // tbPositionY
            // 
            this.tbPositionY.Name = "tbPositionY";
            this.tbPositionY.Size = new System.Drawing.Size(100, 27);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // cbFullscreen
            // 
            this.cbFullscreen.Name = "cbFullscreen";
            this.cbFullscreen.Size = new System.Drawing.Size(167, 24);
            this.cbFullscreen.Text = "Vollbild";
            this.cbFullscreen.Click += new System.EventHandler(this.fullscreenToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 75;
            this.timer1.Tick += new System.EventHandler(this.TimerTick);
            // 
            // contextMenuInstanz
            // 
            this.contextMenuInstanz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ändernToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.kopierenToolStripMenuItem,
            this.markierungLöschenToolStripMenuItem});
            this.contextMenuInstanz.Name = "contextMenuInstanz";
            this.contextMenuInstanz.Size = new System.Drawing.Size(208, 100);
            this.contextMenuInstanz.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuInstanzItemClicked);
            // 
            // ändernToolStripMenuItem
            // 
            this.ändernToolStripMenuItem.Name = "ändernToolStripMenuItem";
            this.ändernToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.ändernToolStripMenuItem.Text = "Ändern";
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.löschenToolStripMenuItem.Text = "Löschen";
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.kopierenToolStripMenuItem.Text = "Kopieren";
            // 
            // markierungLöschenToolStripMenuItem
            // 
            this.markierungLöschenToolStripMenuItem.Name = "markierungLöschenToolStripMenuItem";
            this.markierungLöschenToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.markierungLöschenToolStripMenuItem.Text = "Markierung löschen";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linstanzpos});
            this.statusStrip1.Location = new System.Drawing.Point(0, 432);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1356, 22);
            this.statusStrip1.TabIndex = 32;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // linstanzpos
            // 
            this.linstanzpos.Name = "linstanzpos";
            this.linstanzpos.Size = new System.Drawing.Size(151, 20);
            this.linstanzpos.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(151, 20);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // fAblauf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1356, 454);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.spAblauf);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "fAblauf";
            this.Text = "Abläufe";
            this.spAblauf.Panel1.ResumeLayout(false);
            this.spAblauf.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spAblauf)).EndInit();
            this.spAblauf.ResumeLayout(false);
            this.pAblaufButton.ResumeLayout(false);
            this.pAblaufButton.PerformLayout();
            this.pTimeline.ResumeLayout(false);
            this.contextMenuAblauf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuInstanz.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Explicit interface member so callers holding an ISubform can raise this form.
        /// </summary>
        void ISubform.BringToFront()
        {
            this.BringToFront();
        }

        private System.Windows.Forms.Panel pAblaufButton;
        private System.Windows.Forms.CheckBox cbEndwerteSetzen;
        private System.Windows.Forms.Button bPlay2;
        private System.Windows.Forms.Button bStop;
        private System.Windows.Forms.Button bPlay;
        public System.Windows.Forms.Panel pTimeline;
        private System.Windows.Forms.ToolStripMenuItem spielzeitendeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopieEinfügenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markierungenLöschenToolStripMenuItem;
        /// <summary>
        /// Public so other forms can check whether playback is running or stop it.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RichTextBox rtbAblaufInfo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inOberflächeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox tbPositionX;
        private System.Windows.Forms.ToolStripMenuItem yPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox tbPositionY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cbFullscreen;
        private System.Windows.Forms.ToolStripMenuItem tsmMonitor1;
        private System.Windows.Forms.ToolStripMenuItem tsmMonitor2;
        private System.Windows.Forms.ToolStripMenuItem ändernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markierungLöschenToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuInstanz;
        public System.Windows.Forms.ComboBox cbAblaeufe;
        public System.Windows.Forms.ContextMenuStrip contextMenuAblauf;
        public System.Windows.Forms.CheckBox cbdefaultWerteAblauf;
        private System.Windows.Forms.ToolStripMenuItem musikLadenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem umbenennenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Public because the main window passes this label to each DMXInstanz it creates.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel linstanzpos;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem;
    }
}
