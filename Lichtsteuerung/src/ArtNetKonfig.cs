/*
 * Dialog for editing a list of Art-Net nodes. The list box mirrors the list passed in, and Neu and
 * Löschen change both together, so the caller sees every change in its own list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class ArtNetKonfig : Form
    {
        private List<ArtnetClient> clients;  
        public ArtNetKonfig(  List<ArtnetClient> liste)
        {
            InitializeComponent();
            foreach (ArtnetClient client in liste)
            {
                this.lbClients.Items.Add(client);
            }            
            // Keeps the caller's list itself, not a copy, so edits here change it directly.
            this.clients = liste;
        }

        private void bLoeschen_Click(object sender, EventArgs e)
        {
            ArtnetClient client = (ArtnetClient)lbClients.SelectedItem;
            lbClients.Items.Remove(client);
            clients.Remove(client);
        }

        private void bNeu_Click(object sender, EventArgs e)
        {
            ArtnetClient client = new ArtnetClient(tbIP.Text, 6454);
            try
            {
                // Convert.ToInt16 also rejects values above 32767. Universe 300 gives low byte 44
                // in data[14] and high byte 1 in data[15].
                int universe = Convert.ToInt16(tbUniverse.Text);
                client.data[14] = Convert.ToByte(universe % 256);
                client.data[15] = Convert.ToByte(universe / 256);
            }
            catch (Exception)
            {
                // An empty, non-numeric or negative universe adds no node and keeps no socket.
                client.Close();
                MessageBox.Show("Die Eingabe kann nicht in eine Zahl umgewandelt werden.");
                return;
            }
            clients.Add(client);
            lbClients.Items.Add(client);
        }        
    }
}
