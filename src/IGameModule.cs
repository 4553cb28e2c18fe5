/// <summary>
/// A part of the program that PokerClient owns: initialised when added, updated each frame and
/// released when the client goes.
/// </summary>
public interface IGameModule
{
    string Name { get; }
    bool Initialize(IGameModuleManager owner);
    void OnRelease();
    void OnUpdate(float deltaTime, float unscaleTime);
}

public interface IGameModuleManager
{
    void AddModule(IGameModule module);
    T FindModule<T>(string name) where T : class, IGameModule;
}
