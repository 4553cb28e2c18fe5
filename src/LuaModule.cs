/*
 * Hosts the game's single Lua state. Initialize creates and starts it, binds the wrapped C#
 * classes and adds the Lua folder to the search path. If Main.lua exists there, Initialize runs it
 * and then calls its global Main. After that, C# reaches Lua through CallFunction, and OnRelease
 * disposes the state.
 */
using System;
using System.IO;
using UnityEngine;
using LuaInterface;
using LuaFramework;

/// <summary>
/// The Lua side of the game: one LuaState, started with Main.lua from the Lua folder. C# reaches
/// Lua only through CallFunction.
/// </summary>
public class LuaModule : IGameModule
{
    private LuaState lua;

    public string Name
    {
        get { return "LuaModule"; }
    }

    public bool Initialize(IGameModuleManager owner)
    {
        lua = new LuaState();
        lua.Start();
        LuaBinder.Bind(lua);
        lua.AddSearchPath(Util.LuaDirectory);
        string mainFile = Util.LuaDirectory + "Main.lua";
        // A missing Main.lua only logs a warning and Initialize still returns true, so startup
        // continues with no Lua code run.
        if (File.Exists(mainFile))
        {
            try
            {
                lua.DoFile(mainFile);
            }
            catch (Exception e)
            {
                Debug.LogError("[LuaModule] Main.lua failed: " + e.Message);
                return false;
            }
            // Main is called only after the file loads without error. If Main itself fails,
            // CallFunction logs the error and returns null, and Initialize still returns true.
            CallFunction("Main");
        }
        else
        {
            Debug.LogWarning("[LuaModule] no Main.lua in " + Util.LuaDirectory);
        }
        return true;
    }

    public void OnRelease()
    {
        lua.Dispose();
        lua = null;
    }

    public void OnUpdate(float deltaTime, float unscaleTime)
    {
    }

    public object[] CallFunction(string funcName, params object[] args)
    {
        LuaFunction func = lua.GetFunction(funcName);
        if (func == null)
        {
            Debug.LogError("[LuaModule.CallFunction] no lua function " + funcName);
            return null;
        }
        try
        {
            return func.Call(args);
        }
        catch (Exception e)
        {
            Debug.LogError("[LuaModule.CallFunction] " + funcName + " failed: " + e.Message);
            return null;
        }
        finally
        {
            func.Dispose();
        }
    }
}
