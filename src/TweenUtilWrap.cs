using LuaInterface;

public class TweenUtilWrap
{
	public static void Register(LuaState L)
	{
		// Only __tostring is registered; no members of TweenUtil are exposed to Lua here.
		L.BeginClass(typeof(TweenUtil), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
