using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tips shown to the player (logged here); the confirm action of each is kept under its id.
/// </summary>
public class TipsManager : Singleton<TipsManager>
{
    public Dictionary<string, Action> Confirms = new Dictionary<string, Action>();

    public void Push(string id, string text, Action onCancel, Action onConfirm)
    {
        Debug.LogWarning("[Tips] " + id + ": " + text);
        Confirms[id] = onConfirm;
    }
}
