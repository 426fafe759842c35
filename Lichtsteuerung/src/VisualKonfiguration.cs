/*
 * Holds one device's display settings together with its current position, colour and dimmer, and
 * derives bar segments from a whole bar. A segment is made with copy, which carries over the
 * current state and then calls aktualisieren to take the bar's settings and compute the segment's
 * width and centre in space from barAbschnittnummer. Each instance owns a System.Timers.Timer
 * whose ticks alternately hide and show the light through dmxVisual.changeColor. The RGB channels
 * sit in a private list reached only through the resize, add and get methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;

namespace Lichtsteuerung
{
    /// <summary>
    /// Einstellungen eines Geräts für die visuelle Darstellung (DMXVisual).
    /// </summary>
    public class VisualKonfiguration
    {
        public int id;
        public string geraetetyp = "Spot";
        public bool anzeigen = false;
        public float posx = 0, posy = 0, posz = 0;
        public float winkel = 10;
        public float startPan = 0, startTilt = 0;
        public int pangrad = 0, tiltgrad = 0;

        // Bar
        public float breiteBar = 1;
        public int anzahlAbschnitte = 1;
        public int barAbschnittnummer = 0;
        public List<VisualKonfiguration> vks = new List<VisualKonfiguration>();
        public RGBKanal rgbKanal = null;
        private List<RGBKanal> rgbKanaele = new List<RGBKanal>();

        // Kanäle; die ids kommen aus der Konfigurationsdatei, -1 = kein Kanal
        public DMXElement movekanal, farbekanal, dimmerkanal, shutterkanal;
        public int moveid = -1, farbeid = -1, dimmerid = -1, shutterid = -1;

        public List<FarbeDMXWert> farbenwertliste = new List<FarbeDMXWert>();

        // aktueller Zustand
        public float x = 0, y = 0;
        public Color farbe = Color.White;
        public float dimmer = 1;
        public int rot = 0, gruen = 0, blau = 0;

        // Shutter
        public int shutterLangsam = 0, shutterSchnell = 0;
        public int shutterFrequenzLangsam = 0, shutterFrequenzSchnell = 0;
        /// <summary>
        /// Starts stopped; the handler hooked in the constructor toggles the light only while the
        /// timer is enabled.
        /// </summary>
        public Timer shutterTimer = new Timer();
        public double shutterZeit = 0;
        public DMXVisual dmxVisual;
        /// <summary>
        /// Toggle state kept between ticks; true means the last tick drew the light with alpha 0.
        /// </summary>
        private bool shutterAus = false;

        public VisualKonfiguration(DMXVisual dmxVisual)
        {
            this.dmxVisual = dmxVisual;
            // System.Timers.Timer, weil SendData auch aus dem Thread einer Szene kommt.
            shutterTimer.Elapsed += shutterTimer_Elapsed;
        }

        // Strobe: Licht abwechselnd aus- und einblenden
        private void shutterTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Without a display a tick does nothing and leaves shutterAus unchanged.
            if (dmxVisual == null) return;
            // Ein Tick nach dem Ausschalten zeigt das Licht wieder.
            shutterAus = shutterTimer.Enabled && !shutterAus;
            // Alpha follows dimmer on a 0..100 scale, not 0..255: dimmer 1 gives alpha 100 and
            // dimmer 0.5 gives 50, while the RGB part stays as stored in farbe.
            int alpha = shutterAus ? 0 : (int)(dimmer * 100);
            dmxVisual.changeColor(id, Color.FromArgb(alpha, farbe.R, farbe.G, farbe.B));
        }

        /// <summary>
        /// Eigene Einstellungen für einen Barabschnitt, mit eigenem Timer.
        /// </summary>
        public VisualKonfiguration copy()
        {
            // The copy shares dmxVisual and gets its own stopped timer; vks and the RGB channel
            // list start empty rather than copied.
            VisualKonfiguration vk = new VisualKonfiguration(dmxVisual);
            vk.id = id;
            vk.breiteBar = breiteBar;
            vk.anzahlAbschnitte = anzahlAbschnitte;
            vk.barAbschnittnummer = barAbschnittnummer;
            vk.rgbKanal = rgbKanal;
            // A new list holding the same entries, so adding or removing entries on one side
            // leaves the other list as it was.
            vk.farbenwertliste = new List<FarbeDMXWert>(farbenwertliste);
            vk.x = x;
            vk.y = y;
            vk.farbe = farbe;
            vk.dimmer = dimmer;
            vk.rot = rot;
            vk.gruen = gruen;
            vk.blau = blau;
            // Takes the bar settings from this object and computes width and position for segment
            // barAbschnittnummer; for example, width 2 in 4 segments gives breiteBar 0.5.
            vk.aktualisieren(this);
            // Sets the width back to the whole bar's width after aktualisieren divided it, while
            // posx, posy and posz keep the segment's centre.
            vk.breiteBar = breiteBar;
            return vk;
        }

        /// <summary>
        /// Ein Barabschnitt übernimmt die Einstellungen der Bar und seinen Platz entlang der Bar.
        /// </summary>
        public void aktualisieren(VisualKonfiguration parent)
        {
            geraetetyp = parent.geraetetyp;
            anzeigen = parent.anzeigen;
            winkel = parent.winkel;
            startPan = parent.startPan;
            startTilt = parent.startTilt;
            pangrad = parent.pangrad;
            tiltgrad = parent.tiltgrad;
            movekanal = parent.movekanal;
            farbekanal = parent.farbekanal;
            dimmerkanal = parent.dimmerkanal;
            shutterkanal = parent.shutterkanal;
            moveid = parent.moveid;
            farbeid = parent.farbeid;
            dimmerid = parent.dimmerid;
            shutterid = parent.shutterid;
            shutterLangsam = parent.shutterLangsam;
            shutterSchnell = parent.shutterSchnell;
            shutterFrequenzLangsam = parent.shutterFrequenzLangsam;
            shutterFrequenzSchnell = parent.shutterFrequenzSchnell;
            // A zero or negative segment count counts as one, so the division below never divides
            // by zero.
            int anzahl = Math.Max(1, parent.anzahlAbschnitte);
            breiteBar = parent.breiteBar / anzahl;
            // Mitte des Abschnitts auf der Bar, gedreht wie die Bar in Lichtquelle (erst um z, dann um y)
            float versatz = -parent.breiteBar / 2 + (barAbschnittnummer + 0.5f) * breiteBar;
            // Elevation is the start tilt minus half the tilt range, in radians; dividing the int
            // tiltgrad by 2F keeps the half degree, so 45 gives 22.5.
            double hoehe = (parent.startTilt - parent.tiltgrad / 2F) * Math.PI / 180;
            double boden = parent.startPan * Math.PI / 180;
            // Worked case: bar width 2, four segments, segment 1, with startTilt, tiltgrad and
            // startPan all 0, gives breiteBar 0.5 and versatz -1 + 1.5 * 0.5 = -0.25, so the
            // segment sits 0.25 below the bar's x with y and z unchanged.
            posx = parent.posx + (float)(versatz * Math.Cos(hoehe) * Math.Cos(boden));
            posy = parent.posy + (float)(versatz * Math.Sin(hoehe));
            posz = parent.posz + (float)(versatz * Math.Cos(hoehe) * Math.Sin(boden));
        }

        /// <summary>
        /// RGB-Kanäle des Abschnitts i (ab 0), null wenn es ihn nicht gibt.
        /// </summary>
        public RGBKanal getRGBKanal(int i)
        {
            if (i < 0 || i >= rgbKanaele.Count) return null;
            return rgbKanaele[i];
        }

        public void setAnzahlRGBKanaele(int n)
        {
            // Grows by appending new RGBKanal objects and shrinks by dropping from the end, so
            // entries below n keep their identity; n 0 empties the list, and a negative n makes
            // RemoveRange throw.
            while (rgbKanaele.Count < n)
            {
                rgbKanaele.Add(new RGBKanal());
            }
            if (rgbKanaele.Count > n)
            {
                rgbKanaele.RemoveRange(n, rgbKanaele.Count - n);
            }
        }

        public void AddRGBKanal(RGBKanal rgbKanal)
        {
            // Appends without checks, so the same object or null can be added, and getRGBKanal
            // then reaches it by index.
            rgbKanaele.Add(rgbKanal);
        }

        public List<RGBKanal> getKanaele()
        {
            // Returns the live list, not a copy, so a caller's changes show up in getRGBKanal and
            // setAnzahlRGBKanaele.
            return rgbKanaele;
        }
    }
}
