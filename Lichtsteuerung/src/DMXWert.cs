/*
 * A named DMX value range from von to bis, each 0 to 255. ToString gives, for example, "Dimmer 0
 * bis 255", and Copy returns a separate object with the same three values.
 */
namespace Lichtsteuerung
{
    public class DMXWert
    {
        public string name;
        public byte von, bis;

        public DMXWert(string pname, byte pvon, byte pbis)
        {
            this.name = pname;
            this.von = pvon;
            this.bis = pbis;
        }

        public override string ToString()
        {
            return this.name + " " + this.von + " bis " + this.bis;
        }

        internal DMXWert Copy()
        {
            return new DMXWert(this.name, this.von, this.bis);
        }
    }
}
