using System;
using System.Collections.Generic;

namespace Lichtsteuerung
{
    /// <summary>
    /// The one DMX output of the program. Everything sent goes through SendData to the active
    /// interface (DMX Dummy, serial box, uDMX, DMX FX5 or Art-Net) and, when the view is on, to
    /// dmxvisual. The last command per channel is kept twice: as the program sent it (getWertProg,
    /// getWerteProg) and as it went out after the DMX-in mapping (getWertOut). SendData is called
    /// from scene threads and the UI thread, so sending and the kept values share one lock.
    /// </summary>
    public class DMX : IDMX
    {
        private IDMX aktiv;
        private DMXDummy dmxdummy;
        private DMXCom dmxcom;
        private uDMX udmx;
        private DMXFX5 dmxfx5;
        public DMXArtnet dmxartnet;
        public DMXVisual dmxvisual;
        /// <summary>The mapping in use (Mapping verwenden), or null.</summary>
        public INOUTMappings inout;
        /// <summary>The 512 input values while the active interface delivers input, else null.</summary>
        public byte[] inoutwerte;
        /// <summary>True until MainForm has sent the default values at startup.</summary>
        public bool startup = true;

        private readonly object sperre = new object();
        // Index = channel 1..512; a 16-bit command sits at both of its channels.
        private DMXBefehl[] prog = new DMXBefehl[513];
        private DMXBefehl[] aus = new DMXBefehl[513];

        /// <summary>
        /// Starts with the DMX Dummy window as output. The other interfaces are only created when
        /// chosen, so a missing driver library cannot stop the start.
        /// </summary>
        public DMX()
        {
            dmxdummy = new DMXDummy();
            dmxdummy.Show(true);
            dmxcom = new DMXCom();
            dmxartnet = new DMXArtnet();
            aktiv = dmxdummy;
        }

        /// <summary>
        /// Chooses the output: "dummy", "uDMX", "DMX FX5", "Art-Net" or "Com" (the port then
        /// follows with setComName and openPort). An unknown key changes nothing. The Dummy window
        /// is only visible while it is the output; the serial port and the FX5 are closed when left.
        /// </summary>
        public void setKonf(string konf)
        {
            lock (sperre)
            {
                IDMX neu;
                switch (konf)
                {
                    case "dummy": neu = dmxdummy; break;
                    case "uDMX":
                        if (udmx == null) udmx = new uDMX();
                        neu = udmx;
                        break;
                    case "DMX FX5":
                        if (dmxfx5 == null) dmxfx5 = new DMXFX5();
                        neu = dmxfx5;
                        break;
                    case "Art-Net": neu = dmxartnet; break;
                    case "Com": neu = dmxcom; break;
                    default: return;
                }
                if (aktiv != neu)
                {
                    if (aktiv == dmxcom || aktiv == dmxfx5)
                        aktiv.closePort();
                }
                if (neu == dmxfx5)
                    dmxfx5.openPort();
                dmxdummy.Show(neu == dmxdummy);
                inoutwerte = (neu == dmxfx5) ? dmxfx5.eingang : null;
                aktiv = neu;
            }
        }

        public string openPort()
        {
            return dmxcom.openPort();
        }

        public string closePort()
        {
            return aktiv.closePort();
        }

        public string readPort()
        {
            return aktiv.readPort();
        }

        public void setComName(string pComName)
        {
            dmxcom.setComName(pComName);
        }

        /// <summary>
        /// The key stored in the config as comName: the port name, "uDMX", "DMXFX5", "Art-Net"
        /// or "dummy".
        /// </summary>
        public string getComName()
        {
            return aktiv.getComName();
        }

