/*
 * The debugger's main page: its one button switches the shared debugger to the loading-queue page.
 */
using UnityEngine;

namespace com.ixrinia.plugin.res.debuger
{
    class DebugUI_Main : IDebugUI
    {
        public void Draw()
        {
            if (GUI.Button(new Rect(100f, 50f, 100f, 20), "LoadingQueue"))
            {
                ResDebuger.GetInstance().ShowLoadingQueue();
            }
        }

        public void Update()
        {
        }
    }
}
