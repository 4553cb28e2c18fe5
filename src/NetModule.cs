/*
 * Bridges TCP and HTTP client events into Lua functions under the LuaAPI.Tcp and LuaAPI.Http
 * tables. Initialize calls the Lua OnStart hook and then subscribes to both clients, and OnRelease
 * detaches the same four handlers. Received packets and HTTP results go to Lua at once. Errors are
 * only recorded by their handlers and are handed to Lua on the next OnUpdate.
 */
using UnityEngine;
using Telvirex.Net;

/// <summary>
/// 网络收发模块
/// 1.处理从TcpClient的接收事件分发
/// 2.管理TcpClient的连接状态
/// </summary>
public sealed class NetModule : IGameModule
{
    private LuaModule _lua;
    /// <summary>
    /// Looks up the LuaModule on first use and retries the lookup on each access while it returns
    /// null.
    /// </summary>
    private LuaModule lua
    {
        get
        {
            if (_lua == null)
            {
                _lua = PokerClient.Instance.FindModule<LuaModule>("LuaModule");
            }
            return _lua;
        }
        set
        {
            _lua = value;
        }
    }

    /// <summary>
    /// Empty means no pending TCP error; a non-empty value is reported and then cleared by
    /// OnUpdate.
    /// </summary>
    string TcpNetworkError = string.Empty;

    string HttpErrorUrl = string.Empty;
    string HttpNetError = string.Empty;

    public string Name
    {
        get
        {
            return "NetModule";
        }
    }

    public bool Initialize(IGameModuleManager owner)
    {
        // Needs the LuaModule to be registered already, since this is the first access through the
        // lua property.
        TcpCallMethod("OnStart");
        TcpClient.getInstance().ReceiveTcpHanler += TcpCallMethod;
        TcpClient.getInstance().TcpErrorHandler += TcpErrorHandler;
        FriendPokerHttpClient.getInstance().ReceiveHttpHandler += HandleHttpCmd;
        FriendPokerHttpClient.getInstance().HttpErrorHandler += OnHttpError;
        return true;
    }

    public void OnRelease()
    {
        TcpClient.getInstance().ReceiveTcpHanler -= TcpCallMethod;
        TcpClient.getInstance().TcpErrorHandler -= TcpErrorHandler;
        FriendPokerHttpClient.getInstance().ReceiveHttpHandler -= HandleHttpCmd;
        FriendPokerHttpClient.getInstance().HttpErrorHandler -= OnHttpError;
    }

    public void OnUpdate(float deltaTime, float unscaleTime)
    {
        // Only the most recent error set since the last update is reported; earlier ones are
        // overwritten by the handlers.
        if( TcpNetworkError != string.Empty)
        {
            TcpCallMethod("OnSocket", 60002, 0, TcpNetworkError);
            TcpNetworkError = string.Empty;
        }

        if (HttpNetError != string.Empty)
        {
            // The HTTP report carries the failing url in the slot where the TCP report passes 0.
            TcpCallMethod("OnSocket", 60005, HttpErrorUrl, HttpNetError);
            this.HttpNetError = string.Empty;
        }
    }

    /// <summary>
    /// 将Http任务返回回游戏层Lua
    /// </summary>
    /// <param name="id"></param>
    /// <param name="json"></param>
    public void HandleHttpCmd(string id, object json)
    {
        HttpCallMethod("OnNotify", id, json);
    }

    /// <summary>
    /// 收到TCP数据后调用lua脚本的接口
    /// </summary>
    /// <param name="pack"></param>
    public void TcpCallMethod(InputPacket pack)
    {
        lua.CallFunction("LuaAPI.Tcp.OnSocket", pack);
    }

    /// <summary>
    /// 调用Tcp lua 脚本的接口
    /// </summary>
    /// <param name="func"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public object[] TcpCallMethod(string func, params object[] args)
    {
        return lua.CallFunction("LuaAPI.Tcp." + func, args);
    }

    /// <summary>
    /// 调用Http lua脚本的接口
    /// </summary>
    /// <param name="func"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public object[] HttpCallMethod(string func, params object[] args)
    {
        return lua.CallFunction("LuaAPI.Http." + func, args);
    }

    public void OnHttpError(string url, string error)
    {
        this.HttpErrorUrl = url;
        this.HttpNetError = error;
    }

    public void TcpErrorHandler(string error)
    {
        this.TcpNetworkError = error;
    }
}
