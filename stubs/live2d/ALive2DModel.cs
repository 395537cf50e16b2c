// Stand-in for Live2D's model: no rendering, only the model's parameters and part opacities by id,
// which the framework's motions, pose and physics set.
using System.Collections.Generic;

namespace live2d
{
    public class ALive2DModel
    {
        private readonly Dictionary<string, float> param = new Dictionary<string, float>();
        private readonly Dictionary<string, float> partsOpacity = new Dictionary<string, float>();

        /// <summary>A parameter never set is 0.</summary>
        public float getParamFloat(string id)
        {
            float value;
            return param.TryGetValue(id, out value) ? value : 0f;
        }

        public void setParamFloat(string id, float value)
        {
            param[id] = value;
        }

        /// <summary>A part never set is drawn fully: 1.</summary>
        public float getPartsOpacity(string id)
        {
            float value;
            return partsOpacity.TryGetValue(id, out value) ? value : 1f;
        }

        public void setPartsOpacity(string id, float value)
        {
            partsOpacity[id] = value;
        }
    }
}
