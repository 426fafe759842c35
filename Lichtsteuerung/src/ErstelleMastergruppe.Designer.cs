namespace Lichtsteuerung
{
    partial class ErstelleMastergruppe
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
            this.lbGeraete = new System.Windows.Forms.ListBox();
            this.lbGewaehlt = new System.Windows.Forms.ListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbGeraete
            // 
            this.lbGeraete.FormattingEnabled = true;
            this.lbGeraete.ItemHeight = 16;
            this.lbGeraete.Location = new System.Drawing.Point(15, 52);
            this.lbGeraete.Name = "lbGeraete";
            this.lbGeraete.Size = new System.Drawing.Size(230, 468);
            this.lbGeraete.TabIndex = 1;
            this.lbGeraete.DoubleClick += new System.EventHandler(this.lbGeraete_DoubleClick);
            // 
            // lbGewaehlt
            // 
            this.lbGewaehlt.FormattingEnabled = true;
            this.lbGewaehlt.ItemHeight = 16;
            this.lbGewaehlt.Location = new System.Drawing.Point(407, 52);
            this.lbGewaehlt.Name = "lbGewaehlt";
            this.lbGewaehlt.Size = new System.Drawing.Size(233, 468);
            this.lbGewaehlt.TabIndex = 2;
            this.lbGewaehlt.DoubleClick += new System.EventHandler(this.lbGewaehlt_DoubleClick);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(15, 1);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(625, 45);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = "Bitte die Geräte für diese Mastergruppe auswählen. Die Geräte müssen alle vom selben Typ sein und die Kanäle in der gleichen Reihenfolge angelegt sein.";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ErstelleMastergruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 560);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lbGewaehlt);
            this.Controls.Add(this.lbGeraete);
            this.Name = "ErstelleMastergruppe";
            this.Text = "Erstelle Mastergruppe aus gleichen Geräten";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ErstelleMastergruppe_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lbGeraete;
        private System.Windows.Forms.ListBox lbGewaehlt;
        private System.Windows.Forms.TextBox textBox1;
    }
}
