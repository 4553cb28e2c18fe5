/*
 * Tests that LuaBinder.Bind puts each wrapped class into a Lua state under its dotted path, leaves
 * some types to be loaded only when a script first reaches them, and adds delegate constructor
 * functions whose results C# can call. Each test gets a fresh TestHost and a freshly bound
 * LuaState, and Dispose closes the Lua state before the host.
 */
using System;
using FriendPokerDelegates;
using LuaInterface;
using Telvirex.Net;
using UnityEngine;
using Xunit;

public class BinderTests : IDisposable
{
    private TestHost host = new TestHost();
    private LuaState lua = new LuaState();

    public BinderTests()
    {
        LuaBinder.Bind(lua);
    }

    public void Dispose()
    {
        lua.Dispose();
        host.Dispose();
    }

    [Fact]
    public void Bind_PlacesEachClassTableAtItsPathAndLoadsPreloadedTypesOnFirstUse()
    {
        // The host's captured log shows that Bind ran to its timing report.
        Assert.True(host.Logged("Register lua type cost time"));
        // rawget reads UnityEngine's table without metamethods, so a nil there shows Rigidbody was
        // not yet in place; the ordinary index then loads it as a table.
        object[] r = lua.DoString(@"
            local t = { UITools, PokerConst, UnityEngine.GameObject, UnityEngine.UI.Text, Telvirex.Net.TcpClient,
                System.Globalization.DateTimeFormatInfo, UIWidget.Pivot }
            local kinds = {}
            for i = 1, 7 do kinds[i] = type(t[i]) end
            local before = rawget(UnityEngine, 'Rigidbody')
            return table.concat(kinds, ' '), UIWidget.Pivot.Center, type(UnityEngine.Camera.CameraCallback),
                before, type(UnityEngine.Rigidbody)");
        Assert.Equal("table table table table table table table", r[0]);
        // Enum values come back as Lua numbers, so Center arrives as the double 0.0.
        Assert.Equal(0.0, r[1]);
        Assert.Equal("function", r[2]);
        Assert.Null(r[3]);
        Assert.Equal("table", r[4]);
        lua.DoString("function isBody(x) return getmetatable(x) == UnityEngine.Rigidbody end");
        // A Rigidbody pushed from C# carries the same metatable that the lazy load created.
        Assert.Equal(true, lua.GetFunction("isBody").Call(new GameObject("body").AddComponent<Rigidbody>())[0]);
    }

    [Fact]
    public void DelegateConstructors_MakeDelegatesThatCSharpCalls()
    {
        // MultiArgsDelegate's constructor wants a function and a table for self; passing 5 fails,
        // and pcall turns the failure into ok = false and a message.
        object[] r = lua.DoString(@"
            got = {}
            local me = { name = 'me' }
            local ok, err = pcall(FriendPokerDelegates.MultiArgsDelegate, function() end, 5)
            return System.Action_string(function(s) got[#got + 1] = s end),
                FriendPokerDelegates.MultiArgsDelegate(function(self, evt, x) got[#got + 1] = self.name .. evt .. x end, me),
                Telvirex.Net.TcpInputDelegate(function(p) got[#got + 1] = p.CommandID end), ok, err");
        ((Action<string>)r[0])("str");
        ((MultiArgsDelegate)r[1])("Evt", 7);
        ((TcpInputDelegate)r[2])(new InputPacket(new Packet(42, new byte[] { 1 }).ToBytes(), 1));
        // The packet's CommandID 42 reaches Lua and comes back as a double.
        Assert.Equal(new object[] { "str", "meEvt7", 42.0 }, lua.DoString("return got[1], got[2], got[3]"));
        Assert.Equal(false, r[3]);
        Assert.Contains("table expected", (string)r[4]);
    }
}
