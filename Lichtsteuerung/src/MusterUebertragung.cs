/*
 * Dialog that copies a set of patterns onto chosen devices. The constructor mirrors the two-level
 * device tree under a "Geräte" root and tags each leaf with its DMXElement. Double-clicking a leaf
 * adds that element to the list. The button replaces, by name, each pattern on each listed element
 * with a fresh copy and rebuilds that copy's commands for the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class Musteruebertragung : Form
    {
        List<Muster> muster;
        public Musteruebertragung(TreeNode pdmxElemente,List<Muster> pmuster)
        {
            InitializeComponent();
            TreeNode tnMusterträger =new TreeNode("Geräte");
            tvDMXElemente.Nodes.Add(tnMusterträger);
            TreeNode ebene1;
            TreeNode tn;
            foreach (TreeNode ebene0 in pdmxElemente.Nodes)
            {
                ebene1 = new TreeNode(ebene0.Text);
                tnMusterträger.Nodes.Add(ebene1);
                foreach (DMXElement el in ebene0.Nodes)
                {
                    tn = new TreeNode(el.Parent.Text + "-" + el.Text);
                    tn.Tag = el;
                    ebene1.Nodes.Add(tn);
                }
            }
            muster = pmuster;
               

        }

        private void tvGeraete_DoubleClick(object sender, EventArgs e)
        {
            // The root has no parent, so it falls to the else branch, where its null Tag adds
            // nothing.
            if (tvDMXElemente.SelectedNode.Parent != null && (tvDMXElemente.SelectedNode.Parent == tvDMXElemente.TopNode || tvDMXElemente.SelectedNode == tvDMXElemente.TopNode||tvDMXElemente.SelectedNode.Parent.Text=="DMXMaster"))
            {
                MessageBox.Show("Nicht die untere Ebene!");
            }
            else
            {
                DMXElement el = (DMXElement)tvDMXElemente.SelectedNode.Tag;
                // Contains keeps each element in the list at most once.
                if (el != null && !lbAusgewaehlt.Items.Contains(el))
                {
                    lbAusgewaehlt.Items.Add(el);
                }
            }    
        }


        private void bUebertragen_Click(object sender, EventArgs e)
        {
            foreach (DMXElement el in lbAusgewaehlt.Items)
            {
                foreach (Muster m in muster)
                {
                    foreach (Muster elm in el.muster)
                    {
                        if (elm.name == m.name)
                        {
                            el.muster.Remove(elm);
                            // Leaving the loop right after Remove is required: continuing a
                            // foreach over a list that was just changed throws
                            // InvalidOperationException.
                            break;
                        }
                    }
                    Muster mn = m.copy();
                    el.muster.Add(mn);
                    mn.erstelleBefehle(el);

                }
            }
            MessageBox.Show("Übertragung ist fertig.");


            
        }
    }
}
