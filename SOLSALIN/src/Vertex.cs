using SlimDX;

namespace SOLSALIN
{
    /// <summary>
    /// Ein Punkt im Buffer: Position und Farbe.
    /// </summary>
    public struct Vertex
    {
        public Vector3 Pos;
        public Color4 Color;

        public Vertex(Vector3 pos, Color4 color)
        {
            Pos = pos;
            Color = color;
        }
    }
}
