/*
 * Declares the start-up state IDs and the base class whose virtual hooks PokerClient's states
 * override. Each state passes its GameStateType, cast to int, as its ID.
 */
namespace Telvirex
{
    public enum GameStateType
    {
        AppStartup,
        CheckHotUpdate,
        InitGame,
    }

    /// <summary>
    /// One state of PokerClient's state machine.
    /// </summary>
    public class FriendPokerFSMState
    {
        public int ID;
        public string Name;

        public FriendPokerFSMState(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public virtual void Update(float deltaTime, float unscaleTime)
        {
        }

        public virtual void OnEnter(FriendPokerFSMState pre)
        {
        }

        public virtual void OnLeave(FriendPokerFSMState next)
        {
        }
    }
}
