/*
 * Checks the drag relay. An OnDragEvent on a list item passes pointer drags to its parent list's
 * ScrollRect only while over UI, and reports every phase through OnEventDrag. A pointer with id 1
 * reaches neither the list nor the callback, and potential-drag starts reach the list. Item builds
 * the same scene as the example, so each test starts from a fresh list, item and EventSystem.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using LuaFramework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DragRelayTests
{
    /// <summary>
    /// Records whether OnInitializePotentialDrag reached the list, because the stub ScrollRect
    /// ignores that call.
    /// </summary>
    class RecordingScrollRect : ScrollRect
    {
        public bool m_PotentialDrag;

        public override void OnInitializePotentialDrag(PointerEventData eventData)
        {
            m_PotentialDrag = true;
        }
    }

    /// <summary>
    /// The phases OnEventDrag reports, in order; each test gets its own instance and so an empty
    /// list.
    /// </summary>
    List<DragState> m_States = new List<DragState>();

    // As the example joins it: the item under the list, the list inside the UI area, OnEnable and Start sent.
    OnDragEvent Item<T>(out T scroll) where T : ScrollRect, new()
    {
        GameObject list = new GameObject("List");
        scroll = list.AddComponent<T>();
        GameObject item = new GameObject("Item");
        // The list is the item's parent, so the list's ScrollRect is the one the item's drags
        // should move.
        item.transform.parent = list.transform;
        OnDragEvent drag = item.AddComponent<OnDragEvent>();
        EventSystem.current = new GameObject("EventSystem").AddComponent<EventSystem>();
        // UI area from x 0 to 200 and y 0 to 400, with the right and top edges excluded; a drag to
        // x 300 falls outside it.
        EventSystem.current.uiAreas.Add(new Rect(0, 0, 200, 400));
        // OnEnable is sent before Start, as Unity calls them, and both are sent before the
        // callback is set.
        item.SendMessage("OnEnable");
        item.SendMessage("Start");
        drag.OnEventDrag = (state, data) => m_States.Add(state);
        return drag;
    }

    static PointerEventData Pointer(int id, float x, float y)
    {
        PointerEventData pointer = new PointerEventData(EventSystem.current);
        pointer.pointerId = id;
        pointer.position = new Vector2(x, y);
        return pointer;
    }

    [Fact]
    public void DragScrollsTheParentListOnlyOverUIAndReportsEveryPhase()
    {
        ScrollRect scroll;
        OnDragEvent drag = Item(out scroll);
        ((IBeginDragHandler)drag).OnBeginDrag(Pointer(-1, 100, 100));
        ((IDragHandler)drag).OnDrag(Pointer(-1, 100, 150));
        // 0 + 150 - 100 = 50, following the stub ScrollRect's offset rule.
        Assert.Equal(50f, scroll.contentPosition.y);
        ((IDragHandler)drag).OnDrag(Pointer(-1, 300, 180));
        // (300, 180) is outside the UI area, so the list is not moved.
        Assert.Equal(50f, scroll.contentPosition.y);
        // With no EventSystem, Util.IsOverUI answers false, so the in-area drag that follows is
        // also expected to leave the content at 50.
        EventSystem.current = null;
        ((IDragHandler)drag).OnDrag(Pointer(-1, 100, 200));
        Assert.Equal(50f, scroll.contentPosition.y);
        ((IEndDragHandler)drag).OnEndDrag(Pointer(-1, 300, 180));
        // Every drag reports DragMoving, whether or not it moved the list.
        Assert.Equal(new[] { DragState.Start, DragState.DragMoving, DragState.DragMoving, DragState.DragMoving, DragState.End }, m_States);
    }

    [Fact]
    public void OtherPointersReachNeitherTheListNorTheCallback()
    {
        ScrollRect scroll;
        OnDragEvent drag = Item(out scroll);
        ((IBeginDragHandler)drag).OnBeginDrag(Pointer(1, 100, 100));
        ((IDragHandler)drag).OnDrag(Pointer(1, 100, 150));
        ((IEndDragHandler)drag).OnEndDrag(Pointer(1, 100, 150));
        // Pointer 1 moved nothing and reported no phase.
        Assert.Equal(0f, scroll.contentPosition.y);
        Assert.Empty(m_States);
    }

    [Fact]
    public void InitializePotentialDragReachesTheList()
    {
        RecordingScrollRect scroll;
        OnDragEvent drag = Item(out scroll);
        ((IInitializePotentialDragHandler)drag).OnInitializePotentialDrag(Pointer(0, 100, 100));
        // This pointer's id is 0.
        Assert.True(scroll.m_PotentialDrag);
    }
}
