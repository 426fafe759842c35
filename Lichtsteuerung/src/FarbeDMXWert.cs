using System.Drawing;

namespace Lichtsteuerung
{
    /// <summary>
    /// Farbe, die ein Farbkanal im Wertebereich wertvon..wertbis zeigt.
    /// </summary>
    public class FarbeDMXWert
    {
        public int wertvon, wertbis;
        public Color farbe = Color.White;

        public override string ToString()
        {
            return wertvon + " - " + wertbis + ": " + farbe.R + "," + farbe.G + "," + farbe.B;
        }
    }
}
