/*
 * Edits one DMXInstanz in place. The constructor copies the instance's values into the controls,
 * and the change handlers write back to the instance as the user types or clicks; the step grid is
 * copied into instanz.matrix only in FormClosing. Which controls appear depends on the constructor
 * arguments (element, master group or variable mode) and on the process type chosen in
 * cbVorgangstyp, whose handler switches panels on and off. For a master group, the constructor
 * builds five spinners per channel for the delayed mode and fills the step grid, the colour list
 * and the channel check list, while the konstruktor flag keeps spinner events from writing back.
 * The test button plays the grid on the DMX interface, and the pattern button sets the delay
 * spinners through the same handlers the user triggers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Lichtsteuerung
{
	/// <summary>
	/// Zusammenfassung für Instanzkonfig.
	/// </summary>
	public class Instanzkonfig : System.Windows.Forms.Form
	{
		#region Deklaration
		/// <summary>
		/// The instance being edited. Only the three-argument constructor sets it, and every
		/// handler reads and writes it directly.
		/// </summary>
		protected DMXInstanz instanz=null;
		/// <summary>
		/// Holds only the first spinner of each channel, the delay one, in channel order.
		/// button3_Click_1 writes its patterns through this list.
		/// </summary>
		List<NumericUpDown> nudListe=new List<NumericUpDown>();
		/// <summary>
		/// The instance's step matrix as it was at construction, indexed [channel, step].
		/// FormClosing writes instanz.matrix and does not use this field.
		/// </summary>
		int[,] matrix;
		/// <summary>
		/// Used only by the "Zufall" delay pattern to pick channels.
		/// </summary>
		private Random rnd;
		bool konstruktor = false;
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.FlowLayoutPanel pdrop;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.CheckBox cbMitAbschluss;
		private System.Windows.Forms.TextBox tbZeit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbInstanzname;
		private System.Windows.Forms.FlowLayoutPanel dmxObjects;
		private System.Windows.Forms.GroupBox gbVorgangstyp;
		private System.Windows.Forms.TextBox tbLaenge;
		private System.Windows.Forms.Label lLaenge;
		private System.Windows.Forms.Label lAnfang;
		private System.Windows.Forms.TextBox tbAnfangszeitpunkt;
		private System.Windows.Forms.Label lZeit;
		private System.Windows.Forms.Label lEndzeitpunkt;
		private System.Windows.Forms.TextBox tbEndzeitpunkt;
		private System.Windows.Forms.ComboBox cbVorgangstyp;
		private System.Windows.Forms.CheckBox cbStartAktuell;
		private System.Windows.Forms.CheckBox cbZeitAktuell;
		private System.Windows.Forms.GroupBox pMaster;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ListBox lbFarben;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.DataGridView dgvAblauf;
		private System.Windows.Forms.Button bTest;
		private System.Windows.Forms.Panel pMuster;
		private System.Windows.Forms.ListBox lbMuster;
		protected System.Windows.Forms.CheckedListBox clbElemente;
		private System.Windows.Forms.Panel pVerzoegert;
		private System.Windows.Forms.CheckBox cbVerzoegerung;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pManuell;
		private System.Windows.Forms.Button bSet;
		private System.Windows.Forms.CheckedListBox chlbInatanzwerte;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown nudstep;
		private System.Windows.Forms.ComboBox coboTyp;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		#endregion
		
		#region Konstruktor,Dispose
		/// <summary>
		/// Creates the form without calling InitializeComponent and without setting instanz. Only
		/// the three-argument constructor does both.
		/// </summary>
		public Instanzkonfig()
		{	
		}
		
		
		/// <summary>
		/// With varEnabled false the element and master branches are skipped. Most process controls
		/// are then hidden further down, and the form edits a variable. With varEnabled true, the
		/// title and extra controls come from instanz.element if it is set, otherwise from
		/// instanz.master.
		/// </summary>
		public Instanzkonfig(DMXInstanz pinstanz, IList collection, bool varEnabled)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			rnd = new Random();
			// Subscribed here rather than in InitializeComponent, so the SetItemChecked calls in
			// the loop below already raise it. No item is selected yet at that point, so the
			// handler changes nothing.
			clbElemente.ItemCheck += new ItemCheckEventHandler(clbElemente_ItemCheck);
			instanz = pinstanz;
			if (varEnabled)
			{
				// Element instance. The title shows group and element, and the delay option stays
				// hidden because it is offered only in the master branch.
				if (instanz.element !=null)
				{	
					this.Text="Instanzenkonfiguration: " + instanz.element.dmxGruppe.Text+ "-" + instanz.element.Text;
					cbVerzoegerung.Visible = false;
					// "Kreis" and "Acht" stay in the type list only when the element's gui is
					// "Spiegel". The master branch applies the same rule further down.
					if (instanz.element.gui!="Spiegel")
					{	
						cbVorgangstyp.Items.Remove("Kreis");
						cbVorgangstyp.Items.Remove("Acht");
					}
				}
				else if (instanz.master!=null)
				{
					// Keeps nud_ValueChanged from writing into verzoegertwerte while the spinners
					// are filled below. It is reset after construction.
					konstruktor =true;
					clbElemente.Visible=true;
					cbVerzoegerung.Visible=true;
					cbVerzoegerung.Checked=instanz.verzoegert;
					pVerzoegert.Visible= instanz.verzoegert;
					pVerzoegert.Visible = cbVerzoegerung.Checked;
					// Current channel position. It serves as the row in verzoegertwerte and as the
					// Tag of that channel's spinners, and it is increased only after the spinners
					// are placed.
					int kanalzahl=0;
					foreach (DMXElement kanal in instanz.master.kanaele)
					{
						
						clbElemente.Items.Add(kanal);
						//Verzögerung setzen
						NumericUpDown nud1 = new NumericUpDown();
						nudListe.Add(nud1);
						// The delay spinner steps by 100 within 0 to 10000. Button patterns are
						// capped at this Maximum.
						nud1.Increment=100;
						nud1.Minimum =0;
						nud1.Maximum=10000;
						nud1.Value =0;
						int Tag = kanalzahl;
						nud1.Tag=Tag;
						// The two angle spinners keep the NumericUpDown defaults of 0 to 100. The
						// two centre spinners allow up to 65535.
						NumericUpDown nud2 = new NumericUpDown();
						nud2.Tag = Tag;
						NumericUpDown nud3 = new NumericUpDown();
						nud3.Tag = Tag;
						NumericUpDown nud4 = new NumericUpDown();
						nud4.Tag = Tag;
						nud4.Maximum = 65535;
						NumericUpDown nud5 = new NumericUpDown();
						nud5.Tag =Tag;
						nud5.Maximum = 65535;
						// Loads a channel only when a stored row exists for it. Rows are read by
						// position, so a changed channel order shifts the values.
						if (instanz.verzoegertwerte!=null  && instanz.verzoegertwerte.GetLength(0)>kanalzahl)
						{
							// Assigning a stored value outside a spinner's range throws, for
							// example an angle above 100 or a negative delay.
							nud1.Value = instanz.verzoegertwerte[kanalzahl][0];
							nud2.Value = instanz.verzoegertwerte[kanalzahl][1];
							nud3.Value = instanz.verzoegertwerte[kanalzahl][2];
							nud4.Value = instanz.verzoegertwerte[kanalzahl][3];
							nud5.Value = instanz.verzoegertwerte[kanalzahl][4];
						}
						else
						{
							if (instanz.verzoegertwerte==null)
							{
								// First use: one row of five ints per channel. Each delay is
								// index*200 and everything else is 0, so three channels start at
								// 0, 200 and 400 ms.
								instanz.verzoegertwerte = new int[instanz.master.kanaele.Count][];
								for (int i = 0; i < instanz.master.kanaele.Count; i++)
								{
									instanz.verzoegertwerte[i] = new int[5];
									instanz.verzoegertwerte[i][0] = i * 200;
									for (int j = 1; j <= 4; j++)
									{
										instanz.verzoegertwerte[i][j] = 0;
									}
								}
							}
							else
							{
								// A channel added after the rows were stored gets its own row, at
								// the spinners' 0.
								Array.Resize(ref instanz.verzoegertwerte, kanalzahl + 1);
								instanz.verzoegertwerte[kanalzahl] = new int[5];
							}
						}
						pVerzoegert.Controls.Add(nud1);
						// Stacks one row of spinners per channel below the 30 px header. With a
						// spinner height of 22, channel 2 sits at 2*22+30 = 74.
						nud1.Top=kanalzahl*nud1.Height +30;
						pVerzoegert.Controls.Add(nud2);
						nud2.Top=kanalzahl*nud1.Height +30;
						// Each further spinner sits 10 px to the right of the previous one, in the
						// same row.
						nud2.Left=nud1.Left + nud1.Width+ 10;
						pVerzoegert.Controls.Add(nud3);
						nud3.Top=kanalzahl*nud1.Height +30;
						nud3.Left= nud2.Left +nud2.Width+ 10;
						pVerzoegert.Controls.Add(nud4);
						nud4.Top=kanalzahl*nud1.Height +30;
						nud4.Left= nud3.Left +nud3.Width+ 10;
						pVerzoegert.Controls.Add(nud5);
						nud5.Top=kanalzahl*nud1.Height +30;
						nud5.Left= nud4.Left +nud4.Width+ 10;
						nud1.Tag=kanalzahl;
						// Each column gets its own handler, which passes its slot number to
						// nud_ValueChanged.
						nud1.ValueChanged +=new EventHandler(nudVerzoegert_ValueChanged);
						nud2.ValueChanged +=new EventHandler(nudWinkelH_ValueChanged);
						nud3.ValueChanged +=new EventHandler(nudWinkelV_ValueChanged);
						nud4.ValueChanged +=new EventHandler(nudMitteH_ValueChanged);
						nud5.ValueChanged +=new EventHandler(nudMitteV_ValueChanged);

						

						kanalzahl++;
						
						bool aktivKanal = true;
						// Items.Count-1 is the index of the channel just added. A channel with no
						// stored entry in aktiveKanaele gets one and starts checked.
						if (clbElemente.Items.Count <= instanz.aktiveKanaele.Count)
						{
							aktivKanal=instanz.aktiveKanaele[clbElemente.Items.Count-1].wert;
						}
						else
						{
							// This Boolean has a settable wert field, so it is not System.Boolean.
							// The new entry is stored as true, which matches aktivKanal.
							Boolean b = new Boolean();
							b.wert = true;
							instanz.aktiveKanaele.Add(b);
						}
						clbElemente.SetItemChecked(clbElemente.Items.Count-1,aktivKanal);

					}
					// From now on one click selects an item and toggles it. The ItemCheck handler
					// depends on this because it reads SelectedItem, not e.Index.
					clbElemente.CheckOnClick=true;
					//Texte
					this.Text="Instanzkonfiguration: " + instanz.master.mastergruppe.Text+ "-" + instanz.master.Text;
					
					// "Master" and "Verzögert" are offered only for master groups and are appended
					// after the designer's entries.
					cbVorgangstyp.Items.Add("Master");
					cbVorgangstyp.Items.Add("Verzögert" );
					//Farben
					foreach (Farbenitem c in instanz.farbenliste) 
					{
						// The list box gets the same objects as instanz.farbenliste, in the same
						// order, so position n-1 in either list is colour n in the grid.
						lbFarben.Items.Add(c);
					}
					//Matrix 
					matrix = instanz.matrix;
					//DataGridView initialisieren
					for (int i = 0; i < instanz.master.kanaele.Count; i++)
					{
						// Column name and header are both "Parent Text". bTest_Click rebuilds this
						// exact string to find a channel's cells.
						dgvAblauf.Columns.Add(instanz.master.kanaele[i].Parent.Text +" "+instanz.master.kanaele[i].Text,instanz.master.kanaele[i].Parent.Text + " " + instanz.master.kanaele[i].Text);
					}
				// The grid keeps one extra blank new-row at the end, hence the +1. A matrix of 3
				// steps with RowCount 1 adds 3 rows, giving 3 data rows plus the blank one.
				if (matrix!=null)
					{	if ((matrix.GetLength(1)-dgvAblauf.RowCount+1)>0)
						{
							dgvAblauf.Rows.Add(matrix.GetLength(1)-dgvAblauf.RowCount+1);
						}
						for (int y = 0; y < matrix.GetLength(1); y++)
						{
							for (int x = 0; x < matrix.GetLength(0); x++)
							{
								// The matrix is indexed [column, row], i.e. [channel, step], the
								// same as the grid indexer.
								dgvAblauf[x,y].Value=matrix[x,y];
							}
						}
					}
					if (instanz.master.gui!="Spiegel")
					{	
						cbVorgangstyp.Items.Remove("Kreis");
						cbVorgangstyp.Items.Remove("Acht");
					}
				}
			
			}
			else
			{
				// Variable mode, with no element or master title.
				this.Text="Variablenname muss hier noch gesetzt werden!";
			}
		
			// Cleared before the shared setup, so spinner changes from here on are written into
			// verzoegertwerte.
			konstruktor=false;
			//Oberflächenobjekte holen
			dmxObjects.Controls.Add((UserControl)instanz.start);
			dmxObjects.Controls.Add((UserControl)instanz.ende);
			dmxObjects.Controls.Add((UserControl)instanz.abschluss);
			if(instanz.spiegelControl!=null)
				dmxObjects.Controls.Add((UserControl)instanz.spiegelControl);
			//Werte holen
			tbZeit.Text=instanz.Zeit.ToString();
			// Left and Width are stored in tenths of a second. Left 25 is shown as "2.5".
			tbAnfangszeitpunkt.Text=(instanz.Left/10d).ToString();
			tbLaenge.Text=(instanz.Width/10d).ToString();
			instanz.start.setWerte();
			instanz.ende.setWerte();
			instanz.abschluss.setWerte();
			
			tbInstanzname.Text=instanz.Text;
			//Abschluss setzen
			((UserControl)instanz.abschluss).Visible = instanz.mitAbschluss;
			cbMitAbschluss.Checked = instanz.mitAbschluss;

			//vorigen Einstellungen zuweisen
			object cItem=null;
			
			// Older instances without a type fall back to the first entry.
			if (instanz.vorgangsTyp == null)
			{
				instanz.vorgangsTyp = "setze Wert";
			}

			// Spaces are ignored when matching, so a stored "setzeWert" still selects "setze
			// Wert".
			foreach (object c in cbVorgangstyp.Items) 
			{
				string c1 = c.ToString().Replace(" ","");
				string c2 = instanz.vorgangsTyp.Replace(" ","");
				if (c1 == c2)
				{
					// If no item matches, cItem stays null.
					cItem=c;
					break;
				}
			}
			// Selecting the type raises SelectedValueChanged, which fills lbMuster for "Muster".
			// The saved pattern can only be found below after this step.
			cbVorgangstyp.SelectedItem = cItem;
			

			// When the selection above raised the handler, vorgangsTyp already holds the item's
			// exact text.
			if (instanz.vorgangsTyp == "Muster")
			{
				// Patterns are matched by their display text against the stored name. With no
				// match, nothing is selected.
				foreach (Muster item in lbMuster.Items) 
				{
					if (item.ToString()==instanz.selectedMuster)
					{
						lbMuster.SelectedItem = item;
						break;
					}
				}
			}
			// Variable mode hides the end and closing controls, the type group, the time field and
			// the name panel. The start control stays visible with setVarVisible(false).
			if (!varEnabled)
			{
				((UserControl)instanz.ende).Visible = false;
				((UserControl)instanz.abschluss).Visible =false;
				cbMitAbschluss.Visible=false;
				instanz.start.setVarVisible(false);
				gbVorgangstyp.Visible=false;
				lZeit.Visible=false;
				tbZeit.Visible=false;
				panel2.Visible=false;
				cbMitAbschluss.Visible=false;
				label1.Text="Variablenname";
			}
			
			// Setting Checked raises the CheckedChanged handlers when the value changes. They
			// write the same flags back and set cbZeitAktuell's visibility.
			cbStartAktuell.Checked=instanz.startaktuell;
			cbZeitAktuell.Checked = instanz.zeitanpassen;

			//Instanzenkonfiguration auf die x-Werte der möglichen Instanzenvorgangstypen abstimmen
			int maximumLeft = 0;
			// Controls[0] is the fill-docked main panel. The form is widened to its rightmost
			// child plus 10 px.
			Control innerPanel = Controls[0];
			foreach (Control uc in innerPanel.Controls)
			{
				if ((uc.Left + uc.Width) > maximumLeft) maximumLeft = uc.Left + uc.Width; 
			}
			// A rightmost child ending at 771 gives 781. The form's MinimumSize width of 800 still
			// applies, so the form does not become narrower than that.
			Width = maximumLeft + 10;

		}

		#endregion

		#region Verzögerter DMX Vorgang
		/// <summary>
		/// Shared handler for the five per-channel spinners. nud.Tag holds the channel row and x
		/// picks the slot in that row: 0 delay, 1 angle horizontal, 2 angle vertical, 3 centre
		/// horizontal, 4 centre vertical.
		/// </summary>
		private void nud_ValueChanged(int x, NumericUpDown nud)
		{
			// Setting Value in the constructor raises ValueChanged. While konstruktor is true the
			// loaded values are not written back into verzoegertwerte.
			if (konstruktor)
			{
				return;
			}
			// Tag holds the boxed int kanalzahl from the constructor. For example, the third
			// spinner of channel 1 passes x = 2 and writes verzoegertwerte[1][2].
			instanz.verzoegertwerte[(int)nud.Tag][x] = Convert.ToInt32(nud.Value);
		}

		/// <summary>
		/// The five wrappers differ only in the slot number they pass on.
		/// </summary>
		private void nudVerzoegert_ValueChanged(object sender, EventArgs e)
		{
			nud_ValueChanged(0, (NumericUpDown)sender);
		}

		private void nudWinkelH_ValueChanged(object sender, EventArgs e)
		{
			nud_ValueChanged(1, (NumericUpDown)sender);
		}

		private void nudWinkelV_ValueChanged(object sender, EventArgs e)
		{
			nud_ValueChanged(2, (NumericUpDown)sender);
		}

		private void nudMitteH_ValueChanged(object sender, EventArgs e)
		{
			nud_ValueChanged(3, (NumericUpDown)sender);
		}

		private void nudMitteV_ValueChanged(object sender, EventArgs e)
		{
			nud_ValueChanged(4, (NumericUpDown)sender);
		}

		/// <summary>
		/// Flips the stored flag of the channel currently selected in the list. The index comes
		/// from its position in master.kanaele, not from e.Index.
		/// </summary>
		private void clbElemente_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			DMXElement kanal;
			kanal=(DMXElement)clbElemente.SelectedItem;
			// IndexOf finds the channel's position in master.kanaele, the same order in which
			// aktiveKanaele was built in the constructor.
			if (kanal!=null)
				instanz.aktiveKanaele[instanz.master.kanaele.IndexOf(kanal)].wert = !instanz.aktiveKanaele[instanz.master.kanaele.IndexOf(kanal)].wert;
		}

		#endregion

		#region Events
		private void TbInstanznameTextChanged(object sender, System.EventArgs e)
		{
			// The name is written back on every keystroke.
			instanz.Text=tbInstanzname.Text;
		}
		private void TbZeitTextChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// "250" sets Zeit to 250. "2.5" or "abc" makes Convert.ToInt32 throw, which leads
				// to the branch below.
				instanz.Zeit= Convert.ToInt32(tbZeit.Text);	
			}
			catch(Exception ex)
			{	//soll die Zeit auf 0 gesetzt werden?
				// An empty field means 0. Any other unparsable text leaves Zeit unchanged and
				// shows the error.
				if (tbZeit.Text=="")
				{
					// Setting the text to "0" raises this handler again, and "0" then parses.
					tbZeit.Text ="0";
					instanz.Zeit = 0;
				}
				else
				{	MessageBox.Show(" Fehler bei der eingegebenen Zeit!" + ex);
				}

			}
			
		}

		private void CbMitAbschlussCheckedChanged(object sender, System.EventArgs e)
		{
			((UserControl)instanz.abschluss).Visible=cbMitAbschluss.Checked;
			// The closing control's visibility and the stored flag follow the checkbox together.
			instanz.mitAbschluss=cbMitAbschluss.Checked;
		}
		
		/// <summary>
		/// Raised by user choice and by the constructor's selection. It first resets the start
		/// control and the panels to a common base, then the switch shows what the chosen type
		/// needs, and the type's display text is stored in vorgangsTyp.
		/// </summary>
		private void cbInstanzart_SelectedValueChanged(object sender, System.EventArgs e)
		{
			//falscher Vorgangstyp
			if (cbVorgangstyp.SelectedItem == null)
			{
				// A null selection falls back to the first type so that the switch below always
				// has a value.
				cbVorgangstyp.SelectedItem = cbVorgangstyp.Items[0];
			}

			((UserControl)instanz.start).Visible=true;
			dmxObjects.Visible = true;
			pMaster.Visible = false;
			pMuster.Visible = false;
			pManuell.Visible = false;

			instanz.vorgangsTyp=cbVorgangstyp.SelectedItem.ToString();
			switch (cbVorgangstyp.SelectedItem.ToString())
			{	
				// "setze Wert" needs only the start value, so the end control and the time field
				// are hidden.
				case "setze Wert":
					((UserControl)instanz.ende).Visible=false;
					lZeit.Visible=false;
					tbZeit.Visible=false;
					cbStartAktuell.Visible=false;
					break;
				// "Fader" runs over the instance length, so it shows the end value and the option
				// to start from the current value, but no time field.
				case "Fader":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=false;
					tbZeit.Visible=false;
					cbStartAktuell.Visible=true;
					break;
				// "Zufall" and "Swap" set the same layout: end value and time field, without the
				// current-value option.
				case "Zufall":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=true;
					tbZeit.Visible=true;
					cbStartAktuell.Visible=false;
					break;
				case "Swap":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=true;
					tbZeit.Visible=true;
					cbStartAktuell.Visible=false;
					break;
				// "Tick Tack" shows end value, time field and the current-value option together.
				case "Tick Tack":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=true;
					tbZeit.Visible=true;
					cbStartAktuell.Visible=true;
					break;
				case "Muster":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=false;
					tbZeit.Visible=false;
					cbStartAktuell.Visible=false;
					pMuster.Visible = true;
					((UserControl)instanz.start).Visible=false;	
					//Musterliste einlesen
					List<Muster> liste;
						if (instanz.element!=null)
						{
				// An element instance uses its own pattern list.
				liste=instanz.element.muster;
						}
						else
						{	
							// Groups take their pattern list from the first channel only.
							liste=instanz.master.kanaele[0].muster;
						}
						// The list is cleared first, so choosing "Muster" again does not add
						// duplicates.
						lbMuster.Items.Clear();
						foreach (Muster item in liste) 
						{
							lbMuster.Items.Add(item);
						}
					break;
				case "manuell":
					pManuell.Visible = true;
					((UserControl)instanz.ende).Visible = false;
					// One entry per tenth-second of length. A Width of 30 gives steps 0 to 29.
					chlbInatanzwerte.Items.Clear();
					// Choosing the type again rebuilds the list with new entries, so values set
					// earlier with the Set button are not kept.
					for (int i=0;i<instanz.Width;i++){
						Instanzwerte iw = new Instanzwerte();
						iw.nr=i;
						chlbInatanzwerte.Items.Add(iw);
					}
					break;
				case "Master":
					// The grid panel is shown, and tbZeit gives the step time that bTest_Click
					// sleeps between steps.
					pMaster.Visible = true;
					tbZeit.Visible=true;
					break;
				case "Verzögert":
					// pVerzoegert is also shown and hidden by cbVerzoegerung.
					pVerzoegert.Visible = true;
					break;
				// "Kreis" and "Acht" are present only for "Spiegel" gui, as the constructor
				// arranges.
				case "Kreis":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=true;
					tbZeit.Visible=true;
					break;
				case "Acht":
					((UserControl)instanz.ende).Visible=true;
					lZeit.Visible=true;
					tbZeit.Visible=true;
					break;
			}
			
		}

		private void tbAnfangszeitpunkt_Leave(object sender, System.EventArgs e)
		{
			if (tbAnfangszeitpunkt.Text=="")
			{
				// Leaving an empty field puts the stored start back in. That raises TextChanged
				// again with a valid value.
				tbAnfangszeitpunkt.Text=(instanz.Left/10d).ToString();
			}
		}

		private void tbAnfangszeitpunkt_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text is allowed while typing. Leave restores the stored value.
			if (tbAnfangszeitpunkt.Text=="") return;
			try 
			{
				// Input is in seconds and is truncated to tenths: "1.25" becomes 12.
				instanz.Left= (int)(Convert.ToDouble(tbAnfangszeitpunkt.Text)*10);
			}
			catch(Exception)
			{
				MessageBox.Show("Der Anfangszeitpunkt enthält keinen gültigen Wert! Bitte ändern");
			}
			// Runs even after a parse error and then shows the end from the unchanged Left and
			// Width.
			updatetbende();
		
		}
	
		private void tbLaenge_TextChanged(object sender, System.EventArgs e)
		{
			if (tbLaenge.Text=="") return;
			try 
			{
				// Same conversion as the start field: "2.5" becomes a Width of 25.
				instanz.Width = (int)(Convert.ToDouble(tbLaenge.Text)*10);
			}
			catch(Exception)
			{
				MessageBox.Show("Die Länge enthält keinen gültigen Wert! Bitte ändern");
			}
			updatetbende();
		}

		private void updatetbende()
		{
			// End = (Left+Width)/10. Left 20 and Width 15 give "3.5".
			tbEndzeitpunkt.Text=((instanz.Left+instanz.Width)/10d).ToString();
		}

		private void tbLaenge_Leave(object sender, System.EventArgs e)
		{
			if (tbLaenge.Text=="")
			{
				// Same restore as the start field. The reassignment raises tbLaenge_TextChanged
				// with the stored length.
				tbLaenge.Text = (instanz.Width/10d).ToString();
			}
		}


		#endregion

		private void cbStartAktuell_CheckedChanged(object sender, System.EventArgs e)
		{
			cbZeitAktuell.Visible=cbStartAktuell.Checked;
			// cbZeitAktuell appears only while this box is checked. zeitanpassen keeps its value
			// while the box is hidden.
			instanz.startaktuell = cbStartAktuell.Checked;
		}

		private void cbStartAktuell_VisibleChanged(object sender, System.EventArgs e)
		{
			// The "adjust time" box only appears when its parent option is both visible and
			// checked.
			if (!cbStartAktuell.Visible) cbZeitAktuell.Visible=false;
			else cbZeitAktuell.Visible =cbStartAktuell.Checked;
		}

		private void cbZeitAktuell_CheckedChanged(object sender, System.EventArgs e)
		{
			instanz.zeitanpassen=cbZeitAktuell.Checked;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Farbenitem f = new Farbenitem();
			// Names are numbered from the current count, so after a clear they start again at
			// "Farbe 1".
			f.text = "Farbe " + (lbFarben.Items.Count+1);
			// The colour takes the current values of instanz.iwStart, the start control's last
			// values.
			f.k1 = instanz.iwStart.wert;
			f.k2 = instanz.iwStart.wert2;
			f.k3 = instanz.iwStart.wert3;
			lbFarben.Items.Add(f);
			// Added to both lists so that list position and farbenliste position stay equal.
			instanz.farbenliste.Add(f);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// The instance list and the list box are cleared together so that their indices stay
			// aligned. The grid refers to colours by position.
			instanz.farbenliste.Clear();
			lbFarben.Items.Clear();
		}

		/// <summary>
		/// Plays the step table on the interface. A cell value n &gt; 0 sends colour n-1 of the
		/// list to the channel's "1-1", "2-1" and "3-1" outputs. This runs on the UI thread and
		/// sleeps tbZeit milliseconds per step.
		/// </summary>
		private void bTest_Click(object sender, System.EventArgs e)
		{
			//Test der Farbresultate direkt am DMXInterface
			
			int i=0;
			// With three data rows the loop plays rows 0 to 2 four times and row 0 once more, 13
			// steps in all. The wrap check runs before a step and the loop condition after it.
			int durchlaeufe =0;
			List<DMXBefehl> dmxb = new List<DMXBefehl>();
			// Stops once the table has wrapped to its first row four times.
			while (durchlaeufe<4)
			{
				
				// RowCount-1 skips the blank new-row. With only that row, every pass counts as a
				// wrap.
				if (i==dgvAblauf.RowCount-1 ||dgvAblauf.RowCount-1==0)
				{
					durchlaeufe++;
					i=0;
				}
				foreach (DMXElement kanal in instanz.master.kanaele)
				{
					try
					{
						// Cells are looked up by the column name "Parent Text", matching how the
						// columns were created.
						if(Convert.ToInt32(dgvAblauf[kanal.Parent.Text + " " + kanal.Text,i].Value) > 0)//  blinken an,wenn nicht 0
						{
							Farbenitem item = lbFarben.Items[Convert.ToInt32(dgvAblauf[kanal.Parent.Text + " " + kanal.Text,i].Value)-1] as Farbenitem;
							
							// Each coloured cell yields three commands, one per output name, and
							// getKanal resolves each name to the channel's DMX address.
							dmxb.Add(new DMXBefehl(
								new int[1] { kanal.getKanal("1-1") }
								,item.k1,Type.Befehlsart.normal));
							dmxb.Add(new DMXBefehl(
								new int[1] { kanal.getKanal("2-1") }
								,item.k2,Type.Befehlsart.normal));
							dmxb.Add(new DMXBefehl(
								new int[1] { kanal.getKanal("3-1") }
								,item.k3,Type.Befehlsart.normal));
						}
					}
					catch (Exception){}
				}
				// The commands go out through the first channel's dmx object, so the group needs
				// at least one channel.
				instanz.master.kanaele[0].dmx.SendData(dmxb);
				// tbZeit is read as milliseconds on every step. Text that is not a number throws
				// out of this handler.
				System.Threading.Thread.Sleep(Convert.ToInt32(tbZeit.Text));
				i++;
			}
		}

		private void Instanzkonfig_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{	
			// Commits a cell still being edited so that its value is saved.
			dgvAblauf.EndEdit();
			//Tabelle vergrößern soviel wie notwendig
			if (dgvAblauf.RowCount == 0) return;

			// The matrix is reallocated only when its size differs from the grid without the
			// new-row. The check compares upper bounds, so RowCount-2 is the last data row.
			if (instanz.matrix == null || instanz.matrix.GetUpperBound(0) != dgvAblauf.ColumnCount - 1 || instanz.matrix.GetUpperBound(1) != dgvAblauf.RowCount - 2)
			{
				// A new array starts with all cells at 0. The loop below then writes every cell.
				instanz.matrix = new int[dgvAblauf.ColumnCount, dgvAblauf.RowCount - 1];
			}
			// A grid with 4 channels and RowCount 6 gives a 4 by 5 matrix, and the blank last row
			// is not copied.
			for (int y = 0; y < dgvAblauf.RowCount - 1; y++)
			{
				for (int x = 0; x < dgvAblauf.ColumnCount; x++)
				{
					// A cell that holds no number gives 0, no colour, as in the test run.
					int.TryParse(Convert.ToString(dgvAblauf[x, y].Value), out instanz.matrix[x, y]);
				}
			}
		}

		private void lbMuster_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lbMuster.SelectedItem !=null)
			{
				// Stores the pattern's name. The constructor compares it with the item's display
				// text when it reselects the pattern.
				instanz.selectedMuster = ((Muster)lbMuster.SelectedItem).name;
			}
		}


		private void cbVerzoegerung_CheckedChanged(object sender, System.EventArgs e)
		{
			pVerzoegert.Visible = cbVerzoegerung.Checked;
			// The panel and the stored flag follow the checkbox together.
			instanz.verzoegert = cbVerzoegerung.Checked;
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			List<Instanzwerte> instanzwerte = new List<Instanzwerte>();
			// Checked entries take the start control's current values and are marked as set.
			foreach (Instanzwerte item in chlbInatanzwerte.Items) 
			{
				if (chlbInatanzwerte.CheckedItems.Contains(item))
				{
					// getInstanzwerte is called for each checked entry, so they all take the start
					// control's values as they are at the click.
					Instanzwerte iw = ((MovableUserControl)instanz.start).getInstanzwerte();
					item.wert= iw.wert;
					item.wert2= iw.wert2;
					item.wert3= iw.wert3;
					item.gesetzt=true;
				}
				// Unchecked entries are kept as they are, in their original order.
				instanzwerte.Add(item);
			}
			// The items are re-added so that the list shows their updated text.
			chlbInatanzwerte.Items.Clear();
			foreach (Instanzwerte item in instanzwerte) 
			{
				chlbInatanzwerte.Items.Add(item);
			}
		}

		/// <summary>
		/// Fills the delay spinners in a pattern with step width nudstep. Each Value assignment
		/// goes through nudVerzoegert_ValueChanged into verzoegertwerte.
		/// </summary>
		private void button3_Click_1(object sender, System.EventArgs e)
		{
			int winkel=0;
			int mitte=0;
			int step=(int)nudstep.Value;
			// With no pattern type chosen, nothing is changed.
			if (coboTyp.SelectedItem == null) return;
			switch (coboTyp.SelectedItem.ToString())
			{
				case "unten - oben":
					// Starts at 0 and adds one step per channel. Math.Min caps at the spinner's
					// Maximum, so step 4000 over four channels gives 0, 4000, 8000, 10000.
					foreach (NumericUpDown item in nudListe)
					{
						item.Value = Math.Min(winkel, item.Maximum);
						winkel += step;
					}
					break;
				case "oben - unten":
					// Four channels with step 200: "oben - unten" gives 600, 400, 200, 0 and
					// "unten - oben" the reverse.
					winkel = step * (nudListe.Count - 1);
					foreach (NumericUpDown item in nudListe)
					{
						item.Value = Math.Min(winkel, item.Maximum);
						winkel -= step;
					}
					break;
				case "aussen - mitte":
					// Pairs are filled from both ends. Four channels give 0, 200, 200, 0. With
					// five, mitte is 3 and the middle channel is written twice with the same
					// value.
					mitte = (int)Math.Ceiling(nudListe.Count / 2d);
					for (int i = 0; i < mitte; i++)
					{
						// Channel i and its mirror from the end get the same value, and the value
						// grows toward the middle.
						nudListe[i].Value = Math.Min(winkel, nudListe[i].Maximum);
						nudListe[(nudListe.Count - i) - 1].Value = Math.Min(winkel, nudListe[(nudListe.Count - i) - 1].Maximum);
						winkel += step;
					}
					break;
				case "mitte - aussen":
					mitte = (int)Math.Ceiling(nudListe.Count / 2d);
					// The reverse of the pattern above: four channels give 200, 0, 0, 200.
					winkel = step * (mitte - 1);
					for (int i = 0; i < mitte; i++)
					{
						nudListe[i].Value = Math.Min(winkel, nudListe[i].Maximum);
						nudListe[(nudListe.Count - i) - 1].Value = Math.Min(winkel, nudListe[(nudListe.Count - i) - 1].Maximum);
						winkel -= step;
					}
					break;
				case "Zufall":
					bool fertig = false;
					foreach (NumericUpDown item in nudListe)
					{
						// 111 marks a channel as not yet assigned. Random picks continue until no
						// channel holds 111, and each new pick gets the next step.
						item.Value = 111;
					}
					while (!fertig)
					{
						// Picks can repeat, so the loop runs until every channel has been hit
						// once, and the number of rounds is random.
						int index = rnd.Next(nudListe.Count);
						if (nudListe[index].Value == 111)
						{
							nudListe[index].Value = Math.Min(winkel, nudListe[index].Maximum);
							winkel += step;
						}
						// Rechecks all spinners after each pick. The loop ends when none still
						// holds 111.
						fertig = true;
						foreach (NumericUpDown item in nudListe)
						{
							if (item.Value == 111)
							{
								fertig = false;
							}
						}
					}
					break;
				default:
					break;

			}

		}

		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, then lets the base Form dispose its
			// child controls.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}//Dispose


		#region Vom Windows-Formular-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden
		/// </summary>
		protected void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tbInstanzname = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbZeit = new System.Windows.Forms.TextBox();
			this.cbMitAbschluss = new System.Windows.Forms.CheckBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pVerzoegert = new System.Windows.Forms.Panel();
			this.coboTyp = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.nudstep = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.clbElemente = new System.Windows.Forms.CheckedListBox();
			this.pMaster = new System.Windows.Forms.GroupBox();
			this.pManuell = new System.Windows.Forms.Panel();
			this.bSet = new System.Windows.Forms.Button();
			this.chlbInatanzwerte = new System.Windows.Forms.CheckedListBox();
			this.bTest = new System.Windows.Forms.Button();
			this.dgvAblauf = new System.Windows.Forms.DataGridView();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.lbFarben = new System.Windows.Forms.ListBox();
			this.lEndzeitpunkt = new System.Windows.Forms.Label();
			this.tbEndzeitpunkt = new System.Windows.Forms.TextBox();
			this.lLaenge = new System.Windows.Forms.Label();
			this.lAnfang = new System.Windows.Forms.Label();
			this.tbLaenge = new System.Windows.Forms.TextBox();
			this.tbAnfangszeitpunkt = new System.Windows.Forms.TextBox();
			this.gbVorgangstyp = new System.Windows.Forms.GroupBox();
			this.cbVerzoegerung = new System.Windows.Forms.CheckBox();
			this.cbZeitAktuell = new System.Windows.Forms.CheckBox();
			this.cbStartAktuell = new System.Windows.Forms.CheckBox();
			this.lZeit = new System.Windows.Forms.Label();
			this.cbVorgangstyp = new System.Windows.Forms.ComboBox();
			this.dmxObjects = new System.Windows.Forms.FlowLayoutPanel();
			this.pdrop = new System.Windows.Forms.FlowLayoutPanel();
			this.pMuster = new System.Windows.Forms.Panel();
			this.lbMuster = new System.Windows.Forms.ListBox();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pVerzoegert.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudstep)).BeginInit();
			this.pMaster.SuspendLayout();
			this.pManuell.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAblauf)).BeginInit();
			this.gbVorgangstyp.SuspendLayout();
			this.dmxObjects.SuspendLayout();
			this.pMuster.SuspendLayout();
			this.SuspendLayout();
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
			// tbZeit
			// 
			this.tbZeit.Location = new System.Drawing.Point(151, 38);
			this.tbZeit.Margin = new System.Windows.Forms.Padding(4);
			this.tbZeit.Name = "tbZeit";
			this.tbZeit.Size = new System.Drawing.Size(89, 22);
			this.tbZeit.TabIndex = 41;
			this.tbZeit.TextChanged += new System.EventHandler(this.TbZeitTextChanged);
			// 
			// cbMitAbschluss
			// 
			this.cbMitAbschluss.Location = new System.Drawing.Point(537, 26);
			this.cbMitAbschluss.Margin = new System.Windows.Forms.Padding(4);
			this.cbMitAbschluss.Name = "cbMitAbschluss";
			this.cbMitAbschluss.Size = new System.Drawing.Size(151, 31);
			this.cbMitAbschluss.TabIndex = 48;
			this.cbMitAbschluss.Text = "mit Abschlusswert";
			this.cbMitAbschluss.UseVisualStyleBackColor = true;
			this.cbMitAbschluss.CheckedChanged += new System.EventHandler(this.CbMitAbschlussCheckedChanged);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(312, 79);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(0, 0);
			this.flowLayoutPanel1.TabIndex = 55;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.tbInstanzname);
			this.panel2.Location = new System.Drawing.Point(4, 4);
			this.panel2.Margin = new System.Windows.Forms.Padding(4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(115, 47);
			this.panel2.TabIndex = 56;
			// 
			// panel3
			// 
			this.panel3.AutoSize = true;
			this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel3.Controls.Add(this.pVerzoegert);
			this.panel3.Controls.Add(this.clbElemente);
			this.panel3.Controls.Add(this.pMaster);
			this.panel3.Controls.Add(this.lEndzeitpunkt);
			this.panel3.Controls.Add(this.tbEndzeitpunkt);
			this.panel3.Controls.Add(this.lLaenge);
			this.panel3.Controls.Add(this.lAnfang);
			this.panel3.Controls.Add(this.tbLaenge);
			this.panel3.Controls.Add(this.tbAnfangszeitpunkt);
			this.panel3.Controls.Add(this.gbVorgangstyp);
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Controls.Add(this.cbMitAbschluss);
			this.panel3.Controls.Add(this.dmxObjects);
			this.panel3.Controls.Add(this.flowLayoutPanel1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Margin = new System.Windows.Forms.Padding(4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(782, 909);
			this.panel3.TabIndex = 56;
			// 
			// pVerzoegert
			// 
			this.pVerzoegert.AutoScroll = true;
			this.pVerzoegert.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.pVerzoegert.Controls.Add(this.coboTyp);
			this.pVerzoegert.Controls.Add(this.label6);
			this.pVerzoegert.Controls.Add(this.label9);
			this.pVerzoegert.Controls.Add(this.label5);
			this.pVerzoegert.Controls.Add(this.label8);
			this.pVerzoegert.Controls.Add(this.label4);
			this.pVerzoegert.Controls.Add(this.button3);
			this.pVerzoegert.Controls.Add(this.label3);
			this.pVerzoegert.Controls.Add(this.label7);
			this.pVerzoegert.Controls.Add(this.nudstep);
			this.pVerzoegert.Controls.Add(this.label2);
			this.pVerzoegert.Location = new System.Drawing.Point(265, 657);
			this.pVerzoegert.Name = "pVerzoegert";
			this.pVerzoegert.Size = new System.Drawing.Size(783, 246);
			this.pVerzoegert.TabIndex = 82;
			this.pVerzoegert.Visible = false;
			// 
			// coboTyp
			// 
			this.coboTyp.FormattingEnabled = true;
			this.coboTyp.Items.AddRange(new object[] {
            "unten - oben",
            "oben - unten",
            "aussen - mitte",
            "mitte - aussen",
            "Zufall"});
			this.coboTyp.Location = new System.Drawing.Point(659, 128);
			this.coboTyp.Name = "coboTyp";
			this.coboTyp.Size = new System.Drawing.Size(116, 24);
			this.coboTyp.TabIndex = 89;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(554, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(89, 17);
			this.label6.TabIndex = 4;
			this.label6.Text = "Mitte Vertikal";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(659, 108);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 17);
			this.label9.TabIndex = 88;
			this.label9.Text = "Typ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(414, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(106, 17);
			this.label5.TabIndex = 3;
			this.label5.Text = "Mitte Horizontal";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(659, 62);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 17);
			this.label8.TabIndex = 87;
			this.label8.Text = "Schrittweite";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(278, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 17);
			this.label4.TabIndex = 2;
			this.label4.Text = "Prozent Vertikal";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(659, 178);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(116, 23);
			this.button3.TabIndex = 86;
			this.button3.Text = "Setzen";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click_1);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(129, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 17);
			this.label3.TabIndex = 1;
			this.label3.Text = "Prozent Horizontal";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(665, 29);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(94, 17);
			this.label7.TabIndex = 85;
			this.label7.Text = "Zeiten setzen";
			// 
			// nudstep
			// 
			this.nudstep.Location = new System.Drawing.Point(659, 82);
			this.nudstep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.nudstep.Name = "nudstep";
			this.nudstep.Size = new System.Drawing.Size(116, 22);
			this.nudstep.TabIndex = 84;
			this.nudstep.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 17);
			this.label2.TabIndex = 0;
			this.label2.Text = "Verzögert";
			// 
			// clbElemente
			// 
			this.clbElemente.FormattingEnabled = true;
			this.clbElemente.Location = new System.Drawing.Point(10, 657);
			this.clbElemente.Name = "clbElemente";
			this.clbElemente.Size = new System.Drawing.Size(242, 242);
			this.clbElemente.TabIndex = 81;
			this.clbElemente.Visible = false;
			// 
			// pMaster
			// 
			this.pMaster.Controls.Add(this.pManuell);
			this.pMaster.Controls.Add(this.bTest);
			this.pMaster.Controls.Add(this.dgvAblauf);
			this.pMaster.Controls.Add(this.button2);
			this.pMaster.Controls.Add(this.button1);
			this.pMaster.Controls.Add(this.label17);
			this.pMaster.Controls.Add(this.lbFarben);
			this.pMaster.Location = new System.Drawing.Point(39, 130);
			this.pMaster.Margin = new System.Windows.Forms.Padding(4);
			this.pMaster.Name = "pMaster";
			this.pMaster.Padding = new System.Windows.Forms.Padding(4);
			this.pMaster.Size = new System.Drawing.Size(532, 510);
			this.pMaster.TabIndex = 74;
			this.pMaster.TabStop = false;
			this.pMaster.Text = "Mastervorgangstyp";
			// 
			// pManuell
			// 
			this.pManuell.Controls.Add(this.bSet);
			this.pManuell.Controls.Add(this.chlbInatanzwerte);
			this.pManuell.Location = new System.Drawing.Point(279, 28);
			this.pManuell.Name = "pManuell";
			this.pManuell.Size = new System.Drawing.Size(329, 500);
			this.pManuell.TabIndex = 83;
			// 
			// bSet
			// 
			this.bSet.Location = new System.Drawing.Point(234, 37);
			this.bSet.Name = "bSet";
			this.bSet.Size = new System.Drawing.Size(75, 23);
			this.bSet.TabIndex = 1;
			this.bSet.Text = "Set";
			this.bSet.UseVisualStyleBackColor = true;
			this.bSet.Click += new System.EventHandler(this.button3_Click);
			// 
			// chlbInatanzwerte
			// 
			this.chlbInatanzwerte.CheckOnClick = true;
			this.chlbInatanzwerte.FormattingEnabled = true;
			this.chlbInatanzwerte.Location = new System.Drawing.Point(7, 35);
			this.chlbInatanzwerte.Name = "chlbInatanzwerte";
			this.chlbInatanzwerte.Size = new System.Drawing.Size(221, 429);
			this.chlbInatanzwerte.TabIndex = 0;
			// 
			// bTest
			// 
			this.bTest.Location = new System.Drawing.Point(176, 211);
			this.bTest.Margin = new System.Windows.Forms.Padding(4);
			this.bTest.Name = "bTest";
			this.bTest.Size = new System.Drawing.Size(100, 28);
			this.bTest.TabIndex = 6;
			this.bTest.Tag = "Master:Farbe";
			this.bTest.Text = "Test";
			this.bTest.UseVisualStyleBackColor = true;
			this.bTest.Click += new System.EventHandler(this.bTest_Click);
			// 
			// dgvAblauf
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAblauf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvAblauf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvAblauf.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvAblauf.Location = new System.Drawing.Point(8, 257);
			this.dgvAblauf.Margin = new System.Windows.Forms.Padding(4);
			this.dgvAblauf.Name = "dgvAblauf";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAblauf.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvAblauf.Size = new System.Drawing.Size(513, 234);
			this.dgvAblauf.TabIndex = 5;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(176, 94);
			this.button2.Margin = new System.Windows.Forms.Padding(4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(280, 28);
			this.button2.TabIndex = 4;
			this.button2.Text = "Lösche Liste";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(176, 59);
			this.button1.Margin = new System.Windows.Forms.Padding(4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(280, 28);
			this.button1.TabIndex = 3;
			this.button1.Text = "Farbe vom Colorpicker-Start hinzufügen";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(12, 34);
			this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(78, 17);
			this.label17.TabIndex = 1;
			this.label17.Text = "Farbenliste";
			// 
			// lbFarben
			// 
			this.lbFarben.FormattingEnabled = true;
			this.lbFarben.ItemHeight = 16;
			this.lbFarben.Location = new System.Drawing.Point(8, 59);
			this.lbFarben.Margin = new System.Windows.Forms.Padding(4);
			this.lbFarben.Name = "lbFarben";
			this.lbFarben.Size = new System.Drawing.Size(159, 180);
			this.lbFarben.TabIndex = 0;
			// 
			// lEndzeitpunkt
			// 
			this.lEndzeitpunkt.AutoSize = true;
			this.lEndzeitpunkt.Location = new System.Drawing.Point(364, 4);
			this.lEndzeitpunkt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lEndzeitpunkt.Name = "lEndzeitpunkt";
			this.lEndzeitpunkt.Size = new System.Drawing.Size(90, 17);
			this.lEndzeitpunkt.TabIndex = 73;
			this.lEndzeitpunkt.Text = "Endzeitpunkt";
			// 
			// tbEndzeitpunkt
			// 
			this.tbEndzeitpunkt.Location = new System.Drawing.Point(368, 28);
			this.tbEndzeitpunkt.Margin = new System.Windows.Forms.Padding(4);
			this.tbEndzeitpunkt.Name = "tbEndzeitpunkt";
			this.tbEndzeitpunkt.ReadOnly = true;
			this.tbEndzeitpunkt.Size = new System.Drawing.Size(93, 22);
			this.tbEndzeitpunkt.TabIndex = 72;
			// 
			// lLaenge
			// 
			this.lLaenge.AutoSize = true;
			this.lLaenge.Location = new System.Drawing.Point(261, 4);
			this.lLaenge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lLaenge.Name = "lLaenge";
			this.lLaenge.Size = new System.Drawing.Size(48, 17);
			this.lLaenge.TabIndex = 70;
			this.lLaenge.Text = "Länge";
			// 
			// lAnfang
			// 
			this.lAnfang.AutoSize = true;
			this.lAnfang.Location = new System.Drawing.Point(127, 4);
			this.lAnfang.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lAnfang.Name = "lAnfang";
			this.lAnfang.Size = new System.Drawing.Size(117, 17);
			this.lAnfang.TabIndex = 69;
			this.lAnfang.Text = "Anfangszeitpunkt";
			// 
			// tbLaenge
			// 
			this.tbLaenge.Location = new System.Drawing.Point(265, 28);
			this.tbLaenge.Margin = new System.Windows.Forms.Padding(4);
			this.tbLaenge.Name = "tbLaenge";
			this.tbLaenge.Size = new System.Drawing.Size(93, 22);
			this.tbLaenge.TabIndex = 67;
			this.tbLaenge.TextChanged += new System.EventHandler(this.tbLaenge_TextChanged);
			this.tbLaenge.Leave += new System.EventHandler(this.tbLaenge_Leave);
			// 
			// tbAnfangszeitpunkt
			// 
			this.tbAnfangszeitpunkt.Location = new System.Drawing.Point(128, 28);
			this.tbAnfangszeitpunkt.Margin = new System.Windows.Forms.Padding(4);
			this.tbAnfangszeitpunkt.Name = "tbAnfangszeitpunkt";
			this.tbAnfangszeitpunkt.Size = new System.Drawing.Size(116, 22);
			this.tbAnfangszeitpunkt.TabIndex = 68;
			this.tbAnfangszeitpunkt.TextChanged += new System.EventHandler(this.tbAnfangszeitpunkt_TextChanged);
			this.tbAnfangszeitpunkt.Leave += new System.EventHandler(this.tbAnfangszeitpunkt_Leave);
			// 
			// gbVorgangstyp
			// 
			this.gbVorgangstyp.Controls.Add(this.cbVerzoegerung);
			this.gbVorgangstyp.Controls.Add(this.cbZeitAktuell);
			this.gbVorgangstyp.Controls.Add(this.tbZeit);
			this.gbVorgangstyp.Controls.Add(this.cbStartAktuell);
			this.gbVorgangstyp.Controls.Add(this.lZeit);
			this.gbVorgangstyp.Controls.Add(this.cbVorgangstyp);
			this.gbVorgangstyp.Location = new System.Drawing.Point(4, 60);
			this.gbVorgangstyp.Margin = new System.Windows.Forms.Padding(4);
			this.gbVorgangstyp.Name = "gbVorgangstyp";
			this.gbVorgangstyp.Padding = new System.Windows.Forms.Padding(4);
			this.gbVorgangstyp.Size = new System.Drawing.Size(761, 68);
			this.gbVorgangstyp.TabIndex = 66;
			this.gbVorgangstyp.TabStop = false;
			this.gbVorgangstyp.Text = "Vorgangstyp";
			// 
			// cbVerzoegerung
			// 
			this.cbVerzoegerung.AutoSize = true;
			this.cbVerzoegerung.Location = new System.Drawing.Point(533, 19);
			this.cbVerzoegerung.Name = "cbVerzoegerung";
			this.cbVerzoegerung.Size = new System.Drawing.Size(112, 21);
			this.cbVerzoegerung.TabIndex = 72;
			this.cbVerzoegerung.Text = "Verzögerung";
			this.cbVerzoegerung.UseVisualStyleBackColor = true;
			this.cbVerzoegerung.CheckedChanged += new System.EventHandler(this.cbVerzoegerung_CheckedChanged);
			// 
			// cbZeitAktuell
			// 
			this.cbZeitAktuell.AutoSize = true;
			this.cbZeitAktuell.Location = new System.Drawing.Point(261, 41);
			this.cbZeitAktuell.Margin = new System.Windows.Forms.Padding(4);
			this.cbZeitAktuell.Name = "cbZeitAktuell";
			this.cbZeitAktuell.Size = new System.Drawing.Size(238, 21);
			this.cbZeitAktuell.TabIndex = 8;
			this.cbZeitAktuell.Text = "Änderung erst ab aktuellem Wert";
			this.cbZeitAktuell.UseVisualStyleBackColor = true;
			this.cbZeitAktuell.Visible = false;
			this.cbZeitAktuell.CheckedChanged += new System.EventHandler(this.cbZeitAktuell_CheckedChanged);
			// 
			// cbStartAktuell
			// 
			this.cbStartAktuell.AutoSize = true;
			this.cbStartAktuell.Location = new System.Drawing.Point(261, 12);
			this.cbStartAktuell.Margin = new System.Windows.Forms.Padding(4);
			this.cbStartAktuell.Name = "cbStartAktuell";
			this.cbStartAktuell.Size = new System.Drawing.Size(200, 21);
			this.cbStartAktuell.TabIndex = 7;
			this.cbStartAktuell.Text = "aktueller Wert als Startwert";
			this.cbStartAktuell.UseVisualStyleBackColor = true;
			this.cbStartAktuell.CheckedChanged += new System.EventHandler(this.cbStartAktuell_CheckedChanged);
			this.cbStartAktuell.VisibleChanged += new System.EventHandler(this.cbStartAktuell_VisibleChanged);
			// 
			// lZeit
			// 
			this.lZeit.AutoSize = true;
			this.lZeit.Location = new System.Drawing.Point(163, 14);
			this.lZeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lZeit.Name = "lZeit";
			this.lZeit.Size = new System.Drawing.Size(79, 17);
			this.lZeit.TabIndex = 71;
			this.lZeit.Text = "Zeit (in ms)";
			this.lZeit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbVorgangstyp
			// 
			this.cbVorgangstyp.FormattingEnabled = true;
			this.cbVorgangstyp.Items.AddRange(new object[] {
            "setze Wert",
            "Fader",
            "Zufall",
            "Swap",
            "Tick Tack",
            "Muster",
            "manuell",
            "Kreis",
            "Acht"});
			this.cbVorgangstyp.Location = new System.Drawing.Point(13, 25);
			this.cbVorgangstyp.Margin = new System.Windows.Forms.Padding(4);
			this.cbVorgangstyp.Name = "cbVorgangstyp";
			this.cbVorgangstyp.Size = new System.Drawing.Size(127, 24);
			this.cbVorgangstyp.TabIndex = 6;
			this.cbVorgangstyp.SelectedValueChanged += new System.EventHandler(this.cbInstanzart_SelectedValueChanged);
			// 
			// dmxObjects
			// 
			this.dmxObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.dmxObjects.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dmxObjects.Controls.Add(this.pdrop);
			this.dmxObjects.Controls.Add(this.pMuster);
			this.dmxObjects.Location = new System.Drawing.Point(4, 135);
			this.dmxObjects.Margin = new System.Windows.Forms.Padding(4);
			this.dmxObjects.Name = "dmxObjects";
			this.dmxObjects.Size = new System.Drawing.Size(762, 477);
			this.dmxObjects.TabIndex = 65;
			// 
			// pdrop
			// 
			this.pdrop.AutoSize = true;
			this.pdrop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pdrop.Location = new System.Drawing.Point(4, 4);
			this.pdrop.Margin = new System.Windows.Forms.Padding(4);
			this.pdrop.Name = "pdrop";
			this.pdrop.Size = new System.Drawing.Size(0, 0);
			this.pdrop.TabIndex = 58;
			// 
			// pMuster
			// 
			this.pMuster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pMuster.Controls.Add(this.lbMuster);
			this.pMuster.Location = new System.Drawing.Point(11, 3);
			this.pMuster.Name = "pMuster";
			this.pMuster.Size = new System.Drawing.Size(229, 364);
			this.pMuster.TabIndex = 59;
			this.pMuster.Visible = false;
			// 
			// lbMuster
			// 
			this.lbMuster.FormattingEnabled = true;
			this.lbMuster.ItemHeight = 16;
			this.lbMuster.Location = new System.Drawing.Point(5, 3);
			this.lbMuster.Name = "lbMuster";
			this.lbMuster.Size = new System.Drawing.Size(120, 84);
			this.lbMuster.TabIndex = 0;
			this.lbMuster.SelectedIndexChanged += new System.EventHandler(this.lbMuster_SelectedIndexChanged);
			// 
			// Instanzkonfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(782, 909);
			this.Controls.Add(this.panel3);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(800, 956);
			this.Name = "Instanzkonfig";
			this.Text = "Instanzkonfig";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Instanzkonfig_FormClosing);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.pVerzoegert.ResumeLayout(false);
			this.pVerzoegert.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudstep)).EndInit();
			this.pMaster.ResumeLayout(false);
			this.pMaster.PerformLayout();
			this.pManuell.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvAblauf)).EndInit();
			this.gbVorgangstyp.ResumeLayout(false);
			this.gbVorgangstyp.PerformLayout();
			this.dmxObjects.ResumeLayout(false);
			this.dmxObjects.PerformLayout();
			this.pMuster.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	
	}
}
