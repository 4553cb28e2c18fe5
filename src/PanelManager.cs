using Telvirex;
using UnityEngine;

/// <summary>
/// Opens panels: a panel's prefab instanced under IMO.UIRoot.
/// </summary>
public class PanelManager
{
    public GameObject CreatePanel(string path, string name, bool inBundle)
    {
        if (inBundle)
        {
            return ResourceManager.LoadAndInstanceInBundle(path, name, IMO.UIRoot.transform);
        }
        return ResourceManager.LoadAndInstance(path, name, IMO.UIRoot);
    }
}
