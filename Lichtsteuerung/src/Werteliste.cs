using System.Collections.Generic;

namespace Lichtsteuerung
{
    /// <summary>
    /// Dropdown values that apply while the function this element depends on stands between von
    /// and bis.
    /// </summary>
    public class Werteliste
    {
        public int von = 0;
        public int bis = 0;
        public List<DMXWert> dmxwerte = new List<DMXWert>();
    }
}
