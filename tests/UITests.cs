/*
 * Tests the UITools helpers, the binding of NGUI control events to Lua through event ids, and
 * three generated Lua wrap classes. Each fact gets a fresh TestHost from the field initializer,
 * and Dispose tears it down. StartLua boots the client into InitGame with a Main.lua whose
 * LuaAPI.UI.OnEvent turns each call's arguments into one line of text, and Take drains those
 * lines, so bound events can be compared as strings. The wrap facts register a single wrap in a
 * bare LuaState and call into it from Lua. C prints widget colours in a fixed format so that
 * colour rules can be asserted as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using LuaInterface;
using Telvirex;
using UnityEngine;
using Xunit;

public class UITests : IDisposable
{
    /// <summary>
    /// xUnit constructs this class once for each fact, so every test gets its own host and folders.
    /// </summary>
    private TestHost host = new TestHost();

    public void Dispose()
    {
        host.Dispose();
    }

    // LuaModule started by InitGame; its Main.lua records LuaAPI.UI.OnEvent.
    static LuaModule StartLua()
    {
        Directory.CreateDirectory(Util.LuaDirectory);
        // OnEvent turns a table argument into "x,y" and any other argument into its tostring with
        // " (UnityEngine.GameObject)" removed; the parentheses keep only gsub's first result. For
        // example, an id plus go plus Vector2(1.5, -2) is logged as "id btn 1.5,-2.0".
        File.WriteAllText(Util.LuaDirectory + "Main.lua", @"LuaAPI = { UI = {} } log = {}
            function LuaAPI.UI.OnEvent(...)
                local t = {...}
                for i = 1, select('#', ...) do
                    t[i] = type(t[i]) == 'table' and t[i].x .. ',' .. t[i].y or (tostring(t[i]):gsub(' %(UnityEngine.GameObject%)', ''))
                end
                log[#log + 1] = table.concat(t, ' ')
            end
            function Take() local s = table.concat(log, ';') log = {} return s end");
        PokerClient client = new GameObject("client").AddComponent<PokerClient>();
        // InitGame starts Main.lua and registers the LuaModule returned below.
        client.ChangeState((int)GameStateType.InitGame);
        return client.FindModule<LuaModule>("LuaModule");
    }

    static string Take(LuaModule lua)
    {
        // Joins the logged calls with ";" and clears them, so an event that reached no handler
        // gives "".
        return (string)lua.CallFunction("Take")[0];
    }

    static string C(params UIWidget[] ws)
    {
        // Prints each widget as "r g b a" with at most three decimals, using the invariant culture
        // so the separator is always "."; widgets are joined by "|". A red label greyed with the
        // 0.299 red weight prints "0.299 0.299 0.299 0.8".
        return string.Join("|", Array.ConvertAll(ws, w => FormattableString.Invariant($"{w.color.r:0.###} {w.color.g:0.###} {w.color.b:0.###} {w.color.a:0.###}")));
    }

    static void E(List<EventDelegate> list)
    {
        EventDelegate.Execute(list);
    }

    static void F(Delegate d, params object[] args)
    {
        // Does nothing when the delegate is null, which is how firing an unbound event is expected
        // to log nothing.
        d?.DynamicInvoke(args);
    }

    static LuaState WrapState(Action<LuaState> register)
    {
        LuaState L = new LuaState();
        L.Start();
        // BeginModule(null) registers into the global table, so the Lua code can name the wrapped
        // type directly.
        L.BeginModule(null);
        register(L);
        L.EndModule();
        return L;
    }

    [Fact]
    public void EachEventReachesLuaUntilUnbound()
    {
        LuaModule lua = StartLua();
        GameObject go = new GameObject("btn"), other = new GameObject("other");
        UIInput input = go.AddComponent<UIInput>();
        UIProgressBar bar = go.AddComponent<UIProgressBar>();
        UIToggle toggle = go.AddComponent<UIToggle>();
        UITweener tween = go.AddComponent<UITweener>();
        SpringPanel spring = go.AddComponent<SpringPanel>();
        UICenterOnChild center = go.AddComponent<UICenterOnChild>();
        UIScrollView scroll = go.AddComponent<UIScrollView>();
        UIPanel panel = go.AddComponent<UIPanel>();
        UITable table = go.AddComponent<UITable>();
        FrameAnimPlayer anim = go.AddComponent<FrameAnimPlayer>();
        UIEventListener l = UIEventListener.Get(go);
        // Each entry holds an event name, an action that fires that control event, and the
        // argument text OnEvent is expected to log after the id.
        var events = new (string, Action, string)[]
        {
            ("onSubmit", () => E(input.onSubmit), ""),
            ("onInputChange", () => E(input.onChange), ""),
            ("onClick", () => F(l.onClick, go), " btn"),
            ("onDoubleClick", () => F(l.onDoubleClick, go), " btn"),
            ("onHover", () => F(l.onHover, go, true), " btn true"),
            ("onPress", () => F(l.onPress, go, false), " btn false"),
            ("onSelect", () => F(l.onSelect, go, true), " btn true"),
            ("onScroll", () => F(l.onScroll, go, 0.5f), " btn 0.5"),
            ("onDragStart", () => F(l.onDragStart, go), " btn"),
            ("onDrag", () => F(l.onDrag, go, new Vector2(1.5f, -2f)), " btn 1.5,-2.0"),
            ("onDragOver", () => F(l.onDragOver, go), " btn"),
            ("onDragOut", () => F(l.onDragOut, go), " btn"),
            ("onDragEnd", () => F(l.onDragEnd, go), " btn"),
            ("onDrop", () => F(l.onDrop, go, other), " btn other"),
            ("onKey", () => F(l.onKey, go, KeyCode.Return), " btn 1"),
            ("onTooltip", () => F(l.onTooltip, go, false), " btn false"),
            ("onCenter", () => F(center.onCenter, other), " other"),
            ("onProgressBarChange", () => E(bar.onChange), ""),
            ("onProgressBarDragFinish", () => F(bar.onDragFinished), ""),
            ("toggleOnChange", () => E(toggle.onChange), ""),
            ("onFinished", () => E(tween.onFinished), ""),
            ("SpringPanelOnFinish", () => F(spring.onFinished), ""),
            ("CenterOnChildOnFinish", () => F(center.onFinished), ""),
            ("ScrollViewOnDragStarted", () => F(scroll.onDragStarted), ""),
            ("ScrollViewOnDragFinish", () => F(scroll.onDragFinished), ""),
            ("OnSpringDirectionNotification", () => F(scroll.onSpringDirection, UIScrollView.SpringDirection.Bottom), " 1"),
            ("OnContentGoToEnd", () => F(scroll.onContentGoToEnd, UIScrollView.SpringDirection.Top), " 0"),
            ("OnMomentumMove", () => F(scroll.onMomentumMove), ""),
            ("ScrollViewOnStoppedMoving", () => F(scroll.onStoppedMoving), ""),
            ("OnClipMove", () => F(panel.onClipMove, panel), " btn (UIPanel)"),
            ("OnTableReposition", () => F(table.onReposition), ""),
            ("OnFrameAnimFinish", () => F(anim.onFinish, go), " btn"),
        };

        string first = null;
        foreach (var (evt, fire, args) in events)
        {
            string id = UITools.AddEvtArg(go, "k", evt);
            // Every binding on the same GameObject and key gets the same id as the first one,
            // because the previous binding's id is freed by DelEvtArg before the next AddEvtArg.
            Assert.Equal(first ??= id, id);
            fire();
            // The event name is put on both sides so that a failure shows which event went wrong.
            Assert.Equal(evt + ":" + id + args, evt + ":" + Take(lua));
            UITools.DelEvtArg(id);
            fire();
            // After DelEvtArg the listener is unbound, so firing again reaches Lua with nothing.
            Assert.Equal(evt + ":", evt + ":" + Take(lua));
        }
    }

    [Fact]
    public void HandlesAreFreedAndReusedAndBadTargetsBindNothing()
    {
        LuaModule lua = StartLua();
        GameObject root = new GameObject("root"), go = new GameObject("btn");
        go.transform.SetParent(root.transform);
        UIEventListener l = UIEventListener.Get(go);
        // The path form binds the child "btn" under root, under key "a".
        string click = UITools.AddEvtArg(root, "btn", "a", "onClick");
        string press = UITools.AddEvtArg(go, "b", "onPress");
        string unknown = UITools.AddEvtArg(go, "c", "onWhatever");
        // An unknown event name still gets an id, and all three ids differ.
        Assert.Equal(3, new HashSet<string> { click, press, unknown }.Count);
        // Disabling the first handle on go unbinds its onClick and frees its id, which the next
        // AddEvtArg on go is expected to reuse; that call also logs the message checked below.
        go.GetComponents<UIEventHandle>()[0].enabled = false;
        Assert.Equal(click, UITools.AddEvtArg(go, "d", "onHover"));
        Assert.True(host.Logged("repeat id =d"));
        Assert.Null(l.onClick);
        l.onHover(go, true);
        Assert.Equal(click + " btn true", Take(lua));
        UITools.DelEvtArg(unknown);
        // DelGameEvtArg clears every binding on go, leaving the listener delegates null and every
        // handle disabled.
        UITools.DelGameEvtArg(go);
        Assert.True(l.onHover == null && l.onPress == null);
        Assert.All(go.GetComponents<UIEventHandle>(), h => Assert.False(h.enabled));

        // A path that finds no object returns "" and logs the path.
        Assert.Equal("", UITools.AddEvtArg(root, "A/missing", "x", "onClick"));
        Assert.True(host.Logged("the gameobject is not found! (A/missing)"));
        // An empty path binds root itself, so the click is logged with " root" as its argument.
        UITools.AddEvtArg(root, "", "x", "onClick");
        UIEventListener.Get(root).onClick(root);
        Assert.EndsWith(" root", Take(lua));
        string id = UITools.AddEvtArg(root, "x", "onPress");
        UnityEngine.Object.Destroy(root);
        UITools.DelEvtArg(id);
        UITools.DelEvtArg(id);
        // After root is destroyed, the null-handler message is logged exactly once across the two
        // DelEvtArg calls.
        Assert.Single(host.Logs.FindAll(e => e.EndsWith("the uieventhandler is nulll! id = " + id)));
    }

    [Fact]
    public void LookupByPathAndPanelsIncludingInactive()
    {
        // The tree is root with A, the inactive B under A, and L; each of them carries a panel,
        // and B's panel keeps depth 0.
        GameObject uiRoot = IMO.UIRoot, root = new GameObject("root"), a = new GameObject("A"),
            b = new GameObject("B"), leaf = new GameObject("L");
        root.transform.SetParent(uiRoot.transform);
        a.transform.SetParent(root.transform);
        b.transform.SetParent(a.transform);
        leaf.transform.SetParent(root.transform);
        b.SetActive(false);
        root.AddComponent<UIPanel>().depth = 1;
        a.AddComponent<UIPanel>().depth = 5;
        UIPanel bp = b.AddComponent<UIPanel>();
        leaf.AddComponent<UIPanel>().depth = 3;

        // Lookup by path still finds the inactive B, and an empty path returns the start object.
        Assert.Same(b, UITools.GetGameObject("A/B", root));
        Assert.Same(root, UITools.GetGameObject("", root));
        // B is a grandchild of root, and GetChildObject returns null for it.
        Assert.Null(UITools.GetChildObject("B", root));
        Assert.Null(UITools.GetGameObject("A/X", root));
        Assert.True(host.Logged("\"A/X\"  is  an  invalid node path"));
        Assert.Same(bp, UITools.GetUIComponent<UIPanel>("A/B", root));
        Assert.Null(UITools.GetUIComponent<UIWidget>("A", root));
        Assert.True(host.Logged("UIWidget doesn't  found in GameObject  \"A\""));

        // The panel list includes the inactive B's panel, giving four.
        Assert.Equal(4, UITools.GetPanelList(root).Length);
        // Shifting every depth by 10 turns 1, 5, 0, 3 into 11, 15, 10, 13; the returned 15 is A's
        // new depth, the highest.
        Assert.Equal(15, UITools.ChangePanelDepth(root, 10));
        Assert.Equal(10, bp.depth);
        // A shift of -100 returns 0.
        Assert.Equal(0, UITools.ChangePanelDepth(root, -100));

        // The path stops below the UI root and starts at the ancestor under it; under the GUI
        // camera it starts at A, and with no parent at all it starts at root.
        Assert.Equal("root/A/B", UITools.GetGameObjectPath(b));
        a.transform.SetParent(IMO.guiCamera.transform);
        Assert.Equal("A/B", UITools.GetGameObjectPath(b));
        root.transform.SetParent(null);
        Assert.Equal("root/L", UITools.GetGameObjectPath(leaf));
    }

    [Fact]
    public void GetGameObjectPathNamesTheUIRootWhenAsked()
    {
        GameObject a = new GameObject("A"), b = new GameObject("B");
        a.transform.SetParent(IMO.UIRoot.transform);
        b.transform.SetParent(a.transform);
        Assert.Equal("A/B", UITools.GetGameObjectPath(b));
        Assert.Equal("UI Root/A/B", UITools.GetGameObjectPath(b, true));
    }

    [Fact]
    public void ShowParentNameCloneLayerAndEnable()
    {
        GameObject parent = new GameObject("parent"), child = new GameObject("child"), sub = new GameObject("sub");
        parent.layer = 5;
        parent.transform.position = new Vector3(10, 0, 0);
        sub.transform.SetParent(child.transform);
        child.transform.localPosition = new Vector3(1, 2, 3);
        UIWidget w = child.AddComponent<UIWidget>();

        UITools.ShowHide(w, false);
        Assert.False(child.activeSelf);
        Assert.Same(child, UITools.SetParentNoReset(parent, w));
        // SetParentNoReset keeps the child's world position at (1,2,3) and gives the child the
        // parent's layer 5, while sub keeps layer 0.
        Assert.Equal(new Vector3(1, 2, 3), child.transform.position);
        Assert.Equal(new[] { 5, 0 }, new[] { child.layer, sub.layer });
        UITools.SetParent(parent, child);
        // SetParent resets the local transform, so the child lands on the parent's (10,0,0).
        Assert.Equal(new Vector3(10, 0, 0), child.transform.position);

        UITools.SetGameObjectName(child, "renamed");
        // A widget is not a GameObject, so its name stays unchanged and the call is logged.
        UITools.SetGameObjectName(w, "x");
        Assert.Equal("renamed", child.name);
        Assert.True(host.Logged("obj is not GameObject"));

        // The clone is placed at sub, made active and named "copy".
        GameObject copy = UITools.CloneGameObject(child, sub, "copy");
        Assert.True(copy.activeSelf && copy.name == "copy");
        Assert.Equal(sub.transform.position, copy.transform.position);
        UITools.SetGameObjectLayer(child, "UI");
        // The "UI" layer is set recursively, reaching sub and the clone.
        Assert.Equal(new[] { 5, 5, 5 }, new[] { child.layer, sub.layer, copy.layer });
        UITools.SetGameObjectLayer(child, "Nope");
        // The unknown layer name "Nope" resolves to -1, which is applied to the clone.
        Assert.Equal(-1, copy.layer);

        BoxCollider box = child.AddComponent<BoxCollider>();
        UITools.SetComponentEnable(w, false);
        UITools.SetComponentEnable(box, false);
        // A Transform cannot be disabled, so this call only logs.
        UITools.SetComponentEnable(child.transform, false);
        Assert.False(w.enabled || box.enabled);
        Assert.True(host.Logged("obj can not  set Enable False"));
    }

    [Fact]
    public void ClonedBoundControlsSendOnlyTheirOwnIds()
    {
        LuaModule lua = StartLua();
        GameObject src = new GameObject("btn");
        UIToggle toggle = src.AddComponent<UIToggle>();
        // Three handles are bound and the first one is freed before cloning, so the copy is made
        // from src with its handles.
        string freed = UITools.AddEvtArg(src, "k", "onPress"), a = UITools.AddEvtArg(src, "k", "onClick"), t = UITools.AddEvtArg(src, "k", "toggleOnChange");
        UITools.DelEvtArg(freed);
        GameObject copy = UITools.CloneGameObject(src, null, "copy");
        string b = UITools.AddEvtArg(copy, "k", "onClick"), u = UITools.AddEvtArg(copy, "k", "toggleOnChange");

        UIEventListener.Get(copy).onClick(copy);
        UIEventListener.Get(src).onClick(src);
        E(toggle.onChange);
        // The copy's click reports only its own id b, src's click reports a, and the toggle
        // reports t with no arguments.
        Assert.Equal($"{b} copy;{a} btn;{t}", Take(lua));
        Assert.Equal(5, new HashSet<string> { freed, a, t, b, u }.Count);
        E(copy.GetComponent<UIToggle>().onChange);
        // The copy's toggle reports the id held by its third cloned handle, then u.
        Assert.Equal(copy.GetComponents<UIEventHandle>()[2].EvtID + ";" + u, Take(lua));
    }

    [Fact]
    public void WidgetValuesAndColourRules()
    {
        GameObject root = new GameObject("root"), child = new GameObject("child");
        child.transform.SetParent(root.transform);
        child.SetActive(false);
        UILabel label = root.AddComponent<UILabel>();
        UISprite sprite = child.AddComponent<UISprite>();
        // The alpha also reaches the inactive child's sprite.
        UITools.SetAlphaVal(root.transform, 0.5f);
        UITools.SetWidgetDepth(root, 7);
        UITools.SetWidgetDepth(new GameObject("bare"), 7);
        Assert.True(host.Logged("obj has not UIWidget"));
        UITools.AddNGUIDepth(root, 3);
        UITools.AddNGUIDepth(null, 3);
        Assert.True(host.Logged("AddNGUIDepth object is null"));
        UITools.SetUIWidgetSize(root, 40, 20);
        // Only root's label gets size 40x20 and depth 7; AddNGUIDepth then adds 3 to both widgets,
        // giving 10 and 3, and the sprite's width stays 0.
        Assert.Equal(new object[] { 0.5f, 0.5f, 10, 3, 40, 20, 0 }, new object[] { label.alpha, sprite.alpha, label.depth, sprite.depth, label.width, label.height, sprite.width });

        label.color = new Color(1, 0, 0, 0.8f);
        label.effectStyle = UILabel.Effect.Shadow;
        label.applyGradient = true;
        sprite.color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
        UITools.SetRootGrey(root);
        // Greying sets a red label to 1 × 0.299 in each channel, keeps alpha, and clears the
        // label's effect and gradient.
        Assert.Equal("0.299 0.299 0.299 0.8|0 0 1 0.7", C(label, sprite));
        Assert.False(label.effectStyle != UILabel.Effect.None || label.applyGradient);
        UITools.SetRootNorFromGrey(root);
        Assert.Equal("0.299 0.299 0.299 0.8|1 1 1 0.7", C(label, sprite));

        label.color = new Color(1, 0.5f, 0, 0.8f);
        UITools.SetRootDark(root);
        UITools.SetRootDark(root);
        // Each SetRootDark call multiplies by 0.6, and it ran twice: 1, 0.5, 0 becomes 0.36, 0.18,
        // 0, and the white sprite becomes 0.36; the effect colour's alpha drops to 0.
        Assert.Equal("0.36 0.18 0 0.8|0.36 0.36 0.36 0.7", C(label, sprite));
        Assert.Equal(0f, label.effectColor.a);
        sprite.color = new Color(0.7f, 0.3f, 0, 0.7f);
        UITools.SetRootNormal(root);
        // SetRootNormal divides by 0.6 only once, so the label is left at 0.6, 0.3, 0; the
        // sprite's green 0.3 becomes 0.5 and its red is expected as 1.
        Assert.Equal("0.6 0.3 0 0.8|1 0.5 0 0.7", C(label, sprite));
        Assert.True(label.applyGradient && label.effectColor.a == 1f);

        label.color = new Color(0, 0, 0, 0.5f);
        UITools.SetRootDarkFixed(root);
        host.Frames(11);
        // The fixed variants change colour over frames; after 11 frames the label is 0.6 grey at
        // full alpha, whatever colour and alpha it had before.
        Assert.Equal("0.6 0.6 0.6 1", C(label));
        UITools.SetRootNorFixed(root);
        host.Frames(11);
        Assert.Equal("1 1 1 1", C(label));
    }

    [Fact]
    public void UIWidgetContainerWrap_EqualityAndDestroyedEqualsNil()
    {
        using (LuaState L = WrapState(UIWidgetContainerWrap.Register))
        {
            UIWidgetContainer c = new GameObject("c").AddComponent<UIWidgetContainer>();
            // held keeps the first x passed in; __eq compares held with each argument, and
            // tostring shows the object's name and type.
            L.DoString("function check(x, y) held = held or x return UIWidgetContainer.__eq(held, x), UIWidgetContainer.__eq(held, y), tostring(held) end");
            Assert.Equal(new object[] { true, false, "c (UIWidgetContainer)" }, L.GetFunction("check").Call(c, new GameObject("o").AddComponent<UIButton>()));
            UnityEngine.Object.Destroy(c);
            // Once c is destroyed, held compares equal to nil.
            Assert.Equal(true, L.GetFunction("check").Call(null, null)[0]);
        }
    }

    [Fact]
    public void UIToolsWrap_ReparentsAndDispatchesOverloads()
    {
        using (LuaState L = WrapState(UIToolsWrap.Register))
        {
            GameObject parent = new GameObject("parent"), child = new GameObject("child");
            child.transform.localPosition = new Vector3(4, 5, 6);
            L.DoString(@"function run(p, c, comp)
                local function try(...) local ok, err = pcall(...) return err end
                return UITools.SetParent(p, comp) == c, UITools.GetGameObject('child', p) == c, UITools.GetGameObjectPath(c),
                    try(UITools.SetParent, 'x', c), try(UITools.GetGameObject, 1, 2, 3)
            end");

            object[] r = L.GetFunction("run").Call(parent, child, child.AddComponent<UIPanel>());
            Assert.Equal(new object[] { true, true, "parent/child", "bad argument #1 (UnityEngine.Object expected, got string)",
                "invalid arguments to method: UITools.GetGameObject" }, r);
            // Passing a component reparents its GameObject, and SetParent resets the child's local
            // position to zero.
            Assert.Equal(Vector3.zero, child.transform.localPosition);
        }
    }

    [Fact]
    public void FrameAnimPlayerWrap_OnFinishFromLua()
    {
        using (LuaState L = WrapState(FrameAnimPlayerWrap.Register))
        {
            FrameAnimPlayer anim = new GameObject("anim").AddComponent<FrameAnimPlayer>();
            L.DoString(@"function bind(fa)
                fa.onFinish = function(go) finished = tostring(go) end
                return fa.onFinish ~= nil, select(2, pcall(function() fa.onFinish = 5 end))
            end");
            object[] r = L.GetFunction("bind").Call(anim);
            // Calling the delegate from C# runs the Lua function, which records tostring of the
            // GameObject.
            anim.onFinish(anim.gameObject);
            Assert.Equal(true, r[0]);
            Assert.StartsWith("bad argument #2 (System.Action`1", (string)r[1]);
            Assert.Equal("anim (UnityEngine.GameObject)", L.DoString("return finished")[0]);
        }
    }
}
