using System;
using LuaInterface;
using UnityEngine;
using Xunit;

public class BinderTests : IDisposable
{
    private TestHost host = new TestHost();
    private LuaState lua = new LuaState();

    public BinderTests()
    {
        lua.BeginModule(null);
        UIWidgetWrap.Register(lua);
        NGUIToolsWrap.Register(lua);
        lua.BeginModule("UnityEngine");
        UnityEngine_GameObjectWrap.Register(lua);
        lua.BeginModule("UI");
        UnityEngine_UI_TextWrap.Register(lua);
        lua.EndModule();
        lua.EndModule();
        lua.BeginModule("UIWidget");
        UIWidget_PivotWrap.Register(lua);
        lua.EndModule();
        lua.BeginModule("System");
        System_DateTimeWrap.Register(lua);
        lua.EndModule();
        lua.EndModule();
    }

    public void Dispose()
    {
        lua.Dispose();
        host.Dispose();
    }

    [Fact]
    public void EngineWraps_GiveClassTablesAtTheirPathsAndEnumValues()
    {
        UnityEngine.UI.Text text = new GameObject("label").AddComponent<UnityEngine.UI.Text>();
        lua.DoString("function kinds(t, d) return getmetatable(t) == UnityEngine.UI.Text, tostring(d), type(NGUITools), UIWidget.Pivot.TopLeft, UIWidget.Pivot.Center end");

        object[] r = lua.GetFunction("kinds").Call(text, new DateTime(2020, 5, 17));
        Assert.Equal(new object[] { true, new DateTime(2020, 5, 17).ToString(), "table", 1.0, 0.0 }, r);
        Assert.NotNull(lua.GetFunction("UnityEngine.GameObject.__tostring"));
        Assert.NotNull(lua.GetFunction("UIWidget.__eq"));
    }

    [Fact]
    public void UnityObjectWrap_EqCountsADestroyedObjectAsNil()
    {
        GameObject a = new GameObject("a");
        GameObject b = new GameObject("b");
        lua.DoString(@"
            function hold(x, y) a, b = x, y end
            function check()
                local ok, err = pcall(UnityEngine.GameObject.__eq, a)
                return a == b, UnityEngine.GameObject.__eq(a, nil), tostring(a), err
            end");
        lua.GetFunction("hold").Call(a, b);
        LuaFunction check = lua.GetFunction("check");

        Assert.Equal(new object[] { false, false, "a (UnityEngine.GameObject)" }, check.Call()[0..3]);
        UnityEngine.Object.DestroyImmediate(a);
        UnityEngine.Object.DestroyImmediate(b);
        Assert.Equal(new object[] { true, true, "null", "wrong number of arguments: 2 expected, got 1" }, check.Call());
    }
}
