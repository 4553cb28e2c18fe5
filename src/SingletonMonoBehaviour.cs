using UnityEngine;

/// <summary>
/// A MonoBehaviour made on first use of Instance, on a GameObject of its own that is kept across
/// scene loads.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                instance = go.AddComponent<T>();
                instance.Initialize();
            }
            return instance;
        }
    }

    public virtual void Initialize()
    {
    }
}
