namespace Lichtsteuerung
{
    partial class Musteruebertragung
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvDMXElemente = new System.Windows.Forms.TreeView();
            this.lbAusgewaehlt = new System.Windows.Forms.ListBox();
            this.bUebertragen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvDMXElemente
            // 
            this.tvDMXElemente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvDMXElemente.Location = new System.Drawing.Point(13, 13);
            this.tvDMXElemente.Name = "tvDMXElemente";
            this.tvDMXElemente.Size = new System.Drawing.Size(209, 420);
            this.tvDMXElemente.TabIndex = 0;
            this.tvDMXElemente.DoubleClick += new System.EventHandler(this.tvGeraete_DoubleClick);
            // 
            // lbAusgewaehlt
            // 
            this.lbAusgewaehlt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAusgewaehlt.FormattingEnabled = true;
            this.lbAusgewaehlt.ItemHeight = 16;
            this.lbAusgewaehlt.Location = new System.Drawing.Point(331, 13);
            this.lbAusgewaehlt.Name = "lbAusgewaehlt";
            this.lbAusgewaehlt.Size = new System.Drawing.Size(205, 420);
            this.lbAusgewaehlt.TabIndex = 1;
            // 
            // bUebertragen
            // 
            this.bUebertragen.Location = new System.Drawing.Point(331, 439);
            this.bUebertragen.Name = "bUebertragen";
            this.bUebertragen.Size = new System.Drawing.Size(204, 52);
            this.bUebertragen.TabIndex = 2;
            this.bUebertragen.Text = "Übertragen!";
            this.bUebertragen.UseVisualStyleBackColor = true;
            this.bUebertragen.Click += new System.EventHandler(this.bUebertragen_Click);
            // 
            // Musteruebertragung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 513);
            this.Controls.Add(this.bUebertragen);
            this.Controls.Add(this.lbAusgewaehlt);
            this.Controls.Add(this.tvDMXElemente);
            this.Name = "Musteruebertragung";
            this.Text = "Musterübertragung";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvDMXElemente;
        private System.Windows.Forms.ListBox lbAusgewaehlt;
        private System.Windows.Forms.Button bUebertragen;

    }
}
