using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using LuaInterface;
using Telvirex;
using UnityEngine;
using Xunit;

public class UITests
{
    const string G = " btn (GameObject)";

    // The program's LuaModule, started through InitGame with a Main.lua that records LuaAPI.UI.OnEvent.
    static LuaModule StartLua()
    {
        Directory.CreateDirectory(Util.LuaDirectory);
        File.WriteAllText(Util.LuaDirectory + "Main.lua", @"
            LuaAPI = { UI = {} }
            local log = {}
            function LuaAPI.UI.OnEvent(...)
                local t = {}
                for i = 1, select('#', ...) do
                    local v = select(i, ...)
                    t[i] = type(v) == 'table' and v.x .. ',' .. v.y or (tostring(v):gsub('UnityEngine%.', ''))
                end
                log[#log + 1] = table.concat(t, ' ')
            end
            function Take() local s = table.concat(log, ';') log = {} return s end");
        PokerClient client = new GameObject("client").AddComponent<PokerClient>();
        client.ChangeState((int)GameStateType.InitGame);
        return client.FindModule<LuaModule>("LuaModule");
    }

    static string Take(LuaModule lua)
    {
        return (string)lua.CallFunction("Take")[0];
    }

    static void Near(Color want, Color got)
    {
        Assert.True(Math.Abs(want.r - got.r) + Math.Abs(want.g - got.g) + Math.Abs(want.b - got.b) + Math.Abs(want.a - got.a) < 1e-4,
            got.r + "," + got.g + "," + got.b + "," + got.a);
    }

    static LuaState WrapState(Action<LuaState> register)
    {
        LuaState L = new LuaState();
        L.Start();
        L.BeginModule(null);
        register(L);
        L.EndModule();
        return L;
    }

    [Fact]
    public void EveryEventNameBindsAndFiringReachesLuaUntilUnbound()
    {
        using (TestHost host = new TestHost())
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
            var events = new (string, Action, string)[]
            {
                ("onSubmit", () => EventDelegate.Execute(input.onSubmit), ""),
                ("onInputChange", () => EventDelegate.Execute(input.onChange), ""),
                ("onClick", () => l.onClick?.Invoke(go), G),
                ("onDoubleClick", () => l.onDoubleClick?.Invoke(go), G),
                ("onHover", () => l.onHover?.Invoke(go, true), G + " true"),
                ("onPress", () => l.onPress?.Invoke(go, false), G + " false"),
                ("onSelect", () => l.onSelect?.Invoke(go, true), G + " true"),
                ("onScroll", () => l.onScroll?.Invoke(go, 0.5f), G + " 0.5"),
                ("onDragStart", () => l.onDragStart?.Invoke(go), G),
                ("onDrag", () => l.onDrag?.Invoke(go, new Vector2(1.5f, -2f)), G + " 1.5,-2.0"),
                ("onDragOver", () => l.onDragOver?.Invoke(go), G),
                ("onDragOut", () => l.onDragOut?.Invoke(go), G),
                ("onDragEnd", () => l.onDragEnd?.Invoke(go), G),
                ("onDrop", () => l.onDrop?.Invoke(go, other), G + " other (GameObject)"),
                ("onKey", () => l.onKey?.Invoke(go, KeyCode.Return), G + " 1"),
                ("onTooltip", () => l.onTooltip?.Invoke(go, false), G + " false"),
                ("onCenter", () => center.onCenter?.Invoke(other), " other (GameObject)"),
                ("onProgressBarChange", () => EventDelegate.Execute(bar.onChange), ""),
                ("onProgressBarDragFinish", () => bar.onDragFinished?.Invoke(), ""),
                ("toggleOnChange", () => EventDelegate.Execute(toggle.onChange), ""),
                ("onFinished", () => EventDelegate.Execute(tween.onFinished), ""),
                ("SpringPanelOnFinish", () => spring.onFinished?.Invoke(), ""),
                ("CenterOnChildOnFinish", () => center.onFinished?.Invoke(), ""),
                ("ScrollViewOnDragStarted", () => scroll.onDragStarted?.Invoke(), ""),
                ("ScrollViewOnDragFinish", () => scroll.onDragFinished?.Invoke(), ""),
                ("OnSpringDirectionNotification", () => scroll.onSpringDirection?.Invoke(UIScrollView.SpringDirection.Bottom), " 1"),
                ("OnContentGoToEnd", () => scroll.onContentGoToEnd?.Invoke(UIScrollView.SpringDirection.Top), " 0"),
                ("OnMomentumMove", () => scroll.onMomentumMove?.Invoke(), ""),
                ("ScrollViewOnStoppedMoving", () => scroll.onStoppedMoving?.Invoke(), ""),
                ("OnClipMove", () => panel.onClipMove?.Invoke(panel), " btn (UIPanel)"),
                ("OnTableReposition", () => table.onReposition?.Invoke(), ""),
                ("OnFrameAnimFinish", () => anim.onFinish?.Invoke(go), G),
            };

            string first = UITools.AddEvtArg(go, "k", "onWhatever");
            Assert.NotEqual("", first);
            UITools.DelEvtArg(first);
            foreach (var (evt, fire, args) in events)
            {
                string id = UITools.AddEvtArg(go, "k", evt);
                Assert.Equal(first, id);
                fire();
                Assert.Equal(evt + ":" + id + args, evt + ":" + Take(lua));
                UITools.DelEvtArg(id);
                fire();
                Assert.Equal(evt + ":", evt + ":" + Take(lua));
            }
            Assert.Single(go.GetComponents<UIEventHandle>());
        }
    }

    [Fact]
    public void DelGameEvtArgUnbindsEnabledHandlesAndADisabledMappedHandleIsUnboundBeforeReuse()
    {
        using (TestHost host = new TestHost())
        {
            LuaModule lua = StartLua();
            GameObject root = new GameObject("root"), go = new GameObject("btn");
            go.transform.SetParent(root.transform);
            UIEventListener l = UIEventListener.Get(go);
            string click = UITools.AddEvtArg(root, "btn", "a", "onClick");
            string press = UITools.AddEvtArg(go, "b", "onPress");
            string other = UITools.AddEvtArg(go, "c", "onSelect");
            Assert.Equal(3, new HashSet<string> { click, press, other }.Count);

            go.GetComponents<UIEventHandle>()[0].enabled = false;
            Assert.Equal(click, UITools.AddEvtArg(go, "d", "onHover"));
            Assert.True(host.Logged("repeat id =d"));
            l.onClick?.Invoke(go);
            l.onHover(go, true);
            Assert.Equal(click + G + " true", Take(lua));

            UITools.DelEvtArg(other);
            UITools.DelGameEvtArg(go);
            Assert.Null(l.onHover);
            Assert.Null(l.onPress);
            Assert.Null(l.onSelect);
            Assert.All(go.GetComponents<UIEventHandle>(), h => Assert.False(h.enabled));
        }
    }

    [Fact]
    public void UnresolvedPathsGiveNoIdAndDestroyedObjectsAreDropped()
    {
        using (TestHost host = new TestHost())
        {
            LuaModule lua = StartLua();
            GameObject root = new GameObject("root");
            Assert.Equal("", UITools.AddEvtArg(root, "A/missing", "x", "onClick"));
            Assert.True(host.Logged("the gameobject is not found! (A/missing)"));
            UITools.AddEvtArg(root, "", "x", "onClick");
            UIEventListener.Get(root).onClick(root);
            Assert.EndsWith(" root (GameObject)", Take(lua));

            string id = UITools.AddEvtArg(root, "x", "onPress");
            UnityEngine.Object.Destroy(root);
            UITools.DelEvtArg(id);
            UITools.DelEvtArg(id);
            Assert.Single(host.Logs.FindAll(s => s.EndsWith("the uieventhandler is nulll! id = " + id)));
        }
    }

    [Fact]
    public void LookupFollowsPathsAndPanelsIncludeInactiveOnes()
    {
        using (TestHost host = new TestHost())
        {
            GameObject uiRoot = new GameObject("UI Root"), root = new GameObject("root"), a = new GameObject("A"),
                b = new GameObject("B"), leaf = new GameObject("L");
            root.transform.SetParent(uiRoot.transform);
            a.transform.SetParent(root.transform);
            b.transform.SetParent(a.transform);
            leaf.transform.SetParent(root.transform);
            b.SetActive(false);
            root.AddComponent<UIPanel>().depth = 1;
            a.AddComponent<UIPanel>().depth = 5;
            UIPanel bp = b.AddComponent<UIPanel>();
            bp.depth = 2;
            leaf.AddComponent<UIPanel>().depth = 3;

            Assert.Same(b, UITools.GetGameObject("A/B", root));
            Assert.Same(root, UITools.GetGameObject("", root));
            Assert.Null(UITools.GetChildObject("B", root));
            Assert.Null(UITools.GetGameObject("A/X", root));
            Assert.True(host.Logged("Cascade Name  \"A/X\"  is  an  invalid node path."));
            Assert.Same(bp, UITools.GetUIComponent<UIPanel>("A/B", root));
            Assert.Null(UITools.GetUIComponent<UIWidget>("A", root));
            Assert.True(host.Logged("Component UIWidget doesn't  found in GameObject  \"A\""));

            Assert.Equal(4, UITools.GetPanelList(root).Length);
            Assert.Equal(15, UITools.ChangePanelDepth(root, 10));
            Assert.Equal(12, bp.depth);
            Assert.Equal(0, UITools.ChangePanelDepth(root, -100));

            IMO.UIRoot = uiRoot;
            Assert.Equal("root/A/B", UITools.GetGameObjectPath(b));
            IMO.UIRoot = null;
            IMO.guiCamera = a;
            Assert.Equal("B", UITools.GetGameObjectPath(b));
            IMO.guiCamera = null;
            Assert.Equal("UI Root/root/L", UITools.GetGameObjectPath(leaf));
        }
    }

    [Fact]
    public void ObjectsAreShownParentedRenamedClonedLayeredAndEnabled()
    {
        using (TestHost host = new TestHost())
        {
            GameObject parent = new GameObject("parent"), child = new GameObject("child"), sub = new GameObject("sub");
            parent.layer = 5;
            parent.transform.position = new Vector3(10, 0, 0);
            sub.transform.SetParent(child.transform);
            child.transform.localPosition = new Vector3(1, 2, 3);
            child.transform.localScale = new Vector3(2, 2, 2);
            UIWidget w = child.AddComponent<UIWidget>();

            UITools.ShowHide(w, false);
            Assert.False(child.activeSelf);
            UITools.ShowHide(new Texture2D(1, 1), false);
            Assert.Same(child, UITools.SetParentNoReset(parent, w));
            Assert.Equal(new Vector3(1, 2, 3), child.transform.position);
            Assert.Equal(new[] { 5, 0 }, new[] { child.layer, sub.layer });
            UITools.SetParent(parent, child);
            Assert.Equal(new Vector3(10, 0, 0), child.transform.position);
            Assert.Equal(Vector3.one, child.transform.localScale);

            UITools.SetGameObjectName(child, "renamed");
            UITools.SetGameObjectName(w, "x");
            Assert.Equal("renamed", child.name);
            Assert.True(host.Logged("[SetGameObjectName]   obj is not GameObject"));

            GameObject copy = UITools.CloneGameObject(child, sub, "copy");
            Assert.True(copy.activeSelf);
            Assert.Same(sub.transform, copy.transform.parent);
            Assert.Equal(sub.transform.position, copy.transform.position);
            Assert.Null(UITools.CloneGameObject(w, null, "top").transform.parent);

            UITools.SetGameObjectLayer(child, "UI");
            Assert.Equal(new[] { 5, 5, 5 }, new[] { child.layer, sub.layer, copy.layer });
            UITools.SetGameObjectLayer(child, "Nope");
            Assert.Equal(-1, copy.layer);

            BoxCollider box = child.AddComponent<BoxCollider>();
            UITools.SetComponentEnable(w, false);
            UITools.SetComponentEnable(box, false);
            UITools.SetComponentEnable(child.transform, false);
            Assert.False(w.enabled || box.enabled);
            Assert.True(host.Logged("obj can not  set Enable False"));
        }
    }

    [Fact]
    public void WidgetAlphaDepthAndSizeReachTheWidgetsTheRulesName()
    {
        using (TestHost host = new TestHost())
        {
            GameObject root = new GameObject("root"), child = new GameObject("child"), bare = new GameObject("bare");
            child.transform.SetParent(root.transform);
            child.SetActive(false);
            UIWidget rw = root.AddComponent<UISprite>(), cw = child.AddComponent<UILabel>();

            UITools.SetAlphaVal(root.transform, 0.5f);
            Assert.Equal(new[] { 0.5f, 0.5f }, new[] { rw.alpha, cw.alpha });
            UITools.SetWidgetDepth(root, 7);
            UITools.SetWidgetDepth(bare, 7);
            Assert.True(host.Logged("[UITools.SetWidgetDepth]The obj has not UIWidget Component!!"));
            UITools.AddNGUIDepth(root, 3);
            UITools.AddNGUIDepth(null, 3);
            Assert.Equal(new[] { 10, 3 }, new[] { rw.depth, cw.depth });
            Assert.True(host.Logged("UITools.AddNGUIDepth object is null"));
            UITools.SetUIWidgetSize(root, 40, 20);
            Assert.Equal(new[] { 40, 20, 0, 0 }, new[] { rw.width, rw.height, cw.width, cw.height });
        }
    }

    [Fact]
    public void GreyDarkAndNormalColourRules()
    {
        using (TestHost host = new TestHost())
        {
            GameObject root = new GameObject("root"), child = new GameObject("child");
            child.transform.SetParent(root.transform);
            child.SetActive(false);
            UILabel label = root.AddComponent<UILabel>();
            label.color = new Color(1, 0, 0, 0.8f);
            label.effectStyle = UILabel.Effect.Shadow;
            label.applyGradient = true;
            UISprite sprite = child.AddComponent<UISprite>();
            sprite.color = new Color(0.5f, 0.5f, 0.5f, 0.7f);

            UITools.SetRootGrey(root);
            Near(new Color(0.299f, 0.299f, 0.299f, 0.8f), label.color);
            Near(new Color(0, 0, 1, 0.7f), sprite.color);
            Assert.False(label.effectStyle != UILabel.Effect.None || label.applyGradient);
            UITools.SetRootNorFromGrey(root);
            Near(new Color(0.299f, 0.299f, 0.299f, 0.8f), label.color);
            Near(new Color(1, 1, 1, 0.7f), sprite.color);

            label.color = new Color(1, 0.5f, 0, 0.8f);
            UITools.SetRootDark(root);
            UITools.SetRootDark(root);
            Near(new Color(0.36f, 0.18f, 0, 0.8f), label.color);
            Near(new Color(0.36f, 0.36f, 0.36f, 0.7f), sprite.color);
            Assert.Equal(0f, label.effectColor.a);
            UITools.SetRootNormal(root);
            Near(new Color(0.6f, 0.3f, 0, 0.8f), label.color);
            Assert.True(label.applyGradient && label.effectColor.a == 1f);
            sprite.color = new Color(0.7f, 0.3f, 0, 0.7f);
            UITools.SetRootNormal(root);
            Near(new Color(1, 0.5f, 0, 0.7f), sprite.color);

            label.color = new Color(0, 0, 0, 0.5f);
            UITools.SetRootDarkFixed(root);
            host.Frames(11);
            Near(new Color(0.6f, 0.6f, 0.6f, 1), label.color);
            UITools.SetRootNorFixed(root);
            host.Frames(5);
            Assert.True(label.color.r < 1f);
            host.Frames(6);
            Near(new Color(1, 1, 1, 1), label.color);
        }
    }

    [Fact]
    public void UIWidgetContainerWrap_ReferencesCompareEqualAndADestroyedOneEqualsNil()
    {
        using (TestHost host = new TestHost())
        using (LuaState L = WrapState(UIWidgetContainerWrap.Register))
        {
            UIWidgetContainer c = new GameObject("c").AddComponent<UIWidgetContainer>();
            UIButton other = new GameObject("o").AddComponent<UIButton>();
            L.DoString("function keep(x) held = x end\n" +
                "function check(x, y) return UIWidgetContainer.__eq(held, x), UIWidgetContainer.__eq(held, y), UIWidgetContainer.__eq(held, nil), tostring(held) end");
            L.GetFunction("keep").Call(c);
            Assert.Equal(new object[] { true, false, false, "c (UIWidgetContainer)" }, L.GetFunction("check").Call(c, other));
            UnityEngine.Object.Destroy(c);
            Assert.Equal(true, L.GetFunction("check").Call(null, other)[2]);
        }
    }

    [Fact]
    public void UIToolsWrap_LuaReparentsFindsAndDispatchesOverloads()
    {
        using (TestHost host = new TestHost())
        using (LuaState L = WrapState(UIToolsWrap.Register))
        {
            GameObject parent = new GameObject("parent"), child = new GameObject("child");
            child.transform.localPosition = new Vector3(4, 5, 6);
            UIPanel panel = child.AddComponent<UIPanel>();
            L.DoString(@"function run(p, c, comp)
                local function try(f, ...) local ok, err = pcall(f, ...) return err end
                return UITools.SetParent(p, comp) == c, UITools.GetGameObject('child', p) == c, UITools.GetGameObject(comp) == c,
                    UITools.GetGameObjectPath(c), UITools.ChangePanelDepth(p, 4),
                    try(UITools.SetParent, 'x', c), try(UITools.GetGameObject, 1, 2, 3)
            end");

            object[] r = L.GetFunction("run").Call(parent, child, panel);
            Assert.Equal(new object[] { true, true, true, "parent/child", 4.0 }, r[0..5]);
            Assert.Same(parent.transform, child.transform.parent);
            Assert.Equal(Vector3.zero, child.transform.localPosition);
            Assert.Equal("bad argument #1 (UnityEngine.Object expected, got string)", r[5]);
            Assert.Equal("invalid arguments to method: UITools.GetGameObject", r[6]);
        }
    }

    [Fact]
    public void FrameAnimPlayerWrap_OnFinishSetFromLuaIsCalled()
    {
        using (TestHost host = new TestHost())
        using (LuaState L = WrapState(FrameAnimPlayerWrap.Register))
        {
            FrameAnimPlayer anim = new GameObject("anim").AddComponent<FrameAnimPlayer>();
            L.DoString(@"function bind(fa)
                fa.onFinish = function(go) finished = tostring(go) end
                local ok, err = pcall(function() fa.onFinish = 5 end)
                return fa.onFinish ~= nil, err
            end
            function got() return finished end");

            object[] r = L.GetFunction("bind").Call(anim);
            anim.onFinish(anim.gameObject);
            Assert.Equal(true, r[0]);
            Assert.StartsWith("bad argument #2 (System.Action`1", (string)r[1]);
            Assert.Equal("anim (UnityEngine.GameObject)", L.GetFunction("got").Call()[0]);
        }
    }
}
