namespace LuaFramework
{
    // Named only by LuaBinder: no C# caller gives it any member.
    public class LuaHelper
    {
    }
}
