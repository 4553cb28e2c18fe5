using UnityEngine;

public class IMO
{
    public static GameObject UIRoot;
    public static GameObject guiCamera;
}
