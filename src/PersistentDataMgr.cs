using UnityEngine;
/* 
 * 名称: 持久性数据管理器。对 UnityEngine.PlayerPrefs 的封装，提供快捷方法。
 * 描述: 对 UnityEngine.PlayerPrefs 的封装，提供快捷方法。
 */ 
public class PersistentDataMgr
{
    /// <summary>
    /// Version is prefixed onto every key except in DeleteAll. Changing it hides earlier data
    /// rather than deleting it.
    /// </summary>
    static bool IsEncrypt = false;
    static string Version = string.Empty;

    public static string autoTypeKey = "LoginType";
    public static string accountKey = "Account";
    public static string passwordKey = "Password";
	/// <summary>
	/// 清除全部key值数据
	/// </summary>
	public static void DeleteAll()
	{
		// Deletes every stored key, whatever its prefix.
		PlayerPrefs.DeleteAll ();
	}
	/// <summary>
	/// 删除某个key值数据
	/// </summary>
	/// <param name="key">Key.</param>
    public static void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(Version + key);
    } 

	/// <summary>
	/// 得到float类型的数据
	/// </summary>
	/// <returns>The float.</returns>
	/// <param name="key">Key.</param>
	/// <param name="defaultValue">Default value.</param>
	public static float GetFloat(string key)
	{
        // A one-argument call binds to this overload rather than the optional-parameter one. Both
        // return 0 for a missing key.
        return PlayerPrefs.GetFloat(Version + key);
	}
	public static float GetFloat(string key, float defaultValue = 0f)
	{
		return PlayerPrefs.GetFloat (Version + key, defaultValue);
	}

	/// <summary>
	/// 得到int类型的数据
	/// </summary>
	/// <returns>The int.</returns>
	/// <param name="key">Key.</param>
	/// <param name="defaultValue">Default value.</param>
	public static int GetInt(string key, int defaultValue = 0)
	{
		return PlayerPrefs.GetInt(Version + key, defaultValue);
	}

    public static int GetInt(string key)
    {
        return PlayerPrefs.GetInt(Version + key);
    }
    /// <summary>
    /// 得到字符串类型的数据
    /// </summary>
    /// <returns>The string.</returns>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value.</param>
    public static string GetString(string key)
    {
        // A one-argument call binds here. A missing key returns an empty string.
        return PlayerPrefs.GetString(Version+key);
    }
	public static string GetString(string key, string defaultValue = "")
	{
		return PlayerPrefs.GetString (Version + key, defaultValue);
	}

	/// <summary>
	/// 保存一个float类型的数据
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="value">Value.</param>
	public static void SetFloat(string key, float value)
	{
		PlayerPrefs.SetFloat (Version + key, value);
	}

	/// <summary>
	/// 保存一个int类型的数据
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="value">Value.</param>
	public static void SetInt(string key, int value)
	{
        PlayerPrefs.SetInt(Version + key, value);
	}

	/// <summary>
	/// 保存一个string类型的数据
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="value">Value.</param>
	public static void SetString(string key, string value)
	{
        PlayerPrefs.SetString(Version + key, value);
	}

	/// <summary>
	/// 判断某个key有没有数据
	/// </summary>
	/// <returns><c>true</c>, if key was hased, <c>false</c> otherwise.</returns>
	/// <param name="key">Key.</param>
	public static bool HasKey(string key)
	{
        return PlayerPrefs.HasKey(Version + key);
	}

	/// <summary>
	/// 立即将所有修改，写入数据仓库
	/// </summary>
	public static void Save()
	{
		// Writes now instead of waiting for Unity's own save on quit.
		PlayerPrefs.Save ();
	}
}
