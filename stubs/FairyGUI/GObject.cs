// Stand-in for the FairyGUI UI library: named objects with a position, a size and visibility,
// and components that hold named children.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class GObject
    {
        public string name;
        public Vector2 position;
        public Vector2 size;
        public bool visible = true;
    }

    public class GComponent : GObject
    {
        private readonly List<GObject> children = new List<GObject>();

        public GObject AddChild(GObject child)
        {
            children.Add(child);
            return child;
        }

        /// <summary>The first child of that name, or null.</summary>
        public GObject GetChild(string name)
        {
            return children.Find(c => c.name == name);
        }
    }
}
