using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    ///     Frage beim Importieren von Variablen: Ja (Yes), Nein (No) oder Ja für alle (Retry).
    /// </summary>
    public class Variablenanlage : Form
    {
        private System.ComponentModel.IContainer components = null;

        public Variablenanlage()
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.bJa = new System.Windows.Forms.Button();
            this.bNein = new System.Windows.Forms.Button();
            this.bJaFuerAlle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(360, 70);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.Text = "";
            // 
            // bJa
            // 
            this.bJa.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bJa.Location = new System.Drawing.Point(12, 92);
            this.bJa.Name = "bJa";
            this.bJa.Size = new System.Drawing.Size(110, 28);
            this.bJa.TabIndex = 0;
            this.bJa.Text = "Ja";
            this.bJa.UseVisualStyleBackColor = true;
            // 
            // bNein
            // 
            this.bNein.DialogResult = System.Windows.Forms.DialogResult.No;
            this.bNein.Location = new System.Drawing.Point(137, 92);
            this.bNein.Name = "bNein";
            this.bNein.Size = new System.Drawing.Size(110, 28);
            this.bNein.TabIndex = 1;
            this.bNein.Text = "Nein";
            this.bNein.UseVisualStyleBackColor = true;
            // 
            // bJaFuerAlle
            // 
            this.bJaFuerAlle.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.bJaFuerAlle.Location = new System.Drawing.Point(262, 92);
            this.bJaFuerAlle.Name = "bJaFuerAlle";
            this.bJaFuerAlle.Size = new System.Drawing.Size(110, 28);
            this.bJaFuerAlle.TabIndex = 2;
            this.bJaFuerAlle.Text = "Ja für alle";
            this.bJaFuerAlle.UseVisualStyleBackColor = true;
            // 
            // Variablenanlage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 132);
            this.Controls.Add(this.bJaFuerAlle);
            this.Controls.Add(this.bNein);
            this.Controls.Add(this.bJa);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Variablenanlage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Variablen importieren";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Public so the caller can put the question text in before showing the dialog.
        /// </summary>
        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button bJa;
        private System.Windows.Forms.Button bNein;
        private System.Windows.Forms.Button bJaFuerAlle;
    }
}
