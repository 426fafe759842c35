/*
 * Form built in code: InitializeComponent gives a black background, no border, no taskbar entry
 * and a manual start position, so a Location assigned before showing is kept rather than chosen by
 * Windows.
 */
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    ///     Randloses Fenster, in dem das Video eines Ablaufs außerhalb der Oberfläche gezeigt wird. Größe und Lage setzt
    ///     das Ablauffenster beim Abspielen.
    /// </summary>
    public class VideoForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        public VideoForm()
        {
            InitializeComponent();
        }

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
            this.SuspendLayout();
            // 
            // VideoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "VideoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Video";
            this.ResumeLayout(false);
        }
    }
}
