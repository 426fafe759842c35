namespace Lichtsteuerung
{
    partial class DMXSpiegelControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbLangsam = new System.Windows.Forms.CheckBox();
            this.cbYInvert = new System.Windows.Forms.CheckBox();
            this.cbXInvert = new System.Windows.Forms.CheckBox();
            this.cbxy = new System.Windows.Forms.CheckBox();
            this.pCheckboxen = new System.Windows.Forms.Panel();
            this.movepanel.SuspendLayout();
            this.pCheckboxen.SuspendLayout();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.Size = new System.Drawing.Size(66, 20);
            // 
            // cbLangsam
            // 
            this.cbLangsam.Location = new System.Drawing.Point(3, 65);
            this.cbLangsam.Name = "cbLangsam";
            this.cbLangsam.Size = new System.Drawing.Size(71, 24);
            this.cbLangsam.TabIndex = 29;
            this.cbLangsam.Text = "langsam";
            this.cbLangsam.UseVisualStyleBackColor = true;
            this.cbLangsam.CheckedChanged += new System.EventHandler(this.cbLangsam_CheckedChanged);
            // 
            // cbYInvert
            // 
            this.cbYInvert.Location = new System.Drawing.Point(3, 44);
            this.cbYInvert.Name = "cbYInvert";
            this.cbYInvert.Size = new System.Drawing.Size(71, 24);
            this.cbYInvert.TabIndex = 28;
            this.cbYInvert.Text = "y invert";
            this.cbYInvert.UseVisualStyleBackColor = true;
            this.cbYInvert.CheckedChanged += new System.EventHandler(this.cbYInvert_CheckedChanged);
            // 
            // cbXInvert
            // 
            this.cbXInvert.Location = new System.Drawing.Point(3, 23);
            this.cbXInvert.Name = "cbXInvert";
            this.cbXInvert.Size = new System.Drawing.Size(60, 24);
            this.cbXInvert.TabIndex = 27;
            this.cbXInvert.Text = "x invert";
            this.cbXInvert.UseVisualStyleBackColor = true;
            this.cbXInvert.CheckedChanged += new System.EventHandler(this.cbXInvert_CheckedChanged);
            // 
            // cbxy
            // 
            this.cbxy.Location = new System.Drawing.Point(3, 2);
            this.cbxy.Name = "cbxy";
            this.cbxy.Size = new System.Drawing.Size(60, 24);
            this.cbxy.TabIndex = 26;
            this.cbxy.Text = "x <-> y";
            this.cbxy.UseVisualStyleBackColor = true;
            this.cbxy.CheckedChanged += new System.EventHandler(this.cbxy_CheckedChanged);
            // 
            // pCheckboxen
            // 
            this.pCheckboxen.Controls.Add(this.cbLangsam);
            this.pCheckboxen.Controls.Add(this.cbYInvert);
            this.pCheckboxen.Controls.Add(this.cbXInvert);
            this.pCheckboxen.Controls.Add(this.cbxy);
            this.pCheckboxen.Location = new System.Drawing.Point(3, 24);
            this.pCheckboxen.Name = "pCheckboxen";
            this.pCheckboxen.Size = new System.Drawing.Size(65, 90);
            this.pCheckboxen.TabIndex = 64;
            // 
            // DMXSpiegelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pCheckboxen);
            this.Name = "DMXSpiegelControl";
            this.Size = new System.Drawing.Size(72, 120);
            this.Controls.SetChildIndex(this.movepanel, 0);
            this.Controls.SetChildIndex(this.pCheckboxen, 0);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            this.pCheckboxen.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox cbLangsam;
        private System.Windows.Forms.CheckBox cbYInvert;
        private System.Windows.Forms.CheckBox cbXInvert;
        private System.Windows.Forms.CheckBox cbxy;
        private System.Windows.Forms.Panel pCheckboxen;
    }
}
