using UnityEngine;

/// <summary>
/// The platform folder name in bundle URLs.
/// </summary>
public static class FriendpokerAppUtil
{
    public static string osDir
    {
        get
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android: return "Android";
                case RuntimePlatform.IPhonePlayer: return "iOS";
                default: return "Standalone";
            }
        }
    }
}
