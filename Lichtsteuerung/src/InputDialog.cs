using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    ///     Einfacher Dialog mit einem Textfeld und OK / Abbrechen. Das Textfeld dient als Eingabe oder, gesperrt, als
    ///     Frage.
    /// </summary>
    public class InputDialog : Form
    {
        private System.ComponentModel.IContainer components = null;

        public InputDialog()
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
            this.tText = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tText
            // 
            this.tText.Location = new System.Drawing.Point(12, 12);
            this.tText.Name = "tText";
            this.tText.Size = new System.Drawing.Size(360, 22);
            this.tText.TabIndex = 0;
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(196, 46);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(85, 28);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAbbrechen.Location = new System.Drawing.Point(287, 46);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new System.Drawing.Size(85, 28);
            this.bAbbrechen.TabIndex = 2;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.UseVisualStyleBackColor = true;
            // 
            // InputDialog
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bAbbrechen;
            this.ClientSize = new System.Drawing.Size(384, 86);
            this.Controls.Add(this.bAbbrechen);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.tText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eingabe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Public so the caller can preset, lock and read the text. OK and Abbrechen also answer to
        /// Enter and Escape.
        /// </summary>
        public System.Windows.Forms.TextBox tText;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bAbbrechen;
    }
}
