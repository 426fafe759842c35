/*
 * Turns an element instance's two stored button values into DMX commands whenever the check box is
 * toggled, and sends them through the instance's dmx output. The constructor builds either a
 * movable GUI control (gui true) or a block editor that hosts a Variable control, with cbVar
 * switching between that control and the check box. setWerte writes the stored instanzwerte back
 * into the controls, and the setwerte flag keeps that from sending commands. For a master element,
 * the entries of aktiveKanaele are matched to the master's channels by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Check box, drawn as a button when the element asks for it: checked writes the element's
    /// buttongeklicktwert, unchecked its buttonnormalwert to the "1-1" channel of a single element
    /// or of each channel of a master element.
    /// </summary>
    public class DMXButton : MovableUserControl, IUserControl
    {
        /// <summary>
        /// True while setWerte sets the box in code, so no command is sent.
        /// </summary>
        private bool setwerte = false;

        //------------Frontgui---------------------------
        public CheckBox checkBox;
        private CheckBox cbVar;
        private IContainer components = null;

        //------------Frontgui---------------------------

        public DMXButton(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, String plabel, bool gui, DMXObject pelement, MainForm mainform)
        {
            InitializeComponent();
            main = mainform;

            instanzwerte = pinstanzwerte;
            instanz = pinstanz;

            label.Text = plabel;
            DMXObject objekt = getObjekt();
            if (objekt != null)
            {
                checkBox.Appearance = objekt.ButtonAppearance;
                checkBox.Text = objekt.Text;
            }

            // With gui true the control only keeps the element, and cbVar is hidden. Otherwise it
            // edits the block's values and hosts a Variable control.
            if (gui)
            {
                cbVar.Visible = false;
                this.element = pelement;
            }
            else
            {
                var = new Variable(instanz, instanzwerte, mainform);
                this.Controls.Add(var);
                var.Top = 45;
                cbVar.Checked = instanzwerte.wertboolvar;
                // Called directly because assigning Checked its current value raises no
                // CheckedChanged. Without this call, the visibility of var and checkBox would stay
                // unset.
                cbVar_CheckedChanged(null, null);
                // The block's value becomes one of the two button values.
                setWerte();
                // Example: with buttongeklicktwert 255, buttonnormalwert 0 and a stored wert of
                // 100, the box stays unchecked, so wert becomes 0.
                if (objekt != null)
                    instanzwerte.wert = checkBox.Checked ? objekt.buttongeklicktwert : objekt.buttonnormalwert;
            }
            doScale();
            movable = gui;
        }

        /// <summary>
        /// The channel element or the master element of the instance; it holds the button values.
        /// </summary>
        private DMXObject getObjekt()
        {
            if (instanz.element != null) return instanz.element;
            return instanz.master;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (setwerte)
                return;
            DMXObject objekt = getObjekt();
            if (objekt == null)
                return;
            // The value is stored before sending, so a later setWerte shows the same state.
            instanzwerte.wert = checkBox.Checked ? objekt.buttongeklicktwert : objekt.buttonnormalwert;

            List<DMXBefehl> list = new List<DMXBefehl>();
            if (instanz.element != null)
            {
                list.Add(new DMXBefehl(new int[] { instanz.element.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
            }
            else if (instanz.master != null)
            {
                // kanaliterator walks aktiveKanaele in step with kanaele, so the two lists must
                // keep the same order and length.
                int kanaliterator = 0;
                foreach (DMXElement d in instanz.master.kanaele)
                {
                    // Instance id 0 writes to every channel of the master. Any other instance
                    // writes only to the channels marked active.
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
            checkBox.Visible = !cbVar.Checked;
            doScale();
        }

        public void setVarVisible(bool visible)
        {
            cbVar.Visible = visible;
        }

        /// <summary>
        /// Shows the stored value: checked when it equals the element's buttongeklicktwert.
        /// </summary>
        public void setWerte()
        {
            DMXObject objekt = getObjekt();
            // The flag is set only around this assignment, so the CheckedChanged it raises returns
            // early and no command goes out.
            setwerte = true;
            if (objekt != null)
                checkBox.Checked = instanzwerte.wert == objekt.buttongeklicktwert;
            setwerte = false;
            if (var != null)
            {
                var.updateVarList();
                // This raises cbVar_CheckedChanged only when the value actually changes, which
                // then switches the visible control.
                cbVar.Checked = instanzwerte.wertboolvar;
            }
        }

        public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
        {
            // Passing movable keeps the gui mode, since the constructor sets movable from gui.
            return new DMXButton(iw, instanz, label.Text, movable, element, main);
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
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.cbVar = new System.Windows.Forms.CheckBox();
            this.movepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // movepanel
            // 
            this.movepanel.Location = new System.Drawing.Point(5, 5);
            this.movepanel.Margin = new System.Windows.Forms.Padding(5);
            this.movepanel.Size = new System.Drawing.Size(101, 25);
            // 
            // checkBox
            // 
            this.checkBox.Location = new System.Drawing.Point(10, 45);
            this.checkBox.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox.MinimumSize = new System.Drawing.Size(90, 30);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(90, 30);
            this.checkBox.TabIndex = 4;
            this.checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            // DMXButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVar);
            this.Controls.Add(this.checkBox);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "DMXButton";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(111, 90);
            this.Controls.SetChildIndex(this.movepanel, 0);
            this.Controls.SetChildIndex(this.checkBox, 0);
            this.Controls.SetChildIndex(this.cbVar, 0);
            this.movepanel.ResumeLayout(false);
            this.movepanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
