// Stand-in for NGUI's static helpers (outside code, not rebuilt): what the project calls.
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}

public static class NGUIMath
{
}

public static class NGUIText
{
    public enum Alignment
    {
        Left,
        Right
    }
}
