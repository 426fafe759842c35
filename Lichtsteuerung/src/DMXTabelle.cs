/*
 * Shows a DMX element either as a movable placeholder when gui is true or, in live mode, as a
 * picture grid with an optional Variable panel. The Variable checkbox switches between the
 * Variable control and the grid, and stores the choice in instanzwerte.wertboolvar. Clicking a
 * picture writes the two DMX values of its Tabellenbild into instanzwerte and sends them at once
 * through instanz.dmx.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class DMXTabelle : MovableUserControl, IUserControl
    {
        public DMXTabelle()
        {
            InitializeComponent();
        }
        public DMXTabelle(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, String plabel, bool gui, DMXObject pelement, MainForm mainform)
        {            
             
            InitializeComponent();
            this.main = mainform;
            instanzwerte = pinstanzwerte;
            instanz = pinstanz;
            label.Text = plabel;
            if (gui)
            {
                cbVar.Visible = false;
                element = pelement;
            }
            else
            {
                var = new Variable(instanz, instanzwerte, mainform);
                Controls.Add(var);
                var.Top = 45;
                // Assigning Checked raises CheckedChanged only if the value changes, so the
                // handler is also called directly to set the visibility of var and the grid.
                cbVar.Checked = instanzwerte.wertboolvar;
                cbVar_CheckedChanged(null, null);

                tlpTabelle.ColumnCount = instanz.element.spalten;
                for (int i = 2; i < instanz.element.spalten; i++)
                {
                    tlpTabelle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,75));
                }
                tlpTabelle.RowCount = instanz.element.zeilen;
                for (int i = 2; i < instanz.element.zeilen; i++)
                {
                    tlpTabelle.RowStyles.Add(new RowStyle(SizeType.Absolute,75));
                }
                tlpTabelle.ColumnStyles.Clear();
                tlpTabelle.RowStyles.Clear();
                PictureBox pb;
                foreach (Tabellenbild tb in instanz.element.tabellenbilder)
                {
                    pb = new PictureBox();
                    pb.Image = tb.bild;
                    pb.Size = new System.Drawing.Size(50, 50);
                    // zeile - 1 becomes the column index and spalte - 1 the row index;
                    // picturebox_Click matches cells with the same pairing.
                    tlpTabelle.Controls.Add(pb, tb.zeile - 1, tb.spalte - 1);
                    pb.Click += new System.EventHandler(this.picturebox_Click);
                }
            }
             
            doScale();
            this.movable = gui;
        
        }

        public void setVarVisible(bool visible)
        {
            cbVar.Visible = visible;
        }

        /// <summary>
        /// Only acts in live mode, where var exists.
        /// </summary>
        public void setWerte()
        {
            if (var != null)
            {
                var.updateVarList();
                cbVar.Checked = instanzwerte.wertboolvar;
            }
        }      

        /// <summary>
        /// movable holds the gui flag from the constructor, so the copy is built in the same mode.
        /// </summary>
        public IUserControl copy(Instanzwerte iw,DMXInstanz instanz)
        {
            return new DMXTabelle(iw,instanz,label.Text,movable, element,main);
        }

        private void cbVar_CheckedChanged(object sender, EventArgs e)
        {
            instanzwerte.wertboolvar = cbVar.Checked;
            var.Visible = cbVar.Checked;
            tlpTabelle.Visible = !cbVar.Checked;
            doScale();            
        
        }

        /// <summary>
        /// Stops at the first Tabellenbild on the clicked cell and sends nothing if none matches.
        /// Example: dmx1 200 and dmx2 40 are stored as wert and wert2, then sent as two normal
        /// commands on the channels keyed "1-1" and "2-1".
        /// </summary>
        private void picturebox_Click(object sender, EventArgs e)
        {
            List<DMXBefehl> befehle = new List<DMXBefehl>();
            PictureBox pb = (PictureBox)sender;
            TableLayoutPanelCellPosition pos = tlpTabelle.GetCellPosition(pb);
            foreach (Tabellenbild bild in instanz.element.tabellenbilder)
            {
                if (bild.spalte-1 == pos.Row && bild.zeile-1 == pos.Column)
                {
                    instanzwerte.wert = bild.dmx1;
                    instanzwerte.wert2 = bild.dmx2;
                    befehle.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("1-1") }, instanzwerte.wert, Type.Befehlsart.normal));
                    befehle.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("2-1") }, instanzwerte.wert2, Type.Befehlsart.normal));
                    instanz.dmx.SendData(befehle);
                    return;
                }
            }
        }
    }
}
