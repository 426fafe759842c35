using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Output window for texts such as the channel list.
    /// </summary>
    public class Textausgabe : Form
    {
        /// <summary>
        /// Public so callers can write their text directly.
        /// </summary>
        public RichTextBox rtbOutput;

        public Textausgabe()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rtbOutput = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtbOutput
            // 
            this.rtbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutput.Name = "rtbOutput";
            this.rtbOutput.Text = "";
            // 
            // Textausgabe
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.rtbOutput);
            this.Name = "Textausgabe";
            this.ShowInTaskbar = false;
            this.Text = "Textausgabe";
            this.ResumeLayout(false);
        }
    }
}
