/*
 * A lazily created singleton component that holds the current debugger page and forwards Unity's
 * OnGUI and Update messages to it. Nothing is drawn until ShowMain or ShowLoadingQueue picks a
 * page. The main page is built along with the component; the loading-queue page is built on the
 * first request and reused after that.
 */
using UnityEngine;

namespace com.ixrinia.plugin.res.debuger
{
    public class ResDebuger : MonoBehaviour
    {
        private static ResDebuger m_Instance;

        private IDebugUI m_Main = new DebugUI_Main();
        private IDebugUI m_LoadingQueue;
        private IDebugUI m_Current;

        public static ResDebuger GetInstance()
        {
            if (m_Instance == null)
            {
                // The first call builds its own GameObject; later calls return the same component.
                m_Instance = new GameObject("ResDebuger").AddComponent<ResDebuger>();
            }
            return m_Instance;
        }

        public void ShowMain()
        {
            m_Current = m_Main;
        }

        public void ShowLoadingQueue()
        {
            if (m_LoadingQueue == null)
            {
                m_LoadingQueue = new DebugUI_LoadingQueue();
            }
            m_Current = m_LoadingQueue;
        }

        void OnGUI()
        {
            if (m_Current != null)
            {
                m_Current.Draw();
            }
        }

        void Update()
        {
            if (m_Current != null)
            {
                m_Current.Update();
            }
        }
    }
}
