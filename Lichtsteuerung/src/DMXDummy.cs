using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public partial class DMXDummy : Form, IDMX
    {
        private string ComName;
        private string command;
        private List<DMXBefehl> befehle;
        public DMXDummy()
        {
            InitializeComponent();
            // Creates one label per channel, 0 to 249, ten per row. Each label's index in the
            // panel is its channel number.
            for (int i = 0; i <250; i++)
                {
                    Label lbl = new Label();
                    lbl.Text = i + ":" + 0;
                    this.tlpWerte.Controls.Add(lbl, i % 10, i / 10);
                }
        }

        public string openPort()
        {
            return "okay";
        }

        public bool SendData(List<DMXBefehl> kanalwerte)
        {
            EventHandler myHandler = new EventHandler(zeigeWerte);
            // BeginInvoke needs the window handle, so before the form is created the values are
            // not shown and false is returned.
            if (!this.IsHandleCreated)
            {
                return false;
            }
            // Runs the label update on the UI thread, because the caller may be on another thread.
            // The caller holds the DMX lock, which the UI thread may be waiting for, so the update
            // is queued rather than waited for, with its own copy of the list.
            this.BeginInvoke(myHandler, new List<DMXBefehl>(kanalwerte), EventArgs.Empty);
            return true;
          
        }

        public string SendData(string param)
        {
            command = param;
            EventHandler myHandler = new EventHandler(zeigeWerte);
            // Shows the last values again; without a window handle or before any list was shown
            // there is nothing to show.
            if (!this.IsHandleCreated || befehle == null)
            {
                return "nicht angezeigt";
            }
            this.Invoke(myHandler);
            return "ok";
        }

        public string closePort()
        {
            return "okay";
        }

        public string readPort()
        {
            return "okay";
        }

        public void setComName(string pComName)
        {
            ComName = pComName;

        }

        public string getComName()
        {
            return "dummy";
        }

        /// <summary>
        /// Applies each command's values to the channel labels. A label's position in
        /// tlpWerte.Controls is its channel number, because the constructor adds them in channel
        /// order. A command with two channels splits its value into high and low byte: wert 1000
        /// shows 3 on the first channel and 232 on the second. Channels from 250 upward match no
        /// label and change nothing.
        /// </summary>
        private void zeigeWerte(object Sender, EventArgs e)
        {
            int i;
            if (Sender is List<DMXBefehl>)
                befehle = (List<DMXBefehl>)Sender;
            foreach (DMXBefehl befehl in befehle)
            {
                for (int t = 0; t < befehl.kanal.Length; t++)
                {
                    i = 0;
                    foreach (Label lbl in tlpWerte.Controls)
                    {
                        if (i == befehl.kanal[t])
                        {
                            if (t == 0)
                                if (befehl.kanal.Length > 1)
                                    lbl.Text = i + ":" + (befehl.wert / 256);
                                else
                                lbl.Text = i + ":" + befehl.wert;
                            else if (t == 1)
                                lbl.Text = i + ":" + (befehl.wert % 256);
                            else
                                MessageBox.Show("3. Kanal in DMXdummy noch nicht implementiert!");
                            break;
                        }
                        i++;
                    }
                }
            }

        }

        public void Show(bool show)
        {
            this.Visible = show;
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
