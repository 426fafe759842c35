/*
 * A small options dialog edits three colors kept on MainForm: two tile colors and a background
 * color. Each color is shown as the fill of a clickable panel. Picking a new color writes it back
 * to MainForm first, then to the panel. If the DMX visual view exists, all three colors are then
 * pushed to it, so an open view updates at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class DMXVisualOptionen : Form
    {
        MainForm main;
        public DMXVisualOptionen(MainForm main)
        {
            InitializeComponent();
            this.main = main;
            // If showing a stored color on its panel throws, a fixed default goes to both the
            // panel and MainForm, so the two never disagree.
            try
            {
                pKachel1.BackColor = main.kachel1;
            }
            catch (Exception e)
            {
                pKachel1.BackColor = Color.Black;
                main.kachel1 = Color.Black;
            }
            try
            {
                pKachel2.BackColor = main.kachel2;
            }
            catch (Exception e)
            {
                pKachel2.BackColor = Color.Gray;
                main.kachel2 = Color.Gray;
            }
            try
            {
                pHintergrund.BackColor = main.hintergrund;
            }
            catch (Exception e)
            {
                pHintergrund.BackColor = Color.DarkKhaki;
                main.hintergrund = Color.DarkKhaki;
            }
        }

        private void pKachel1_Click(object sender, EventArgs e) {
            ColorDialog dlg = new ColorDialog();
            // A fresh dialog is opened on each click, so it does not start on the panel's current
            // color.
            DialogResult res = dlg.ShowDialog(this);
            // Cancel or close leaves MainForm, the panel and the view unchanged.
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                main.kachel1 = dlg.Color;
                pKachel1.BackColor = main.kachel1;
                // The view may not exist yet. In that case only MainForm keeps the color, and the
                // view must read it from there when it is created.
                if (main.dmx.dmxvisual != null) {
                    // All three colors are sent, not just the changed one.
                    main.dmx.dmxvisual.setOptionen(main.kachel1, main.kachel2, main.hintergrund);
                }
            }
        }

        private void pKachel2_Click(object sender, EventArgs e) {
            ColorDialog dlg = new ColorDialog();
            DialogResult res = dlg.ShowDialog(this);
            if (res == System.Windows.Forms.DialogResult.OK) {
                // Same steps as the first tile handler, for the second tile color.
                main.kachel2 = dlg.Color;
                pKachel2.BackColor = main.kachel2;
                if (main.dmx.dmxvisual != null)
                {
                    main.dmx.dmxvisual.setOptionen(main.kachel1, main.kachel2, main.hintergrund);
                }
            }
        }

        private void pHintergrund_MouseClick(object sender, MouseEventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            DialogResult res = dlg.ShowDialog(this);
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                // Same steps as the tile handlers, but wired to MouseClick rather than Click.
                main.hintergrund = dlg.Color;
                pHintergrund.BackColor = main.hintergrund;
                if (main.dmx.dmxvisual != null) {
                    main.dmx.dmxvisual.setOptionen(main.kachel1, main.kachel2, main.hintergrund);
                }
            }
        }

        

    }
}
