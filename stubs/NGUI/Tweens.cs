// Stand-in for NGUI's tweens (outside code, not rebuilt): a tween runs its factor from 0 to 1 over
// `duration` seconds of frames and then fires onFinished; TweenColor moves a widget's colour.
using System.Collections.Generic;
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public float duration = 1f;
    public float tweenFactor;

    public void RemoveOnFinished(EventDelegate del)
    {
        onFinished.Remove(del);
    }

    /// <summary>
    /// Plays once, linearly, with no delay; NGUI's tweener also reads its style, delay, animation
    /// curve and ignoreTimeScale.
    /// </summary>
    protected void Update()
    {
        tweenFactor = duration > 0f ? System.Math.Min(tweenFactor + Time.deltaTime / duration, 1f) : 1f;
        OnUpdate(tweenFactor);
        if (tweenFactor >= 1f)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    protected virtual void OnUpdate(float factor)
    {
    }
}

public class TweenColor : UITweener
{
    public Color from = new Color(1, 1, 1, 1);
    public Color to = new Color(1, 1, 1, 1);

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor tween = go.GetComponent<TweenColor>();
        if (tween == null)
        {
            tween = go.AddComponent<TweenColor>();
        }
        UIWidget widget = go.GetComponent<UIWidget>();
        tween.from = widget != null ? widget.color : color;
        tween.to = color;
        tween.duration = duration;
        tween.tweenFactor = 0f;
        tween.enabled = true;
        return tween;
    }

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.color = new Color(from.r + (to.r - from.r) * factor, from.g + (to.g - from.g) * factor,
                from.b + (to.b - from.b) * factor, from.a + (to.a - from.a) * factor);
        }
    }
}

/// <summary>
/// Empty, so it never moves anything; NGUI's TweenAlpha fades a widget's alpha.
/// </summary>
public class TweenAlpha : UITweener
{
}

public class TweenPosition : UITweener
{
}

public class TweenScale : UITweener
{
}

public class TweenRotation : UITweener
{
}
