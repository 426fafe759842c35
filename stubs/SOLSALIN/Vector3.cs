// Stand-in for SlimDX.Vector3 (SlimDX, the managed DirectX wrapper the renderer used): only the
// three components and the constructor that Lichtquelle.cs uses.
namespace SlimDX
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
