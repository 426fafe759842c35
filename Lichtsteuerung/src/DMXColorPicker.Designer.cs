namespace Lichtsteuerung
{
	partial class DMXColorPicker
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
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.trackBar4 = new System.Windows.Forms.TrackBar();
			this.pbFarben = new System.Windows.Forms.PictureBox();
			this.cbVar = new System.Windows.Forms.CheckBox();
			this.pFarbe = new System.Windows.Forms.Panel();
			this.movepanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFarben)).BeginInit();
			this.SuspendLayout();
			// 
			// movepanel
			// 
			this.movepanel.Size = new System.Drawing.Size(103, 20);
			// 
			// trackBar4
			// 
			this.trackBar4.Location = new System.Drawing.Point(3, 158);
			this.trackBar4.Maximum = 25;
			this.trackBar4.Name = "trackBar4";
			this.trackBar4.Size = new System.Drawing.Size(100, 42);
			this.trackBar4.TabIndex = 5;
			this.trackBar4.Value = 25;
			this.trackBar4.ValueChanged += new System.EventHandler(this.trackBar2_ValueChanged);
			// 
			// pbFarben
			// 
			this.pbFarben.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pbFarben.Location = new System.Drawing.Point(3, 52);
			this.pbFarben.Name = "pbFarben";
			this.pbFarben.Size = new System.Drawing.Size(100, 100);
			this.pbFarben.TabIndex = 10;
			this.pbFarben.TabStop = false;
			this.pbFarben.Paint += new System.Windows.Forms.PaintEventHandler(this.pbFarben_Paint);
			this.pbFarben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbFarben_MouseDown);
			this.pbFarben.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbFarben_MouseMove);
			this.pbFarben.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbFarben_MouseUp);
			// 
			// cbVar
			// 
			this.cbVar.AutoSize = true;
			this.cbVar.Location = new System.Drawing.Point(6, 29);
			this.cbVar.Name = "cbVar";
			this.cbVar.Size = new System.Drawing.Size(80, 17);
			this.cbVar.TabIndex = 11;
			this.cbVar.Text = "checkBox1";
			this.cbVar.UseVisualStyleBackColor = true;
			this.cbVar.CheckedChanged += new System.EventHandler(this.cbVar_CheckedChanged);
			// 
			// pFarbe
			// 
			this.pFarbe.Location = new System.Drawing.Point(3, 197);
			this.pFarbe.Name = "pFarbe";
			this.pFarbe.Size = new System.Drawing.Size(100, 22);
			this.pFarbe.TabIndex = 15;
			// 
			// DMXColorPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pFarbe);
			this.Controls.Add(this.cbVar);
			this.Controls.Add(this.pbFarben);
			this.Controls.Add(this.trackBar4);
			this.Name = "DMXColorPicker";
			this.Size = new System.Drawing.Size(109, 225);
			this.Controls.SetChildIndex(this.movepanel, 0);
			this.Controls.SetChildIndex(this.trackBar4, 0);
			this.Controls.SetChildIndex(this.pbFarben, 0);
			this.Controls.SetChildIndex(this.cbVar, 0);
			this.Controls.SetChildIndex(this.pFarbe, 0);
			this.movepanel.ResumeLayout(false);
			this.movepanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFarben)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.TrackBar trackBar4;
		private System.Windows.Forms.PictureBox pbFarben;
		private System.Windows.Forms.CheckBox cbVar;
		private System.Windows.Forms.Panel pFarbe;
	}
}
