// Stand-in for xLua's code-generation attribute that marks the delegate types Lua functions become.
using System;

namespace XLua
{
    public class CSharpCallLuaAttribute : Attribute
    {
    }
}
