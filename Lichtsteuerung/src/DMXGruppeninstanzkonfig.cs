/*
 * Lets the user edit one group instance on a timeline. The name, start and length boxes write into
 * the instance's Text, Left and Width on every keystroke, and the read-only end box is recomputed
 * from Left and Width after each start or length change. The constructor moves the group's child
 * instances onto the dialog, and the FormClosed handler hands them back to the group instance.
 * Nothing copies the instance's current values into the boxes, so they open empty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace Lichtsteuerung
{
    /// <summary>
    /// Dialog that edits a cue instance on the timeline; one second equals 10 pixels of the
    /// instance control, so 2.5 s gives Left 25.
    /// </summary>
    public class DMXGruppeninstanzkonfig : Form
    {
        /// <summary>
        /// The instance being edited; every handler writes to it directly, so edits take effect at
        /// once and closing the dialog does not undo them.
        /// </summary>
        protected DMXInstanz instanz;

        private System.Windows.Forms.Label lEndzeitpunkt;
        private System.Windows.Forms.TextBox tbEndzeitpunkt;
        private System.Windows.Forms.Label lLaenge;
        private System.Windows.Forms.Label lAnfang;
        private System.Windows.Forms.TextBox tbLaenge;
        private System.Windows.Forms.TextBox tbAnfangszeitpunkt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbInstanzname;

        private IContainer components = null;

        //-----------------------------------------------------------------------------
        public DMXGruppeninstanzkonfig(DMXInstanz gruppeninstanz)
        {
            InitializeComponent();
            instanz = gruppeninstanz;
                    
                    // The child instances are stacked below the edit fields, starting at y 60 and
                    // 25 pixels apart; adding them to Controls takes them out of their previous
                    // parent. Closing gives them back to the group instance.
                    int top=60;
                    foreach (DMXInstanz aninstanz in gruppeninstanz.gruppeninstanzen)
                    {
                        aninstanz.Left = 20;
                        aninstanz.Top = top;
                        top+=25;
                        Controls.Add(aninstanz);
                    }
                    // The close handler walks instanz.gruppeninstanzen again, so that list must
                    // still hold the same children when the dialog closes.
                    FormClosed += new FormClosedEventHandler(DMXGruppeninstanzkonfig_FormClosed);
        }

        //---------------------------------------------------------------------
        //events
        void DMXGruppeninstanzkonfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (DMXInstanz aninstanz in instanz.gruppeninstanzen)
            {
                // Setting Parent moves the child back into the group instance's Controls and out
                // of the dialog's.
                aninstanz.Parent = instanz;
            }
        }

        void tbAnfangszeitpunkt_TextChanged(object sender, EventArgs e)
        {
            // An empty field is skipped so that clearing the box while typing raises no error
            // message.
            if (tbAnfangszeitpunkt.Text == "")
                return;
            try
            {
                // The cast truncates toward zero: 1.27 s gives 12 pixels, so the displayed end
                // time can differ from what was typed.
                instanz.Left = (int)(Convert.ToDouble(tbAnfangszeitpunkt.Text) * 10);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Der Anfangszeitpunkt enthält keinen gültigen Wert! Bitte ändern\n\n" + ex.ToString());
            }
            // The end time is refreshed even after a parse error and then shows the unchanged
            // position.
            updatetbende();
        }

        private void tbLaenge_TextChanged(object sender, EventArgs e)
        {
            if (tbLaenge.Text == "")
                return;
            try 
            {
                // The same truncation as the start applies: 0.35 s gives Width 3, which reads back
                // as 0.3 s.
                instanz.Width = (int)(Convert.ToDouble(tbLaenge.Text) * 10);
            }
            catch (Exception)
            {
                // Unlike the start handler, this message omits the exception text.
                MessageBox.Show("Die Länge enthält keinen gültigen Wert! Bitte ändern");
            }
            updatetbende();
        }


        private void updatetbende()
        {
            // End is (Left + Width) / 10, for example Left 25 and Width 40 give 6.5.
            tbEndzeitpunkt.Text = (instanz.Left + instanz.Width)/10.0 + "";
        }

        private void TbInstanznameTextChanged(object sender, EventArgs e)
        {
            // Copied on every keystroke; an empty box gives the instance an empty name.
            instanz.Text = tbInstanzname.Text;
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {

            this.lEndzeitpunkt = new System.Windows.Forms.Label();
            this.tbEndzeitpunkt = new System.Windows.Forms.TextBox();
            this.lLaenge = new System.Windows.Forms.Label();
            this.lAnfang = new System.Windows.Forms.Label();
            this.tbLaenge = new System.Windows.Forms.TextBox();
            this.tbAnfangszeitpunkt = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbInstanzname = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lEndzeitpunkt
            // 
            this.lEndzeitpunkt.AutoSize = true;
            this.lEndzeitpunkt.Location = new System.Drawing.Point(376, 15);
            this.lEndzeitpunkt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lEndzeitpunkt.Name = "lEndzeitpunkt";
            this.lEndzeitpunkt.Size = new System.Drawing.Size(90, 17);
            this.lEndzeitpunkt.TabIndex = 80;
            this.lEndzeitpunkt.Text = "Endzeitpunkt";
            // 
            // tbEndzeitpunkt
            // 
            this.tbEndzeitpunkt.Location = new System.Drawing.Point(380, 39);
            this.tbEndzeitpunkt.Margin = new System.Windows.Forms.Padding(4);
            this.tbEndzeitpunkt.Name = "tbEndzeitpunkt";
            this.tbEndzeitpunkt.ReadOnly = true;
            this.tbEndzeitpunkt.Size = new System.Drawing.Size(93, 22);
            this.tbEndzeitpunkt.TabIndex = 79;
            // 
            // lLaenge
            // 
            this.lLaenge.AutoSize = true;
            this.lLaenge.Location = new System.Drawing.Point(273, 15);
            this.lLaenge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lLaenge.Name = "lLaenge";
            this.lLaenge.Size = new System.Drawing.Size(48, 17);
            this.lLaenge.TabIndex = 78;
            this.lLaenge.Text = "Länge";
            // 
            // lAnfang
            // 
            this.lAnfang.AutoSize = true;
            this.lAnfang.Location = new System.Drawing.Point(139, 15);
            this.lAnfang.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lAnfang.Name = "lAnfang";
            this.lAnfang.Size = new System.Drawing.Size(117, 17);
            this.lAnfang.TabIndex = 77;
            this.lAnfang.Text = "Anfangszeitpunkt";
            // 
            // tbLaenge
            // 
            this.tbLaenge.Location = new System.Drawing.Point(277, 39);
            this.tbLaenge.Margin = new System.Windows.Forms.Padding(4);
            this.tbLaenge.Name = "tbLaenge";
            this.tbLaenge.Size = new System.Drawing.Size(93, 22);
            this.tbLaenge.TabIndex = 75;
            this.tbLaenge.TextChanged += new System.EventHandler(this.tbLaenge_TextChanged);
            // 
            // tbAnfangszeitpunkt
            // 
            this.tbAnfangszeitpunkt.Location = new System.Drawing.Point(140, 39);
            this.tbAnfangszeitpunkt.Margin = new System.Windows.Forms.Padding(4);
            this.tbAnfangszeitpunkt.Name = "tbAnfangszeitpunkt";
            this.tbAnfangszeitpunkt.Size = new System.Drawing.Size(116, 22);
            this.tbAnfangszeitpunkt.TabIndex = 76;
            this.tbAnfangszeitpunkt.TextChanged += new System.EventHandler(this.tbAnfangszeitpunkt_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tbInstanzname);
            this.panel2.Location = new System.Drawing.Point(16, 15);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(115, 47);
            this.panel2.TabIndex = 74;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Instanzname";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbInstanzname
            // 
            this.tbInstanzname.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbInstanzname.Location = new System.Drawing.Point(0, 25);
            this.tbInstanzname.Margin = new System.Windows.Forms.Padding(4);
            this.tbInstanzname.Name = "tbInstanzname";
            this.tbInstanzname.Size = new System.Drawing.Size(115, 22);
            this.tbInstanzname.TabIndex = 8;
            this.tbInstanzname.TextChanged += new System.EventHandler(this.TbInstanznameTextChanged);
            // 
            // DMXGruppeninstanzkonfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 604);
            this.Controls.Add(this.lEndzeitpunkt);
            this.Controls.Add(this.tbEndzeitpunkt);
            this.Controls.Add(this.lLaenge);
            this.Controls.Add(this.lAnfang);
            this.Controls.Add(this.tbLaenge);
            this.Controls.Add(this.tbAnfangszeitpunkt);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DMXGruppeninstanzkonfig";
            this.Text = "DMXGruppeninstanzkonfig";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }//--class DMXGruppeninstanzkonfig
}
