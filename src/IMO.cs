using UnityEngine;

/// <summary>
/// The UI's fixed objects: the panel manager, NGUI's root (made on first use with its camera
/// child) and that camera.
/// </summary>
public static class IMO
{
    public static PanelManager PanelManager = new PanelManager();
    private static GameObject root;

    public static GameObject UIRoot
    {
        get
        {
            if (root == null)
            {
                root = new GameObject("UI Root");
                root.AddComponent<UIRoot>();
                Object.DontDestroyOnLoad(root);
                GameObject camera = new GameObject("Camera");
                camera.AddComponent<Camera>();
                camera.transform.SetParent(root.transform, false);
            }
            return root;
        }
    }

    public static GameObject guiCamera
    {
        get
        {
            return UIRoot.transform.Find("Camera").gameObject;
        }
    }
}
