// Stand-in for the Facebook SDK example console's base behaviour: its buttons are the engine's
// immediate-mode GUI buttons.
using UnityEngine;

namespace Facebook.Unity.Example
{
    internal class ConsoleBase : MonoBehaviour
    {
        protected bool Button(string label)
        {
            return GUILayout.Button(label);
        }
    }
}
