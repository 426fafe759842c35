/*
 * A mutable holder for one string, starting empty.
 */
using System;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    class StringKlasse
    {
        public String Text = "";
        public StringKlasse() { }
    }
}
