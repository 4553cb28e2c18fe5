/*
 * Helpers for NGUI-based UI hierarchies: finding child objects and components by '/'-separated
 * name paths, attaching and detaching event listeners, and changing the depth, colour, alpha,
 * layer, size and parent of widget trees. Event wiring runs through the static UIEventHandleMap.
 * AddEvtArg enables a UIEventHandle on the target object, records an EvtData under that handle's
 * EvtID, and subscribes one of the handle's methods to the event named by evtStr. DelEvtArg uses
 * that record to unsubscribe the same method and disable the handle so it can be reused, so
 * callers must keep the id AddEvtArg returns. Most of the display helpers accept either a
 * GameObject or a Component and resolve it through GetGameObject(UnityEngine.Object).
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UITools {
    /// <summary>
    /// Registry of active listeners keyed by UIEventHandle.EvtID. Each entry holds the target
    /// object, the event name and the handle, so DelEvtArg can undo exactly what AddEvtArg
    /// subscribed. Being static, it is shared by every UI and keeps each entry until DelEvtArg
    /// removes it.
    /// </summary>
    private static Dictionary<string, EvtData> UIEventHandleMap = new Dictionary<string, EvtData>();
    private static Dictionary<string, int> goc = null;
    private static Dictionary<string, int> god = null;
    /// <summary>
    /// 改变depth值
    /// </summary>
    /// <param name="go"></param>
    /// <param name="depth"></param>
    /// <returns></returns>
	public static int ChangePanelDepth(GameObject go, int depth)
    {
        // Shifts every UIPanel in the subtree, the root included, by depth and returns the highest
        // resulting depth. Because max starts at 0, the result is 0 when no panel ends above 0.
        // For example, panels at 1 and 3 shifted by 10 become 11 and 13 and the call returns 13,
        // while panels at -5 and -2 shifted by 1 return 0.
        int max = 0;
        UIPanel[] panels = GetPanelList(go);
        for(int i = 0; i < panels.Length; ++i)
        {
            panels[i].depth = panels[i].depth + depth;
            if(panels[i].depth > max)
            {
                max = panels[i].depth;
            }
        }
        return max;
    }

    /// <summary>
    /// 获取深度下的panel
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static UIPanel[] GetPanelList(GameObject go)
    {
        // Collects the UIPanels on go and on all its descendants, with each object's panels before
        // those of its children, in sibling order. A child that has children is handled by the
        // recursive call, which already adds that child's own panels. A leaf child's panels are
        // added directly, so no object is read twice.
        List<UIPanel> list = new List<UIPanel>();
        UIPanel[] panel = go.GetComponents<UIPanel>();
        if(panel != null && panel.Length > 0)
        {
            for( int i = 0; i < panel.Length; ++i)
            {
                list.Add(panel[i]);
            }
        }
        if(go.transform.childCount > 0)
        {
            for(int i = 0; i < go.transform.childCount; ++i)
            {
                GameObject childGo =  go.transform.GetChild(i).gameObject;
                if (childGo != null)
                {
                    if (childGo.transform.childCount > 0)
                    {
                        UIPanel[] childPanel = GetPanelList(childGo.gameObject);
                        for( int index = 0; index < childPanel.Length; ++index)
                        {
                            list.Add(childPanel[index]);
                        }
                    }
                    else
                    {
                        panel = childGo.GetComponents<UIPanel>();
                        if (panel != null && panel.Length > 0)
                        {
                            for (int index = 0; index < panel.Length; ++index)
                            {
                                list.Add(panel[index]);
                            }
                        }
                    }
                }
            }
        }
        return list.ToArray();
    }
    /// <summary>
    /// 获取UI对象下特定节点的组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="cascadePath"></param>
    /// <param name="fromRoot"></param>
    /// <returns></returns>
    public static T GetUIComponent<T>(string cascadePath, GameObject fromRoot) where T : Component
    {
        // Walks the path one segment at a time from fromRoot, matching only direct children at
        // each step; e.g. "Bg/Title" finds a child named Bg and then its child named Title. An
        // empty path is split into a single empty segment and looked up as a child name, unlike
        // GetGameObject, which returns fromRoot for an empty path.
        string[] nodes = cascadePath.Split('/');
        GameObject child = fromRoot;
        foreach (string node in nodes)
        {
            child = GetChildObject(node, child);
            if (child == null)
                break;
        }

        // A missing segment stops the walk with child null; the error is logged with the full path
        // and null is returned rather than throwing.
        if (child == null)
        {
            Logger.Error(string.Format("Cascade Name  \"{0}\"  is  an  invalid node path.", cascadePath));
            return null;
        }

        T component = child.GetComponent<T>();
        // Only the first component of type T on the final node is returned. A missing component is
        // logged and yields null, so callers must check the result.
        if (component == null)
        {
            Logger.Error(string.Format("Component {0} doesn't  found in GameObject  \"{1}\"", typeof(T).Name, child.name));
            return null;
        }
        return component;
    }

    /// <summary>
    /// 获取指定节点
    /// root节点开始查找
    /// </summary>
    /// <param name="cascadePath"></param>
    /// <param name="fromRoot"></param>
    /// <returns></returns>
    public static GameObject GetGameObject(string cascadePath, GameObject fromRoot)
    {
        GameObject child = fromRoot;
        // An empty or null path means the root itself, with no lookup and no logging.
        if(string.IsNullOrEmpty(cascadePath))
        {
            child = fromRoot;
        }
        else
        {
            // Same walk as GetUIComponent: each segment must name a direct child of the previous
            // node, and the first miss logs the path and returns null.
            string[] nodes = cascadePath.Split('/');
            foreach (string node in nodes)
            {
                child = GetChildObject(node, child);
                if (child == null)
                    break;
            }
            if (child == null)
            {
                Logger.Error(string.Format("Cascade Name  \"{0}\"  is  an  invalid node path.", cascadePath));
                return null;
            }
        }
        return child;
    }

    /// <summary>
    /// 按名字查找对象
    /// </summary>
    /// <param name="name"></param>
    /// <param name="widget"></param>
    /// <returns></returns>
    public static GameObject GetChildObject(string name, GameObject widget)
    {
        // Enumerates only the direct children of widget, not deeper descendants, and returns the
        // first whose name matches exactly and case-sensitively. Duplicate sibling names resolve
        // to the earliest in sibling order, and null is returned when nothing matches.
        foreach (Transform item in widget.transform)
        {
            if (item.name.Equals(name))
            {
                return item.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    /// <param name="go"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string AddEvtArg(GameObject root,string path, string id, string evtStr)
    {
        GameObject go = null;
        // Resolves the target from root and an optional path, then delegates to the overload
        // below. A path that does not resolve logs a warning and returns string.Empty instead of
        // an id.
        if (string.IsNullOrEmpty(path))
        {
            go = root;
        }
        else
        {
            go = GetGameObject(path, root);
        }
        if (go == null)
        {
            Logger.Warning(string.Format("[UITools.AddEvtArg] the gameobject is not found! ({0})", path));
            return string.Empty;
        }
        return AddEvtArg(go, id, evtStr);
    }
    
    public static string AddEvtArg(GameObject go,string id,string evtStr)
    {
        // Reuses the first disabled UIEventHandle already on go, since DelEvtArg disables a handle
        // when it releases it. A new handle is added only when none is disabled or none exists, so
        // one object can carry several handles at once.
        UIEventHandle uiEvtHandle = null;
        UIEventHandle[] coms = go.GetComponents<UIEventHandle>();
        if(coms != null)
        {
            for(int i = 0,max = coms.Length; i < max; ++i)
            {
                if(coms[i].enabled == false)
                {
                    uiEvtHandle = coms[i];
                    break;
                }
            }
        }
        if (uiEvtHandle == null)
        {
            uiEvtHandle = go.AddComponent<UIEventHandle>();
        }
        // If the chosen handle's EvtID is still in the map, that registration is deleted first,
        // because Dictionary.Add below throws on a duplicate key. The id argument appears only in
        // this warning; the key actually stored and returned is uiEvtHandle.EvtID.
        if(UIEventHandleMap.ContainsKey(uiEvtHandle.EvtID))
        {
            Debug.LogWarning(string.Format("(UIToools.AddEvtArg)repeat id ={0}!",id));
            DelEvtArg(uiEvtHandle.EvtID);
        }
        
        // The handle is enabled and registered before subscribing so that the EventDelegate
        // created below can be stored in the same map entry afterwards.
        uiEvtHandle.enabled = true;
        UIEventHandleMap.Add(uiEvtHandle.EvtID, new EvtData(go,evtStr, uiEvtHandle));
        EventDelegate e = null;
        // Each event name subscribes the handle method whose signature matches the event: Go for
        // object-argument events, Bool for hover, press, select and tooltip, Float for scroll,
        // Vector for drag and Non for parameterless callbacks. The component that owns the event
        // must already be on go. An unrecognized name subscribes nothing, yet the handle stays
        // enabled and registered, and its id is still returned.
        switch (evtStr)
        {
            // NGUI EventDelegate lists are subscribed with EventDelegate.Add, which returns the
            // created delegate into e. The plain C# events in the cases below use += and leave e
            // null.
            case "onSubmit":
                {
                    UIInput input = go.GetComponent<UIInput>();
                    e = EventDelegate.Add(input.onSubmit, uiEvtHandle.HandleNonCallBack);
                }
                break;
            
            case "onInputChange":
                {
                    UIInput input = go.GetComponent<UIInput>();
                    e = EventDelegate.Add(input.onChange, uiEvtHandle.HandleNonCallBack);
                }
                break;
            case "onClick":
                // UIEventListener.Get returns the listener on go and adds one if it is absent, so
                // the pointer-style events need no component prepared in advance.
                UIEventListener.Get(go).onClick += uiEvtHandle.HandleGoCallBack;
                break;
            case "onDoubleClick":
                UIEventListener.Get(go).onDoubleClick += uiEvtHandle.HandleGoCallBack;
                break;
            case "onHover":
                UIEventListener.Get(go).onHover += uiEvtHandle.HandleBoolCallBack;
                break;
            case "onPress":
                UIEventListener.Get(go).onPress += uiEvtHandle.HandleBoolCallBack;
                break;
            case "onSelect":
                UIEventListener.Get(go).onSelect += uiEvtHandle.HandleBoolCallBack;
                break;
            case "onScroll":
                UIEventListener.Get(go).onScroll += uiEvtHandle.HandleFloatCallBack;
                break;
            case "onDragStart":
                UIEventListener.Get(go).onDragStart += uiEvtHandle.HandleGoCallBack;
                break;
            case "onDrag":
                UIEventListener.Get(go).onDrag += uiEvtHandle.HandleVectorCallBack;
                break;
            case "onDragOver":
                UIEventListener.Get(go).onDragOver += uiEvtHandle.HandleGoCallBack;
                break;
            case "onDragOut":
                UIEventListener.Get(go).onDragOut += uiEvtHandle.HandleGoCallBack;
                break;
            case "onDragEnd":
                UIEventListener.Get(go).onDragEnd += uiEvtHandle.HandleGoCallBack;
                break;
            case "onDrop":
                UIEventListener.Get(go).onDrop += uiEvtHandle.HandleObjectCallBack;
                break;
            case "onKey":
                UIEventListener.Get(go).onKey += uiEvtHandle.HandleKeyCodeCallBack;
                break;
            case "onTooltip":
                UIEventListener.Get(go).onTooltip += uiEvtHandle.HandleBoolCallBack;
                break;
            case "onCenter":
                {
                    UICenterOnChild center = go.GetComponent<UICenterOnChild>();
                    center.onCenter += uiEvtHandle.HandleGoCallBack;
                }
                break;
            case "onProgressBarChange":
                {
                    UIProgressBar progressbar = go.GetComponent<UIProgressBar>();                    
                    e = EventDelegate.Add(progressbar.onChange, uiEvtHandle.HandleNonCallBack);
                }
                break;
            case "onProgressBarDragFinish":
                {
                    UIProgressBar progressbar = go.GetComponent<UIProgressBar>();
                    progressbar.onDragFinished += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "toggleOnChange":
                {
                    UIToggle toggle = go.GetComponent<UIToggle>();
                    e = EventDelegate.Add(toggle.onChange, uiEvtHandle.HandleNonCallBack);
                }
                break;
            case "onFinished":
                {
                    // For tween completion the returned delegate matters, because DelEvtArg
                    // removes it through RemoveOnFinished rather than by method.
                    UITweener tween = go.GetComponent<UITweener>();
                    e = EventDelegate.Add(tween.onFinished, uiEvtHandle.HandleNonCallBack);
                }
                break;
            case "SpringPanelOnFinish":
                {
                    SpringPanel panel = go.GetComponent<SpringPanel>();
                    panel.onFinished += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "CenterOnChildOnFinish":
                {
                    UICenterOnChild center = go.GetComponent<UICenterOnChild>();
                    center.onFinished += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "ScrollViewOnDragStarted":
                {
                    UIScrollView scroll = go.GetComponent<UIScrollView>();
                    scroll.onDragStarted += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "ScrollViewOnDragFinish":
                {
                    UIScrollView scroll = go.GetComponent<UIScrollView>();
                    scroll.onDragFinished += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "OnSpringDirectionNotification":
                {
                    UIScrollView scroll = go.GetComponent<UIScrollView>();
                    scroll.onSpringDirection += uiEvtHandle.HandleSpringDirectionCallBack;
                }
                break;
            case "OnContentGoToEnd":
                {
                    UIScrollView scroll = go.GetComponent<UIScrollView>();
                    scroll.onContentGoToEnd += uiEvtHandle.HandleSpringDirectionCallBack;
                }
                break;
               case "OnMomentumMove":
                {
                    UIScrollView scroll = go.GetComponent<UIScrollView>();
                    scroll.onMomentumMove += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "ScrollViewOnStoppedMoving":
                {
                    UIScrollView scroll = go.GetComponent<UIScrollView>();
                    scroll.onStoppedMoving += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "OnClipMove":
                {
                    UIPanel panel = go.GetComponent<UIPanel>();
                    panel.onClipMove += uiEvtHandle.HandlePanelCallBack;
                }
                break;
            case "OnTableReposition":
                {
                    UITable table = go.GetComponent<UITable>();
                    table.onReposition += uiEvtHandle.HandleNonCallBack;
                }
                break;
            case "OnFrameAnimFinish":
                {
                    FrameAnimPlayer fa = go.GetComponent<FrameAnimPlayer>();
                    fa.onFinish += uiEvtHandle.HandleGoCallBack;
                }
                break;

        }
        // Only the EventDelegate-list cases (onSubmit, onInputChange, onProgressBarChange,
        // toggleOnChange and onFinished) set e. The stored delegate is read later only by the
        // onFinished branch of DelEvtArg.
        if(e != null)
        {
            UIEventHandleMap[uiEvtHandle.EvtID].evtDel = e;
        }
        return uiEvtHandle.EvtID;
    }

    /// <summary>
    /// Delete event listener
    /// </summary>
    /// <param name="id"></param>
    public static void DelEvtArg(string id)
    {
        // An unknown id, including one already deleted, is ignored.
        if(UIEventHandleMap.ContainsKey(id))
        {
            EvtData uiEvt = UIEventHandleMap[id];
            // These are UnityEngine.Object truth tests, which are false both for null and for
            // destroyed objects. In that case nothing is unsubscribed, but the map entry is still
            // removed below so the id does not stay registered.
            if (uiEvt.evtHandle && uiEvt.go)
            {
                // Disabling the handle marks it as free; AddEvtArg picks up disabled handles
                // before it adds new components.
                uiEvt.evtHandle.enabled = false;
                // Each case mirrors the matching case in AddEvtArg and removes the same handle
                // method from the same event. An event name handled there needs a case here too,
                // or its subscription stays live after the map entry is gone.
                switch (uiEvt.evtStr)
                {
                    case "onSubmit":
                        {
                            // Removal here is by the handle method, so it does not need the evtDel
                            // stored when the listener was added.
                            UIInput input = uiEvt.go.GetComponent<UIInput>();
                            EventDelegate.Remove(input.onSubmit, uiEvt.evtHandle.HandleNonCallBack);
                        }
                        break;
                    case "onInputChange":
                        {
                            UIInput input = uiEvt.go.GetComponent<UIInput>();
                            EventDelegate.Remove(input.onChange, uiEvt.evtHandle.HandleNonCallBack);
                        }
                        break;
                    case "onClick":
                        UIEventListener.Get(uiEvt.go).onClick -= uiEvt.evtHandle.HandleGoCallBack;
                        break;
                    case "onDoubleClick":
                        UIEventListener.Get(uiEvt.go).onDoubleClick -= uiEvt.evtHandle.HandleGoCallBack;
                        break;
                    case "onHover":
                        UIEventListener.Get(uiEvt.go).onHover -= uiEvt.evtHandle.HandleBoolCallBack;
                        break;
                    case "onPress":
                        UIEventListener.Get(uiEvt.go).onPress -= uiEvt.evtHandle.HandleBoolCallBack;
                        break;
                    case "onSelect":
                        UIEventListener.Get(uiEvt.go).onSelect -= uiEvt.evtHandle.HandleBoolCallBack;
                        break;
                    case "onScroll":
                        UIEventListener.Get(uiEvt.go).onScroll -= uiEvt.evtHandle.HandleFloatCallBack;
                        break;
                    case "onDragStart":
                        UIEventListener.Get(uiEvt.go).onDragStart -= uiEvt.evtHandle.HandleGoCallBack;
                        break;
                    case "onDrag":
                        UIEventListener.Get(uiEvt.go).onDrag -= uiEvt.evtHandle.HandleVectorCallBack;
                        break;
                    case "onDragOver":
                        UIEventListener.Get(uiEvt.go).onDragOver -= uiEvt.evtHandle.HandleGoCallBack;
                        break;
                    case "onDragOut":
                        UIEventListener.Get(uiEvt.go).onDragOut -= uiEvt.evtHandle.HandleGoCallBack;
                        break;
                    case "onDragEnd":
                        UIEventListener.Get(uiEvt.go).onDragEnd -= uiEvt.evtHandle.HandleGoCallBack;
                        break;
                    case "onDrop":
                        UIEventListener.Get(uiEvt.go).onDrop -= uiEvt.evtHandle.HandleObjectCallBack;
                        break;
                    case "onKey":
                        UIEventListener.Get(uiEvt.go).onKey -= uiEvt.evtHandle.HandleKeyCodeCallBack;
                        break;
                    case "onTooltip":
                        UIEventListener.Get(uiEvt.go).onTooltip -= uiEvt.evtHandle.HandleBoolCallBack;
                        break;
                    case "onCenter":
                        {
                            UICenterOnChild center = uiEvt.go.GetComponent<UICenterOnChild>();
                            center.onCenter -= uiEvt.evtHandle.HandleGoCallBack;
                        }
                        break;
                    case "onProgressBarChange":
                        {
                            UIProgressBar progressbar = uiEvt.go.GetComponent<UIProgressBar>();
                            EventDelegate.Remove(progressbar.onChange, uiEvt.evtHandle.HandleNonCallBack);
                        }
                        break;
                    case "onProgressBarDragFinish":
                        {
                            UIProgressBar progressbar = uiEvt.go.GetComponent<UIProgressBar>();
                            progressbar.onDragFinished -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "toggleOnChange":
                        {
                            UIToggle toggle = uiEvt.go.GetComponent<UIToggle>();
                            EventDelegate.Remove(toggle.onChange, uiEvt.evtHandle.HandleNonCallBack);
                        }
                        break;
                    case "onFinished":
                        {
                            UITweener tween = uiEvt.go.GetComponent<UITweener>();
                            // Unlike the other EventDelegate cases, tween completion is removed
                            // through the delegate stored as evtDel when the listener was added.
                            tween.RemoveOnFinished(uiEvt.evtDel);
                        }
                        break;
                    case "SpringPanelOnFinish":
                        {
                            SpringPanel panel = uiEvt.go.GetComponent<SpringPanel>();
                            panel.onFinished -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "CenterOnChildOnFinish":
                        {
                            UICenterOnChild center = uiEvt.go.GetComponent<UICenterOnChild>();
                            center.onFinished -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "ScrollViewOnDragStarted":
                        {
                            UIScrollView scroll = uiEvt.go.GetComponent<UIScrollView>();
                            scroll.onDragStarted -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "ScrollViewOnDragFinish":
                        {
                            UIScrollView scroll = uiEvt.go.GetComponent<UIScrollView>();
                            scroll.onDragFinished -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "OnSpringDirectionNotification":
                        {
                            UIScrollView scroll = uiEvt.go.GetComponent<UIScrollView>();
                            scroll.onSpringDirection -= uiEvt.evtHandle.HandleSpringDirectionCallBack;
                        }
                        break;
                    case "OnContentGoToEnd":
                        {
                            UIScrollView scroll = uiEvt.go.GetComponent<UIScrollView>();
                            scroll.onContentGoToEnd -= uiEvt.evtHandle.HandleSpringDirectionCallBack;
                        }
                        break;
                    case "OnMomentumMove":
                        {
                            UIScrollView scroll = uiEvt.go.GetComponent<UIScrollView>();
                            scroll.onMomentumMove -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "ScrollViewOnStoppedMoving":
                        {
                            UIScrollView scroll = uiEvt.go.GetComponent<UIScrollView>();
                            scroll.onStoppedMoving -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "OnClipMove":
                        {
                            UIPanel panel = uiEvt.go.GetComponent<UIPanel>();
                            panel.onClipMove -= uiEvt.evtHandle.HandlePanelCallBack;
                        }
                        break;
                    case "OnTableReposition":
                        {
                            UITable table = uiEvt.go.GetComponent<UITable>();
                            table.onReposition -= uiEvt.evtHandle.HandleNonCallBack;
                        }
                        break;
                    case "OnFrameAnimFinish":
                        {
                            FrameAnimPlayer fa = uiEvt.go.GetComponent<FrameAnimPlayer>();
                            fa.onFinish -= uiEvt.evtHandle.HandleGoCallBack;
                        }
                        break;
                }
            }
            else
            {
                Debug.Log(string.Format("(UITools.DelEvtArg) the uieventhandler is nulll! id = {0}", id));
            }
            // Runs whether or not the unsubscribe above took place.
            UIEventHandleMap.Remove(id);
        }
    }

    public static void DelGameEvtArg(GameObject go)
    {
        // Releases only listeners whose UIEventHandle sits on go itself, not on its children.
        // Disabled handles are skipped because DelEvtArg has already released them.
        UIEventHandle[] evtHandlers = go.transform.GetComponents<UIEventHandle>();
        for(int i = 0; i < evtHandlers.Length;++i)
        {
            if(evtHandlers[i].enabled == true)
                DelEvtArg(evtHandlers[i].EvtID);
        }
    }

    public static void ShowHide(UnityEngine.Object obj, bool state) {
        // Accepts a GameObject or any Component and toggles the owning object through
        // NGUITools.SetActive. Any other object resolves to null and is ignored.
        GameObject go = GetGameObject(obj);
        if(go != null) {
            NGUITools.SetActive(go, state);
        }
    }

    public static GameObject GetGameObject(UnityEngine.Object obj) {
        // Resolves the UnityEngine.Object parameter used by many helpers here. A Component yields
        // its gameObject, a GameObject is returned as it is, and any other object type yields null
        // from the as cast.
        if (obj == null) {
            return null;
        }
        GameObject go = null;
        if (obj.GetType().IsSubclassOf(typeof(Component))) {
            Component com = (Component) obj;
            go = com.gameObject;
        } else {
            go = obj as GameObject;
        }
        return go;
    }

    public static GameObject SetParent(UnityEngine.Object parentObj, UnityEngine.Object subObj) {
        // Reparents subObj under parentObj and then resets its local position, rotation and scale,
        // so the child sits at the parent's origin with the parent's orientation and scale.
        GameObject go = SetParentNoReset(parentObj, subObj);
        Transform trans = go.transform;
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
        return go;
    }
    public static GameObject SetParentNoReset(UnityEngine.Object parentObj, UnityEngine.Object subObj) {
        GameObject child = GetGameObject(subObj);
        GameObject parent = GetGameObject(parentObj);
   
        // Assigning Transform.parent keeps the child's world position, rotation and scale and
        // adjusts the local values to match. The layer is copied only to the child object itself,
        // not to its descendants, which is what SetGameObjectLayer is for. Both arguments must
        // resolve to objects.
        Transform trans = child.transform;
        trans.parent = parent.transform;
        child.layer = parent.layer;
        return child;
    }

    public static void SetGameObjectName(UnityEngine.Object obj, string name) {
        // Only a GameObject is renamed. Unlike most helpers here, a Component is not resolved to
        // its owner; it only logs a warning.
        if (obj is GameObject) {
            GameObject go = obj as GameObject;
            go.name = name;
        } else {
            Debug.LogWarning("[SetGameObjectName]   obj is not GameObject  ");
        }
    }
    /// <summary>
    /// 设置ui的透明度
    /// </summary>
    /// <param name="_root"></param>
    /// <param name="alpha"></param>
    public static void SetAlphaVal(UnityEngine.Object _root, float alpha)
    {
        // Sets the same alpha on every UIWidget under root, including inactive ones and those on
        // root itself. The recolouring helpers below keep each widget's alpha, so this is the
        // method here that changes transparency.
        GameObject root = GetGameObject(_root);
        if (root != null)
        {
            UIWidget[] widges = root.GetComponentsInChildren<UIWidget>(true);
            UIWidget[] rootWidgets = root.GetComponents<UIWidget>();
            for (int i = 0, max = widges.Length; i < max; i++)
            {
                widges[i].alpha = alpha;
            }
            for (int i = 0, max = rootWidgets.Length; i < max; i++)
            {
                rootWidgets[i].alpha = alpha;
            }
        }
    }

    public static void SetWidgetDepth(UnityEngine.Object obj, int depth)
    {
        // Sets only the first UIWidget on the object itself, and children keep their depths.
        // AddNGUIDepth, by contrast, shifts a whole subtree.
        UIWidget widget = GetGameObject(obj).GetComponent<UIWidget>();
        if(widget != null)
        {
            widget.depth = depth;
        }else
        {
            Logger.Warning("[UITools.SetWidgetDepth]The obj has not UIWidget Component!!");
        }
    }
    /// <summary>
    /// 设置UI、special sprite or label...layer
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="layer"></param>
    public static void SetGameObjectLayer(UnityEngine.Object obj, string layer) {
        GameObject go = GetGameObject(obj);
        if (go != null) {
            // The array includes go's own Transform and its inactive descendants, so the whole
            // subtree moves to the named layer.
            Transform[] transes = go.transform.GetComponentsInChildren<Transform>(true);
            foreach (Transform trans in transes) {
                trans.gameObject.layer = LayerMask.NameToLayer(layer);
            }
        } else {
            Logger.Warning(string.Format("SetGameObjectLayer go is null, layer = {0}", layer));
        }
    }
    /// <summary>
    /// 设置Ui大小
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
	public static void SetUIWidgetSize( GameObject obj, int width, int height)
	{
		// Only widgets on obj itself are resized, each to the same width and height; child widgets
		// are left alone.
		UIWidget[] widges = obj.GetComponents<UIWidget>();
		foreach (UIWidget widget in widges) 
		{
			widget.width = width;
			widget.height = height;
		}
	}
	/// <summary>
	/// clone GO
	/// </summary>
	/// <param name="srcObj">Source object.</param>
	/// <param name="rootObj">Root Gameobject.</param>
	/// <param name="name">Gameobject Name.</param>
	public static GameObject CloneGameObject(UnityEngine.Object srcObj, UnityEngine.Object rootObj, string name) {
        // The copy is renamed and activated even if the source was inactive, so an inactive object
        // can serve as the source for visible copies.
        GameObject src = GetGameObject(srcObj);
        GameObject dRoot = GetGameObject(rootObj);
        GameObject dst = UnityEngine.GameObject.Instantiate(src) as GameObject;
        dst.transform.name = name;
        dst.SetActive(true);
        // With no root, the clone stays where Instantiate put it, with the source's transform
        // values. With a root, it is reparented, its local position is zeroed and its scale set to
        // one, and its local rotation stays whatever reparenting left.
        if (dRoot != null) {
            dst.transform.parent = dRoot.transform;
            dst.transform.localPosition = Vector3.zero;
            dst.transform.localScale = Vector3.one;
        }
        return dst;
    }

    /// <summary>
    /// 设置Ui是否可用
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="value"></param>
    public static void SetComponentEnable(UnityEngine.Object obj, bool value) {
        // Any Behaviour subclass is toggled through enabled. Colliders are not Behaviours, so
        // BoxCollider has its own branch. That branch matches that exact type only, and other
        // collider types fall through to the warning.
        if (obj.GetType().IsSubclassOf(typeof(Behaviour))) {
            Behaviour com = (Behaviour) obj;
            com.enabled = value;
        } else if (obj.GetType() == typeof(BoxCollider)) {
            BoxCollider collider = (BoxCollider) obj;
            collider.enabled = value;
        } else {
            Debug.LogWarning("obj can not  set Enable " + value);
        }
    }

    /// <summary>
    /// 置灰UI
    /// </summary>
    /// <param name="root"></param>
    public static void SetRootGrey(GameObject root) {
        // Labels are turned grey by luminance using the 0.299/0.587/0.114 weights, with alpha
        // kept; e.g. pure red (1,0,0) becomes (0.299,0.299,0.299). Their effect and gradient are
        // switched off. The type test is exact, so classes derived from UILabel take the other
        // branch, where every widget gets colour (0,0,1) with its alpha kept.
        UIWidget[] widges = root.GetComponentsInChildren<UIWidget>(true);
        for (int i = 0; i < widges.Length; ++i) {
            if (widges[i].GetType() == typeof(UILabel)) {
                UILabel l = widges[i] as UILabel;
                l.effectStyle = UILabel.Effect.None;
                l.applyGradient = false;
                float val = widges[i].color.r * 0.299f + widges[i].color.g * 0.587f + widges[i].color.b * 0.114f;
                widges[i].color = new Color(val, val, val, widges[i].color.a);
            } else {
                widges[i].color = new Color(0, 0, 1, widges[i].color.a);
            }
        }
    }
    /// <summary>
    /// 正常状态UI
    /// </summary>
    /// <param name="root"></param>
    public static void SetRootNorFromGrey(GameObject root) {
        UIWidget[] widges = root.GetComponentsInChildren<UIWidget>(true);
        // Only non-label widgets are set back to white with their alpha kept. Labels keep the grey
        // colour SetRootGrey gave them, and their effect and gradient are not switched back here.
        for (int i = 0; i < widges.Length; ++i) {
            if (widges[i].GetType() == typeof(UILabel)) {
                continue;
            } else {
                widges[i].color = new Color(1, 1, 1, widges[i].color.a);
            }
        }
    }
    public static void SetRootNorFixed(GameObject root) {
        // Starts a one-second TweenColor on root toward opaque white, and the dark variant below
        // tweens toward 0.6 grey. Both animate over time, unlike SetRootDark and SetRootNormal,
        // which change colours at once.
        TweenColor.Begin(root, 1f, new Color(1, 1, 1, 1));
    }


    public static void SetRootDarkFixed(GameObject root) {
        TweenColor.Begin(root, 1f, new Color(0.6f, 0.6f, 0.6f, 1));
    }
    /// <summary>
    /// 变暗
    /// </summary>
    /// <param name="root"></param>
    public static void SetRootDark(GameObject root) {
        // Multiplies each widget's RGB by 0.6 and keeps alpha; e.g. (0.5, 1, 0.2) becomes (0.3,
        // 0.6, 0.12), and a second call compounds to 0.36 of the start. For labels the effect
        // colour's alpha is also set to 0 and the gradient is turned off.
        UIWidget[] widges = root.GetComponentsInChildren<UIWidget>(true);
        for (int i = 0; i < widges.Length; ++i) {
            if (widges[i].GetType() == typeof(UILabel)) {
                UILabel l = widges[i] as UILabel;
                Color cc = l.effectColor;
                cc.a = 0;
                l.effectColor = cc;
                l.applyGradient = false;
                widges[i].color = new Color(widges[i].color.r * 0.6f, widges[i].color.g * 0.6f, widges[i].color.b * 0.6f, widges[i].color.a);
            } else {
                widges[i].color = new Color(widges[i].color.r * 0.6f, widges[i].color.g * 0.6f, widges[i].color.b * 0.6f, widges[i].color.a);
            }
        }
    }
    /// <summary>
    /// 正常状态UI
    /// </summary>
    /// <param name="root"></param>
    public static void SetRootNormal(GameObject root) {
        // Undoes SetRootDark by dividing RGB by 0.6 and clamping at 1, with alpha kept; e.g. 0.3
        // becomes 0.5 and 0.6 becomes 1. On a widget that was not darkened the clamp loses
        // information: 0.9 becomes 1. Labels get effect alpha 1 and gradient on, whatever those
        // were before darkening.
        UIWidget[] widges = root.GetComponentsInChildren<UIWidget>(true);
        for (int i = 0; i < widges.Length; ++i) {
            if (widges[i].GetType() == typeof(UILabel)) {
                UILabel l = widges[i] as UILabel;
                Color cc = l.effectColor;
                cc.a = 1;
                l.effectColor = cc;
                l.applyGradient = true;
                widges[i].color = new Color(Math.Min(widges[i].color.r / 0.6f, 1), Math.Min(widges[i].color.g / 0.6f, 1), Math.Min(widges[i].color.b / 0.6f, 1), widges[i].color.a);
            } else {
                widges[i].color = new Color(Math.Min(widges[i].color.r / 0.6f, 1), Math.Min(widges[i].color.g / 0.6f, 1), Math.Min(widges[i].color.b / 0.6f, 1), widges[i].color.a);
            }
        }
    }

    /// <summary>
    /// 增加ngui中控件的depth值
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="value"></param>
    public static void AddNGUIDepth(GameObject obj, int value)
    {
        if (obj != null)
        {
            // Adds value to the depth of every UIWidget under obj, including obj's own widgets and
            // inactive ones. ChangePanelDepth does the same for UIPanels and also reports the new
            // maximum.
            UIWidget[] widges = obj.GetComponentsInChildren<UIWidget>(true);
            foreach (UIWidget w in widges)
            {
                w.depth += value;
            }
        }
        else
        {
            Logger.Warning("UITools.AddNGUIDepth object is null");
        }
    }

    public static string GetGameObjectPath(GameObject obj, bool includeUIRoot = false)
    {
        // Builds a '/'-joined path from the object up to, but not including, the first ancestor
        // that is IMO.UIRoot or IMO.guiCamera, or else up to the scene root. With includeUIRoot that
        // ancestor is named first.
        string str_path = obj.name;
        while (obj.transform.parent != null)
        {
            obj = obj.transform.parent.gameObject;
            // The test is against the IMO.UIRoot and IMO.guiCamera objects. For example, in a
            // chain A/B/C where A is IMO.UIRoot, C yields "B/C", or "A/B/C" when includeUIRoot is
            // true.
            if (obj == IMO.UIRoot || obj == IMO.guiCamera)
            {
                if (includeUIRoot)
                    str_path = obj.name + "/" + str_path;
            	break;
            }
            str_path = obj.name + "/" + str_path;
        }
        return str_path;
    }
}
