using System.Drawing;

namespace Lichtsteuerung
{
    /// <summary>
    /// Picture in the cell zeile/spalte (1-based) of a table control. A click on it sends dmx1 on
    /// the first and dmx2 on the second channel of the element.
    /// </summary>
    public class Tabellenbild
    {
        public int zeile = 0;
        public int spalte = 0;
        public int dmx1 = 0;
        public int dmx2 = 0;
        public string name = "";
        public Image bild = null;
    }
}
