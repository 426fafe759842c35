namespace Lichtsteuerung
{
    partial class Kanalauswahl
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

        private void InitializeComponent()
        {
            this.tvDMXElemente = new System.Windows.Forms.TreeView();
            this.lbAusgewaehlt = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // tvDMXElemente
            // 
            this.tvDMXElemente.Location = new System.Drawing.Point(12, 12);
            this.tvDMXElemente.Name = "tvDMXElemente";
            this.tvDMXElemente.Size = new System.Drawing.Size(196, 389);
            this.tvDMXElemente.TabIndex = 0;
            this.tvDMXElemente.DoubleClick += new System.EventHandler(this.tvDMXElemente_DoubleClick);
            // 
            // lbAusgewaehlt
            // 
            this.lbAusgewaehlt.FormattingEnabled = true;
            this.lbAusgewaehlt.Location = new System.Drawing.Point(283, 12);
            this.lbAusgewaehlt.Name = "lbAusgewaehlt";
            this.lbAusgewaehlt.Size = new System.Drawing.Size(183, 394);
            this.lbAusgewaehlt.TabIndex = 1;
            this.lbAusgewaehlt.DoubleClick += new System.EventHandler(this.lbAusgewaehlt_DoubleClick);
            // 
            // Kanalauswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 413);
            this.Controls.Add(this.lbAusgewaehlt);
            this.Controls.Add(this.tvDMXElemente);
            this.Name = "Kanalauswahl";
            this.Text = "Kanalauswahl";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvDMXElemente;
        public System.Windows.Forms.ListBox lbAusgewaehlt;
    }
}
