/*
 * Turns mouse drags on a square panel into two DMX values, X and Y, for a moving element or for
 * each selected channel of a group. Mouse down records the start point and, for an instance
 * without a main, reads the current output of channels "1-1" and "2-1" as the base. Each mouse
 * move turns the offset since then into a delta, scales, swaps, slows, inverts and clamps it, then
 * writes base plus delta into the two text boxes. Both text boxes share one change handler, which
 * parses them and sends X and Y together: one channel each in 8-bit mode, or a channel pair in
 * 16-bit mode. Mouse up stores the shown numbers as the new base in instanzwerte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public class DMXSpiegel : MovableUserControl, IUserControl
    {
        /// <summary>
        /// Mouse position in panel pixels at the last mouse down; moves are measured from here, not
        /// from the previous move.
        /// </summary>
        private int ox = 0, oy = 0;
        /// <summary>
        /// True between mouse down and mouse up on the panel; mouse moves without it do nothing.
        /// </summary>
        private bool mousedown = false;
        private List<DMXSpiegel> collection = new List<DMXSpiegel>();
            
        //------------Frontgui---------------------------
        private float absolutHeight;
        private Label ly;
        private Label lx;
        private Panel panel;
        public TextBox tby;
        public TextBox tbx;
        private Panel panel2;

        private CheckBox cbVar;

        /// <summary>
        /// Taken from the element (or the master's first channel) when built, refreshed on every
        /// drag move and, for a master, on every send.
        /// </summary>
        private bool ist16bit = false;

        private IContainer components = null;

        //------------Frontgui---------------------------

        public DMXSpiegel(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, String plabel, bool gui, DMXObject pelement, MainForm mainform)
        {

            InitializeComponent();
            
            main = mainform;

            instanz = pinstanz;
            instanzwerte = pinstanzwerte;

            label.Text = plabel;
            if (instanz.element != null)
                ist16bit = instanz.element.ist16bit;
            else if (instanz.master != null && instanz.master.kanaele.Count > 0)
                ist16bit = instanz.master.kanaele[0].ist16bit;

            if (gui)
            {
                
                cbVar.Visible = false;
                if (instanz.master != null)
                { 
                    // One shared Boolean with wert true is added per group channel, so
                    // aktiveKanaele lines up with kanaele by index and every channel starts
                    // selected.
                    if (instanz.aktiveKanaele.Count == 0)
                    {
                        Boolean active = new Boolean();
                        active.wert = true;
                        foreach (DMXElement dmxel in instanz.master.kanaele)
                        {
                            instanz.aktiveKanaele.Add(active);
                        }
                    }
                }
                else
                {
                    this.element = pelement;
                }
            }
            else
            {
                // Outside the GUI the Variable starts at Top 20, and the check box handler then
                // moves it to the panel's top and hides or shows the pad to match the saved state.
                var = new Variable(instanz, instanzwerte, mainform);
                this.Controls.Add(var);
                var.Top = 20;
                cbVar.Checked = instanzwerte.wertboolvar;
                var.Visible = instanzwerte.wertboolvar;
                cbVar_CheckedChanged(null, null);
            }
            absolutHeight = this.Height;
            movable = gui;
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousedown)
            {
                // A group without channels has no first channel to take the bit depth from, so the
                // drag does nothing.
                if (instanz.master != null && instanz.master.kanaele.Count == 0) return;
                int setx = e.X - ox;
                int sety = e.Y - oy;    
                int temp, max = 255;

                //Maximaler Wert (8bit oder 16bit)
                if (instanz.element == null)
                    ist16bit = instanz.master.kanaele[0].ist16bit;
                else
                    ist16bit = instanz.element.ist16bit;

                // In 16-bit mode the range is 0–65535 and each pixel counts 256 steps unless
                // langsam is set, so a 2-pixel move becomes 512, about the same share of the range
                // as 2 steps out of 255.
                if (ist16bit)
                {
                    //setze max auf 16bit
                    max = 65535;

                    //wenn nicht langsam, multiplizieren um gleiche geschwindigkeit wie bei 8bit zu haben
                    if (!instanz.langsam)
                    {
                        setx *= 256;
                        sety *= 256;
                    }
                }

                //falls x-y vertauscht werden sollen
                if (instanz.xychecked)
                {
                    temp = setx;
                    setx = sety;
                    sety = temp;
                }

                //sonst langsamer machen (muss auch bei negativem wert funktioniert)
                if(!ist16bit && instanz.langsam)
                {
                    // Integer division truncates toward zero, so a 10-pixel move gives 3 and -5
                    // gives -1; in 16-bit slow mode each pixel counts one step instead.
                    setx /= 3;
                    sety /= 3;
                }
                
                //falls x-achse negativ kommt, muss angepasst werden
                if(instanz.xinvert)
                    setx = 0-setx;

                if(instanz.yinvert)
                    sety = 0-sety;

                // Clamping against the drag's base keeps base plus delta between 0 and max, so the
                // text boxes never get a value outside the channel range.
                setx = correct(instanzwerte.wert, setx, max);
                sety = correct(instanzwerte.wert2, sety, max);

                tbx.Text = (instanzwerte.wert + setx).ToString();
                tby.Text = (instanzwerte.wert2 + sety).ToString();
            }
        }

        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
            
            //falls kein Hauptelement, dann werte fü das *2* setzen!
            if (instanz.main == null)
            {
                // The output is read back so a drag starts from what goes out now; when
                // instanz.main is set this step is skipped and the base stays as stored in
                // instanzwerte, for example by the last mouse up.
                if (instanz.element != null)
                {
                    instanzwerte.wert = instanz.dmx.getWertOut(instanz.element.getKanal("1-1"));
                    instanzwerte.wert2 = instanz.dmx.getWertOut(instanz.element.getKanal("2-1"));
                }
                else if (instanz.master != null && instanz.master.kanaele.Count > 0)
                {

                    instanzwerte.wert = instanz.dmx.getWertOut(instanz.master.kanaele[0].getKanal("1-1"));
                    instanzwerte.wert2 = instanz.dmx.getWertOut(instanz.master.kanaele[0].getKanal("2-1"));
                }
            }
            
            ox = e.X;
            oy = e.Y;
        }

        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown = false;
            if (tbx.Text == "") tbx.Text = "0";
            if (tby.Text == "") tby.Text = "0";
            // Text that is no number was already reported by tby_TextChanged; the start values stay.
            int x, y;
            if (!int.TryParse(tbx.Text, out x) || !int.TryParse(tby.Text, out y)) return;

            // These become the base for the next drag whenever panel_MouseDown doesn't reload it
            // from the output.
            instanzwerte.wert = x;
            instanzwerte.wert2 = y;
        }
  
        /// <summary>
        /// Returns delta limited so that wert + delta stays within 0..maxwert: with wert 250, delta
        /// 10 and maxwert 255 it returns 5; with wert 3 and delta -10 it returns -3.
        /// </summary>
        private int correct(int wert, int delta, int maxwert)
        {
            if (wert + delta < 0)
                return 0-wert;
            else if(wert + delta > maxwert)
                return maxwert-wert;
            return delta;
        }

        public void addDMXSpiegel(DMXSpiegel spiegel)
        {
            collection.Add(spiegel);
        }

        private void cbVar_CheckedChanged(object sender, EventArgs e)
        {
            // A control on the GUI has no Variable to show.
            if (var == null) return;
            // The Variable takes the pad's place at the panel's top. While the box is checked, the
            // pad, labels and text boxes are hidden, and the choice is kept in instanzwerte.
            var.Top = panel.Top;
            var.Visible = cbVar.Checked;

            lx.Visible = !cbVar.Checked;
            ly.Visible = !cbVar.Checked;
            tbx.Visible = !cbVar.Checked;
            tby.Visible = !cbVar.Checked;
            panel.Visible = !cbVar.Checked;

            instanzwerte.wertboolvar = cbVar.Checked;
        }

        public void setVarVisible(bool visible)
        {
            cbVar.Visible = visible;
        }

        public void setWerte()
        {
            // Setting tbx and tby fires tby_TextChanged for each, so restoring the values also
            // sends them to the output.
            cbVar.Checked = instanzwerte.wertboolvar;
            tbx.Text = instanzwerte.wert + "";
            tby.Text = instanzwerte.wert2 + "";
            cbVar.Checked = instanzwerte.wertboolvar;
            if (var != null)
            {
                var.updateVarList();
            }

            if (instanzwerte.wertboolvar && var != null)
            {
                // In variable mode the saved variable name goes into the combo box after its list
                // has been refreshed.
                var.comboBox1.SelectedText = instanzwerte.wertvar;
            }
        }

        /// <summary>
        /// The copy keeps label, GUI flag, element and main form but uses the given values and
        /// instance.
        /// </summary>
        public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
        {

            return new DMXSpiegel(iw, instanz, label.Text, movable, element, main);
        }

        private void tby_TextChanged(object sender, EventArgs e)
        {
            // Putting 0 into an empty box runs this handler again, so the values are sent by that
            // nested call and then again by this one.
            if (tbx.Text == "") tbx.Text = "0";
            if (tby.Text == "") tby.Text = "0";

            int x = 0, y = 0;
            try
            {
                x = Convert.ToInt32(tbx.Text);
                y = Convert.ToInt32(tby.Text);
               
            }
            catch (Exception)
            {
                // Nothing is sent while either box holds text that isn't a whole number.
                MessageBox.Show("Der Wert in der Textbox ist ungültig!");
                return;
            }


            if (instanz.element != null)
            {
                if (ist16bit)
                {
                    List<DMXBefehl> list = new List<DMXBefehl>();
                    // In 16-bit mode one command carries both channels of an axis, "1-1" and "1-2"
                    // for X and "2-1" and "2-2" for Y, with the whole value.
                    list.Add(new DMXBefehl(new int[] {instanz.element.getKanal("1-1"), instanz.element.getKanal("1-2")}, x, Type.Befehlsart.normal));
                    list.Add(new DMXBefehl(new int[] { instanz.element.getKanal("2-1"), instanz.element.getKanal("2-2") }, y, Type.Befehlsart.normal));
                    instanz.dmx.SendData(list);
                }
                else
                {
                    List<DMXBefehl> list = new List<DMXBefehl>();
                    list.Add(new DMXBefehl(new int[] { instanz.element.getKanal("1-1")}, x, Type.Befehlsart.normal));
                    list.Add(new DMXBefehl(new int[] { instanz.element.getKanal("2-1") }, y, Type.Befehlsart.normal));
                    instanz.dmx.SendData(list);
                }
            }
            else if (instanz.master != null)
            {

                // A control placed at start is built before the master's channels are filled in.
                if (instanz.master.kanaele.Count > 0)
                    ist16bit = instanz.master.kanaele[0].ist16bit;
                int iterator = 0;
                if (ist16bit)
                {
                    List<DMXBefehl> list = new List<DMXBefehl>();
                    foreach (DMXElement kanal in instanz.master.kanaele)
                    {
                        // In 16-bit group mode a channel is skipped only when vorgangsTyp is set
                        // and its entry in aktiveKanaele, taken by the running index, is false.
                        if (instanz.vorgangsTyp == null || instanz.aktiveKanaele[iterator].wert) 
                        {
                            list.Add(new DMXBefehl(new int[] { kanal.getKanal("1-1"), kanal.getKanal("1-2") }, x, Type.Befehlsart.normal));
                            list.Add(new DMXBefehl(new int[] { kanal.getKanal("2-1"), kanal.getKanal("2-2") }, y, Type.Befehlsart.normal));
                        }
                        iterator++;
                    }
                    instanz.dmx.SendData(list);
                }
                else
                {
                    List<DMXBefehl> list = new List<DMXBefehl>();
                    foreach (DMXElement kanal in instanz.master.kanaele)
                    {
                        // An empty aktiveKanaele (a control placed at start, built before the
                        // master's channels were filled in) means every group channel.
                        if (instanz.aktiveKanaele.Count == 0 || instanz.aktiveKanaele[iterator].wert)
                        {
                            list.Add(new DMXBefehl(new int[] { kanal.getKanal("1-1") }, x, Type.Befehlsart.normal));
                            list.Add(new DMXBefehl(new int[] { kanal.getKanal("2-1") }, y, Type.Befehlsart.normal));
                        }
                        iterator++;
                    }
                    instanz.dmx.SendData(list);
                }
            }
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
            this.ly = new System.Windows.Forms.Label();
            this.tby = new System.Windows.Forms.TextBox();
            this.lx = new System.Windows.Forms.Label();
            this.tbx = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.cbVar = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.movepanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.Location = new System.Drawing.Point(5, 5);
            this.movepanel.Margin = new System.Windows.Forms.Padding(5);
            this.movepanel.Size = new System.Drawing.Size(241, 25);
            // 
            // ly
            // 
            this.ly.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.ly.Location = new System.Drawing.Point(103, 0);
            this.ly.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ly.Name = "ly";
            this.ly.Size = new System.Drawing.Size(24, 28);
            this.ly.TabIndex = 33;
            this.ly.Text = "Y";
            this.ly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tby
            // 
            this.tby.Location = new System.Drawing.Point(135, 4);
            this.tby.Margin = new System.Windows.Forms.Padding(4);
            this.tby.MaxLength = 5;
            this.tby.Name = "tby";
            this.tby.Size = new System.Drawing.Size(57, 22);
            this.tby.TabIndex = 31;
            this.tby.TextChanged += new System.EventHandler(this.tby_TextChanged);
            // 
            // lx
            // 
            this.lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lx.Location = new System.Drawing.Point(-1, 0);
            this.lx.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lx.Name = "lx";
            this.lx.Size = new System.Drawing.Size(23, 28);
            this.lx.TabIndex = 32;
            this.lx.Text = "X";
            this.lx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbx
            // 
            this.tbx.Location = new System.Drawing.Point(29, 4);
            this.tbx.Margin = new System.Windows.Forms.Padding(4);
            this.tbx.MaxLength = 5;
            this.tbx.Name = "tbx";
            this.tbx.Size = new System.Drawing.Size(64, 22);
            this.tbx.TabIndex = 30;
            this.tbx.TextChanged += new System.EventHandler(this.tby_TextChanged);
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panel.Location = new System.Drawing.Point(4, 63);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(194, 184);
            this.panel.TabIndex = 25;
            this.panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // cbVar
            // 
            this.cbVar.AutoSize = true;
            this.cbVar.Location = new System.Drawing.Point(5, 34);
            this.cbVar.Margin = new System.Windows.Forms.Padding(4);
            this.cbVar.Name = "cbVar";
            this.cbVar.Size = new System.Drawing.Size(82, 21);
            this.cbVar.TabIndex = 66;
            this.cbVar.Text = "Variable";
            this.cbVar.UseVisualStyleBackColor = true;
            this.cbVar.CheckedChanged += new System.EventHandler(this.cbVar_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tby);
            this.panel2.Controls.Add(this.lx);
            this.panel2.Controls.Add(this.tbx);
            this.panel2.Controls.Add(this.ly);
            this.panel2.Location = new System.Drawing.Point(1, 255);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(197, 31);
            this.panel2.TabIndex = 67;
            // 
            // DMXSpiegel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cbVar);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "DMXSpiegel";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(251, 286);
            this.Controls.SetChildIndex(this.movepanel, 0);
            this.Controls.SetChildIndex(this.cbVar, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
           #endregion
    }
}
