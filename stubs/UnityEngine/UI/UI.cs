// Engine stand-in: UnityEngine.UI (graphics, Button, Toggle, Slider, InputField, ScrollRect) and Canvas, CanvasRenderer.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Canvas : Component
    {
        public delegate void WillRenderCanvases();
    }

    public class CanvasRenderer : Component { }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform), typeof(CanvasRenderer))]
    public class Graphic : UIBehaviour
    {
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        // Sizes the rect to the sprite's pixel size.
        public void SetNativeSize()
        {
            if (sprite != null) rectTransform.sizeDelta = sprite.rect.size;
        }
    }

    // A click reaches a control as IPointerClickHandler.OnPointerClick.
    public class Button : UIBehaviour, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive()) onClick.Invoke();
        }
    }

    public class Toggle : UIBehaviour, IPointerClickHandler
    {
        public bool isOn { get; set; } = true;
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // No event fires here. Unity's Toggle raises onValueChanged when isOn changes.
            if (IsActive()) isOn = !isOn;
        }
    }

    public class Slider : UIBehaviour
    {
        public class SliderEvent : UnityEvent<float> { }
        float min, max = 1f, v;
        public SliderEvent onValueChanged { get; } = new SliderEvent();
        public float minValue { get => min; set { min = value; this.value = v; } }
        public float maxValue { get => max; set { max = value; this.value = v; } }
        // Kept within minValue..maxValue; a change is reported to onValueChanged.
        public float value
        {
            get => v;
            set
            {
                float c = Mathf.Clamp(value, min, max);
                if (c == v) return;
                v = c;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : UIBehaviour
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        public class SubmitEvent : UnityEvent<string> { }
        public string text { get; set; } = "";
        public SubmitEvent onEndEdit { get; } = new SubmitEvent();
    }

    public class ScrollRect : UIBehaviour
    {
        Vector2 pointerStart, contentStart;
        public RectTransform content { get; set; }
        // A drag moves the content horizontally with the pointer.
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            pointerStart = eventData.position;
            contentStart = content.anchoredPosition;
        }
        public virtual void OnDrag(PointerEventData eventData)
        {
            // Unity's ScrollRect also follows the pointer vertically when its vertical scrolling
            // is on, and it applies elasticity and inertia; here y stays fixed.
            content.anchoredPosition = new Vector2(contentStart.x + eventData.position.x - pointerStart.x, contentStart.y);
        }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}
