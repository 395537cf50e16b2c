// Stand-in for Live2D's motion: it plays for its duration and holds its parameters at the values
// it names while it plays.
using System.Collections.Generic;

namespace live2d
{
    public class AMotion
    {
        /// <summary>Seconds the motion plays.</summary>
        public float duration;
        public Dictionary<string, float> param = new Dictionary<string, float>();
    }
}
