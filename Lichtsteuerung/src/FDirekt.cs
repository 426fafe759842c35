/*
 * Lets the user place controls for channels and master elements on tabbed panels by dragging them
 * from the main form, and lets the user rename or add those tabs. panel_DragEnter accepts only the
 * two element types. panel_DragDrop builds the control that matches the element's gui kind, puts
 * it at the drop point and stores that placement on the element. Renaming tells the tab's controls
 * the new name first. Adding a tab gives its fill panel the same drop handlers that panel1 has.
 * Every change sets main.konfigChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Docked panel "Direkte Steuerung": every tab holds a fill panel on which channels and master
    /// elements dropped from the tree get their movable control.
    /// </summary>
    public class FDirekt : Form, ISubform
    {
        /// <summary>
        /// Supplies dragedObject, the output dmx and konfigChanged. It is assigned after
        /// InitializeComponent, which only wires handlers that read it later.
        /// </summary>
        private MainForm main;

        public int order;
        public List<Form> formList;

        /// <summary>
        /// Each page holds its fill Panel as Controls[0]; DMXElement and Masterelement cast it when
        /// they place their control at start.
        /// </summary>
        public TabControl tabControl1;
        public ContextMenuStrip contextMenuStrip2;
        private TabPage tabPage1;
        private Panel panel1;
        private ToolStripMenuItem tabUmbenennenToolStripMenuItem;
        private ToolStripMenuItem tabHinzufuegenToolStripMenuItem;

        /// <summary>
        /// Owns contextMenuStrip2, which is created with this container, so Dispose releases it.
        /// </summary>
        private IContainer components = null;

        public FDirekt(MainForm main)
        {
            InitializeComponent();
            this.main = main;
        }

        public int getOrder()
        {
            return order;
        }

        /// <summary>
        /// Sets Copy only for a DMXElement or Masterelement. For any other object, and when nothing
        /// is being dragged, Effect is left as it was and the panel does not accept the drop.
        /// </summary>
        public void panel_DragEnter(object sender, DragEventArgs e)
        {
            if (main.dragedObject == null) return;
            // Compares exact runtime type names, so a subclass of either type is not accepted
            // here.
            if (main.dragedObject.GetType().ToString() == "Lichtsteuerung.DMXElement" || main.dragedObject.GetType().ToString() == "Lichtsteuerung.Masterelement")
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Builds the control of the dragged channel or master element as its startup placement
        /// does and puts it where the mouse was released. The tab's text, the position and
        /// istAufGui are stored on the element, so saving the config keeps the placement.
        /// </summary>
        public void panel_DragDrop(object sender, DragEventArgs e)
        {
            // The handler is attached only to the tabs' fill panels, so sender is a Panel whose
            // Parent is its TabPage.
            Panel tabPanel = (Panel)sender;
            // DragEventArgs gives screen coordinates. For example, if the panel's client origin is
            // at screen (300,200) and the drop is at (450,260), punkt is (150,60).
            Point punkt = tabPanel.PointToClient(new Point(e.X, e.Y));
            MovableUserControl gui = null;
            DMXSpiegelControl gui2 = null;
            DMXObject objekt;

            if (main.dragedObject is DMXElement)
            {
                DMXElement element = (DMXElement)main.dragedObject;
                string text = element.dmxGruppe.kuerzel + " " + element.Text;
                // Passes the element's own output and main. The master branch below uses main.dmx
                // and passes no main.
                DMXInstanz instanz = new DMXInstanz(element.dmx, null, element, null, null, main, 0);
                switch (element.gui)
                {
                    case "Schieber":
                        gui = new DMXSlider(new Instanzwerte(), instanz, text, true, element, main);
                        break;
                    case "SchieberMitBild":
                        gui = new DMXSliderPicture(new Instanzwerte(), instanz, text, true, element, main);
                        break;
                    case "Dropdown":
                    case "Abhängig":
                        gui = new DMXDropDown(new Instanzwerte(), instanz, text, true, element, main);
                        break;
                    case "Spiegel":
                        gui = new DMXSpiegel(new Instanzwerte(), instanz, text, true, element, main);
                        // A Spiegel channel also gets a second control, labelled with the text
                        // plus " 2", which is placed beside the first control below.
                        gui2 = new DMXSpiegelControl(instanz, text + " 2");
                        break;
                    case "ColorPicker":
                        gui = new DMXColorPicker(new Instanzwerte(), instanz, text, true, element, main);
                        break;
                    case "Button":
                        gui = new DMXButton(new Instanzwerte(), instanz, text, true, element, main);
                        break;
                    case "Tabelle":
                    case "Verfolger":
                    case "Wertetabelle":
                        gui = new DMXTabelle(new Instanzwerte(), instanz, "Huhu", true, element, main);
                        break;
                }
                objekt = element;
            }
            else if (main.dragedObject is Masterelement)
            {
                Masterelement master = (Masterelement)main.dragedObject;
                string text = master.mastergruppe.kuerzel + " " + master.Text;
                DMXInstanz instanz = new DMXInstanz(main.dmx, null, master, null, null, null, 0);
                // Masters have no Abhängig or table kinds here, so a master with one of those
                // kinds leaves gui null and nothing is added.
                switch (master.gui)
                {
                    case "Schieber":
                        gui = new DMXSlider(new Instanzwerte(), instanz, text, true, master, main);
                        break;
                    case "SchieberMitBild":
                        gui = new DMXSliderPicture(new Instanzwerte(), instanz, text, true, master, main);
                        break;
                    case "Dropdown":
                        gui = new DMXDropDown(new Instanzwerte(), instanz, text, true, master, main);
                        break;
                    case "Spiegel":
                        gui = new DMXSpiegel(new Instanzwerte(), instanz, text, true, master, main);
                        gui2 = new DMXSpiegelControl(instanz, text + " 2");
                        break;
                    case "ColorPicker":
                        gui = new DMXColorPicker(new Instanzwerte(), instanz, text, true, master, main);
                        break;
                    case "Button":
                        gui = new DMXButton(new Instanzwerte(), instanz, text, true, master, main);
                        break;
                }
                objekt = master;
            }
            else
            {
                return;
            }
            // An element without a known GUI kind gets no control.
            if (gui == null) return;
            ((IUserControl)gui).setWerte();
            // The position is set after the control is added. punkt is relative to the panel, so
            // the control appears under the mouse.
            tabPanel.Controls.Add(gui);
            gui.Left = punkt.X;
            gui.Top = punkt.Y;
            if (gui2 != null)
            {
                tabPanel.Controls.Add(gui2);
                // Puts the second control 10 px to the right of the first: with punkt (150,60) and
                // a first control 200 px wide, it goes to (360,60). Its position is not stored on
                // the element.
                gui2.Left = punkt.X + gui.Width + 10;
                gui2.Top = punkt.Y;
            }
            // Parent is the TabPage, so this stores the tab's title as the placement's panel name.
            objekt.guiPanelName = tabPanel.Parent.Text;
            objekt.guiLeft = punkt.X;
            objekt.guiTop = punkt.Y;
            objekt.istAufGui = true;
            main.konfigChanged = true;
        }

        /// <summary>
        /// Renames the shown tab; the controls on it take the new name, so they are saved under it.
        /// </summary>
        private void tabUmbenennenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPage tab = tabControl1.SelectedTab;
            if (tab == null) return;
            StringKlasse sk = new StringKlasse();
            sk.Text = tab.Text;
            InputBox ib = new InputBox(sk);
            ib.Text = "Tab umbenennen";
            ib.label1.Text = "Bitte neuen Namen für den Tab eingeben";
            ib.ShowDialog();
            // Abbrechen leaves sk.Text equal to the old name. So cancelling, an empty entry or an
            // unchanged name all return without any change.
            if (sk.Text == "" || sk.Text == tab.Text) return;
            // Controls[0] is the fill panel. Its controls are given the old and new names while
            // tab.Text still holds the old one, so this loop must run before the rename below.
            foreach (Control control in tab.Controls[0].Controls)
            {
                if (control is MovableUserControl)
                {
                    ((MovableUserControl)control).changeTabName(tab.Text, sk.Text);
                }
            }
            tab.Text = sk.Text;
            main.konfigChanged = true;
        }

        /// <summary>
        /// Adds a tab built as the config's tabs are built at start, with the next free name
        /// "Tab n".
        /// </summary>
        private void tabHinzufuegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts at the tab count plus 1 and raises the number until no page has that name.
            // With tabs "Tab 1" and "Tab 3", the start value 3 is taken, so the result is "Tab 4".
            int nummer = tabControl1.TabPages.Count + 1;
            bool frei = false;
            // One pass can raise nummer past a page it has already checked, so the whole list is
            // scanned again until a pass finds no clash.
            while (!frei)
            {
                frei = true;
                foreach (TabPage page in tabControl1.TabPages)
                {
                    if (page.Text == "Tab " + nummer)
                    {
                        frei = false;
                        nummer++;
                    }
                }
            }
            TabPage tb = new TabPage("Tab " + nummer);
            // Uses the same menu as the designer's tab, so renaming and adding also work on new
            // tabs.
            tb.ContextMenuStrip = contextMenuStrip2;
            Panel pa = new Panel();
            pa.AutoScroll = true;
            pa.Dock = DockStyle.Fill;
            // AllowDrop and both handlers mirror panel1; without them the new tab would refuse
            // drops.
            pa.AllowDrop = true;
            pa.DragDrop += new DragEventHandler(panel_DragDrop);
            pa.DragEnter += new DragEventHandler(panel_DragEnter);
            // The panel is the page's only control, so it is the Controls[0] that renaming reads.
            tb.Controls.Add(pa);
            tabControl1.TabPages.Add(tb);
            tabControl1.SelectedTab = tb;
            main.konfigChanged = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabUmbenennenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabHinzufuegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.ContextMenuStrip = this.contextMenuStrip2;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 450);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.ContextMenuStrip = this.contextMenuStrip2;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "Tab 1";
            this.tabPage1.Size = new System.Drawing.Size(592, 421);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Tab 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 421);
            this.panel1.TabIndex = 0;
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_DragDrop);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_DragEnter);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabUmbenennenToolStripMenuItem,
            this.tabHinzufuegenToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(170, 48);
            // 
            // tabUmbenennenToolStripMenuItem
            // 
            this.tabUmbenennenToolStripMenuItem.Name = "tabUmbenennenToolStripMenuItem";
            this.tabUmbenennenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.tabUmbenennenToolStripMenuItem.Text = "Tab umbenennen";
            this.tabUmbenennenToolStripMenuItem.Click += new System.EventHandler(this.tabUmbenennenToolStripMenuItem_Click);
            // 
            // tabHinzufuegenToolStripMenuItem
            // 
            this.tabHinzufuegenToolStripMenuItem.Name = "tabHinzufuegenToolStripMenuItem";
            this.tabHinzufuegenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.tabHinzufuegenToolStripMenuItem.Text = "Tab hinzufügen";
            this.tabHinzufuegenToolStripMenuItem.Click += new System.EventHandler(this.tabHinzufuegenToolStripMenuItem_Click);
            // 
            // FDirekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Name = "FDirekt";
            this.Text = "Direkte Steuerung";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
