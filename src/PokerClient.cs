/*
 * Runs the client from the scene object that carries it. Awake records the static Instance, keeps
 * the object across scene loads and registers three startup states; Start then enters AppStartup.
 * Each frame, Update ticks every module in the order they were added, then the current state, then
 * TcpManager. ChangeState calls OnLeave on the old state before OnEnter on the new one. Modules
 * join through AddModule, are found by name with FindModule, and are released in reverse order on
 * destroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telvirex;

/// <summary>
/// The program's start, carried by the scene's GameObject: owns the modules and the start-up state
/// machine and drives both each frame.
/// </summary>
public class PokerClient : MonoBehaviour, IGameModuleManager
{
    public static PokerClient Instance;

    private List<IGameModule> modules = new List<IGameModule>();
    /// <summary>
    /// States are keyed by their ID, so adding a second state with the same ID replaces the first.
    /// </summary>
    private Dictionary<int, FriendPokerFSMState> states = new Dictionary<int, FriendPokerFSMState>();
    private FriendPokerFSMState currentState;
    private const int MaxRetry = 3;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        AddState(new AppStartupState());
        AddState(new CheckHotUpdateState());
        AddState(new InitGameState());
        gameObject.AddComponent<ADLocalLog>();
    }

    void Start()
    {
        ChangeState((int)GameStateType.AppStartup);
    }

    void Update()
    {
        for (int i = 0; i < modules.Count; i++)
        {
            modules[i].OnUpdate(Time.deltaTime, Time.unscaledDeltaTime);
        }
        if (currentState != null)
        {
            currentState.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }
        TcpManager.Update();
    }

    void OnDestroy()
    {
        // Walking the list backwards releases later modules before the ones added earlier.
        for (int i = modules.Count - 1; i >= 0; i--)
        {
            modules[i].OnRelease();
        }
        modules.Clear();
        // Instance is cleared only if it still points at this object, so destroying a second copy
        // leaves the live Instance in place.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void AddState(FriendPokerFSMState state)
    {
        states[state.ID] = state;
    }

    public void ChangeState(int id)
    {
        FriendPokerFSMState next;
        // An unknown id is logged and the method returns, leaving the current state as it was.
        if (!states.TryGetValue(id, out next))
        {
            Logger.Error("[PokerClient.ChangeState] no state registered for " + (GameStateType)id);
            return;
        }
        FriendPokerFSMState pre = currentState;
        if (pre != null)
        {
            // OnLeave receives the state being entered and OnEnter receives the state just left.
            // On the first change, made from Start, the state left is null.
            pre.OnLeave(next);
        }
        currentState = next;
        next.OnEnter(pre);
    }

    public void AddModule(IGameModule module)
    {
        modules.Add(module);
        // The module is added to the list before Initialize runs, so it is listed and updated
        // whatever Initialize returns.
        module.Initialize(this);
    }

    /// <summary>
    /// The loading text and progress (0..1, -1 for none).
    /// </summary>
    public static void UpdateProgress(string text, float progress)
    {
        // Example: UpdateProgress("Loading", 0.456f) logs "[Loading] Loading 46%". A negative
        // progress logs only the text.
        Debug.Log(progress < 0 ? "[Loading] " + text : string.Format("[Loading] {0} {1:0}%", text, progress * 100));
    }

    /// <summary>
    /// Loads url with WWW and calls onFinish(www, arg); a failure is tried again while retryCount
    /// is below MaxRetry, then logged and onFail called.
    /// </summary>
    public IEnumerator ReLoadRes(string url, Dictionary<string, object> arg, Action<WWW, Dictionary<string, object>> onFinish, Action<WWW, Dictionary<string, object>> onFail, int retryCount)
    {
        WWW www = new WWW(url);
        yield return www;
        // With retryCount starting at 0 and MaxRetry at 3, a URL that keeps failing is requested
        // four times in all before onFail runs.
        while (www.error != null && retryCount < MaxRetry)
        {
            retryCount++;
            Logger.Warning(string.Format("[PokerClient.ReLoadRes] {0} failed ({1}), retry {2}", url, www.error, retryCount));
            www = new WWW(url);
            yield return www;
        }
        if (www.error == null)
        {
            onFinish(www, arg);
        }
        else
        {
            Logger.Error(string.Format("[PokerClient.ReLoadRes] {0} failed: {1}", url, www.error));
            if (onFail != null)
            {
                onFail(www, arg);
            }
        }
    }

    public T FindModule<T>(string name) where T : class, IGameModule
    {
        for (int i = 0; i < modules.Count; i++)
        {
            if (modules[i].Name == name)
            {
                // The first module with a matching Name is returned. If that module is not a T,
                // the as cast gives null rather than throwing.
                return modules[i] as T;
            }
        }
        return null;
    }
}
