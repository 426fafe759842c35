using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Lichtsteuerung
{
    /// <summary>
    /// Docked panel that only hosts the variables list; other panels reach its controls through
    /// pVariablen.
    /// </summary>
    public class FVariablen: Form, ISubform
    {
    	private MainForm main;
    	private DMX dmx;

        public int order;
        public List<Form> formList;
    	
        /// <summary>
        /// Public so scene instances can be given pVariablen.Controls as their variable source.
        /// </summary>
        public FlowLayoutPanel pVariablen; 

	   	private IContainer components = null;

        public FVariablen(MainForm main)
        {
            InitializeComponent();
            this.main = main;
            // Cached from main, so main.dmx must already exist when this panel is built.
            this.dmx = main.dmx;

        }       
        /// <summary>
        /// The value of the public order field; the constructor never sets it.
        /// </summary>
        public int getOrder()
        {
            return order;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.pVariablen = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pVariablen
            // 
            this.pVariablen.AutoScroll = true;
            this.pVariablen.BackColor = System.Drawing.SystemColors.Control;
            this.pVariablen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pVariablen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pVariablen.Location = new System.Drawing.Point(0, 0);
            this.pVariablen.Margin = new System.Windows.Forms.Padding(4);
            this.pVariablen.MinimumSize = new System.Drawing.Size(39, 36);
            this.pVariablen.Name = "pVariablen";
            this.pVariablen.Size = new System.Drawing.Size(282, 253);
            this.pVariablen.TabIndex = 1;
            // 
            // FVariablen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 253);
            this.ControlBox = false;
            this.Controls.Add(this.pVariablen);
            this.DoubleBuffered = true;
            this.Name = "FVariablen";
            this.Text = "Variablen";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
