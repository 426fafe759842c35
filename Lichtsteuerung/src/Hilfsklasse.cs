/*
 * Plain data holder with a public int array and string, no logic.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Lichtsteuerung
{
    class Hilfsklasse
    {
/// <summary>
/// Stays null until a caller assigns it; the constructor leaves it unset.
/// </summary>
public int[] kanalnummern;
        public string spez = "";
        public Hilfsklasse() {}
}
}