        /// <summary>
        /// Sends the commands to the active interface and to dmxvisual. A null list sends nothing.
        /// The caller's list and commands are not changed. While a mapping is in use and the
        /// interface delivers input, every command on a mapped input channel adds a command with
        /// that channel's input value for each of its output channels.
        /// </summary>
        public bool SendData(List<DMXBefehl> kanalwerte)
        {
            if (kanalwerte == null)
                return true;
            List<DMXBefehl> befehle = new List<DMXBefehl>(kanalwerte);
            if (befehle.Count == 0)
                return true;
            lock (sperre)
            {
                foreach (DMXBefehl befehl in befehle)
                    merke(prog, befehl);
                INOUTMappings mappings = inout;
                byte[] eingang = inoutwerte;
                if (mappings != null && eingang != null)
                {
                    int anzahl = befehle.Count;
                    // MappingForm edits the list on the UI thread under the same lock.
                    lock (mappings)
                    {
                        foreach (INOUTMapping mapping in mappings)
                        {
                            if (mapping.inKanal < 1 || mapping.inKanal > 512)
                                continue;
                            if (befehle.FindIndex(0, anzahl, b => b.kanal[0] == mapping.inKanal) >= 0)
                            {
                                foreach (int kanal in mapping.getOutKanaele())
                                    befehle.Add(new DMXBefehl(new int[1] { kanal }, eingang[mapping.inKanal - 1]));
                            }
                        }
                    }
                }
                foreach (DMXBefehl befehl in befehle)
                    merke(aus, befehl);
                bool erfolg = aktiv.SendData(befehle);
                if (dmxvisual != null)
                    dmxvisual.SendData(befehle);
                return erfolg;
            }
        }

        /// <summary>
        /// Sends the current output values to dmxvisual, e.g. after it was switched on.
        /// </summary>
        public void aktualisiereVisual()
        {
            lock (sperre)
            {
                if (dmxvisual != null)
                    dmxvisual.SendData(alleBefehle(aus));
            }
        }

        public void Show(bool show)
        {
            aktiv.Show(show);
        }

        public int getWertOut(int a)
        {
            lock (sperre)
            {
                return wert(aus, a);
            }
        }

        public int getWertProg(int a)
        {
            lock (sperre)
            {
                return wert(prog, a);
            }
        }

        /// <summary>
        /// The last command of every channel the program has sent, as new commands.
        /// </summary>
        public List<DMXBefehl> getWerteProg()
        {
            lock (sperre)
            {
                return alleBefehle(prog);
            }
        }

        /// <summary>
        /// Stores a copy of the command at each of its channels 1..512. A 16-bit command partly
        /// overwritten is split, so its other channel keeps its byte.
        /// </summary>
        private void merke(DMXBefehl[] werte, DMXBefehl befehl)
        {
            DMXBefehl kopie = new DMXBefehl((int[])befehl.kanal.Clone(), befehl.wert, befehl.befehlsart);
            foreach (int kanal in kopie.kanal)
            {
                if (kanal < 1 || kanal > 512)
                    continue;
                DMXBefehl alt = werte[kanal];
                if (alt != null && alt.kanal.Length > 1)
                {
                    for (int t = 0; t < alt.kanal.Length; t++)
                    {
                        int k = alt.kanal[t];
                        if (k != kanal && k >= 1 && k <= 512 && werte[k] == alt)
                            werte[k] = new DMXBefehl(new int[1] { k }, bytewert(alt, t), alt.befehlsart);
                    }
                }
                werte[kanal] = kopie;
            }
        }

        /// <summary>
        /// The value on channel t of the command: a 16-bit value gives its high byte on the first
        /// channel and its low byte on the second.
        /// </summary>
        private static int bytewert(DMXBefehl befehl, int t)
        {
            if (befehl.kanal.Length == 1)
                return befehl.wert;
            if (t == 0)
                return befehl.wert / 256;
            if (t == 1)
                return befehl.wert % 256;
            return 0;
        }

        /// <summary>
        /// The value last sent on channel a; on the first channel of a 16-bit command the whole
        /// 16-bit value, 0 for a channel never sent.
        /// </summary>
        private static int wert(DMXBefehl[] werte, int a)
        {
            if (a < 1 || a > 512 || werte[a] == null)
                return 0;
            DMXBefehl befehl = werte[a];
            if (befehl.kanal[0] == a)
                return befehl.wert;
            return bytewert(befehl, Array.IndexOf(befehl.kanal, a));
        }

        private static List<DMXBefehl> alleBefehle(DMXBefehl[] werte)
        {
            List<DMXBefehl> liste = new List<DMXBefehl>();
            HashSet<DMXBefehl> gesehen = new HashSet<DMXBefehl>();
            for (int kanal = 1; kanal <= 512; kanal++)
            {
                DMXBefehl befehl = werte[kanal];
                if (befehl != null && gesehen.Add(befehl))
                    liste.Add(new DMXBefehl((int[])befehl.kanal.Clone(), befehl.wert, befehl.befehlsart));
            }
            return liste;
        }
    }
}
