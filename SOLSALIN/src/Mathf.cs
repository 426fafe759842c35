/*
 * Wraps System.Math for float callers: the argument widens to double and the result narrows back
 * to float.
 */
using System;

namespace SOLSALIN
{
    /// <summary>
    /// Winkelfunktionen in float.
    /// </summary>
    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }
    }
}
