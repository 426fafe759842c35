namespace Lichtsteuerung
{
    partial class DMXVisualOptionen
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pKachel1 = new System.Windows.Forms.Panel();
            this.pKachel2 = new System.Windows.Forms.Panel();
            this.pHintergrund = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Farbe Fliesen1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Farbe Hintergrund";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Farbe Fliesen2";
            // 
            // pKachel1
            // 
            this.pKachel1.Location = new System.Drawing.Point(151, 13);
            this.pKachel1.Name = "pKachel1";
            this.pKachel1.Size = new System.Drawing.Size(100, 17);
            this.pKachel1.TabIndex = 3;
            this.pKachel1.Click += new System.EventHandler(this.pKachel1_Click);
            // 
            // pKachel2
            // 
            this.pKachel2.Location = new System.Drawing.Point(151, 42);
            this.pKachel2.Name = "pKachel2";
            this.pKachel2.Size = new System.Drawing.Size(100, 17);
            this.pKachel2.TabIndex = 4;
            this.pKachel2.Click += new System.EventHandler(this.pKachel2_Click);
            // 
            // pHintergrund
            // 
            this.pHintergrund.Location = new System.Drawing.Point(151, 72);
            this.pHintergrund.Name = "pHintergrund";
            this.pHintergrund.Size = new System.Drawing.Size(100, 17);
            this.pHintergrund.TabIndex = 5;
            this.pHintergrund.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pHintergrund_MouseClick);
            // 
            // DMXVisualOptionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 114);
            this.Controls.Add(this.pHintergrund);
            this.Controls.Add(this.pKachel2);
            this.Controls.Add(this.pKachel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DMXVisualOptionen";
            this.Text = "DMXVisualOptionen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pKachel1;
        private System.Windows.Forms.Panel pKachel2;
        private System.Windows.Forms.Panel pHintergrund;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
