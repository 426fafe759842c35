/*
 * Shows one DMX value as a vertical 0–255 track bar with a matching text box, and sends it to the
 * instance's output whenever it changes. Moving the slider writes the number into the text box,
 * stores it in instanzwerte.wert and sends it to channel "1-1" of the element or of each selected
 * group channel. Typing a number moves the slider, and the textchanged flag keeps that move from
 * sending before the typed text is handled. Outside the GUI a Variable control can take the place
 * of the slider and text box when the Variable box is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public class DMXSlider : MovableUserControl, IUserControl
    {
        private float absolutHeight;
        private MainForm mainform;

        /// <summary>
        /// Set while textBox_TextChanged moves the slider, so tbSliderwert_ValueChanged returns
        /// early and the send happens once, at the end of the text handler.
        /// </summary>
        bool textchanged = false;

        //------------Frontgui---------------------------
        public TrackBar slider;
        public TextBox textBox;
        private CheckBox cbVar;
        private IContainer components = null;

        //------------Frontgui---------------------------

        public DMXSlider(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, String plabel, bool gui, DMXObject pelement, MainForm mainform)
        {
            this.mainform = mainform;
            InitializeComponent();
            main = mainform;

            absolutHeight = this.Height;
            
            instanzwerte = pinstanzwerte;
            instanz = pinstanz;

            label.Text = plabel;
            slider.Value = instanzwerte.wert;

            if (gui)
            {
                cbVar.Visible = false;
                this.element = pelement;
            }
            else
            {
                // Outside the GUI the Variable sits below the check box, and running both handlers
                // by hand applies the saved check state and sends the start value.
                var = new Variable(instanz, instanzwerte, mainform);
                this.Controls.Add(var);
                var.Top = 45;
                cbVar.Checked = instanzwerte.wertboolvar;
                cbVar_CheckedChanged(null, null);
                tbSliderwert_ValueChanged(null, null);
            }
            doScale();
            movable = gui;
        }


        private void tbSliderwert_ValueChanged(object sender, EventArgs e)
        {
            if (textchanged)
                return;
            textBox.Text = slider.Value + "";
            // The track bar's maximum is 255, so the value fits the byte cast.
            instanzwerte.wert = (Byte)slider.Value;


            List<DMXBefehl> list = new List<DMXBefehl>();
            if (instanz.element != null)
            {
                list.Add(new DMXBefehl(new int[] { instanz.element.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
            }
            else if (instanz.master != null)
            {
                int kanaliterator=0;
                foreach (DMXElement d in instanz.master.kanaele)
                {
                    // aktiveKanaele runs in step with kanaele, index for index, and with id 0
                    // every group channel gets the value.
                    if (instanz.id == 0 || instanz.aktiveKanaele[kanaliterator].wert)
                    {
                        list.Add(new DMXBefehl(new int[] { d.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                    }
                    kanaliterator++;
                }
            }
            instanz.dmx.SendData(list);
        }

        private void cbVar_CheckedChanged(object sender, EventArgs e)
        {
            instanzwerte.wertboolvar = cbVar.Checked;
            var.Visible = cbVar.Checked;
            slider.Visible = !cbVar.Checked;
            textBox.Visible = !cbVar.Checked;
            doScale();
        }

        public void setVarVisible(bool visible)
        {
            cbVar.Visible = visible;
        }

        public void setWerte()
        {
            slider.Value = instanzwerte.wert;
            if (var != null)
            {
                var.updateVarList();
                cbVar.Checked = instanzwerte.wertboolvar;
            }
        }

        /// <summary>
        /// The copy keeps this control's label, GUI flag, element and main form but takes the given
        /// values and instance.
        /// </summary>
        public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
        {
            
            return new DMXSlider(iw, instanz, label.Text, movable, element, main);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            
            int value = 0;
            textchanged = true;
            try
            {
                value = Convert.ToInt32(textBox.Text);
                // An out-of-range or unreadable entry leaves the slider as it was, and the call at
                // the end writes the slider's value back into the box, so typing 300 over 120
                // shows and sends 120 again.
                if (value <= 255 && value >= 0)
                {
                    slider.Value = value;
                }
            }
            catch (Exception)
            {
                if (textBox.Text == "")
                {
                    textBox.Text = slider.Value + "";
                }
            }
            textchanged = false;
            tbSliderwert_ValueChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.slider = new System.Windows.Forms.TrackBar();
            this.textBox = new System.Windows.Forms.TextBox();
            this.cbVar = new System.Windows.Forms.CheckBox();
            this.movepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slider)).BeginInit();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.Location = new System.Drawing.Point(5, 5);
            this.movepanel.Margin = new System.Windows.Forms.Padding(5);
            this.movepanel.Size = new System.Drawing.Size(101, 25);
            // 
            // slider
            // 
            this.slider.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.slider.Location = new System.Drawing.Point(37, 53);
            this.slider.Margin = new System.Windows.Forms.Padding(4);
            this.slider.Maximum = 255;
            this.slider.Name = "slider";
            this.slider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slider.Size = new System.Drawing.Size(56, 345);
            this.slider.TabIndex = 4;
            this.slider.ValueChanged += new System.EventHandler(this.tbSliderwert_ValueChanged);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(37, 405);
            this.textBox.Margin = new System.Windows.Forms.Padding(4);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(59, 22);
            this.textBox.TabIndex = 5;
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // cbVar
            // 
            this.cbVar.AutoSize = true;
            this.cbVar.Location = new System.Drawing.Point(17, 25);
            this.cbVar.Margin = new System.Windows.Forms.Padding(4);
            this.cbVar.Name = "cbVar";
            this.cbVar.Size = new System.Drawing.Size(82, 21);
            this.cbVar.TabIndex = 8;
            this.cbVar.Text = "Variable";
            this.cbVar.UseVisualStyleBackColor = true;
            this.cbVar.CheckedChanged += new System.EventHandler(this.cbVar_CheckedChanged);
            // 
            // DMXSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVar);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.slider);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "DMXSlider";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(111, 448);
            this.Controls.SetChildIndex(this.movepanel, 0);
            this.Controls.SetChildIndex(this.slider, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.cbVar, 0);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
