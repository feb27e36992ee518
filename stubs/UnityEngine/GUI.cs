// A stand-in for the Unity engine's API (not a renderer): a label's text is printed when it changes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
    }

    public static class GUI
    {
        /// <summary>The text of each label, in the order they are drawn in a frame.</summary>
        public static readonly List<string> labels = new List<string>();
        internal static int drawn;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            if (drawn == labels.Count)
                labels.Add(null);
            if (labels[drawn] != text)
                Console.WriteLine(text);
            labels[drawn++] = text;
        }
    }
}
