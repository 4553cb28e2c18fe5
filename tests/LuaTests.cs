/*
 * Exercises generated Lua bindings for a MonoBehaviour follower, for DateTimeFormatInfo and for
 * the delegate factory, each through a fresh LuaState. The constructor points UnityHost at a
 * unique temp folder, starts the state and registers the wraps, and Dispose tears both down, so no
 * test sees globals left by another. Tests run Lua source with DoString, call Lua functions from
 * C# and compare what comes back; Lua numbers return as double, hence expected values such as 5.0.
 */
using System;
using System.IO;
using FriendPokerDelegates;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaTests : IDisposable
{
    private string dir;
    private LuaState lua;

    public LuaTests()
    {
        dir = Path.Combine(Path.GetTempPath(), "luatests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        UnityHost.Reset(dir, dir + "/persistent", dir + "/cache");
        lua = new LuaState();
        lua.Start();
        // BeginModule(null) opens the global table, so TestFollow becomes a global while
        // DateTimeFormatInfo lands under System.Globalization; each EndModule closes the innermost
        // open module, so the three ends must match the three begins.
        lua.BeginModule(null);
        TestFollowWrap.Register(lua);
        lua.BeginModule("System");
        lua.BeginModule("Globalization");
        System_Globalization_DateTimeFormatInfoWrap.Register(lua);
        lua.EndModule();
        lua.EndModule();
        lua.EndModule();
    }

    public void Dispose()
    {
        lua.Dispose();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void TestFollowWrap_LuaSetsAimAndOffsetAndTheObjectFollows()
    {
        GameObject parent = new GameObject("parent");
        parent.transform.position = new Vector3(10, 0, 0);
        GameObject target = new GameObject("target");
        target.transform.SetParent(parent.transform);
        target.transform.localPosition = new Vector3(1, 2, 3);
        TestFollow follow = new GameObject("follower").AddComponent<TestFollow>();
        lua.DoString(@"
            function setup(f, aim)
                f.aim = aim
                f.offset = {x = 0, y = 5, z = 0}
                return f.aim == aim, f.offset.y, tostring(f)
            end");

        // The target's world position is the parent's (10,0,0) plus its local (1,2,3), that is
        // (11,2,3); the asserts expect the follower there right after setup, with the (0,5,0)
        // offset showing only after one simulated 0.1 second frame, giving (11,7,3).
        object[] r = lua.GetFunction("setup").Call(follow, target.transform);
        Assert.Equal(new object[] { true, 5.0, follow.ToString() }, r);
        Assert.Same(target.transform, follow.aim);
        Assert.Equal(new Vector3(11, 2, 3), follow.transform.position);
        UnityHost.Frame(0.1f);
        Assert.Equal(new Vector3(11, 7, 3), follow.transform.position);
    }

    [Fact]
    public void TestFollowWrap_ErrorsReachPcallWithTheWrapsMessage()
    {
        TestFollow follow = new GameObject("follower").AddComponent<TestFollow>();
        lua.DoString(@"
            function try(f, ...)
                local ok, err = pcall(f, ...)
                return err
            end
            function hold(x) f = x end
            function check(go)
                return try(function() f.aim = go end), try(function() return f.speed end), try(function() return f.aim end)
            end");
        // hold stores the component in the Lua global f, which check's closures read on each call,
        // even after the component is destroyed.
        lua.GetFunction("hold").Call(follow);
        LuaFunction check = lua.GetFunction("check");

        // try returns only pcall's error value, so the three results are a type error for a
        // GameObject given where a Transform is needed, a missing-member error for speed, and nil
        // for the successful read of aim.
        object[] r = check.Call(follow.gameObject);
        Assert.Equal("bad argument #2 (UnityEngine.Transform expected, got UnityEngine.GameObject)", r[0]);
        Assert.Contains("field or property speed does not exist in TestFollow", (string)r[1]);
        Assert.Null(r[2]);
        UnityEngine.Object.DestroyImmediate(follow);
        // After DestroyImmediate the destroyed component in f is indexed as if it were nil;
        // wrapping null in an array passes one nil argument rather than a null argument array.
        r = check.Call(new object[] { null });
        Assert.Equal("attempt to index aim on a nil value", r[0]);
        Assert.Equal("attempt to index aim on a nil value", r[2]);
    }

    [Fact]
    public void DateTimeFormatInfoWrap_ReadsCallsAndWritesThroughLua()
    {
        // DTFI.New() gives a writable instance while InvariantInfo is read-only, so writing its
        // AMDesignator fails inside pcall and the shared C# object keeps AM, as the last assert
        // checks.
        object[] r = lua.DoString(@"
            local DTFI = System.Globalization.DateTimeFormatInfo
            local info, inv = DTFI.New(), DTFI.InvariantInfo
            info.AMDesignator = 'vorm.'
            local ok, err = pcall(function() inv.AMDesignator = 'x' end)
            return inv.ShortDatePattern, inv:GetMonthName(3), inv:GetDayName(1), info.AMDesignator, ok, err");

        Assert.Equal(new object[] { "MM/dd/yyyy", "March", "Monday", "vorm.", false }, r[0..5]);
        Assert.Contains("read-only", (string)r[5]);
        Assert.Equal("AM", System.Globalization.DateTimeFormatInfo.InvariantInfo.AMDesignator);
    }

    [Fact]
    public void DateTimeFormatInfoWrap_ArraysAnswerLengthAndZeroBasedItems()
    {
        // names is a C# string array: Length is its count and indexing is zero-based, so 0 and 6
        // are the ends of the week and 7 is out of range, making pcall return false.
        object[] r = lua.DoString(@"
            local names = System.Globalization.DateTimeFormatInfo.InvariantInfo.AbbreviatedDayNames
            return names.Length, names[0], names[6], pcall(function() return names[7] end)");

        Assert.Equal(new object[] { 7.0, "Sun", "Sat", false }, r[0..4]);
    }

    [Fact]
    public void DateTimeFormatInfoWrap_BadCallsGiveLuaErrors()
    {
        // Each try runs one faulty access under pcall; the final GetMonthName(5) runs outside
        // pcall to show the instance still works after the errors.
        object[] r = lua.DoString(@"
            local DTFI = System.Globalization.DateTimeFormatInfo
            local info = DTFI.New()
            local function try(f) local ok, err = pcall(f) return err end
            return try(function() info.IsReadOnly = true end),
                try(function() return info:GetMonthName('May') end),
                try(function() return info:GetMonthName(14) end),
                try(function() return DTFI.New(1) end),
                try(function() info.DayNames = {'a'} end),
                info:GetMonthName(5)");

        Assert.Contains("property IsReadOnly is read-only", (string)r[0]);
        Assert.Equal("bad argument #2 (number expected, got string)", r[1]);
        Assert.Contains("month", (string)r[2]);
        Assert.Equal("invalid arguments to ctor method: System.Globalization.DateTimeFormatInfo.New", r[3]);
        Assert.Contains("must be 7", (string)r[4]);
        Assert.Equal("May", r[5]);
    }

    [Fact]
    public void DelegateFactory_CallsTheLuaFunctionWithItsArguments()
    {
        lua.DoString(@"
            log = {}
            handler = {name = 'h', k = 3}
            function plain(evt, a, b) log[#log + 1] = evt .. ':' .. a .. ':' .. tostring(b) end
            function handler.onEvent(self, evt, a, b) log[#log + 1] = self.name .. ':' .. evt .. ':' .. a .. ':' .. tostring(b) end
            function add(x, y) return x + y end
            function handler.scale(self, x) return x * self.k end
            function fail() error('boom') end");
        LuaTable self = (LuaTable)lua.DoString("return handler")[0];

        // CreateDelegate turns a Lua function into a delegate of the given type; a table passed as
        // third argument is handed to the function as self, as with handler.onEvent and
        // handler.scale.
        MultiArgsDelegate multi = (MultiArgsDelegate)DelegateFactory.CreateDelegate(typeof(MultiArgsDelegate), lua.GetFunction("plain"));
        MultiArgsDelegate multiSelf = (MultiArgsDelegate)DelegateFactory.CreateDelegate(typeof(MultiArgsDelegate), lua.GetFunction("handler.onEvent"), self);
        Func<int, int, int> add = (Func<int, int, int>)DelegateFactory.CreateDelegate(typeof(Func<int, int, int>), lua.GetFunction("add"));
        Func<float, int> scale = (Func<float, int>)DelegateFactory.CreateDelegate(typeof(Func<float, int>), lua.GetFunction("handler.scale"), self);
        Action fail = (Action)DelegateFactory.CreateDelegate(typeof(Action), lua.GetFunction("fail"));
        multi("open", 7, true);
        // Only two arguments reach a handler declaring three, so b arrives as nil and is logged
        // that way.
        multiSelf("close", "x");

        Assert.Equal(new object[] { "open:7:true", "h:close:x:nil" }, lua.DoString("return log[1], log[2]"));
        // Results are converted to the delegate's return type: 2+3 comes back as the int 5, and 2
        // times k=3 as 6.
        Assert.Equal(5, add(2, 3));
        Assert.Equal(6, scale(2f));
        Assert.Contains("boom", Assert.Throws<LuaException>(fail).Message);
    }
}
