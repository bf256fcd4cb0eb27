// Stand-in for the Unity engine, which cannot run here: only the members the project calls,
// each doing the plain thing its name says. The host (example/, tests/) plays the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public Transform transform;
        internal List<Component> m_Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            m_Components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method on every component, not only on MonoBehaviours, and stays silent when
        /// none has it, whereas Unity by default logs an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in m_Components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponentInParent<T>() where T : Component
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (Component component in t.gameObject.m_Components)
                {
                    if (component is T)
                    {
                        return (T)component;
                    }
                }
            }
            return null;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public enum EventType
    {
        MouseUp,
        Repaint
    }

    public class Event
    {
        public static Event current;
        public EventType type;
        public Vector2 mousePosition;
    }

    public class GUI
    {
        /// <summary>
        /// Prints the caption instead of drawing it and counts any MouseUp inside the rectangle as
        /// a click, without the earlier press on the button that Unity requires.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Console.WriteLine("button " + text);
            return Event.current != null && Event.current.type == EventType.MouseUp && position.Contains(Event.current.mousePosition);
        }

        public static void Label(Rect position, string text)
        {
            Console.WriteLine("label " + text);
        }
    }

    public class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class Resources
    {
        /// <summary>
        /// Empty here; Unity's version frees the assets that nothing references and returns an
        /// AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    public class AssetBundle : Object
    {
        /// <summary>
        /// Empty here; in Unity this unloads every loaded bundle, and with true it also unloads the
        /// objects loaded from them.
        /// </summary>
        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public int pointerId;
        public Vector2 position;

        public PointerEventData(EventSystem eventSystem)
        {
        }
    }

    public struct RaycastResult
    {
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;
        public List<Rect> uiAreas = new List<Rect>();

        /// <summary>
        /// Hits only the rectangles in uiAreas, a list Unity's EventSystem lacks; Unity asks the
        /// scene's raycasters instead.
        /// </summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            foreach (Rect area in uiAreas)
            {
                if (area.Contains(eventData.position))
                {
                    raycastResults.Add(new RaycastResult());
                }
            }
        }
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IInitializePotentialDragHandler
    {
        void OnInitializePotentialDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class ScrollRect : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler
    {
        public Vector2 contentPosition;
        private bool m_Dragging;
        private Vector2 m_PointerStart;
        private Vector2 m_ContentStart;

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            m_Dragging = true;
            m_PointerStart = eventData.position;
            m_ContentStart = contentPosition;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (m_Dragging == true)
            {
                contentPosition = new Vector2(m_ContentStart.x + eventData.position.x - m_PointerStart.x, m_ContentStart.y + eventData.position.y - m_PointerStart.y);
            }
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}
