/*
 * Exercises the client's runtime pieces through xUnit facts, each run inside its own TestHost so
 * frames, folders and captured log lines start fresh. Frames are advanced by hand with
 * host.Frames, so update counts and coroutine timing can be asserted as exact numbers. The facts
 * cover PokerClient state changes and module updates, nested and stopped coroutines, SDKModule and
 * NativeModule callbacks keyed by method name, GuestureCheck forwarding UICamera events, and
 * LuaModule calls into a Main.lua written to disk. Results are read back through recording fakes,
 * static callback fields that each test assigns, and the captured log text.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using FriendPokerDelegates;
using LuaFramework;
using Telvirex;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Counts OnUpdate calls and flags OnRelease, so the test can see the client drive its modules
    /// each frame and release them on teardown; "Rec" is the name FindModule matches against.
    /// </summary>
    class RecordingModule : IGameModule
    {
        public int Updates;
        public bool Released;
        public string Name { get { return "Rec"; } }
        public bool Initialize(IGameModuleManager owner) { return true; }
        public void OnRelease() { Released = true; }
        public void OnUpdate(float deltaTime, float unscaleTime) { Updates++; }
    }

    /// <summary>
    /// Appends "enter X from Y" and "leave X to Z" to a shared list, so the order of transition
    /// callbacks can be asserted; Name is the enum member's name passed to the base constructor.
    /// </summary>
    class RecordingState : FriendPokerFSMState
    {
        public List<string> Calls;
        public RecordingState(GameStateType id, List<string> calls) : base((int)id, id.ToString()) { Calls = calls; }
        /// <summary>
        /// pre is null on the first entry and is written as "-".
        /// </summary>
        public override void OnEnter(FriendPokerFSMState pre) { Calls.Add("enter " + Name + " from " + (pre == null ? "-" : pre.Name)); }
        public override void OnLeave(FriendPokerFSMState next) { Calls.Add("leave " + Name + " to " + next.Name); }
    }

    [Fact]
    public void PokerClientUpdatesModulesAndMovesBetweenStates()
    {
        using (TestHost host = new TestHost())
        {
            List<string> calls = new List<string>();
            // AddState is called without ChangeState, yet the expected calls begin with "enter
            // AppStartup from -", so the AppStartup state is entered on its own.
            PokerClient client = new GameObject("client").AddComponent<PokerClient>();
            client.AddState(new RecordingState(GameStateType.AppStartup, calls));
            client.AddState(new RecordingState(GameStateType.CheckHotUpdate, calls));
            RecordingModule module = new RecordingModule();
            client.AddModule(module);
            // Three frames at the default 0.1 s give exactly three OnUpdate calls, which means one
            // call per frame.
            host.Frames(3);

            Assert.Same(module, client.FindModule<RecordingModule>("Rec"));
            // An unknown name yields null rather than throwing.
            Assert.Null(client.FindModule<RecordingModule>("Other"));
            Assert.Equal(3, module.Updates);
            // The current state's OnLeave runs before the new state's OnEnter, and each callback
            // is given the other state.
            client.ChangeState((int)GameStateType.CheckHotUpdate);
            Assert.Equal(new[] { "enter AppStartup from -", "leave AppStartup to CheckHotUpdate", "enter CheckHotUpdate from AppStartup" }, calls);

            // Destroying the client's GameObject releases its modules and clears the static
            // Instance.
            Object.Destroy(client.gameObject);
            Assert.True(module.Released);
            Assert.Null(PokerClient.Instance);
        }
    }

    [Fact]
    public void UnregisteredStateIsLoggedAndNothingIsEntered()
    {
        using (TestHost host = new TestHost())
        {
            List<string> calls = new List<string>();
            PokerClient client = new GameObject("client").AddComponent<PokerClient>();
            client.AddState(new RecordingState(GameStateType.AppStartup, calls));
            host.Frames(1);
            // 99 matches no registered state, so the client logs it and stays in AppStartup
            // without calling OnLeave.
            client.ChangeState(99);
            Assert.True(host.Logged("no state registered for 99"));
            Assert.Equal(new[] { "enter AppStartup from -" }, calls);
        }
    }

    /// <summary>
    /// Logs its start during the first step, then waits one frame and 0.25 s before logging its
    /// end.
    /// </summary>
    static IEnumerator Inner(List<string> log)
    {
        log.Add("inner start");
        yield return null;
        yield return new WaitForSeconds(0.25f);
        log.Add("inner end");
    }

    static IEnumerator Outer(List<string> log)
    {
        log.Add("outer start");
        // Yielding the handle that AddCoroutine returns makes Outer resume only after Inner has
        // finished.
        yield return CoroutineManager.AddCoroutine(Inner(log));
        log.Add("outer end");
    }

    [Fact]
    public void CoroutinesRunAcrossFramesAndWaitForNestedOnes()
    {
        using (TestHost host = new TestHost())
        {
            List<string> log = new List<string>();
            CoroutineManager.AddCoroutine(Outer(log));
            // Both start lines are present before any frame has run, so AddCoroutine runs the
            // first step of each coroutine at once.
            Assert.Equal(new[] { "outer start", "inner start" }, log);
            host.Frames(2);
            // Two 0.1 s frames are not enough to finish the 0.25 s wait, so the log still holds
            // only the two start lines.
            Assert.Equal(2, log.Count);
            host.Frames(4);
            // Four more frames finish the wait; Inner's end line comes before Outer's, which
            // confirms the nesting.
            Assert.Equal(new[] { "outer start", "inner start", "inner end", "outer end" }, log);

            CoroutineManager.AddCoroutine(Outer(log));
            // The new Outer logs its two start lines at once, taking the count from 4 to 6;
            // StopAllCoroutine then halts both coroutines, so six further frames add nothing.
            CoroutineManager.StopAllCoroutine();
            host.Frames(6);
            Assert.Equal(6, log.Count);
        }
    }

    [Fact]
    public void NotifyReachesEveryIdRegisteredForTheMethod()
    {
        using (TestHost host = new TestHost())
        {
            SDKModule sdk = new SDKModule();
            List<string> got = new List<string>();
            // NotifyHandle reads the JSON "Method" field and calls this static callback once for
            // each id registered under that method, with the raw JSON as args[0].
            SDKModule.CallBackNotify = (id, args) => got.Add(id + ":" + args[0]);
            sdk.RegisterOperationType("Pay", "a");
            sdk.RegisterOperationType("Pay", "b");
            sdk.RegisterOperationType("Login", "c");
            // Registering the same id again under the same method only logs a message, so "a" is
            // notified once below.
            sdk.RegisterOperationType("Pay", "a");
            Assert.True(host.Logged("repreat the id(a)"));

            string json = "{\"Method\":\"Pay\",\"Sum\":\"3\"}";
            sdk.NotifyHandle(json);
            // Ids are called in registration order, and "c" is skipped because it is registered
            // under Login.
            Assert.Equal(new[] { "a:" + json, "b:" + json }, got);

            sdk.RemoveOperationType("Pay", "a");
            // Removing an id that was never registered logs a message and changes nothing.
            sdk.RemoveOperationType("Pay", "zz");
            Assert.True(host.Logged("can not found the type(Pay) or the id(zz)"));
            got.Clear();
            sdk.NotifyHandle(json);
            Assert.Equal(new[] { "b:" + json }, got);
        }
    }

    [Fact]
    public void ChangesMadeDuringACallbackApplyAfterIt()
    {
        using (TestHost host = new TestHost())
        {
            NativeModule native = new NativeModule();
            List<string> got = new List<string>();
            // The callback runs once for each id in the first dispatch, so it asks twice to remove
            // "a" and twice to add "c".
            NativeModule.CallBackNotify = (id, args) =>
            {
                got.Add(id);
                native.RemoveOperationType("Ev", "a");
                native.RegisterOperationType("Ev", "c");
            };
            native.RegisterOperationType("Ev", "a");
            native.RegisterOperationType("Ev", "b");
            native.NotifyHandle("{\"Method\":\"Ev\",\"n\":1}");
            // Both ids that were present when the dispatch began are called, so changes made
            // inside the callback do not alter the current pass.
            Assert.Equal(new[] { "a", "b" }, got);
            got.Clear();
            NativeModule.CallBackNotify = (id, args) => got.Add(id);
            native.NotifyHandle("{\"Method\":\"Ev\"}");
            // The changes take effect in the next dispatch: "a" is gone and "c" appears once.
            Assert.Equal(new[] { "b", "c" }, got);
        }
    }

    [Fact]
    public void VoiceAndTextureNotifiesGoToTheIdGiven()
    {
        using (TestHost host = new TestHost())
        {
            NativeModule native = new NativeModule();
            List<object> got = new List<object>();
            // The object overload of NotifyHandle passes the object itself as args[0] to the ids
            // registered under the given key.
            NativeModule.CallBackNotify = (id, args) => got.Add(args[0]);
            native.RegisterOperationType("voice", "v1");
            native.RegisterOperationType("tex", "t1");
            VoiceData voice = new VoiceData();
            Texture2D tex = new Texture2D(2, 2);

            native.NotifyHandle("voice", voice);
            // An empty key matches no registration, so this call records nothing.
            native.NotifyHandle("", voice);
            native.NotifyHandle("tex", tex);
            Object.Destroy(tex);
            // Once the texture has been destroyed it is no longer forwarded, so only one texture
            // entry is expected.
            native.NotifyHandle("tex", tex);
            Assert.Equal(new object[] { voice, tex }, got);
        }
    }

    [Fact]
    public void GuesturesFromUICameraReachTheCallbackUntilDestroyed()
    {
        using (TestHost host = new TestHost())
        {
            List<string> got = new List<string>();
            // The callback receives an event label and an argument array; joining the arguments
            // with commas turns a GameObject into "button (UnityEngine.GameObject)".
            GuestureCheck.CallBackNotify = (evt, args) => got.Add(evt + " " + string.Join(",", args));
            GuestureCheck check = GuestureCheck.Instance;
            // Reading Instance creates the component, and one frame is run before the UICamera
            // delegates are invoked.
            host.Frames(1);
            GameObject go = new GameObject("button");
            UICamera.onPress(go, true);
            UICamera.onDragStart(go);
            UICamera.onDragEnd(go);
            Assert.Equal(new[] { "GuestureEvent.OnPress True,button (UnityEngine.GameObject)",
                "GuestureEvent.OnDragStart button (UnityEngine.GameObject)",
                "GuestureEvent.OnDragEnd button (UnityEngine.GameObject)" }, got);

            // After the GameObject is destroyed, UICamera.onPress is cleared and Instance returns
            // a different object.
            Object.Destroy(check.gameObject);
            Assert.Null(UICamera.onPress);
            Assert.NotSame(check, GuestureCheck.Instance);
            // The callback is static and would outlive this test, so it is reset here.
            GuestureCheck.CallBackNotify = null;
        }
    }

    [Fact]
    public void InitGameStartsMainLuaAndCallFunctionReachesLua()
    {
        using (TestHost host = new TestHost())
        {
            // Main sets the global started, so LuaAPI.X.Y returns values only after Main has run;
            // with arguments 1 and "a" it returns 1 + 1 = 2 and "a" .. "!" = "a!".
            Directory.CreateDirectory(Util.LuaDirectory);
            File.WriteAllText(Util.LuaDirectory + "Main.lua",
                "LuaAPI = { X = {} }\n" +
                "function Main() started = true end\n" +
                "function LuaAPI.X.Y(a, b) return started and a + 1, b .. '!' end\n" +
                "function LuaAPI.X.Bad() error('boom') end\n");
            PokerClient client = new GameObject("client").AddComponent<PokerClient>();
            // Moving straight to InitGame starts Main.lua and registers LuaModule, SDKModule and
            // NativeModule, as the lookups below check.
            client.ChangeState((int)GameStateType.InitGame);
            LuaModule lua = client.FindModule<LuaModule>("LuaModule");
            Assert.NotNull(client.FindModule<SDKModule>("SDKModule"));
            Assert.NotNull(client.FindModule<NativeModule>("NativeModule"));

            object[] results = lua.CallFunction("LuaAPI.X.Y", 1, "a");
            // Lua numbers come back as doubles, so the first result is converted before it is
            // compared.
            Assert.Equal(2.0, System.Convert.ToDouble(results[0]));
            Assert.Equal("a!", results[1]);

            // A missing function and a Lua error both give null instead of throwing, and both log
            // a message: the function's name in the first case and the error text in the second.
            Assert.Null(lua.CallFunction("LuaAPI.X.Missing"));
            Assert.True(host.Logged("LuaAPI.X.Missing"));
            Assert.Null(lua.CallFunction("LuaAPI.X.Bad"));
            Assert.True(host.Logged("boom"));
            host.Frames(1);
        }
    }
}
