/*
 * Defines an abstract base for tree-view nodes that carry public, mutable settings fields with
 * defaults, and leaves each subclass to supply its own default DMX commands through
 * getDefaultCommand.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    public abstract class DMXObject : TreeNode     
    {
        //Properties           
        public string guiPanelName = "";
        public int guiLeft = 0;
        public int guiTop = 0;
        public int id = 0;
        public string ausrichtung = "Vertikal";
        public string gui = "";
        public byte dmxdefault = 0;
        public byte buttonnormalwert = 0;
        public byte buttongeklicktwert = 0;
        public bool relativ = false;
        public bool xy = false;
        public bool xinvert=false;
        public bool yinvert=false;
        public bool langsam =false;
        public bool ist16bit=false;
        public bool istAufGui = false;
        /// <summary>
        /// muster and wertelisteliste start as empty lists, but dropdownwerte, bilder and
        /// tabellenbilder stay null until assigned, so check those for null before use.
        /// </summary>
        public List<Muster> muster = new List<Muster>();
        public List<Werteliste> wertelisteliste = new List<Werteliste>();
        public string kuerzel= "";
        public Appearance ButtonAppearance;
        public ArrayList dropdownwerte;
        public List<DMXBild> bilder;
        public List<Tabellenbild> tabellenbilder;
        public int abhaengigeID;
        public bool abhaengig;
        public bool abhaengigBilder;
        public int spalten;
        public int zeilen;
        
        /// <summary>
        /// Returns an IEnumerable, so an implementation may yield commands lazily; callers that
        /// need a list must materialise it.
        /// </summary>
        public abstract IEnumerable<DMXBefehl> getDefaultCommand();

    }
}
