/*
 * Relays pointer drag events on a UI object to an enclosing ScrollRect and to the OnEventDrag
 * callback. The begin, move and end handlers each pass the event to scrollView when it is set,
 * then call OnEventDrag with the matching DragState. scrollView is taken from the hidden
 * draggablePanel field in OnEnable. If it is still unset, Start looks for a ScrollRect on the
 * parent transforms. Later re-enables may repeat that search.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
namespace LuaFramework
{
    public class OnDragEvent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler
    {
        void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
        {
            // Only pointer ids -1 and 0 pass; any other pointer neither scrolls nor raises
            // OnEventDrag.
            if (eventData.pointerId != -1 && eventData.pointerId != 0) return;
            if (scrollView != null)
                scrollView.OnBeginDrag(eventData);
            DoDrag(DragState.Start, eventData);
        }
        void IDragHandler.OnDrag(PointerEventData eventData)
        {
            if (eventData.pointerId != -1 && eventData.pointerId != 0) return;
            // Moves reach the scroll view only while Util.IsOverUI accepts the position, but
            // OnEventDrag fires either way.
            if (scrollView != null && Util.IsOverUI(eventData.position))
                scrollView.OnDrag(eventData);
            DoDrag(DragState.DragMoving, eventData);
        }
        void IEndDragHandler.OnEndDrag(PointerEventData eventData)
        {
            if (eventData.pointerId != -1 && eventData.pointerId != 0) return;
            if (scrollView != null)
                scrollView.OnEndDrag(eventData);
            DoDrag(DragState.End, eventData);
        }
        public ScrollRect scrollView;
        [HideInInspector]
        [SerializeField]
        private ScrollRect draggablePanel;
        //Ref to the Panel movable transform thats being click relocated
        private Transform mTrans;
        //Ref to the ScrollView of the panel - if draggable
        private ScrollRect mScroll;
        //Auto find the scrollview - good only when there is 1 panel/scene
        private bool mAutoFind = false;
        private bool mStarted;


        private void OnEnable()
        {
            mTrans = transform;

            // Hideous backwards-compatibility fix that also breaks the rules that we should not rely on OnEnable
            if (scrollView == null && draggablePanel != null)
            {
                // Moves a serialized draggablePanel value into scrollView and clears the old
                // field, so the transfer happens once.
                scrollView = draggablePanel;
                draggablePanel = null;
            }

            // The first OnEnable runs before Start and skips the search. Later enables search
            // again only when the view was auto-found or mScroll is unset.
            if (mStarted)
            {
                if (mAutoFind || mScroll == null)
                {
                    FindScrollView();
                }
            }
        }
        void Start()
        {
            mStarted = true;
            FindScrollView();
        }
        void FindScrollView()
        {
            // Try finding a scroll panel on the parent transforms
            ScrollRect scroll = mTrans.GetComponentInParent<ScrollRect>();

            // A scrollView set in the inspector is kept; mAutoFind is set only when the view came
            // from the parent search or equals its result.
            if (scrollView == null)
            {
                scrollView = scroll;
                mAutoFind = true;
            }
            else if (scrollView == scroll)
            {
                mAutoFind = true;
            }
            mScroll = scrollView;
        }

        public System.Action<DragState, PointerEventData> OnEventDrag;

        void IInitializePotentialDragHandler.OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (this.scrollView != null) this.scrollView.OnInitializePotentialDrag(eventData);
        }
        void DoDrag(DragState stat, PointerEventData data)
        {
            if (OnEventDrag != null)
                OnEventDrag(stat, data);
        }


    }
}
