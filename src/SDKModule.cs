/*
 * Dispatches a JSON notification to the ids registered under its Method value, passing the raw
 * JSON string on through the static CallBackNotify; messages without Method are ignored.
 */
using System.Collections.Generic;
using FriendPokerDelegates;
using Newtonsoft.Json; 
public class SDKModule :  ToolBaseModule<string>
{
    public static MultiArgsDelegate CallBackNotify;

    //Main方法侧调用的统一通知事件.该方法主要处理有关Module操作及上下游业务逻辑桥接事件。 

    public override string Name
    {
        get { return "SDKModule"; }
    }
    
    public void NotifyHandle(string jsonData)
    {
        Dictionary<string, string> data = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonData);
        if (data.ContainsKey("Method"))
        {
            Execute(CallBackNotify, data["Method"], jsonData);
        }
    } 
    
}
