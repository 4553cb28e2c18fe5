/*
 * Starts routines on the CoroutineManager Instance, and stops every coroutine running there, all
 * through static calls.
 */
using System.Collections;
using UnityEngine;

public class CoroutineManager : SingletonMonoBehaviour<CoroutineManager>
{
    public static Coroutine AddCoroutine(IEnumerator routine)
    {
        return Instance.StartCoroutine(routine);
    }

    public static void StopAllCoroutine()
    {
        Instance.StopAllCoroutines();
    }
}
