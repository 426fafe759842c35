/*
 * Shows a modal dialog with a prompt label and one text box. The caller passes either a
 * StringKlasse or a DMXState, and OK copies the entry into that target's Text.
 */
using System;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Asks for one line of text. The box starts with the target's Text; only OK writes the
    /// entry back, Abbrechen leaves the target unchanged.
    /// </summary>
    internal class InputBox : Form
    {
        /// <summary>
        /// Exactly one of the two targets is set, depending on which constructor was used.
        /// </summary>
        private StringKlasse stringKlasse = null;
        private DMXState state = null;

        public InputBox(StringKlasse sk)
        {
            InitializeComponent();
            this.stringKlasse = sk;
            this.tbEingabe.Text = sk.Text;
        }

        public InputBox(DMXState pstate)
        {
            InitializeComponent();
            this.state = pstate;
            this.tbEingabe.Text = pstate.Text;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (stringKlasse != null)
                stringKlasse.Text = tbEingabe.Text;
            if (state != null)
                state.Text = tbEingabe.Text;
            // Callers can check the result of ShowDialog. Enter and Esc reach these handlers
            // through AcceptButton and CancelButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbEingabe = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bitte eingeben";
            // 
            // tbEingabe
            // 
            this.tbEingabe.Location = new System.Drawing.Point(12, 32);
            this.tbEingabe.Name = "tbEingabe";
            this.tbEingabe.Size = new System.Drawing.Size(300, 20);
            this.tbEingabe.TabIndex = 1;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(156, 64);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.Location = new System.Drawing.Point(237, 64);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.bAbbrechen.TabIndex = 3;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.Click += new System.EventHandler(this.bAbbrechen_Click);
            // 
            // InputBox
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bAbbrechen;
            this.ClientSize = new System.Drawing.Size(324, 99);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbEingabe);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eingabe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Public so that callers can replace the prompt text before ShowDialog.
        /// </summary>
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbEingabe;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bAbbrechen;
    }
}
