/*
 * Sends one fader value, 0 to 255, to channel "1-1" of a single element or of a group's channels,
 * and shows the element picture whose range holds that value. The constructor takes the stored
 * values and puts them on the slider. A control built with gui false also gets a Variable and
 * sends the stored value once. A user scroll stores the value, fills the text box, picks the
 * picture and sends. The Variable checkbox swaps the slider and text box for the Variable.
 * setWerte reloads the stored values without sending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Like DMXSlider, but reacts to Scroll and shows the element picture whose range holds the
    /// value.
    /// </summary>
    public class DMXSliderPicture : MovableUserControl, IUserControl
    {
        //------------Frontgui---------------------------
        private CheckBox cbVar;
        private TextBox textBox;
        private PictureBox pbBild;
        private TrackBar slider;
        //------------Frontgui---------------------------
        private float absolutHeight;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMXSliderPicture));
            this.slider = new System.Windows.Forms.TrackBar();
            this.cbVar = new System.Windows.Forms.CheckBox();
            this.textBox = new System.Windows.Forms.TextBox();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.movepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.Size = new System.Drawing.Size(103, 25);
            // 
            // slider
            // 
            this.slider.Location = new System.Drawing.Point(19, 173);
            this.slider.Maximum = 255;
            this.slider.Name = "slider";
            this.slider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slider.Size = new System.Drawing.Size(56, 319);
            this.slider.TabIndex = 1;
            this.slider.TickFrequency = 10;
            this.slider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.slider.Scroll += new System.EventHandler(this.tbSlider_Scroll);
            // 
            // cbVar
            // 
            this.cbVar.AutoSize = true;
            this.cbVar.Location = new System.Drawing.Point(19, 146);
            this.cbVar.Name = "cbVar";
            this.cbVar.Size = new System.Drawing.Size(82, 21);
            this.cbVar.TabIndex = 2;
            this.cbVar.Text = "Variable";
            this.cbVar.UseVisualStyleBackColor = true;
            this.cbVar.CheckedChanged += new System.EventHandler(this.cbVar_CheckedChanged);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(19, 504);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(52, 22);
            this.textBox.TabIndex = 3;
            // 
            // pbBild
            // 
            this.pbBild.Image = ((System.Drawing.Image)(resources.GetObject("pbBild.Image")));
            this.pbBild.Location = new System.Drawing.Point(4, 28);
            this.pbBild.Name = "pbBild";
            this.pbBild.Size = new System.Drawing.Size(103, 103);
            this.pbBild.TabIndex = 4;
            this.pbBild.TabStop = false;
            // 
            // DMXSliderPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Controls.Add(this.pbBild);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.cbVar);
            this.Controls.Add(this.slider);
            this.Name = "DMXSliderPicture";
            this.Size = new System.Drawing.Size(111, 533);
            this.Controls.SetChildIndex(this.movepanel, 0);
            this.Controls.SetChildIndex(this.slider, 0);
            this.Controls.SetChildIndex(this.cbVar, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.pbBild, 0);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DMXSliderPicture(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, String plabel, bool gui, DMXObject pelement, MainForm mainform)
        {
            InitializeComponent();
            main = mainform;

            absolutHeight = this.Height;

            instanzwerte = pinstanzwerte;
            instanz = pinstanz;

            label.Text = plabel;
            // Scroll only follows user input, so this sends nothing. The value must lie in 0..255
            // or TrackBar throws.
            slider.Value = instanzwerte.wert;


            if (gui)
            {
                cbVar.Visible = false;
                this.element = pelement;
            }
            else
            {
                // Only this branch creates var, which cbVar_CheckedChanged uses and setWerte
                // checks for null.
                var = new Variable(instanz, instanzwerte, mainform);
                this.Controls.Add(var);
                var.Top = 45;
                cbVar.Checked = instanzwerte.wertboolvar;
                // Applies the stored Variable choice even when assigning Checked changed nothing
                // and so raised no event.
                cbVar_CheckedChanged(null, null);
                // Sends the stored value once, since setting Value above raised no Scroll.
                tbSlider_Scroll(null, null);
            }

            doScale();
            movable = gui;
        }

        /// <summary>
        /// Not called by setWerte, so values reloaded there reach the slider without being sent.
        /// </summary>
        private void tbSlider_Scroll(object sender, EventArgs e)
        {
            textBox.Text = slider.Value + "";
            // The cast cannot wrap: the designer sets Maximum to 255 and Minimum stays at 0.
            instanzwerte.wert = (Byte)slider.Value;

            List<DMXBefehl> list = new List<DMXBefehl>();
            if (instanz.element != null)
            {
                // The command goes out even when no picture range matches the value.
                list.Add(new DMXBefehl(new int[] { instanz.element.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                // The first picture with von <= value <= bis wins, bounds inclusive. With ranges
                // 0–9 and 10–19, value 10 shows the second. If none matches, the previous image
                // stays.
                foreach (DMXBild pic in instanz.element.bilder)
                {
                    if (instanzwerte.wert >= pic.von && instanzwerte.wert <= pic.bis)
                    {
                        pbBild.Image = pic.bild;
                        break;
                    }
                }
            }
            else if (instanz.master != null)
            {
                // With id 0 every group channel gets the value; otherwise only those flagged in
                // aktiveKanaele at the same index. No picture is shown.
                int kanaliterator = 0;
                // kanaliterator must move in step with kanaele so it indexes aktiveKanaele at the
                // same position.
                foreach (DMXElement d in instanz.master.kanaele)
                {
                    if (instanz.id == 0 || instanz.aktiveKanaele[kanaliterator].wert)
                    {
                        list.Add(new DMXBefehl(new int[] { d.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                    }
                    kanaliterator++;
                }
            }
            // The list is sent even when empty, which happens when neither element nor master is
            // set.
            instanz.dmx.SendData(list);
        }

        private void cbVar_CheckedChanged(object sender, EventArgs e)
        {
            instanzwerte.wertboolvar = cbVar.Checked;
            // The Variable takes the place of the slider and text box, so only one way of setting
            // the value shows.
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
            // The text box is filled by hand on the next line because Scroll is not raised here.
            slider.Value = instanzwerte.wert;
            textBox.Text = slider.Value + "";
            if (var != null)
            {
                var.updateVarList();
                // Assigning Checked raises cbVar_CheckedChanged only when the stored choice
                // differs from the box.
                cbVar.Checked = instanzwerte.wertboolvar;
            }
        }

        public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
        {
            // The copy keeps this label, mode, element and main form but uses the given values and
            // instance.
            return new DMXSliderPicture(iw, instanz, label.Text, movable, element, main);
        }
    }
}
