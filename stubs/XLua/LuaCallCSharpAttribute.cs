// Stand-in for xLua's code-generation attribute, which marks types for Lua wrappers.
using System;

namespace XLua
{
    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    public class LuaCallCSharpAttribute : Attribute
    {
        public GenFlag Flag;

        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
            Flag = flag;
        }
    }
}
