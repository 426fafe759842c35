namespace Lichtsteuerung
{
    partial class DMXTabelle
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
            this.tlpTabelle = new System.Windows.Forms.TableLayoutPanel();
            this.cbVar = new System.Windows.Forms.CheckBox();
            this.movepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.Size = new System.Drawing.Size(312, 25);
            // 
            // tlpTabelle
            // 
            this.tlpTabelle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTabelle.AutoScroll = true;
            this.tlpTabelle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTabelle.ColumnCount = 1;
            this.tlpTabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 257F));
            this.tlpTabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTabelle.Location = new System.Drawing.Point(7, 65);
            this.tlpTabelle.Name = "tlpTabelle";
            this.tlpTabelle.RowCount = 1;
            this.tlpTabelle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 327F));
            this.tlpTabelle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 327F));
            this.tlpTabelle.Size = new System.Drawing.Size(308, 328);
            this.tlpTabelle.TabIndex = 1;
            // 
            // cbVar
            // 
            this.cbVar.AutoSize = true;
            this.cbVar.Location = new System.Drawing.Point(8, 37);
            this.cbVar.Name = "cbVar";
            this.cbVar.Size = new System.Drawing.Size(82, 21);
            this.cbVar.TabIndex = 2;
            this.cbVar.Text = "Variable";
            this.cbVar.UseVisualStyleBackColor = true;
            this.cbVar.CheckedChanged += new System.EventHandler(this.cbVar_CheckedChanged);
            // 
            // DMXTabelle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVar);
            this.Controls.Add(this.tlpTabelle);
            this.Name = "DMXTabelle";
            this.Size = new System.Drawing.Size(320, 400);
            this.Controls.SetChildIndex(this.movepanel, 0);
            this.Controls.SetChildIndex(this.tlpTabelle, 0);
            this.Controls.SetChildIndex(this.cbVar, 0);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpTabelle;
        private System.Windows.Forms.CheckBox cbVar;

    }
}
