/*
 * Routes native-side notifications to ids registered with the base module. A JSON message is
 * dispatched under its Method value, while voice data and textures are dispatched under a
 * caller-given key. Every delivery goes through Execute with the static CallBackNotify.
 */
using System.Collections.Generic;
using UnityEngine;
using Telvirex;
using Newtonsoft.Json; 
using FriendPokerDelegates;

public class NativeModule : ToolBaseModule<string>
{
    public static MultiArgsDelegate CallBackNotify;

    //Main方法侧调用的统一通知事件.该方法主要处理有关Module操作及上下游业务逻辑桥接事件。 
    
    public override string Name
    {
        get { return "NativeModule"; }
    }

    public NativeModule()
    {
        
    } 
    
    public void NotifyHandle(string jsonData)
    {
        Dictionary<string, object> data = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonData);
        // Messages without a Method key are dropped silently.
        if (data.ContainsKey("Method"))
        {
            Execute(CallBackNotify, data["Method"].ToString(), jsonData);
        }
    } 
    
    public void NotifyHandle(string csID, VoiceData data)
    {
        if (!string.IsNullOrEmpty(csID))
        {
            Execute(CallBackNotify, csID, data); 
        }
    }

    public void NotifyHandle(string csID, Texture2D tex)
    {
        if (tex)
        {
            Execute(CallBackNotify, csID, tex);
        } 
    }
} 
