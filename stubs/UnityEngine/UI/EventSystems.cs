// Engine stand-in: UnityEngine.EventSystems (UIBehaviour, EventSystem with a plain UI raycast, pointer event data, the click handler interface).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        protected virtual void Start() { }
        protected virtual void OnDestroy() { }
        public bool IsActive() => gameObject.activeInHierarchy;
        public bool IsDestroyed() => this == null;
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        void OnEnable() => current = this;
        void OnDisable()
        {
            if (current == this) current = null;
        }

        // Hits every active Graphic whose screen rect holds the point. A RectTransform's
        // screen rect is its world position less pivot * sizeDelta * lossyScale, sized sizeDelta * lossyScale; under a
        // root Canvas, positions count as if that Canvas sat at the screen centre (an overlay canvas).
        // Results are nearest first: later in the hierarchy (drawn on top).
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            var drawn = new List<Graphic>();
            foreach (Transform root in GameObject.all.Where(g => g.InScene && g.transform.parent == null).Select(g => g.transform).ToArray())
                drawn.AddRange(root.gameObject.GetComponentsInChildren<Graphic>());
            drawn.Reverse();
            raycastResults.AddRange(drawn.Where(g => ScreenRect(g.rectTransform).Contains(eventData.position))
                .Select(g => new RaycastResult { gameObject = g.gameObject }));
        }

        static Rect ScreenRect(RectTransform t)
        {
            if (t == null) return default;
            Vector3 p = t.position, s = t.lossyScale;
            Canvas root = null;
            for (Transform a = t; a != null; a = a.parent) root = a.GetComponent<Canvas>() ?? root;
            if (root != null) p += new Vector3(Screen.width / 2f, Screen.height / 2f) - root.transform.position;
            float w = t.sizeDelta.x * s.x, h = t.sizeDelta.y * s.y;
            return new Rect(p.x - t.pivot.x * w, p.y - t.pivot.y * h, w, h);
        }
    }
}
