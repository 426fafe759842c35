using System;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    /// Bearbeiten → DMXIN - Out → Mapping eingeben. Edits the given list itself: "Hinzufügen"
    /// maps the input channel to one more output channel (a new mapping if the input channel has
    /// none yet), "Löschen" removes the selected mapping.
    /// </summary>
    public class MappingForm : Form
    {
        /// <summary>
        /// The caller's list, edited in place; changes show up wherever that same list object is
        /// used.
        /// </summary>
        private INOUTMappings mappings;

        public MappingForm(INOUTMappings mappings)
        {
            InitializeComponent();
            this.mappings = mappings;
            zeigeMappings();
        }

        private void zeigeMappings()
        {
            lbMappings.Items.Clear();
            foreach (INOUTMapping mapping in mappings)
            {
                lbMappings.Items.Add(mapping);
            }
        }

        private void bHinzufuegen_Click(object sender, EventArgs e)
        {
            int inKanal, outKanal;
            // Both channels must parse and lie in 1 to 512; otherwise only a message is shown and
            // the list stays unchanged.
            if (!int.TryParse(tbInKanal.Text, out inKanal) || !int.TryParse(tbOutKanal.Text, out outKanal)
                || inKanal < 1 || inKanal > 512 || outKanal < 1 || outKanal > 512)
            {
                MessageBox.Show("Bitte Kanäle von 1 bis 512 eingeben.");
                return;
            }
            // Locks on the list object itself, so code that locks the same object never sees a
            // half-done change.
            lock (mappings)
            {
                // One mapping per input channel: an existing mapping only gets the extra output
                // channel.
                INOUTMapping mapping = mappings.getMapping(inKanal);
                if (mapping == null)
                {
                    mappings.Add(new INOUTMapping(inKanal, outKanal));
                }
                else
                {
                    mapping.addOutKanal(outKanal);
                }
            }
            // Rebuilds the list box from the list, so the shown items match it after every change.
            zeigeMappings();
        }

        private void bLoeschen_Click(object sender, EventArgs e)
        {
            // Null when nothing is selected; then nothing is removed.
            INOUTMapping mapping = (INOUTMapping)lbMappings.SelectedItem;
            if (mapping == null)
                return;
            lock (mappings)
            {
                mappings.Remove(mapping);
            }
            zeigeMappings();
        }

        #region Vom Windows Form-Designer generierter Code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbMappings = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbInKanal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbOutKanal = new System.Windows.Forms.TextBox();
            this.bHinzufuegen = new System.Windows.Forms.Button();
            this.bLoeschen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMappings
            // 
            this.lbMappings.FormattingEnabled = true;
            this.lbMappings.ItemHeight = 16;
            this.lbMappings.Location = new System.Drawing.Point(12, 12);
            this.lbMappings.Name = "lbMappings";
            this.lbMappings.Size = new System.Drawing.Size(226, 180);
            this.lbMappings.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Eingangskanal";
            // 
            // tbInKanal
            // 
            this.tbInKanal.Location = new System.Drawing.Point(266, 32);
            this.tbInKanal.Name = "tbInKanal";
            this.tbInKanal.Size = new System.Drawing.Size(120, 22);
            this.tbInKanal.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ausgangskanal";
            // 
            // tbOutKanal
            // 
            this.tbOutKanal.Location = new System.Drawing.Point(266, 83);
            this.tbOutKanal.Name = "tbOutKanal";
            this.tbOutKanal.Size = new System.Drawing.Size(120, 22);
            this.tbOutKanal.TabIndex = 4;
            // 
            // bHinzufuegen
            // 
            this.bHinzufuegen.Location = new System.Drawing.Point(266, 120);
            this.bHinzufuegen.Name = "bHinzufuegen";
            this.bHinzufuegen.Size = new System.Drawing.Size(120, 26);
            this.bHinzufuegen.TabIndex = 5;
            this.bHinzufuegen.Text = "Hinzufügen";
            this.bHinzufuegen.UseVisualStyleBackColor = true;
            this.bHinzufuegen.Click += new System.EventHandler(this.bHinzufuegen_Click);
            // 
            // bLoeschen
            // 
            this.bLoeschen.Location = new System.Drawing.Point(266, 155);
            this.bLoeschen.Name = "bLoeschen";
            this.bLoeschen.Size = new System.Drawing.Size(120, 26);
            this.bLoeschen.TabIndex = 6;
            this.bLoeschen.Text = "Löschen";
            this.bLoeschen.UseVisualStyleBackColor = true;
            this.bLoeschen.Click += new System.EventHandler(this.bLoeschen_Click);
            // 
            // MappingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 206);
            this.Controls.Add(this.bLoeschen);
            this.Controls.Add(this.bHinzufuegen);
            this.Controls.Add(this.tbOutKanal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbInKanal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbMappings);
            this.Name = "MappingForm";
            this.Text = "DMXIN - Out Mapping";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lbMappings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbInKanal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbOutKanal;
        private System.Windows.Forms.Button bHinzufuegen;
        private System.Windows.Forms.Button bLoeschen;
    }
}
