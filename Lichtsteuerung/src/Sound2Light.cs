using System.Collections.Generic;

namespace Lichtsteuerung
{
    /// <summary>
    /// Keeps every block (DMXInstanz) built with a main form. Nothing in the program analyses sound
    /// yet, so the list is only collected.
    /// </summary>
    public class Sound2Light
    {
        public List<DMXInstanz> instanzen = new List<DMXInstanz>();

        public void addInstanz(DMXInstanz instanz)
        {
            instanzen.Add(instanz);
        }
    }
}
