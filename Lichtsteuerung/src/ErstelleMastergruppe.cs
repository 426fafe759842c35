/*
 * Builds a master group from devices that share one channel layout. The child groups of the given
 * tree node are listed by their text. Double-clicks move names between the available list and the
 * chosen list. When the window closes, the first chosen group acts as the template. For each
 * template channel, one master element is created that copies the channel's display settings and
 * links the same-index channel of every chosen group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class ErstelleMastergruppe : Form
    {
        Mastergruppe mastergruppe;
        TreeNode treeNode;
        MainForm mainform;
        public ErstelleMastergruppe(Mastergruppe mastergruppe, TreeNode treeNode, MainForm mainform)
        {
            InitializeComponent();
            this.mastergruppe = mastergruppe;
            this.treeNode = treeNode;
            this.mainform = mainform;
            foreach (TreeNode n in treeNode.Nodes)
            {
                lbGeraete.Items.Add(n.Text);
            }
        }

        /// <summary>
        /// Double-clicking moves an item to the other list, so a name is never in both lists at
        /// once.
        /// </summary>
        private void lbGeraete_DoubleClick(object sender, EventArgs e)
        {
            if (lbGeraete.SelectedItem != null)
            {
                lbGewaehlt.Items.Add(lbGeraete.SelectedItem);
                lbGeraete.Items.Remove(lbGeraete.SelectedItem);
            }
        }

        private void lbGewaehlt_DoubleClick(object sender, EventArgs e)
        {
            if (lbGewaehlt.SelectedItem != null)
            {
                lbGeraete.Items.Add(lbGewaehlt.SelectedItem);
                lbGewaehlt.Items.Remove(lbGewaehlt.SelectedItem);
            }
        }

        private void ErstelleMastergruppe_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing with nothing chosen leaves mastergruppe untouched.
            if (lbGewaehlt.Items.Count > 0)
            {
                // getGruppe returns the first match. If two children share a name, both entries
                // resolve to the same group.
                DMXGruppe dg = getGruppe(lbGewaehlt.Items[0].ToString());
                mastergruppe.Text = dg.gruppenname;
                int nummer = 0;
                foreach (DMXElement element in dg.Nodes)
                {
                    // Each master element gets a new id taken from mainform.idcounter, which then
                    // goes up by one.
                    Masterelement masterelement = new Masterelement(element.Text, null, mainform.idcounter++, mainform);
                    mastergruppe.Nodes.Add(masterelement);
                    masterelement.mastergruppe = mastergruppe;
                    masterelement.gui = element.gui;
                    masterelement.dropdownwerte = new System.Collections.ArrayList();
                    foreach (object ob in element.dropdownwerte)
                    {
                        masterelement.dropdownwerte.Add(ob);
                    }
                    masterelement.buttonnormalwert = element.buttonnormalwert;
                    masterelement.buttongeklicktwert = element.buttongeklicktwert;
                    masterelement.ausrichtung = element.ausrichtung;
                    // Images are copied one by one with copy(), so the master element does not
                    // hold the template's list object.
                    masterelement.bilder = new List<DMXBild>(); 
                    foreach (DMXBild bild in element.bilder)
                    {
                        masterelement.bilder.Add(bild.copy());
                    }
                    // Indexing mastergruppe.Nodes[nummer] finds the element just added only when
                    // mastergruppe started with no nodes. Each chosen group needs at least as many
                    // channels as the template. For example, 3 chosen groups of 4 channels each
                    // give 4 master elements with 3 channels each.
                    foreach (string s in lbGewaehlt.Items)
                    {
                        ((Masterelement)mastergruppe.Nodes[nummer]).kanaele.Add((DMXElement)getGruppe(s).Nodes[nummer]);
                    }
                    nummer++;
                }
            }
        }

        /// <summary>
        /// Returns the first child group whose text equals gruppentext, or null if none matches.
        /// </summary>
        private DMXGruppe getGruppe(string gruppentext)
        {
            DMXGruppe gruppe = null;
            foreach (DMXGruppe d in treeNode.Nodes)
            {
                if (d.Text == gruppentext)
                {
                    gruppe = d;
                    break;
                }
            }
            return gruppe;
        }
    }
}
