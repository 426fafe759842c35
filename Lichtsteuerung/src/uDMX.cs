/*
 * Sends DMX values to a uDMX interface through native calls into uDMX.dll. SendData only writes
 * values into a 512-byte channel buffer and sets a flag. A timer checks the flag every 50 ms and,
 * when it is set, sends all 512 channels in one ChannelsSet call, so several SendData calls
 * between ticks go out as one update. The port, display and read-back members have no effect here
 * and return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;




namespace Lichtsteuerung
{
    class uDMX : IDMX
    {
        int[,] felder = new int[10, 50];
        public Timer ti = new Timer();
        /// <summary>
        /// Set by SendData and cleared after the next timer send.
        /// </summary>
        bool senden = false;
        /// <summary>
        /// Buffer for DMX channels 1–512 at indices 0–511; values persist between sends.
        /// </summary>
        byte[] data = new byte[512];

        public uDMX()
        {
            ti.Tick += new EventHandler(ti_Tick);
            ti.Interval = 50;
            ti.Enabled = true;
        }

        void ti_Tick(object sender, EventArgs e)
        {
            if (!this.senden)
                return;
            ChannelsSet(512, 0, data);
            this.senden = false;
        }

        [DllImport("uDMX.dll")]
        static extern bool ChannelsSet(int ChanCnt, int ChanFirst, byte[] Data);
        [DllImport("uDMX.dll")]
        static extern bool ChannelSet(int Channel, int Data);
        [DllImport("uDMX.dll")]
        static extern bool Configure();
        

        /// <summary>
        /// Channels are 1-based, and a command whose first channel is below 1 is skipped. A
        /// two-channel command splits wert into a high and a low byte, e.g. 1000 gives 3 on the
        /// first channel and 232 on the second. The method returns true in every case.
        /// </summary>
        public bool SendData(List<DMXBefehl> kanalwerte)
        {
            bool erfolg = true;
            foreach (DMXBefehl k in kanalwerte)
            {
                if (k.kanal[0] - 1 < 0)
                    continue;
                if (k.kanal.Length == 1)
                {
                    data[k.kanal[0] - 1] = (byte)k.wert;
                }
                else if (k.kanal.Length == 2)
                {
                    data[k.kanal[0]-1] = (byte)(k.wert / 256);
                    data[k.kanal[1]-1] = (byte)(k.wert % 256);
                }
                else
                {
                    MessageBox.Show("Kanallänge > 2 in uDMX noch nicht implementiert!");
                }
            }
            senden = true;
            return erfolg;
        }

        public string getComName()
        {
            return "uDMX";
        }
        public void setComName(string name)
        {
        }
        public string openPort()
        {
            return "nicht implementiert bei uDMX";
        }
        public string closePort()
        {
            return "nicht implementiert bei uDMX";
        }
        public string readPort()
        {
            return "nicht implementiert bei uDMX";
        }
        public void Show(bool show)
        {
        }
        public int getWertOut(int a)
        {
            return 0;
        }
        public int getWertProg(int a)
        {
            return 0;
        }
        public List<DMXBefehl> getWerteProg()
        {
            return null;
        }

        internal void configure()
        {
            Configure();
        }
    }
}
