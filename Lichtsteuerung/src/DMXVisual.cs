/*
 * Feeds a 3D light view in BoxAppRun from DMX commands. The constructor flattens the device groups
 * into one list of light sources with ids counted from 0, splitting each bar into one source per
 * section, and addLights registers the shown sources in the view. start runs the view loop on a
 * background thread. SendData finds, for each command's first channel, which sources use it and
 * for what, and pushes the new direction or colour to the view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Timers;
using SOLSALIN;

namespace Lichtsteuerung
{
    public partial class DMXVisual : IDMX
    {                                 
        /// <summary>
        /// Flat list of light sources in id order; addLights, SendData and stop3D all walk it.
        /// </summary>
        private List<VisualKonfiguration> visualkonfigliste = new List<VisualKonfiguration>();
        /// <summary>
        /// Next free id, passed to every BoxAppRun call that targets one light.
        /// </summary>
        private int lichtquellenIdCounter = 0;
        private Thread thread = null;

        public DMXVisual(TreeNodeCollection geraete)
        {
            InitializeComponent();
            VisualKonfiguration visualkonfig, visualkonfigBar;
            // The foreach casts each node to DMXGruppe, so any other node type throws
            // InvalidCastException.
            foreach (DMXGruppe gruppe in geraete)
            {

                visualkonfig = gruppe.visualkonfig; 
                if (visualkonfig.geraetetyp == "Bar")
                {
                    // Clearing first keeps a rebuilt bar from collecting its sections twice; the
                    // bar's own configuration gets no id and is not listed, only its sections are.
                    visualkonfig.vks.Clear();
                    for (int i = 0; i < visualkonfig.anzahlAbschnitte; i++)
                    {
                        visualkonfigBar = visualkonfig.copy();
                                            
                        // Both assignments leave the counter unchanged and give the section the
                        // current id; the increment below advances it.
                        this.lichtquellenIdCounter=visualkonfigBar.id=lichtquellenIdCounter;
                        visualkonfigBar.rgbKanal = visualkonfig.getRGBKanal(i);                      

                        this.lichtquellenIdCounter++;
                        // Each section takes an equal share of the bar's width, for example 120
                        // over 4 sections gives 30. With zero sections the loop never runs and the
                        // bar adds no light.
                        visualkonfigBar.breiteBar = visualkonfig.breiteBar / visualkonfig.anzahlAbschnitte;
                        visualkonfigBar.barAbschnittnummer = i;

                        visualkonfigBar.aktualisieren(visualkonfig);

                        visualkonfigliste.Add(visualkonfigBar);
                        visualkonfig.vks.Add(visualkonfigBar);
                    }
                }
                else
                {
                    // Any other device is listed as the group's own configuration object, so
                    // changes made by SendData land on the group's configuration.
                    visualkonfig.id = this.lichtquellenIdCounter;
                    this.lichtquellenIdCounter++;
                    visualkonfigliste.Add(visualkonfig);
                }
            }
        }       

        public void addLights()
        {
            // Clears every light in the view first, so a second call rebuilds rather than
            // duplicates; sources with anzeigen false are skipped and their ids stay unused.
            BoxAppRun.loescheLichter();
            foreach (VisualKonfiguration visualkonfig in this.visualkonfigliste)
            {
                if (visualkonfig.anzeigen)
                {
                    // Sine of half the beam angle in radians: a winkel of 30 gives sin 15°, about
                    // 0.259.
                    double erfasungswinkelUpDown = Math.Sin(visualkonfig.winkel / 2F * Math.PI / 180);
                    Color color = Color.White;
                    // The first colour range's colour is the start colour; without ranges the
                    // light starts white.
                    if (visualkonfig.farbenwertliste.Count>0)
                    {
                        color = visualkonfig.farbenwertliste[0].farbe;
                    }
                    // The start tilt is shifted back by half the tilt range: startTilt 0 and
                    // tiltgrad 270 give −135.
                    BoxAppRun.addLight(visualkonfig.id, visualkonfig.posx, visualkonfig.posy, visualkonfig.posz, color, erfasungswinkelUpDown, visualkonfig.startPan, visualkonfig.startTilt - visualkonfig.tiltgrad / 2F, visualkonfig.geraetetyp, visualkonfig.breiteBar);
                }
            }
        }

        public void changePosition(int id, double x, double y, double z) {
            BoxAppRun.changeLightPosition(id, x, y, z);
        }

        public void start()
        {
            // A background thread does not keep the process alive on exit; each call replaces the
            // stored thread.
            thread = new Thread(go);
            thread.IsBackground = true;
            thread.Start();
        }
        private void bGo_Click(object sender, EventArgs e)
        {
            // Runs the view loop on the caller's thread, unlike start.
            BoxAppRun.Main();
        }

        private void go()
        {
            BoxAppRun.Main();
        }

        #region IDMX Members

        /// <summary>
        /// Apart from SendData, the interface members in this region return empty text, 0 or null
        /// and store nothing.
        /// </summary>
        public string closePort()
        {
           return "";
        }

        public string getComName()
        {
            return "";
        }

        public int getWertOut(int kanal)
        {
            return 0;
        }

        public int getWertProg(int kanal)
        {
            return 0;
        }

        public List<DMXBefehl> getWerteProg()
        {
            return null;
        }

        public string openPort()
        {
            return "";
        }

        public string readPort()
        {
            return "";
        }

        public void setComName(string name)
        {
        }

        public void Show(bool show)
        {
        }

        /// <summary>
        /// Each command must list at least one channel; only the first is matched against the
        /// sources, while the value is used whole. The result is always true.
        /// </summary>
        public bool SendData(List<DMXBefehl> befehle)
        {
            int kanal=0;
            List<VisualKonfiguration> vkliste = new List<VisualKonfiguration>();
            string funktion;
            foreach (DMXBefehl befehl in befehle)
            {
                kanal = befehl.kanal[0];      
                funktion = "";
                // For each command, every shown source using the channel is collected; a source
                // with anzeigen false is never reached.
                vkliste.Clear();
                foreach (VisualKonfiguration visualkonfig in visualkonfigliste)
                {
                    string kf= KanalFunktion(kanal, visualkonfig);
                    if (visualkonfig.anzeigen && kf!="")
                    {
                        vkliste.Add(visualkonfig);
                        // When several sources match, all of them get the function found for the
                        // last one.
                        funktion = kf;
                    }                    
                }
                foreach (var visualkonfig in vkliste)
                {                   
                    switch (funktion)
                    {
                        case "pan":
                            int x = befehl.wert;                                
                            // The full 16-bit (8-bit) range maps to 0 to pangrad: a value of 32768 with
                            // pangrad 540 gives about 270.
                            visualkonfig.x = x * visualkonfig.pangrad / (visualkonfig.movekanal.ist16bit ? 65535 : 255);
                            BoxAppRun.changeDirection(visualkonfig.id, visualkonfig.x, visualkonfig.y);
                            break;
                        case "tilt":
                            int y = befehl.wert;
                            // Same mapping onto tiltgrad: an 8-bit value of 128 with tiltgrad 270
                            // gives about 135.
                            visualkonfig.y = y * visualkonfig.tiltgrad / (visualkonfig.movekanal.ist16bit ? 65535 : 255);
                            BoxAppRun.changeDirection(visualkonfig.id, visualkonfig.x, visualkonfig.y);
                            break;
                        case "farbe":
                            Color color;
                            // The first range containing the value wins and the loop stops; if no
                            // range contains it, the colour stays and nothing is sent.
                            foreach (FarbeDMXWert element in visualkonfig.farbenwertliste)
                            {
                                if (befehl.wert>=element.wertvon && befehl.wert<=element.wertbis)
                                {
                                    visualkonfig.farbe = element.farbe;
                                    color = Color.FromArgb((int)(visualkonfig.dimmer * 100), visualkonfig.farbe.R, visualkonfig.farbe.G, visualkonfig.farbe.B);
                                    BoxAppRun.changeColor(visualkonfig.id, color);
                                    break;
                                }
                            }
                            break;
                        case "dimmer":                           
                            // Alpha is dimmer × 100, so a value of 255 gives alpha 100 and 128
                            // gives 50. Color.FromArgb throws once alpha passes 255, which a value
                            // of 653 or more reaches.
                            visualkonfig.dimmer =  befehl.wert / 255F;
                            color = Color.FromArgb((int)(visualkonfig.dimmer * 100), visualkonfig.farbe.R, visualkonfig.farbe.G, visualkonfig.farbe.B);
                            BoxAppRun.changeColor(visualkonfig.id, color);
                            break;
                        case "shutter":
                            // Zero stops the strobe, shows the source again and reapplies its
                            // colour at the current dimmer; a nonzero value outside shutterLangsam
                            // to shutterSchnell leaves the strobe as it is.
                            if (befehl.wert==0)
                            {
                                visualkonfig.shutterTimer.Enabled = false;
                                visualkonfig.anzeigen = true;
                                changeColor(visualkonfig.id, Color.FromArgb((int)(visualkonfig.dimmer * 100), visualkonfig.farbe.R, visualkonfig.farbe.G, visualkonfig.farbe.B));
                            }
                            else if(visualkonfig.shutterLangsam<=befehl.wert && befehl.wert<=visualkonfig.shutterSchnell)
                            {
                                // The source holds a reference to this instance before its timer
                                // starts.
                                visualkonfig.dmxVisual = this;
                                // The interval is 1000 divided by the strobe frequency.
                                // Frequencies 1 and 10, range 10 to 250 and value 130 give 1 + (130
                                // − 10) × 9 / 240 = 5.5 Hz, about 181 ms. A frequency of 0 Hz gives
                                // no interval and leaves the strobe as it is.
                                double frequenz = visualkonfig.shutterFrequenzLangsam + (double)(befehl.wert - visualkonfig.shutterLangsam) * (visualkonfig.shutterFrequenzSchnell - visualkonfig.shutterFrequenzLangsam) / (visualkonfig.shutterSchnell - visualkonfig.shutterLangsam);
                                if (frequenz > 0)
                                {
                                    visualkonfig.shutterTimer.Interval = (int)(1000D / frequenz);
                                    visualkonfig.shutterZeit = visualkonfig.shutterTimer.Interval;
                                    visualkonfig.shutterTimer.Enabled = true;
                                }
                            }
                            break;
                        // Red, green and blue each store their component and save the mix as
                        // farbe, so later dimmer and shutter steps keep it; a component above 255
                        // makes Color.FromArgb throw.
                        case "rot":
                            visualkonfig.rot = befehl.wert;
                            color = Color.FromArgb((int)(visualkonfig.dimmer * 100), visualkonfig.rot, visualkonfig.gruen, visualkonfig.blau);
                            visualkonfig.farbe = color;
                            BoxAppRun.changeColor(visualkonfig.id, color);
                            break;
                        case "gruen":
                            visualkonfig.gruen = befehl.wert;
                            color = Color.FromArgb((int)(visualkonfig.dimmer * 100), visualkonfig.rot, visualkonfig.gruen, visualkonfig.blau);
                            visualkonfig.farbe = color;
                            BoxAppRun.changeColor(visualkonfig.id, color);
                            break;
                        case "blau":
                            visualkonfig.blau = befehl.wert;
                            color = Color.FromArgb((int)(visualkonfig.dimmer * 100), visualkonfig.rot, visualkonfig.gruen, visualkonfig.blau);
                            visualkonfig.farbe = color;
                            BoxAppRun.changeColor(visualkonfig.id, color);
                            break;
                    }                    
                }                
            }
            return true;
        }

        /// <summary>
        /// Returns what a channel does for one source (pan, tilt, rot, gruen, blau, farbe, dimmer
        /// or shutter), or empty text if no element of the source holds it. Elements are checked in
        /// the order added below, and the first match wins.
        /// </summary>
        private string KanalFunktion(int kanal, VisualKonfiguration vk)
        {
            List<DMXElement> el = new List<DMXElement>();
            Add(el, vk.movekanal);
            Add(el, vk.movekanal);
            Add(el, vk.farbekanal);
            Add(el, vk.dimmerkanal);
            if (vk.rgbKanal!=null)
            {
                Add(el, vk.rgbKanal.rotkanal);
                Add(el, vk.rgbKanal.gruenkanal);
                Add(el, vk.rgbKanal.blaukanal);
            }
            Add(el, vk.shutterkanal);
            foreach (DMXElement element in el)
            {
                if (element!=null)
                    switch (element.gui)
                {                  
                    // A 16-bit mirror answers on either byte of the pan pair or of the tilt pair;
                    // an 8-bit one only on the first byte of each.
                    case "Spiegel":
                        if (element.ist16bit)
                        {
                            if (element.getKanal("1-1") == kanal || element.getKanal("1-2") == kanal)                            
                                return "pan";                            
                            
                            if (element.getKanal("2-1") == kanal || element.getKanal("2-2") == kanal)                                                            
                                return "tilt";                            
                        }
                        else
                        {
                            if (element.getKanal("1-1") == kanal) 
                                return "pan";
                            if (element.getKanal("2-1") == kanal)
                                return "tilt";
                        }
                        break;
                    // An element whose gui is Farbe is read as this triple, even when it sits in
                    // farbekanal.
                    case "Farbe":
                        // Red, green and blue on the channels "1-1", "2-1" and "3-1".
                        if (element.getKanal("1-1") == kanal)
                            return "rot";
                        if (element.getKanal("2-1") == kanal)
                            return "gruen";
                        if (element.getKanal("3-1") == kanal)
                            return "blau";
                        break;
                    default:
                        // Other elements answer only on channel 1-1 and are named by which field
                        // of the source holds them; an element in none of these fields gives no
                        // match.
                        if (element.getKanal("1-1")==kanal)
                        {
                            if (element == vk.farbekanal) return "farbe";
                            else if (element == vk.dimmerkanal) return "dimmer";
                            else if (vk.rgbKanal!=null && element == vk.rgbKanal.rotkanal) return "rot";
                            else if (vk.rgbKanal != null && element == vk.rgbKanal.gruenkanal) return "gruen";
                            else if (vk.rgbKanal != null && element == vk.rgbKanal.blaukanal) return "blau";
                            else if (element == vk.shutterkanal) return "shutter";    
                        }
                        break;
                }                
            }
            return "";
        }
        private void Add(List<DMXElement> el, DMXElement dMXElement)
        {
            // Channel kinds a source lacks stay null and are left out.
            if (dMXElement != null) el.Add(dMXElement);
        }
        #endregion

        internal void stop3D()
        {
            // Every shutter timer is switched off before the thread is aborted; the thread must
            // have been set by start, since it is not checked for null.
            BoxAppRun.stop();
            foreach (VisualKonfiguration visualkonfig in visualkonfigliste)
                visualkonfig.shutterTimer.Enabled = false;
            this.thread.Abort();            
        }

        public void loescheLichtquellen()
        {
            BoxAppRun.loescheLichter();
        }

        public void changeColor(int id, Color farbe)
        {
            BoxAppRun.changeColor(id, farbe);
        }

        internal void setOptionen(Color farbeKachel1, Color farbeKachel2, Color farbeHintergrund)
        {
            BoxAppRun.setOptionen(farbeKachel1, farbeKachel2, farbeHintergrund);
        }
    }
}
