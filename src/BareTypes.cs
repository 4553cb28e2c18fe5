// Own types that only LuaBinder names: no C# caller gives them any member.
public class CommonUtils
{
}

public class NativeToolkit
{
}

public class IAPManager
{
}

public class InputManager
{
}

public class SDKMgr : SingletonMonoBehaviour<SDKMgr>
{
}

public class SDKUtils
{
}

public class MicrophoneManager
{
}

public class LuaGameObjectBridge
{
}

public class WWWFileUtil
{
}

public class TweenUtil
{
}

public class DateUtils
{
}
