/*
 * Attaches a click hook to any GameObject: Get reuses the listener already on the object or adds
 * one, and when Unity's event system reports a pointer click, OnPointerClick passes that object to
 * onClick.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventTriggerListener : MonoBehaviour, IPointerClickHandler
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject go, Vector2 delta);
    public delegate void CollisionDelegate(Collision collision);
    public delegate void Collision2DDelegate(Collision2D collision);
    public delegate void ColliderDelegate(Collider other);
    public delegate void Collider2DDelegate(Collider2D other);

    /// <summary>
    /// A single public delegate field: assigning with = replaces an earlier handler, and with none
    /// set a click does nothing.
    /// </summary>
    public VoidDelegate onClick;

    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null) listener = go.AddComponent<EventTriggerListener>();
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null) onClick(gameObject);
    }
}
