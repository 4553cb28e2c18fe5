namespace Telvirex
{
    /// <summary>
    /// Starts the game: the Lua side first, then the modules that call into it.
    /// </summary>
    public sealed class InitGameState : FriendPokerFSMState
    {
        public InitGameState() : base((int)GameStateType.InitGame, "InitGame")
        {
        }

        public override void OnEnter(FriendPokerFSMState pre)
        {
            PokerClient.Instance.AddModule(new LuaModule());
            PokerClient.Instance.AddModule(new NetModule());
            PokerClient.Instance.AddModule(new SDKModule());
            PokerClient.Instance.AddModule(new NativeModule());
        }
    }
}
