/*
 * Base for modules that keep an ordered list of subscriber ids for each key and deliver calls to
 * them through a caller-supplied delegate. Register and remove act on the live map directly,
 * except while Execute is delivering. During delivery they are queued in two temporary maps, so
 * the list being walked does not change. Once its loop ends, the outermost Execute applies queued
 * removals first and then queued registrations.
 */
using System.Collections.Generic;
using UnityEngine;
using Telvirex;
using Telvirex.Net;
using FriendPokerDelegates;

/// <summary>
/// gamemodule的基类,派生子类需要重组该基类的接口
/// </summary>
public class ToolBaseModule<T> : IGameModule
{

    private bool isExecute = false;
    /// <summary>
    /// Live subscriptions: key to ids in registration order, which is also delivery order.
    /// </summary>
    private Dictionary<T, List<string>> registerTypeMap = new Dictionary<T, List<string>>();
    private Dictionary<T, List<string>> tempRegisterMap = new Dictionary<T, List<string>>();
    private Dictionary<T, List<string>> tempDelMap = new Dictionary<T, List<string>>();
     
    public virtual string Name
    {
        get { return string.Empty; }
    } 

    public virtual bool Initialize(IGameModuleManager owner)
    {  
        return true;
    }

    public virtual void OnRelease()
    {
        
    }
     
    public virtual void OnUpdate(float deltaTime, float unscaleTime)
    {
        
    } 
    
    
    /// <summary>
    /// Tool模块CallBack事件需要先进行注册.通知于key与val值的对应Value=>值，key=>值Type
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="id">Identifier.</param>
    public void RegisterOperationType(T type, string id)
    {
        // While delivering, the change is only queued and takes effect after the outermost Execute
        // ends.
        if( this.isExecute)
        {
            if (!this.tempRegisterMap.ContainsKey(type))
                this.tempRegisterMap.Add(type, new List<string>());

            if (!this.tempRegisterMap[type].Contains(id))
                this.tempRegisterMap[type].Add(id);
            if (this.tempDelMap.ContainsKey(type))
                this.tempDelMap[type].Remove(id);
        }
        else
        {
            if (!registerTypeMap.ContainsKey(type))
                registerTypeMap.Add(type, new List<string>()); 
            
              if (!registerTypeMap[type].Contains(id))
                  registerTypeMap[type].Add(id);
              else
              {
                  // A duplicate id is not added again, so each id receives at most one call per
                  // Execute for that key.
                  Debug.LogWarning(string.Format("[NativeToolKitMoudle.RegisterOperationType]  the type({0}) repreat the id({1})!", type.ToString(), id));
              }
        }
    }

    /// <summary>
    /// 注销操作方法绑定的事件
    /// </summary>
    /// <param name="type"></param>
    /// <param name="id"></param>
    public void RemoveOperationType(T type, string id)
    {
        if(this.isExecute)
        {
            if (!this.tempDelMap.ContainsKey(type))
                this.tempDelMap.Add(type, new List<string>());

            if (!this.tempDelMap[type].Contains(id))
                this.tempDelMap[type].Add(id);
            if (this.tempRegisterMap.ContainsKey(type))
                this.tempRegisterMap[type].Remove(id);
        }
        else
        {
           //方法中在执行回调过程中不能删除key值
          if (registerTypeMap.ContainsKey(type) && registerTypeMap[type].Contains(id))
             registerTypeMap[type].Remove(id);
          else
          {
              // Also reached when a queued removal is applied after delivery for an id that was
              // never registered.
              Debug.LogWarning(string.Format("[NativeToolKitMoudle.RemoveOperationType] can not found the type({0}) or the id({1})!", type.ToString(), id));
          }
        }
    }

    protected void Execute(MultiArgsDelegate callBackFunc, T type, params object[] args)
    {
        // A null delegate or a key with no list makes this a no-op; a key whose list was emptied
        // still runs the bookkeeping below.
        if (callBackFunc != null && registerTypeMap.ContainsKey(type))
        { 
            // A callback that calls Execute again leaves the queued changes to the outer call.
            bool outer = !this.isExecute;
            this.isExecute = true;
            List<string> list = registerTypeMap[type];
            // Example: ids [a, b] under key K; if a's callback removes b, b is only queued, so b
            // still gets this call and is gone from the next Execute for K.
            for (int i = 0, max = list.Count; i < max; i++)
            { 
                callBackFunc(list[i], args);
            }

            if (!outer)
                return;
            this.isExecute = false;

            // isExecute is already false here, so these calls change the live map directly.
            foreach (var item in this.tempDelMap)
            {
                foreach (var item2 in item.Value)
                {
                    this.RemoveOperationType(item.Key, item2);
                }
            }
            // An add or remove queued during one delivery cancels the other's queued entry for the
            // same id, so the last one made holds.
            tempDelMap.Clear();

            foreach (var item in this.tempRegisterMap)
            {
                foreach (var item2 in item.Value)
                {
                    this.RegisterOperationType(item.Key, item2);
                }
            }
            tempRegisterMap.Clear();
        }
    }
}
