// Stand-in for SlimDX.Color4 (SlimDX, the managed DirectX wrapper the renderer used): a colour as
// four floats 0..1, made from System.Drawing.Color by explicit conversion as Lichtquelle.cs does.
namespace SlimDX
{
    public struct Color4
    {
        public float Alpha;
        public float Red;
        public float Green;
        public float Blue;

        public static explicit operator Color4(System.Drawing.Color color)
        {
            Color4 c = new Color4();
            c.Alpha = color.A / 255f;
            c.Red = color.R / 255f;
            c.Green = color.G / 255f;
            c.Blue = color.B / 255f;
            return c;
        }
    }
}
