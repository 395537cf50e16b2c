/*
 * Pushes LeanTweenType and TweenAction values onto the Lua state L through the generic Push.
 */
using System;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushLeanTweenType(IntPtr L, LeanTweenType val)
        {
            Push(L, val);
        }

        public void PushTweenAction(IntPtr L, TweenAction val)
        {
            Push(L, val);
        }
    }
}
