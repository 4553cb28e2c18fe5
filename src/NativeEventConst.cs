/// <summary>
/// The key of the event id in what NativeUtils.CallBackToLua sends, and the ids of the Facebook events.
/// </summary>
public static class NativeEventConst
{
    public const string EVENT_ID_KEY = "eventId";

    public const int FB_INIT = 1001;
    public const int FB_HIDE_UNITY = 1002;
    public const int FB_LOGIN = 1003;
    public const int FB_REFRESH_ACCESS_TOKEN = 1004;
    public const int FB_POST_TO_WALL = 1005;
    public const int FB_UPLOAD_IMAGE = 1006;
    public const int FB_SHARE_WITH_FRIENDS = 1007;
    public const int FB_GET_PROFILE_PIC = 1008;
    public const int FB_GET_USER_DETAILS = 1009;
    public const int FB_APP_INVITE = 1010;
    public const int FB_APP_LINK = 1011;
    public const int FB_DEFERRED_APP_LINK = 1012;
    public const int FB_DEL_APP_REQUEST = 1013;
}
