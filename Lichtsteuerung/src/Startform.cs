using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Splash window shown while the main window loads the configuration.
    /// </summary>
    public class Startform : Form
    {
        /// <summary>
        /// Public so the loading code can set the status text and progress directly.
        /// </summary>
        public Label lInfo;
        public ProgressBar progressBar1;

        public Startform()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lInfo = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lInfo
            // 
            this.lInfo.Location = new System.Drawing.Point(12, 20);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(376, 23);
            this.lInfo.Text = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 55);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(376, 23);
            // 
            // Startform
            // 
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Startform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lichtsteuerung";
            this.ResumeLayout(false);
        }
    }
}
