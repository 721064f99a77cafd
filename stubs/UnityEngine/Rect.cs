// Stand-in for UnityEngine.Rect (Unity engine; not on any registry).
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        /// <summary>
        /// A negative width or height gives x or y here, unlike Unity, where xMax is always x +
        /// width and yMax always y + height.
        /// </summary>
        public float xMax => Math.Max(x, x + width);
        public float yMax => Math.Max(y, y + height);

        public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
    }
}
