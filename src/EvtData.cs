using UnityEngine;

/// <summary>
/// One entry of UITools' event map: the object, the event name, its handle and, for the
/// EventDelegate-based events, the delegate that was added.
/// </summary>
public class EvtData
{
    public GameObject go;
    public string evtStr;
    public UIEventHandle evtHandle;
    public EventDelegate evtDel;

    public EvtData(GameObject go, string evtStr, UIEventHandle evtHandle)
    {
        this.go = go;
        this.evtStr = evtStr;
        this.evtHandle = evtHandle;
    }
}
