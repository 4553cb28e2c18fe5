// Stand-in for NGUI's controls and layout (outside code, not rebuilt): their event lists and
// callback fields; nothing moves by itself, the callers fire them.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
}

/// <summary>
/// Empty, unlike NGUI's UIButton, which holds an onClick EventDelegate list among much else.
/// </summary>
public class UIButton : UIButtonColor
{
}

public class UIToggle : UIWidgetContainer
{
    public delegate void Validate();

    public List<EventDelegate> onChange = new List<EventDelegate>();
}

public class UIProgressBar : UIWidgetContainer
{
    public delegate void OnDragFinished();

    public List<EventDelegate> onChange = new List<EventDelegate>();
    public OnDragFinished onDragFinished;
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
    public enum KeyboardType
    {
        Default,
        NumberPad
    }

    public delegate void OnValidate();

    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
}

public class UIScrollView : MonoBehaviour
{
    public enum SpringDirection
    {
        Top,
        Bottom
    }

    public enum Movement
    {
        Horizontal,
        Vertical
    }

    public delegate void OnSpringDirectionNotification(SpringDirection direction);
    public delegate void OnDragNotification();

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;
    public OnSpringDirectionNotification onSpringDirection;
    public OnSpringDirectionNotification onContentGoToEnd;
}

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public OnFinished onFinished;
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;
    public SpringPanel.OnFinished onFinished;
}

public class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up
    }

    public delegate void OnReposition();

    public OnReposition onReposition;
}

/// <summary>
/// NGUI's UIGrid also has an onReposition field; this stub has only the delegate type.
/// </summary>
public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();
}
