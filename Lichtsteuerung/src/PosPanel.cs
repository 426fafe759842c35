using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Window "Positionierungspanel": one XY pad with its option box per mirror element, so all
    /// mirrors can be positioned from one place.
    /// </summary>
    public class PosPanel : Form
    {
        private FlowLayoutPanel pSpiegel;
        private IContainer components = null;

        /// <summary>
        /// The pads are built as DMXElement builds a mirror control, but their instances have no
        /// main form, so each drag starts from the value the channels have at that moment; and they
        /// get no element, so moving a pad here does not change the element's place on its tab.
        /// </summary>
        public PosPanel(List<DMXElement> spiegelliste, DMX dmx, MainForm main)
        {
            InitializeComponent();
            foreach (DMXElement element in spiegelliste)
            {
                string text = element.dmxGruppe.kuerzel + " " + element.Text;
                DMXInstanz instanz = new DMXInstanz(dmx, null, element, null, null, null, 0);
                Instanzwerte werte = new Instanzwerte();
                werte.wert = dmx.getWertOut(element.getKanal("1-1"));
                werte.wert2 = dmx.getWertOut(element.getKanal("2-1"));
                DMXSpiegel spiegel = new DMXSpiegel(werte, instanz, text, true, null, main);
                DMXSpiegelControl spiegelControl = new DMXSpiegelControl(instanz, text + " 2");
                spiegel.setWerte();
                pSpiegel.Controls.Add(spiegel);
                pSpiegel.Controls.Add(spiegelControl);
            }
        }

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
            this.pSpiegel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pSpiegel
            // 
            this.pSpiegel.AutoScroll = true;
            this.pSpiegel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSpiegel.Location = new System.Drawing.Point(0, 0);
            this.pSpiegel.Name = "pSpiegel";
            this.pSpiegel.Size = new System.Drawing.Size(800, 340);
            this.pSpiegel.TabIndex = 0;
            // 
            // PosPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 340);
            this.Controls.Add(this.pSpiegel);
            this.Name = "PosPanel";
            this.Text = "Positionierungspanel";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
