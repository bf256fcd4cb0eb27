/*
 * Drives three parts of the project by hand and prints what each step yields: a drag on a list
 * item that should scroll its parent list, the resource debugger's pages switched by simulated
 * clicks, and the bundle pool's bookkeeping. Main plays the engine, sending OnEnable and Start
 * before any drag and setting Event.current before each OnGUI pass, because the stub GUI reads it.
 * EventSystem.current and the bundle pool are static, so their state carries from one step to the
 * next.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using LuaFramework;
using com.ixrinia.plugin.res.debuger;
using com.ixrinia.plugin.res.loader.bundle;

// Plays the engine's part: builds the objects, sends the engine's messages and events, prints what comes back.
class Example
{
    static void Main()
    {
        Console.WriteLine("== Drag relay");
        GameObject list = new GameObject("List");
        ScrollRect scroll = list.AddComponent<ScrollRect>();
        GameObject item = new GameObject("Item");
        item.transform.parent = list.transform;
        OnDragEvent drag = item.AddComponent<OnDragEvent>();
        // Util.IsOverUI raycasts through EventSystem.current, and this EventSystem hits only the
        // rectangles in uiAreas: here x 0 to 200 and y 0 to 400.
        EventSystem.current = new GameObject("EventSystem").AddComponent<EventSystem>();
        EventSystem.current.uiAreas.Add(new Rect(0, 0, 200, 400));
        item.SendMessage("OnEnable");
        item.SendMessage("Start");
        drag.OnEventDrag = (state, data) => Console.WriteLine(state + " at " + data.position + ", list content " + scroll.contentPosition);
        PointerEventData pointer = new PointerEventData(EventSystem.current);
        // Pointer -1 is passed on to the list; DragRelayTests shows that pointer 1 is not.
        pointer.pointerId = -1;
        pointer.position = new Vector2(100, 100);
        ((IBeginDragHandler)drag).OnBeginDrag(pointer);
        // Moving from y 100 to y 150 moves the list content by 50, to (0, 50).
        pointer.position = new Vector2(100, 150);
        ((IDragHandler)drag).OnDrag(pointer);
        // x 300 lies outside the UI area, so the content stays at (0, 50) while the callback still
        // reports DragMoving.
        pointer.position = new Vector2(300, 180);
        ((IDragHandler)drag).OnDrag(pointer);
        ((IEndDragHandler)drag).OnEndDrag(pointer);

        Console.WriteLine("== Resource debugger");
        ResDebuger debuger = ResDebuger.GetInstance();
        debuger.ShowMain();
        // The click at (150, 60) lands in the main page's LoadingQueue button (x 100 to 200, y 50
        // to 70), which switches to the queue page.
        Gui(debuger, EventType.MouseUp);
        debuger.gameObject.SendMessage("Update");
        Gui(debuger, EventType.Repaint);
        // This click hits the queue page's first button, which takes the debugger back to the main
        // page.
        Gui(debuger, EventType.MouseUp);
        Gui(debuger, EventType.Repaint);

        Console.WriteLine("== Bundle pool");
        BundleData hero = new BundleData();
        hero.Asset = new UnityEngine.Object();
        hero.Asset.name = "hero_prefab";
        BundleData atlas = new BundleData();
        atlas.Asset = new UnityEngine.Object();
        atlas.Asset.name = "ui_atlas";
        BundlePool.AddBundleData("hero", hero);
        BundlePool.AddBundleData("atlas", atlas);
        ObjectBundleData fromHero = new ObjectBundleData();
        fromHero.BundleName = "hero";
        // Only hero's asset is tracked, so ClearUnuseAsset keeps it and drops atlas's.
        BundlePool.AddObjectBundleDataByAsset(hero.Asset, fromHero);
        GameObject heroObject = new GameObject("Hero");
        BundlePool.AddObjectBundleDataGameObj(heroObject, fromHero);
        Console.WriteLine("Hero came from bundle " + BundlePool.GetObjectBundleDataByGameObj(heroObject).BundleName);
        // An unknown name only logs an error, so 2 is printed.
        BundlePool.RemoveBundleData("missing");
        Console.WriteLine("bundles after removing an unknown name: " + BundlePool.m_vBundleDataDic.Count);
        BundlePool.ClearUnuseAsset();
        Console.WriteLine("after ClearUnuseAsset: hero asset " + Name(hero.Asset) + ", atlas asset " + Name(atlas.Asset));
        // Release empties the bundle map but leaves one entry in each object map, so this prints
        // 0, 1 and 1.
        BundlePool.Release();
        Console.WriteLine("after Release: bundles " + BundlePool.m_vBundleDataDic.Count + ", game objects " + BundlePool.m_vGameObjBundleDataDic.Count + ", assets " + BundlePool.m_vAssetObjectBundleDataDic.Count);
    }

    // One OnGUI pass; a MouseUp pass clicks at (150, 60), where the pages keep their first button.
    static void Gui(ResDebuger debuger, EventType type)
    {
        Event.current = new Event();
        Event.current.type = type;
        Event.current.mousePosition = new Vector2(150, 60);
        Console.WriteLine("OnGUI " + type + ":");
        debuger.gameObject.SendMessage("OnGUI");
    }

    static string Name(UnityEngine.Object asset)
    {
        return asset == null ? "released" : asset.name;
    }
}
