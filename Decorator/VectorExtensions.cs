/*
 * Keeps a Vector3's x and y as a Vector2 and drops z.
 */
using UnityEngine;

namespace Decorator
{
    public static class VectorExtensions
    {
        public static Vector2 ToVector2(this Vector3 vector)
        {
            return new Vector2(vector.x, vector.y);
        }
    }
}
