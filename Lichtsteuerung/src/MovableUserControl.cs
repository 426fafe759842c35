/*
 * Base control that the user drags by its title panel or label, resizes from the bottom-right
 * corner and stacks with the controls in mucList through order, where 0 is the front. When movable
 * is true and an element is set, a drop writes the position into that element. A name starting
 * with muc decides the context menu: such controls can be sent back but not removed, all others
 * removed but not sent back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class MovableUserControl : UserControl
    {
        public Instanzwerte instanzwerte;

        protected DMXInstanz instanz;
        protected Variable var;
        protected MainForm main;
        private int absolutHeight=0;
        /// <summary>
        /// Hold panel or label coordinates while dragging and screen coordinates while resizing.
        /// </summary>
        int oldx, oldy;
        bool move=false, resize=false;
        protected DMXObject element;
        public int order = 0;
        public List<MovableUserControl> mucList;
        protected bool movable = false;
        public bool sizable = true;        

        public MovableUserControl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.absolutHeight = this.Height;
        }

        private void mouseDown(object sender, MouseEventArgs e)
        {
            // Only the difference between these and later cursor positions is used, so the grab
            // point stays under the cursor whether the panel or the label was pressed.
            oldx = e.X;
            oldy = e.Y;            
            this.move = true;
   
        }        

        private void mouseUp(object sender, MouseEventArgs e)
        {
            this.move = false;            
            if (movable && element!=null)
            {
                this.element.guiLeft = this.Left;
                this.element.guiTop = this.Top;
            }
            this.Invalidate();
        }

        private void mouseMove(object sender, MouseEventArgs e)
        {   
            if (move)
            {                
                int newx = this.Left-oldx+ e.X;
                int newy = this.Top - oldy + e.Y;
                // The top stays between 0 and the parent height less 20, so in a parent 400 high
                // it stops at 380; the left is not limited, and a parent is required.
                if (newy < 0) newy = 0;
                if (newy>this.Parent.Height-20) newy = this.Parent.Height-20;
                this.Top = newy;
                this.Left = newx;
            }
        }

        protected void doScale()
        {
            // Width becomes the widest visible control not tagged noCount, at least the label
            // width, plus 10, and those controls and the label are centred: widest 100 and label
            // 60 give 110 and a left of 5.
            int width = 0;
            foreach (Control control in this.Controls)
            {
                if (control.Visible && width < control.Width && (control.Tag==null || control.Tag.ToString() != "noCount"))
                    width = control.Width;                        
            }
            if (label.Width > width) width = label.Width;
            width += 10;
            foreach (Control control in this.Controls)
            {
                if (control.Visible && (control.Tag == null || control.Tag.ToString() != "noCount"))
                    control.Left = (width - control.Width) / 2;
            }
            label.Left = (width - label.Width) / 2;
            this.Width = width;
        }

        private void elementEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A name shorter than three characters makes Substring throw here and in the other
            // menu handlers.
            if (this.Name.Substring(0, 3) == "muc")
            {
                return;
            }
            this.Parent.Controls.Remove(this);
            if (element != null)
            {
                element.istAufGui = false;
                element.guiPanelName = "";
                element.guiLeft = 0;
                element.guiTop = 0;
            }

        }

        private void bringToBackMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Name.Substring(0, 3) != "muc")
            {
                return;
            }
            this.SendToBack();
            foreach (MovableUserControl control in mucList)
            {
                // Controls behind this one move forward by one and this one gets 5: others at 3
                // and 4, with this at 2, become 2 and 3.
                if (control.order > this.order)
                    control.order--;
            }
            this.order = 5;
        }

        public void changeTabName(string oldName, string newName) { 
            if (element!=null && element.guiPanelName==oldName)
                element.guiPanelName=newName;
        }

        private void MovableUserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Within 20 pixels of the bottom-right corner a sizable control shows the resize
            // cursor, which MovableUserControl_MouseDown requires to start resizing.
            if (sizable && e.X >= this.Width - 20 && e.Y >= this.Height - 20)
            {
                this.Cursor = Cursors.SizeNWSE;
            }
            else if(!resize && sizable)
            {
                this.Cursor = Cursors.Default;
            }
            if (resize)
            {
                // Width and height grow by the screen distance moved since the last event: 15
                // pixels right adds 15 to the width.
                this.Width += -oldx + this.PointToScreen(new Point(e.X,e.Y)).X;
                this.Height += -oldy + this.PointToScreen(new Point(e.X, e.Y)).Y;
                oldx = this.PointToScreen(new Point(e.X, e.Y)).X;
                oldy = this.PointToScreen(new Point(e.X, e.Y)).Y;
            }

        }

        private void MovableUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Cursor == Cursors.SizeNWSE)
            {
                oldx = this.PointToScreen(new Point(e.X, e.Y)).X;
                oldy = this.PointToScreen(new Point(e.X, e.Y)).Y;
                resize = true;
            }
        }

        private void MovableUserControl_MouseUp(object sender, MouseEventArgs e)
        {
            resize = false;
        }

        private void MovableUserControl_Click(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void movepanel_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            if (mucList != null)
            {
                foreach (MovableUserControl control in mucList)
                {
                    // Every control at or in front of this one moves back by one before this takes
                    // 0: others at 0, 1 and 3, with this at 2, become 1, 2 and 3.
                    if (control.order <= this.order)
                        control.order++;
                }
                this.order = 0;
            }
        }

        private void mucContextmenu_Opening(object sender, CancelEventArgs e)
        {
            if (this.Name.Substring(0, 3) != "muc")
            {
                this.bringToBackMenuItem.Visible = false;
                this.elementEntfernenToolStripMenuItem.Visible = true;
            }
            else
            {
                this.elementEntfernenToolStripMenuItem.Visible = false;
                this.bringToBackMenuItem.Visible = true;
            }
        }

        private void nachVorneHolenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        public Instanzwerte getInstanzwerte() {
            return this.instanzwerte;
        }
    }
}
