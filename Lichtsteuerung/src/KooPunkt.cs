namespace Lichtsteuerung
{
    /// <summary>
    /// Corner point of an element, in pixels.
    /// </summary>
    public class KooPunkt
    {
        public int X = 0;
        public int Y = 0;

        public KooPunkt(int px, int py)
        {
            this.X = px;
            this.Y = py;
        }
    }
}
