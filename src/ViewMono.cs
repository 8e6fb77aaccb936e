using System;
using UnityEngine;

/// <summary>
/// Base of every view. Its buttons call SendEvent, and the presenter on the same GameObject gets
/// the event.
/// </summary>
public class ViewMono : MonoBehaviour
{
    public event Action<ViewEvent, object> OnViewEvent;

    public void SendEvent(ViewEvent ve, object o)
    {
        if (OnViewEvent != null)
        {
            OnViewEvent(ve, o);
        }
    }
}
