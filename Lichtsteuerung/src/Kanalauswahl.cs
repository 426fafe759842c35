/*
 * Lets the user pick DMX elements. The constructor copies a tree of objects and elements under one
 * "DMXMaster" root, and double-clicks move elements into or out of lbAusgewaehlt, which callers
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class Kanalauswahl : Form
    {
        public Kanalauswahl(TreeNode DMXElemente)
        {
            InitializeComponent();

            TreeNode nodMaster = new TreeNode("DMXMaster");
            tvDMXElemente.Nodes.Add(nodMaster);

            TreeNode nodeObj, nodeElem;
            // Each child is cast, so the tree must hold only DMXObject nodes with DMXElement
            // children. Tag keeps the element so it is added itself, not its label.
            foreach (DMXObject obj in DMXElemente.Nodes)
            {
                nodeObj = new TreeNode(obj.Text);
                nodMaster.Nodes.Add(nodeObj);
                foreach (DMXElement elem in obj.Nodes)
                {
                    nodeElem = new TreeNode(elem.Parent.Text + "-" + elem.Text);
                    nodeElem.Tag = elem;
                    nodeObj.Nodes.Add(nodeElem);
                }
            }
        }

        private void tvDMXElemente_DoubleClick(object sender, EventArgs e)
        {
            // Object nodes are rejected. The root has no parent, so it reaches the else branch,
            // where its null Tag skips it.
            if ((tvDMXElemente.SelectedNode.Parent != null) && ((tvDMXElemente.SelectedNode.Parent == tvDMXElemente.Nodes[0]) || (tvDMXElemente.SelectedNode == tvDMXElemente.Nodes[0]) || tvDMXElemente.SelectedNode.Parent.Text == "DMXMaster"))
                MessageBox.Show("Nicht die untere Ebene!");
            else
            {
                // Contains keeps each element in the list at most once.
                if (tvDMXElemente.SelectedNode.Tag != null && lbAusgewaehlt.Items.Contains(tvDMXElemente.SelectedNode.Tag) == false)
                {
                    DMXElement element = (DMXElement)tvDMXElemente.SelectedNode.Tag;
                    if (element != null)
                    {
                        lbAusgewaehlt.Items.Add(element);
                    }
                }
            }
        }

        private void lbAusgewaehlt_DoubleClick(object sender, EventArgs e)
        {
            lbAusgewaehlt.Items.Remove(lbAusgewaehlt.SelectedItem);
        }
    }
}
