/*
 * Sends channel values over Art-Net: each command is written into every client's packet buffer,
 * then that buffer is sent; the other interface members return fixed empty, zero or null values.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public class DMXArtnet: IDMX
    {
        public List<ArtnetClient> clients = new List<ArtnetClient>();

        public void setComName(string pComName)
        {            
        }

        public string getComName()
        {
            return "Art-Net";
        }

        public string openPort() { 
            return "";
        }

        /// <summary>
        /// A failed send shows the error and makes the result false, but the next client is still
        /// sent.
        /// </summary>
        public bool SendData(List<DMXBefehl> kanalwerte)
        {
            bool ergebnis = true;
            foreach (ArtnetClient client in this.clients)
            {
                foreach (DMXBefehl value in kanalwerte)
                {
                    if (value.kanal.Length == 1)
                    {
                        // Channel n goes to index 17 + n: channel 1 to 18, channel 512 to 529, the
                        // last byte of the 530-byte buffer.
                        client.data[18 + value.kanal[0] - 1] = (byte)(value.wert);
                    }
                    else if (value.kanal.Length == 2)
                    {
                        // A two-channel value puts its high byte first: 1000 gives 3 on the first
                        // channel and 232 on the second.
                        client.data[18 + value.kanal[0] - 1] = (byte)(value.wert/256);
                        client.data[18 + value.kanal[1] - 1] = (byte)(value.wert % 256);
                    }
                    else
                    {
                        // The command is skipped, with a message for each client.
                        MessageBox.Show("Eine Kanallänge größer als 2 ist noch nicht implementiert!");
                    }
                }
                try
                {
                    client.Send();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler beim Senden der Daten\n" + ex.ToString());
                    ergebnis=false;
                }
            }
            return ergebnis;
        }

        public string closePort() { 
            return "";
        }

        public string readPort() { 
            return "";
        }

        public void  Show(bool show) { 
        }

        public int getWertOut(int a) {
            return 0;
        }

        public int getWertProg(int a) {
            return 0;
        }

        public List<DMXBefehl> getWerteProg() {
            return null; 
        }
    }
}
