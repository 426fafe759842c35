namespace Lichtsteuerung
{
    partial class ArtNetKonfig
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
            this.lbClients = new System.Windows.Forms.ListBox();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbUniverse = new System.Windows.Forms.TextBox();
            this.bNeu = new System.Windows.Forms.Button();
            this.bLoeschen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbClients
            // 
            this.lbClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbClients.FormattingEnabled = true;
            this.lbClients.ItemHeight = 16;
            this.lbClients.Location = new System.Drawing.Point(12, 12);
            this.lbClients.Name = "lbClients";
            this.lbClients.Size = new System.Drawing.Size(226, 180);
            this.lbClients.TabIndex = 0;            
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(266, 49);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(370, 22);
            this.tbIP.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "IP-Adresse";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Universe";
            // 
            // tbUniverse
            // 
            this.tbUniverse.Location = new System.Drawing.Point(266, 100);
            this.tbUniverse.Name = "tbUniverse";
            this.tbUniverse.Size = new System.Drawing.Size(370, 22);
            this.tbUniverse.TabIndex = 3;
            // 
            // bNeu
            // 
            this.bNeu.Location = new System.Drawing.Point(266, 129);
            this.bNeu.Name = "bNeu";
            this.bNeu.Size = new System.Drawing.Size(75, 26);
            this.bNeu.TabIndex = 5;
            this.bNeu.Text = "Neu";
            this.bNeu.UseVisualStyleBackColor = true;
            this.bNeu.Click += new System.EventHandler(this.bNeu_Click);
            // 
            // bLoeschen
            // 
            this.bLoeschen.Location = new System.Drawing.Point(266, 160);
            this.bLoeschen.Name = "bLoeschen";
            this.bLoeschen.Size = new System.Drawing.Size(75, 26);
            this.bLoeschen.TabIndex = 6;
            this.bLoeschen.Text = "Löschen";
            this.bLoeschen.UseVisualStyleBackColor = true;
            this.bLoeschen.Click += new System.EventHandler(this.bLoeschen_Click);
            // 
            // ArtNetKonfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 206);
            this.Controls.Add(this.bLoeschen);
            this.Controls.Add(this.bNeu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbUniverse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbIP);
            this.Controls.Add(this.lbClients);
            this.Name = "ArtNetKonfig";
            this.Text = "ArtNetKonfig";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lbClients;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbUniverse;
        private System.Windows.Forms.Button bNeu;
        private System.Windows.Forms.Button bLoeschen;
    }
}
