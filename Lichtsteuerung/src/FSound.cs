using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Docked panel "Soundgesteuert". It only takes part in the window order and visibility of the
    /// main form; nothing in the program analyses sound.
    /// </summary>
    public class FSound : Form, ISubform
    {
        private MainForm main;

        public int order;
        public List<Form> formList;

        private Panel pSound;
        private IContainer components = null;

        public FSound(MainForm main)
        {
            InitializeComponent();
            this.main = main;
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
            this.pSound = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pSound
            // 
            this.pSound.AutoScroll = true;
            this.pSound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSound.Location = new System.Drawing.Point(0, 0);
            this.pSound.Name = "pSound";
            this.pSound.Size = new System.Drawing.Size(282, 253);
            this.pSound.TabIndex = 0;
            // 
            // FSound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 253);
            this.ControlBox = false;
            this.Controls.Add(this.pSound);
            this.DoubleBuffered = true;
            this.Name = "FSound";
            this.Text = "Soundgesteuert";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
