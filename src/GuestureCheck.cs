/*
 * Relays UICamera press, drag-start and drag-end events to whichever handler is assigned to the
 * static CallBackNotify, tagging each with an event name string. Subscriptions are made in Start
 * and removed in OnDestroy, so events only flow while this object lives.
 */
using UnityEngine;
using FriendPokerDelegates;

public class GuestureCheck : SingletonMonoBehaviour<GuestureCheck>
{
    public static MultiArgsDelegate CallBackNotify;

    public override void Initialize()
    {
        
    }
	// Use this for initialization
	void Start ()
	{
	    UICamera.onPress += onPress;
        UICamera.onDragStart += onDragStart;
        UICamera.onDragEnd += OnDragEnd;
    }

    void OnDestroy()
    {
        UICamera.onPress -= onPress;
        UICamera.onDragStart -= onDragStart;
        UICamera.onDragEnd -= OnDragEnd;
    }

    void onPress(GameObject go, bool state)
    {
        if (CallBackNotify != null)
        {
            // Press passes its state before the object, unlike the two drag events.
            CallBackNotify("GuestureEvent.OnPress", state, go);
        }
    }

    void onDragStart(GameObject go)
    {
        if (CallBackNotify != null)
        {
            CallBackNotify("GuestureEvent.OnDragStart", go);
        }
    }

    void OnDragEnd(GameObject go)
    {
        if (CallBackNotify != null)
        {
            CallBackNotify("GuestureEvent.OnDragEnd", go);
        }
    }

}
