// Stand-in for NGUI's events (outside code, not rebuilt): EventDelegate lists, UIEventListener and
// UICamera's static events as plain delegate fields, so firing one is calling it.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    // The entry a copied tree gets: the same method, called on the copy of its target when the
    // target was copied with the tree (map: original to copy).
    internal EventDelegate CopyFor(Dictionary<Object, Object> map)
    {
        Object target;
        if (mCallback != null && mCallback.Target is Object && map.TryGetValue((Object)mCallback.Target, out target))
        {
            return new EventDelegate((Callback)System.Delegate.CreateDelegate(typeof(Callback), target, mCallback.Method));
        }
        return new EventDelegate(mCallback);
    }

    /// <summary>
    /// Always appends a new entry; NGUI's Add first returns the entry already holding an equal
    /// callback, so the same callback is not listed twice.
    /// </summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        return list.RemoveAll(d => d.mCallback == callback) > 0;
    }

    /// <summary>
    /// Invokes each callback directly, so an entry with a null callback throws here; NGUI's Execute
    /// skips such entries and also drops one-shot entries after running them.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray())
        {
            del.mCallback();
        }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public BoolDelegate onTooltip;
    public FloatDelegate onScroll;
    public VoidDelegate onDragStart;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;
    public VoidDelegate onDragEnd;
    public ObjectDelegate onDrop;
    public KeyCodeDelegate onKey;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
    }

    public delegate void GetKeyStateFunc();
    public delegate void GetAxisFunc();
    public delegate void GetAnyKeyFunc();
    public delegate void GetMouseDelegate();
    public delegate void GetTouchDelegate();
    public delegate void RemoveTouchDelegate();
    public delegate void OnScreenResize();
    public delegate void OnCustomInput();
    public delegate void OnSchemeChange();
    public delegate void MoveDelegate();
    public delegate void GetTouchCountCallback();
    public delegate void GetTouchCallback();
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    public static BoolDelegate onPress;
    public static VoidDelegate onDragStart;
    public static VoidDelegate onDragEnd;
}
