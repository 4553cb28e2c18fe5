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
    private Dictionary<int, FriendPokerFSMState> states = new Dictionary<int, FriendPokerFSMState>();
    private FriendPokerFSMState currentState;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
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
        for (int i = modules.Count - 1; i >= 0; i--)
        {
            modules[i].OnRelease();
        }
        modules.Clear();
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
        if (!states.TryGetValue(id, out next))
        {
            Logger.Error("[PokerClient.ChangeState] no state registered for " + (GameStateType)id);
            return;
        }
        FriendPokerFSMState pre = currentState;
        if (pre != null)
        {
            pre.OnLeave(next);
        }
        currentState = next;
        next.OnEnter(pre);
    }

    public void AddModule(IGameModule module)
    {
        modules.Add(module);
        module.Initialize(this);
    }

    public T FindModule<T>(string name) where T : class, IGameModule
    {
        for (int i = 0; i < modules.Count; i++)
        {
            if (modules[i].Name == name)
            {
                return modules[i] as T;
            }
        }
        return null;
    }
}
