using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    ///     Ein Ablauf: Zeitleiste mit DMXInstanzen und optional Musik. Die ComboBox der Abläufe zeigt ihn über ToString an.
    /// </summary>
    public class Ablauf
    {
        /// <summary>
        ///     Name des Ablaufs.
        /// </summary>
        public string Name = "";

        /// <summary>
        ///     DMX Befehle je Zeitschritt (100 ms je Schritt); wird vor jedem Abspielen neu berechnet.
        /// </summary>
        public List<DMXBefehl>[] dmxwerte;

        /// <summary>
        ///     Pfad der Musikdatei, leer wenn der Ablauf keine Musik hat.
        /// </summary>
        public string musik = "";

        /// <summary>
        ///     Informationstext zum Ablauf.
        /// </summary>
        public string info = "";

        /// <summary>
        ///     Defaultwerte vor dem Abspielen senden.
        /// </summary>
        public bool defaultset = false;

        /// <summary>
        ///     Endwerte beim Stoppen senden.
        /// </summary>
        public bool endeset = false;

        /// <summary>
        ///     Zeitleiste des Ablaufs; ihre Controls sind die DMXInstanzen.
        /// </summary>
        public PictureBox pbAblauf;

        public Ablauf()
        {
            this.pbAblauf = new PictureBox();
            this.pbAblauf.BackColor = Color.AliceBlue;
        }

        /// <summary>
        ///     MCI Alias der Musik, aus dem Namen gebildet; MCI Aliase dürfen keine Leerzeichen enthalten.
        /// </summary>
        public string MusikVideodatei
        {
            get { return "Ablauf_" + Regex.Replace(this.Name, "[^A-Za-z0-9]", "_"); }
        }

        /// <summary>
        ///     Zeichnet die ganze Zeitleiste neu.
        /// </summary>
        public void pbInvalidate()
        {
            this.pbAblauf.Invalidate();
        }

        /// <summary>
        ///     Zeichnet einen Bereich der Zeitleiste neu.
        /// </summary>
        public void pbInvalidate(Rectangle bereich)
        {
            this.pbAblauf.Invalidate(bereich);
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
