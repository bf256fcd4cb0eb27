/*
 * Tells whether a screen position is over UI: it raycasts the position through the current
 * EventSystem and counts it as over UI when any result comes back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LuaFramework
{
    public class Util
    {
        public static bool IsOverUI(Vector2 position)
        {
            // With no EventSystem nothing can be hit.
            if (EventSystem.current == null)
            {
                return false;
            }
            PointerEventData eventData = new PointerEventData(EventSystem.current);
            eventData.position = position;
            List<RaycastResult> results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, results);
            return results.Count > 0;
        }
    }
}
