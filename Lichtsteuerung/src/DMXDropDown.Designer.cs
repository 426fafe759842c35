namespace Lichtsteuerung
{
	partial class DMXDropDown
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
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.textBox = new System.Windows.Forms.TextBox();
			this.cbVar = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// trackBar
			// 
			this.trackBar.Location = new System.Drawing.Point(3, 75);
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(121, 45);
			this.trackBar.TabIndex = 2;
			this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
			// 
			// comboBox
			// 
			this.comboBox.FormattingEnabled = true;
			this.comboBox.Location = new System.Drawing.Point(3, 48);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(121, 21);
			this.comboBox.TabIndex = 3;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(3, 126);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(121, 20);
			this.textBox.TabIndex = 4;
			// 
			// cbVar
			// 
			this.cbVar.AutoSize = true;
			this.cbVar.Location = new System.Drawing.Point(32, 22);
			this.cbVar.Name = "cbVar";
			this.cbVar.Size = new System.Drawing.Size(64, 17);
			this.cbVar.TabIndex = 5;
			this.cbVar.Text = "Variable";
			this.cbVar.UseVisualStyleBackColor = true;
			this.cbVar.CheckedChanged += new System.EventHandler(this.cbVar_CheckedChanged);
			// 
			// DMXDropDown
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbVar);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.comboBox);
			this.Controls.Add(this.trackBar);
			this.Name = "DMXDropDown";
			this.Size = new System.Drawing.Size(132, 151);
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public System.Windows.Forms.ComboBox comboBox;
		public System.Windows.Forms.TrackBar trackBar;
		public System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.CheckBox cbVar;
	}
}
