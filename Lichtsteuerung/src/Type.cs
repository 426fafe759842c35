/*
 * Declares Befehlsart, the kind of each DMXBefehl; the shown code only uses normal.
 */
using System;

namespace Lichtsteuerung
{
    public class Type
    {

        public enum Befehlsart { normal, hoch, runter };
    }
}
