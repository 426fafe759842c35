/*
 * Configures a master group in the shared DMX settings form, showing only the name and short-name
 * fields and filling them from the group. Typing in the short-name box writes the text straight
 * into the group's kuerzel, which master elements use as the start of their control labels when
 * the controls are built.
 */
using System;
using System.Windows.Forms;


namespace Lichtsteuerung
{
    public class MastergruppenKonfig : AbstractDMXKonfig
    {
        Mastergruppe master = null;
        public MastergruppenKonfig(Mastergruppe mk, TreeNode pDMXElemente)
            : base(mk, pDMXElemente)
        {
            this.master = mk;
            tbName.Text = master.Text;
            this.lName.Visible = true;
            this.tbName.Visible = true;
            // The relative checkbox is set from the group but kept hidden.
            this.cbRelativ.Enabled = true;
            this.cbRelativ.Visible = false;
            this.cbRelativ.Checked = master.relativ;
            this.lKuerzel.Visible = true;
            this.tbKuerzel.Visible = true;
            this.tbKuerzel.Text = master.kuerzel;
        }

        /// <summary>
        /// These overrides stay empty, except the short name: the value, picture, table and
        /// channel buttons and the channel fields do nothing for a group.
        /// </summary>
        public override void BhinzufuegenClick(object sender, EventArgs e)
        {

        }

        public override void bAddPicture_Click(object sender, EventArgs e)
        {

        }

        public override void bTabellenwertHinzufuegen_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs on every change, so kuerzel always holds what the box shows, with no separate apply
        /// step.
        /// </summary>
        protected override void tbKuerzel_TextChanged(object sender, EventArgs e)
        {
            master.kuerzel = tbKuerzel.Text;
        }
        protected override void TbKanalTextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal2_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal3_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal116bit_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void tbKanal216bit_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No channels are linked to a group, so adding channels does nothing.
        /// </summary>
        protected override void bKanalHinzufuegen_Click(object sender, EventArgs e)
        {
        }

        protected override void cbInaktiv_CheckedChanged(object sender, EventArgs e)
        {
        }

    }




}
