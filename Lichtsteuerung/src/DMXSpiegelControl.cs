/*
 * A small panel whose four checkboxes write their state straight into flags of the DMXInstanz it
 * was built for: swap x and y, invert x, invert y, and slow. The constructor wires up the instance
 * and label and then calls doScale. setWerte and setVarVisible do nothing, and copy builds a fresh
 * control on another instance that keeps only the label text, not the checkbox states.
 */
using System;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class DMXSpiegelControl : MovableUserControl, IUserControl
    {
        private float absolutHeight;

        public DMXSpiegelControl(DMXInstanz pinstanz, string plabel)
        {
            InitializeComponent();
            instanz = pinstanz;
            label.Text = plabel;
            // Taken after InitializeComponent has set the designer size and before doScale is
            // called.
            absolutHeight = this.Height;
            doScale();
        }

        private void cbxy_CheckedChanged(object sender, EventArgs e)
        {
            instanz.xychecked = cbxy.Checked;
        }

        private void cbXInvert_CheckedChanged(object sender, EventArgs e)
        {
            instanz.xinvert = cbXInvert.Checked;
        }

        private void cbYInvert_CheckedChanged(object sender, EventArgs e)
        {
            instanz.yinvert = cbYInvert.Checked;
        }

        private void cbLangsam_CheckedChanged(object sender, EventArgs e)
        {
            instanz.langsam = cbLangsam.Checked;
        }

        #region IUserControl Members

        public void setWerte()
        {
        }

        public void setVarVisible(bool visible)
        {
        }

        public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
        {
            return new DMXSpiegelControl(instanz, label.Text);
        }
        #endregion
    }
}
