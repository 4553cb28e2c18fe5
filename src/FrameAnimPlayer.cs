using System;
using UnityEngine;

/// <summary>
/// A frame animation's player; the code here uses only onFinish, called with its GameObject at the end.
/// </summary>
public class FrameAnimPlayer : MonoBehaviour
{
    public Action<GameObject> onFinish;
}
