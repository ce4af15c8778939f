using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// A ScrollRect whose children are laid out side by side as equal-width pages. After a drag it
    /// eases to a page. kind 2 turns one page per swipe, and kind 1 snaps to the child nearest the
    /// centre. ExecuteInEditMode lets Start's layout run in the editor too.
    /// </summary>
    [ExecuteInEditMode]
    public class PageView : ScrollRect
    {
        public int kind;
        public Array objects;
        public PageChangeCallBack pageChange;
        private Vector2 startPos;
        private Vector2 movePos;
        private int index;

        public PageView()
        {
            this.kind = 2;
            return;
        }

        public void AddGameObject(GameObject obj)
        {
            obj.transform.SetParent(this.content.transform);
            return;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (this.pageChange != null)
            {
                DelegateFactory.RemoveDelegate(this.pageChange, this.pageChange);
            }
        }

        public void RemoveAllChild()
        {
            int num = this.content.transform.childCount;
            for (int num2 = 0; num2 < num; num2++)
            {
                // Destroy takes effect at the end of the frame, so childCount and the child
                // indices stay valid for the whole loop.
                UnityEngine.Object.Destroy(this.content.transform.GetChild(num2).gameObject);
            }
        }

        public void ReLoadData()
        {
            // Reruns the layout after children are added or removed.
            this.Start();
            return;
        }

        protected override void Start()
        {
            base.Start();
            // Left-middle anchors and pivot make x positions count from the content's left edge.
            RectTransform transform = this.content.GetComponent<RectTransform>();
            transform.anchorMax = new Vector2(0f, 0.5f);
            transform.anchorMin = new Vector2(0f, 0.5f);
            transform.pivot = new Vector2(0f, 0.5f);
            int num = this.content.transform.childCount;
            float num2 = base.GetComponent<RectTransform>().sizeDelta.x;
            // For example, a 300-wide view with three children gives 900-wide content with page
            // centres at 150, 450 and 750.
            float width = base.GetComponent<RectTransform>().sizeDelta.x * num;
            float height = base.GetComponent<RectTransform>().sizeDelta.y;
            transform.sizeDelta = new Vector2(width, height);
            for (int num4 = 0; num4 < num; num4++)
            {
                RectTransform transform2 = this.content.transform.GetChild(num4).gameObject.GetComponent<RectTransform>();
                transform2.anchorMax = new Vector2(0f, 0.5f);
                transform2.anchorMin = new Vector2(0f, 0.5f);
                transform2.localPosition = new Vector2((num2 * num4) + (num2 / 2f), 0f);
            }
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            base.OnBeginDrag(eventData);
            this.startPos = eventData.position;
            return;
        }

        public override void OnDrag(PointerEventData eventData)
        {
            base.OnDrag(eventData);
            return;
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            Vector2 vector = eventData.position;
            float num = base.GetComponent<RectTransform>().sizeDelta.x;
            if (this.kind == 2)
            {
                Vector2 vector3 = vector - this.startPos;
                // A drag longer than a tenth of the view width turns the page, which is 30 for a
                // 300-wide view. Shorter drags snap back.
                if (Math.Abs(vector3.x) > (num / 10f))
                {
                    int num2 = 0;
                    // Dragging right shows the previous page. setPage clamps the result at either
                    // end.
                    if (vector3.x > 0f)
                    {
                        num2 = this.index - 1;
                    }
                    else
                    {
                        num2 = this.index + 1;
                    }
                    this.setPage(num2);
                }
                else
                {
                    this.setPage(this.index);
                }
            }
            if (this.kind == 1)
            {
                RectTransform transform = this.content.GetComponent<RectTransform>();
                float num3 = transform.anchoredPosition.x;
                Debug.Log(transform.anchoredPosition.x + "    " + transform.position.x);
                // This is the view centre in content coordinates. The child whose centre lies
                // closest to it is chosen.
                float num4 = -num3 + (num / 2f);
                int num5 = this.content.transform.childCount;
                int nearest = 0;
                float num6 = 0f;
                float num7 = 0f;
                for (int num8 = 0; num8 < num5; num8++)
                {
                    RectTransform transform2 = this.content.transform.GetChild(num8).gameObject.GetComponent<RectTransform>();
                    float num9 = transform2.anchoredPosition.x;
                    float num10 = num9 - num4;
                    if (num8 == 0)
                    {
                        nearest = num8;
                        num6 = num10;
                        num7 = num9;
                    }
                    else if (Math.Abs(num10) < Math.Abs(num6))
                    {
                        nearest = num8;
                        num6 = num10;
                        num7 = num9;
                    }
                }
                this.setPage(nearest);
            }
        }

        public void Update()
        {
            // Each frame moves the content a tenth of the remaining distance. With 100 left it
            // moves 10, then 9, then 8.1 and so on, and stops once under 0.05.
            if (this.movePos.x == 0f)
            {
                return;
            }
            float step = this.movePos.x / 10f;
            this.movePos.x = this.movePos.x - step;
            if (Math.Abs(this.movePos.x) < 0.05)
            {
                this.movePos.x = 0f;
            }
            RectTransform transform = this.content.GetComponent<RectTransform>();
            transform.localPosition = new Vector3(transform.localPosition.x + step, transform.localPosition.y, transform.localPosition.z);
        }

        /// <summary>
        /// Needs at least one child. The callback runs before any motion starts.
        /// </summary>
        public void setPage(int index)
        {
            int num = this.content.transform.childCount;
            if (index >= num)
            {
                index = num - 1;
            }
            else if (index < 0)
            {
                index = 0;
            }
            this.index = index;
            if (this.pageChange != null)
            {
                this.pageChange(index);
            }
            float num2 = base.GetComponent<RectTransform>().sizeDelta.x;
            RectTransform transform = this.content.GetComponent<RectTransform>();
            float num5 = transform.anchoredPosition.x;
            // movePos holds the shift that brings the chosen child's centre to the view centre.
            float num6 = -num5 + (num2 / 2f);
            RectTransform transform2 = this.content.transform.GetChild(index).gameObject.GetComponent<RectTransform>();
            float num3 = transform2.anchoredPosition.x;
            float num9 = num3 - num6;
            this.movePos = default(Vector2);
            this.movePos.x = -num9;
        }

        public delegate void PageChangeCallBack(int index);
    }
}
