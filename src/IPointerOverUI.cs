using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class IPointerOverUI
{
    public static readonly IPointerOverUI Instance = new IPointerOverUI();

    /// <summary>
    /// The UI objects under the screen point (x, y), nearest first.
    /// </summary>
    public List<RaycastResult> getPointerOverUiObject(float x, float y)
    {
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        eventData.position = new Vector2(x, y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        return results;
    }
}
