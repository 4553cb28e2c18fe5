/*
 * Keeps one lazily created T per closed generic type. Instance or Create builds it with new T(),
 * and Destroy only drops the reference, so the next access builds a fresh object.
 */
using UnityEngine;

/// <summary>
/// 单例抽象类。实现单例模式
/// 由于这个类是抽象类，所以他不能被实例化，T必须是单例的对象
/// 他的所有函数和属性都是静态的，可以直接调用，非常方便。
/// 继承Singleton的类必须有无参构造
/// </summary>
public abstract class Singleton<T> where T : class,new ()
{
    private static T instance = null;
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                Create();
            }
            return instance;
        }
    }

    public static bool IsValid
    {
        get
        {
            return instance != null;
        }
    }
    public static void Create()
    {
        if (instance == null)
        {
            instance = new T();
        }

    }
    public static void Destroy()
    {
        instance = null;
    }
}
