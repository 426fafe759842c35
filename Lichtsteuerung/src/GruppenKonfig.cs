/*
 * Configuration panel for a DMXGruppe built on AbstractDMXKonfig. The constructor fills and shows
 * the name, channel, shortcut, relative and inactive fields from the group. The overridden
 * handlers write the shortcut, channel and inactive flag straight back into the group. The
 * remaining handlers are overridden with empty bodies, so those base controls have no effect for a
 * group.
 */
using System;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public class GruppenKonfig : AbstractDMXKonfig
    {
        DMXGruppe gruppe = null;
        public GruppenKonfig(DMXObject pgruppe, TreeNode pDMXElemente)
            : base(pgruppe, pDMXElemente)
        {
            gruppe = (DMXGruppe)pgruppe;
            tbName.Text = gruppe.gruppenname;
            tbKanal.Text = "" + gruppe.kanal;
            lName.Visible = true;
            tbName.Visible = true;
            lKanal.Visible = true;
            tbKanal.Visible = true;

            cbRelativ.Enabled = true;
            cbRelativ.Visible = true;
            cbRelativ.Checked = gruppe.relativ;


            lKuerzel.Visible = true;
            tbKuerzel.Visible = true;
            tbKuerzel.Text = gruppe.kuerzel;
            cbInaktiv.Visible = true;
            cbInaktiv.Checked = gruppe.inaktiv;

            // Panel size follows the placed controls: the right edge of cbInaktiv plus 20, and the
            // bottom of cbRelativ plus 60.
            this.Width = cbInaktiv.Left+cbInaktiv.Width + 20;
            this.Height = cbRelativ.Top+cbRelativ.Height+ 60;
        }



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
        /// Truncating assigns Text, which raises this handler again; that second call sees five
        /// characters and stores them. Example: "ABCDEFG" becomes "ABCDE".
        /// </summary>
        protected override void tbKuerzel_TextChanged(object sender, EventArgs e)
        {
            if (tbKuerzel.Text.Length > 5)
            {
                tbKuerzel.Text = tbKuerzel.Text.Substring(0, 5);
            }
            gruppe.kuerzel = tbKuerzel.Text;
        }

        /// <summary>
        /// Empty text stores 0. Text that Convert.ToInt32 rejects, such as "12a", shows the
        /// exception and also stores 0.
        /// </summary>
        protected override void TbKanalTextChanged(object sender, EventArgs e)
        {
            int  kanal;
            kanal = 0;
            if (tbKanal.Text != "")
            {
                try
                {
                    kanal = Convert.ToInt32(tbKanal.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            this.gruppe.kanal = kanal; 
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

        protected override void bKanalHinzufuegen_Click(object sender, EventArgs e)
        {
        }

        protected override void cbInaktiv_CheckedChanged(object sender, EventArgs e)
        {
            gruppe.inaktiv = cbInaktiv.Checked;
        }

    }
}
