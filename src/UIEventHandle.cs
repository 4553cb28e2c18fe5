using UnityEngine;

/// <summary>
/// One bound NGUI event: UITools adds one of these handlers to the NGUI delegate, and each hands the
/// event to Lua's LuaAPI.UI.OnEvent with this handle's EvtID first.
/// </summary>
public class UIEventHandle : MonoBehaviour
{
    private static int nextId;

    public readonly string EvtID = (++nextId).ToString();

    private void OnEvent(params object[] args)
    {
        object[] all = new object[args.Length + 1];
        all[0] = EvtID;
        args.CopyTo(all, 1);
        PokerClient.Instance.FindModule<LuaModule>("LuaModule").CallFunction("LuaAPI.UI.OnEvent", all);
    }

    public void HandleNonCallBack()
    {
        OnEvent();
    }

    public void HandleGoCallBack(GameObject go)
    {
        OnEvent(go);
    }

    public void HandleBoolCallBack(GameObject go, bool state)
    {
        OnEvent(go, state);
    }

    public void HandleFloatCallBack(GameObject go, float delta)
    {
        OnEvent(go, delta);
    }

    public void HandleVectorCallBack(GameObject go, Vector2 delta)
    {
        OnEvent(go, delta);
    }

    public void HandleObjectCallBack(GameObject go, GameObject obj)
    {
        OnEvent(go, obj);
    }

    public void HandleKeyCodeCallBack(GameObject go, KeyCode key)
    {
        OnEvent(go, key);
    }

    public void HandleSpringDirectionCallBack(UIScrollView.SpringDirection direction)
    {
        OnEvent(direction);
    }

    public void HandlePanelCallBack(UIPanel panel)
    {
        OnEvent(panel);
    }
}
