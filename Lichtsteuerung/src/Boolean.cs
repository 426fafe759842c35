/*
 * Pairs a flag with a result text that starts empty.
 */
using System;

namespace Lichtsteuerung
{
    public class Boolean
    {
        public bool wert;
        public String ergebnis="";
    }
}
