// Engine stand-in: UnityEngine.EventSystems (UIBehaviour, EventSystem with a plain UI raycast, event data, handler interfaces).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() => isActiveAndEnabled;
        public bool IsDestroyed() => this == null;
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        protected override void OnEnable() => current = this;
        protected override void OnDisable()
        {
            if (current == this) current = null;
        }

        // Hits every active, enabled Graphic with raycastTarget whose screen rect holds the point. A RectTransform's
        // screen rect is its world position less pivot * sizeDelta * lossyScale, sized sizeDelta * lossyScale; under a
        // root Canvas, positions count as if that Canvas sat at the screen centre (an overlay canvas).
        // Results are nearest first: higher Canvas sortingOrder, then later in the hierarchy (drawn on top).
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            var drawn = new List<Graphic>();
            foreach (Transform root in GameObject.all.Where(g => g.InScene && g.transform.parent == null).Select(g => g.transform).ToArray())
                drawn.AddRange(root.gameObject.GetComponentsInChildren<Graphic>());
            raycastResults.AddRange(drawn.Select((g, i) => (g, i))
                .Where(p => p.g.raycastTarget && p.g.IsActive() && ScreenRect(p.g.rectTransform).Contains(eventData.position))
                .OrderByDescending(p => p.g.canvas?.sortingOrder ?? 0).ThenByDescending(p => p.i)
                .Select(p => new RaycastResult { gameObject = p.g.gameObject }));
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
