namespace Lichtsteuerung
{
    partial class MovableUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.movepanel = new System.Windows.Forms.Panel();
            this.mucContextmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.elementEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bringToBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachVorneHolenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label = new System.Windows.Forms.Label();
            this.movepanel.SuspendLayout();
            this.mucContextmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.movepanel.ContextMenuStrip = this.mucContextmenu;
            this.movepanel.Controls.Add(this.label);
            this.movepanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.movepanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.movepanel.Location = new System.Drawing.Point(3, 3);
            this.movepanel.Name = "movepanel";
            this.movepanel.Size = new System.Drawing.Size(140, 20);
            this.movepanel.TabIndex = 0;
            this.movepanel.Tag = "noCount";
            this.movepanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            this.movepanel.Click += new System.EventHandler(this.movepanel_Click);
            this.movepanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDown);
            this.movepanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseUp);
            // 
            // mucContextmenu
            // 
            this.mucContextmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elementEntfernenToolStripMenuItem,
            this.bringToBackMenuItem,
            this.nachVorneHolenToolStripMenuItem});
            this.mucContextmenu.Name = "contextMenuStrip1";
            this.mucContextmenu.Size = new System.Drawing.Size(176, 70);
            this.mucContextmenu.Opening += new System.ComponentModel.CancelEventHandler(this.mucContextmenu_Opening);
            // 
            // elementEntfernenToolStripMenuItem
            // 
            this.elementEntfernenToolStripMenuItem.Name = "elementEntfernenToolStripMenuItem";
            this.elementEntfernenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.elementEntfernenToolStripMenuItem.Text = "Element entfernen";
            this.elementEntfernenToolStripMenuItem.Click += new System.EventHandler(this.elementEntfernenToolStripMenuItem_Click);
            // 
            // bringToBackMenuItem
            // 
            this.bringToBackMenuItem.Name = "bringToBackMenuItem";
            this.bringToBackMenuItem.Size = new System.Drawing.Size(175, 22);
            this.bringToBackMenuItem.Text = "nach hinten schieben";
            this.bringToBackMenuItem.Click += new System.EventHandler(this.bringToBackMenuItem_Click);
            // 
            // nachVorneHolenToolStripMenuItem
            // 
            this.nachVorneHolenToolStripMenuItem.Name = "nachVorneHolenToolStripMenuItem";
            this.nachVorneHolenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.nachVorneHolenToolStripMenuItem.Text = "nach vorne holen";
            this.nachVorneHolenToolStripMenuItem.Click += new System.EventHandler(this.nachVorneHolenToolStripMenuItem_Click);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.label.Location = new System.Drawing.Point(55, 3);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(47, 13);
            this.label.TabIndex = 0;
            this.label.Text = "movable";
            this.label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            this.label.Click += new System.EventHandler(this.movepanel_Click);
            this.label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDown);
            this.label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseUp);
            // 
            // MovableUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.movepanel);
            this.Name = "MovableUserControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(146, 146);
            this.Click += new System.EventHandler(this.MovableUserControl_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MovableUserControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MovableUserControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MovableUserControl_MouseUp);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            this.mucContextmenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label;
        private System.Windows.Forms.ContextMenuStrip mucContextmenu;
        private System.Windows.Forms.ToolStripMenuItem elementEntfernenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bringToBackMenuItem;
        public System.Windows.Forms.Panel movepanel;
        private System.Windows.Forms.ToolStripMenuItem nachVorneHolenToolStripMenuItem;
    }
}
