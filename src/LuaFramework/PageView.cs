/*
 * Turns a ScrollRect into a horizontal pager. Start lays the children side by side, one view width
 * each, and a finished drag snaps to a page. OnEndDrag picks the target page. setPage clamps it,
 * reports it through pageChange and stores in movePos the distance still to scroll. Update then
 * moves the content a tenth of that remainder each frame until less than 0.05 is left. kind
 * chooses the snap rule: 2 turns one page when the drag is longer than a tenth of the view width,
 * and 1 snaps to the child nearest the view centre.
 */
using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LuaFramework
{
    [ExecuteInEditMode]
    public class PageView : ScrollRect
    {
        /// <summary>
        /// Snap mode read by OnEndDrag: 2, the constructor's default, pages by drag distance and 1
        /// snaps to the nearest child; any other value leaves OnEndDrag without a snap.
        /// </summary>
        public int kind;
        public Array objects;
        public PageChangeCallBack pageChange;
        /// <summary>
        /// Pointer position at the start of the drag, compared with the end position in OnEndDrag.
        /// </summary>
        private Vector2 startPos;
        /// <summary>
        /// Horizontal distance still to scroll; setPage sets it and Update uses it up, and zero
        /// means idle.
        /// </summary>
        private Vector2 movePos;
        /// <summary>
        /// Current page, kept within the child range by setPage.
        /// </summary>
        private int index;

        public PageView()
        {
            this.kind = 2;
        }

        public void AddGameObject(GameObject obj)
        {
            obj.transform.SetParent(this.content.transform);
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
            // Destroy takes effect at the end of the frame, so child indices stay valid while this
            // loop runs.
            int childCount = this.content.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                UnityEngine.Object.Destroy(this.content.transform.GetChild(i).gameObject);
            }
        }

        public void ReLoadData()
        {
            // Runs the layout again so children added or removed since Start are placed and the
            // content is resized.
            this.Start();
        }

        protected override void Start()
        {
            base.Start();
            RectTransform contentRect = this.content.GetComponent<RectTransform>();
            // With left-middle anchors and pivot, x offsets count from the content's left edge,
            // and both Start and setPage place pages on that basis.
            contentRect.anchorMax = new Vector2(0f, 0.5f);
            contentRect.anchorMin = new Vector2(0f, 0.5f);
            contentRect.pivot = new Vector2(0f, 0.5f);
            int childCount = this.content.transform.childCount;
            float viewWidth = base.GetComponent<RectTransform>().sizeDelta.x;
            // The content is one view width per child; for example, a 400-wide view with 3
            // children gives a width of 1200.
            float width = viewWidth * childCount;
            float height = base.GetComponent<RectTransform>().sizeDelta.y;
            contentRect.sizeDelta = new Vector2(width, height);
            for (int i = 0; i < childCount; i++)
            {
                RectTransform childRect = this.content.transform.GetChild(i).gameObject.GetComponent<RectTransform>();
                childRect.anchorMax = new Vector2(0f, 0.5f);
                childRect.anchorMin = new Vector2(0f, 0.5f);
                // Centres child i in its page slot: with a width of 400, child 1 sits at 400 + 200
                // = 600.
                childRect.localPosition = new Vector2((viewWidth * i) + (viewWidth / 2f), 0f);
            }
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            base.OnBeginDrag(eventData);
            this.startPos = eventData.position;
        }

        public override void OnDrag(PointerEventData eventData)
        {
            base.OnDrag(eventData);
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            Vector2 endPos = eventData.position;
            float viewWidth = base.GetComponent<RectTransform>().sizeDelta.x;
            if (this.kind == 2)
            {
                Vector2 drag = endPos - this.startPos;
                // A drag longer than a tenth of the view turns one page, which is more than 40
                // units for a 400-wide view. A rightward (positive x) drag goes back a page and a
                // leftward one goes forward. Shorter drags snap back to the current page.
                if (Math.Abs(drag.x) > (viewWidth / 10f))
                {
                    int page = 0;
                    if (drag.x > 0f)
                    {
                        page = this.index - 1;
                    }
                    else
                    {
                        page = this.index + 1;
                    }
                    this.setPage(page);
                }
                else
                {
                    this.setPage(this.index);
                }
            }
            if (this.kind == 1)
            {
                RectTransform contentRect = this.content.GetComponent<RectTransform>();
                float contentX = contentRect.anchoredPosition.x;
                Debug.Log(contentRect.anchoredPosition.x + "    " + contentRect.position.x);
                // Position of the view centre in content coordinates: with the content at -400 and
                // a view 400 wide, the centre is at 600.
                float viewCentre = -contentX + (viewWidth / 2f);
                int childCount = this.content.transform.childCount;
                int nearest = 0;
                float nearestOffset = 0f;
                for (int i = 0; i < childCount; i++)
                {
                    RectTransform childRect = this.content.transform.GetChild(i).gameObject.GetComponent<RectTransform>();
                    float childX = childRect.anchoredPosition.x;
                    float offset = childX - viewCentre;
                    // The first child sets the starting best; a later child replaces it only when
                    // it is strictly closer, so ties keep the lower index.
                    if (i == 0)
                    {
                        nearest = i;
                        nearestOffset = offset;
                    }
                    else if (Math.Abs(offset) < Math.Abs(nearestOffset))
                    {
                        nearest = i;
                        nearestOffset = offset;
                    }
                }
                this.setPage(nearest);
            }
        }

        public void Update()
        {
            // Idle unless setPage left a distance to cover.
            if (this.movePos.x == 0f)
            {
                return;
            }
            // Each frame moves a tenth of what remains, so the motion eases out: with 100
            // remaining the steps are 10, 9, 8.1 and so on, and a remainder below 0.05 is dropped.
            float step = this.movePos.x / 10f;
            this.movePos.x = this.movePos.x - step;
            if (Math.Abs(this.movePos.x) < 0.05)
            {
                this.movePos.x = 0f;
            }
            RectTransform contentRect = this.content.GetComponent<RectTransform>();
            contentRect.localPosition = new Vector3(contentRect.localPosition.x + step, contentRect.localPosition.y, contentRect.localPosition.z);
        }

        public void setPage(int index)
        {
            int childCount = this.content.transform.childCount;
            // Out-of-range pages are clamped to the first or last child.
            if (index >= childCount)
            {
                index = childCount - 1;
            }
            else if (index < 0)
            {
                index = 0;
            }
            this.index = index;
            // The callback fires before scrolling starts, even when the page has not changed.
            if (this.pageChange != null)
            {
                this.pageChange(index);
            }
            float viewWidth = base.GetComponent<RectTransform>().sizeDelta.x;
            RectTransform contentRect = this.content.GetComponent<RectTransform>();
            float contentX = contentRect.anchoredPosition.x;
            float viewCentre = -contentX + (viewWidth / 2f);
            RectTransform childRect = this.content.transform.GetChild(index).gameObject.GetComponent<RectTransform>();
            float childX = childRect.anchoredPosition.x;
            // The target child's offset from the view centre is negated and becomes the distance
            // Update scrolls. For example, a child at 600 with the view centre at 200 gives
            // movePos.x = -400, which shifts the content left.
            float offset = childX - viewCentre;
            this.movePos = default(Vector2);
            this.movePos.x = -offset;
        }

        public delegate void PageChangeCallBack(int index);
    }
}
