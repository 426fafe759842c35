/*
 * A user control that lets the user choose one of the named DMX value ranges of an element or
 * master and, for ranges wider than one value, fine-tune the value with a track bar. setWerte
 * fills the combo box from dropdownwerte and restores the saved value with the setwerte flag
 * raised, so the change handlers it triggers send nothing. Afterwards, selecting an item or moving
 * the track bar stores the value in instanzwerte.wert and sends it on channel 1-1 of the element
 * or of each active master element. In the non-GUI layout the checkbox swaps these controls for a
 * Variable and records that choice in instanzwerte.wertboolvar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lichtsteuerung
{
	public partial class DMXDropDown : MovableUserControl, IUserControl
	{


        /// <summary>
        /// True while setWerte rebuilds the controls; both change handlers do nothing while it is
        /// set.
        /// </summary>
        private bool setwerte = false;


		private float absolutHeight;

		public DMXDropDown(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, string plabel, bool gui, DMXObject pelement, MainForm mainform)
		{
			InitializeComponent();
			main = mainform;
			instanz = pinstanz;
			instanzwerte = pinstanzwerte;
			label.Text = plabel;
			if (gui)
			{
				cbVar.Visible = false;
				element = pelement;
			}
			else
			{
				var = new Variable(instanz, instanzwerte, main);
				this.Controls.Add(var);
				var.Top = 48;

                cbVar.Checked = instanzwerte.wertboolvar;
                // Called directly because assigning an unchanged Checked raises no event.
                this.cbVar_CheckedChanged(null, null);
            }

			absolutHeight = this.Height;
			doScale();

			movable = gui;
			

		}

		/// <summary>
		/// A range with bis above von shows the track bar set to its lower end; a single-value
		/// range hides it. In both cases von becomes the stored and sent value. Assigning
		/// trackBar.Value can raise trackBar_ValueChanged, which sends the value once more by
		/// itself.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (setwerte){}
            else{

                DMXWert dw = (DMXWert)comboBox.SelectedItem;    // aktueller DMX Befehl
                if (dw.bis - dw.von > 0)
                {                                                   // Wenn der Wert normalerweise veränderbar ist
                    textBox.Visible = true;
                    trackBar.Visible = true;
                    trackBar.SetRange(dw.von, dw.bis);
                    trackBar.Value = dw.von;
                    textBox.Text = dw.von + "";
                    instanzwerte.wert = dw.von;
                }
                else
                {                                                   // Wenn der Wert nicht normalerweise verändert werden soll
                    trackBar.Visible = false;
                    textBox.Visible = false;
                    instanzwerte.wert = dw.von;
                }
                if (instanzwerte.wert < dw.von || instanzwerte.wert > dw.bis)
                {                                                   // Wenn der ausgwählte Wert nicht zum dmx-Ereignis passt
                    instanzwerte.wert = dw.von;
                    trackBar.Value = dw.von;
                }
                List<DMXBefehl> list = new List<DMXBefehl>();
                // The element is checked before the master here, while trackBar_ValueChanged
                // checks the master first.
                if (instanz.element != null)
                {
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                }
                else if (instanz.master != null)
                {
                    int i = 0;
                    foreach (DMXElement de in instanz.master.kanaele)
                    {
                        if (instanz.aktiveKanaele.Count == 0 || instanz.aktiveKanaele[i].wert)
                        {   // foreach-Schleife soll nur die Kanaele zum Master hinzufuegen wenn sie aktiviert sind.
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                        }
                        i++;
                    }
                }
                instanz.dmx.SendData(list);
            }
		}

		private void trackBar_ValueChanged(object sender, EventArgs e)
		{
            if (setwerte)
            {

            }
            else
            {
                textBox.Text = trackBar.Value + "";
                // Convert.ToByte throws for values above 255, so the ranges put on the track bar
                // have to stay within 0..255.
                instanzwerte.wert = Convert.ToByte(trackBar.Value);
                List<DMXBefehl> list = new List<DMXBefehl>();
                if (instanz.master != null)
                {
                    int i = 0;
                    foreach (DMXElement de in instanz.master.kanaele)
                    {
                        if (instanz.aktiveKanaele.Count == 0 || instanz.aktiveKanaele[i].wert)
                        {
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                        }
                        i++;
                    }
                }
                else
                {
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                }
                instanz.dmx.SendData(list);
            }
		}

		private void cbVar_CheckedChanged(object sender, EventArgs e)
		{
			comboBox.Visible = !cbVar.Checked;
			trackBar.Visible = !cbVar.Checked;
			textBox.Visible = !cbVar.Checked;
			var.Visible = cbVar.Checked;
            // Storing the flag lets a rebuilt control start in the same mode.
            instanzwerte.wertboolvar = cbVar.Checked;
		}

		public void setVarVisible(bool visible)
		{
			cbVar.Visible = visible;
		}


		/// <summary>
		/// When several ranges contain the saved value the last one wins; when none does, the first
		/// range is selected. Example: ranges 0-0, 1-127 and 128-255 with a saved value of 200
		/// select 128-255, set the track bar to 128..255 and show 200. An empty range list returns
		/// early with the combo box left empty.
		/// </summary>
		public void setWerte()
		{
            this.setwerte = true;

            comboBox.Items.Clear();
            DMXWert ersterWert = null; // speichert den ersten DMX-Wert
            DMXWert gewaehlterWert = null;     // speichert den DMX-Wert an dem der instanzwert liegt
            if (instanz.element != null)
            {
                if (instanz.element.dropdownwerte.Count == 0)
                {
                    // The guard is cleared before each return so later user changes are handled
                    // again.
                    this.setwerte = false;
                    return;
                }
                foreach (DMXWert dw in instanz.element.dropdownwerte)
                {
                    
                    if (ersterWert == null)
                    {
                        ersterWert = dw;
                    }
                    if (instanzwerte.wert >= dw.von && instanzwerte.wert <= dw.bis)
                    {
                        gewaehlterWert = dw;
                    }
                    comboBox.Items.Add(dw);
                }
            }
            else if (instanz.master != null)
            {
                if (instanz.master.dropdownwerte.Count == 0)
                {
                    this.setwerte = false;
                    return;
                }
                foreach (DMXWert dw in instanz.master.dropdownwerte)
                {
                    if (ersterWert == null)
                    {
                        ersterWert = dw;
                    }
                    if (instanzwerte.wert >= dw.von && instanzwerte.wert <= dw.bis)
                    {
                        gewaehlterWert = dw;
                    }
                    comboBox.Items.Add(dw);
                }
            }
            if (gewaehlterWert == null)
            {
                gewaehlterWert = ersterWert;
            }
            comboBox.SelectedItem = gewaehlterWert;
            if (gewaehlterWert.von != gewaehlterWert.bis)
            {
                trackBar.SetRange(gewaehlterWert.von, gewaehlterWert.bis);
                trackBar.Value = gewaehlterWert.von;
                trackBar.Visible = true;
                textBox.Visible = true;
            }
            else
            {
                trackBar.Visible = false;
                textBox.Visible = false;
            }
            textBox.Text = instanzwerte.wert + "";
            if (var != null)
			{
				var.updateVarList();
			}
            // The limits are taken again from the selected item so that a saved value inside the
            // range, not von, ends up on the track bar.
            trackBar.Minimum = (((DMXWert)comboBox.SelectedItem).von);
            trackBar.Maximum = (((DMXWert)comboBox.SelectedItem).bis);
            if (trackBar.Minimum > instanzwerte.wert || trackBar.Maximum < instanzwerte.wert)
            {
                trackBar.Value = trackBar.Minimum;
            }
            else
            {
                trackBar.Value = instanzwerte.wert;
            }
            this.setwerte = false;
		}

		/// <summary>
		/// The copy keeps this control's label, layout flag, element and main form, paired with the
		/// given values and instance.
		/// </summary>
		public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
		{
			return new DMXDropDown(iw, instanz, label.Text, movable, element, main);
		}


	}
}
