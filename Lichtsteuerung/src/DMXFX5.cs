using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lichtsteuerung
{
    /// <summary>
    /// Output and input through the DMX FX5 USB interface. SendData updates the 512-byte output
    /// buffer and hands it to the driver at once. While the port is open, the timer reads the 512
    /// input values into eingang every 50 ms; DMX passes that array on as dmx.inoutwerte.
    /// </summary>
    class DMXFX5 : IDMX
    {
        public Timer ti = new Timer();
        public byte[] eingang = new byte[512];
        byte[] data = new byte[512];
        bool offen = false;

        public DMXFX5()
        {
            ti.Tick += new EventHandler(ti_Tick);
            ti.Interval = 50;
        }

        void ti_Tick(object sender, EventArgs e)
        {
            if (offen)
                FX5_ReadIn(eingang, 512);
        }

        // Driver of the interface: FX5_Open gives 1 when the interface was found and opened,
        // FX5_WriteOut sends a frame of anzahl channel values starting at channel 1,
        // FX5_ReadIn copies the last received input frame and gives the number of values.
        [DllImport("DMXFX5.dll")]
        static extern int FX5_Open();
        [DllImport("DMXFX5.dll")]
        static extern void FX5_Close();
        [DllImport("DMXFX5.dll")]
        static extern int FX5_WriteOut(byte[] werte, int anzahl);
        [DllImport("DMXFX5.dll")]
        static extern int FX5_ReadIn(byte[] werte, int anzahl);

        /// <summary>
        /// Opens the interface and starts reading the input. Returns "okay" or why it failed,
        /// a missing driver library included.
        /// </summary>
        public string openPort()
        {
            try
            {
                offen = FX5_Open() == 1;
            }
            catch (Exception e)
            {
                offen = false;
                return e.Message;
            }
            if (!offen)
                return "DMX FX5 nicht gefunden";
            FX5_WriteOut(data, 512);
            ti.Enabled = true;
            return "okay";
        }

        public string closePort()
        {
            ti.Enabled = false;
            if (offen)
                FX5_Close();
            offen = false;
            return "okay";
        }

        public string readPort()
        {
            return "okay";
        }

        /// <summary>
        /// Channel numbers are 1-based; channels outside 1..512 are skipped. A 16-bit value goes
        /// high byte first: 1000 gives 3 and 232.
        /// </summary>
        public bool SendData(List<DMXBefehl> kanalwerte)
        {
            foreach (DMXBefehl k in kanalwerte)
            {
                for (int t = 0; t < k.kanal.Length && t < 2; t++)
                {
                    if (k.kanal[t] < 1 || k.kanal[t] > 512)
                        continue;
                    if (k.kanal.Length == 1)
                        data[k.kanal[t] - 1] = (byte)k.wert;
                    else if (t == 0)
                        data[k.kanal[t] - 1] = (byte)(k.wert / 256);
                    else
                        data[k.kanal[t] - 1] = (byte)(k.wert % 256);
                }
            }
            if (!offen)
                return false;
            return FX5_WriteOut(data, 512) == 512;
        }

        public string getComName()
        {
            return "DMXFX5";
        }
        public void setComName(string name)
        {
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
    }
}
