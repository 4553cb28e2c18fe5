// Stand-in for NGUI's widgets (outside code, not rebuilt): the fields the project sets; nothing draws.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
    }

    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate
    }
}

public class UIWidget : UIRect
{
    public enum Pivot
    {
        Center,
        TopLeft
    }

    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback();
    public delegate void HitCheck();

    /// <summary>
    /// Plain fields here; in NGUI depth, width and height are properties that also mark the widget
    /// for rebuild.
    /// </summary>
    public int depth;
    public int width;
    public int height;
    public Color color = new Color(1, 1, 1, 1);

    public float alpha
    {
        get { return color.a; }
        set
        {
            Color c = color;
            c.a = value;
            color = c;
        }
    }
}

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent
    }

    public delegate void ModifierFunc();

    public string text = "";
    public Effect effectStyle = Effect.None;
    public Color effectColor = new Color(0, 0, 0, 1);
    public bool applyGradient;
}

public class UIBasicSprite : UIWidget
{
}

public class UISprite : UIBasicSprite
{
}

public class UITexture : UIBasicSprite
{
}

public class UIPanel : UIRect
{
    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate void OnCreateMaterial();

    public int depth;
    public OnClippingMoved onClipMove;
}

public class UIRoot : MonoBehaviour
{
}

public class UIDrawCall : MonoBehaviour
{
    public delegate void OnRenderCallback();
    public delegate void OnCreateDrawCall();
}
