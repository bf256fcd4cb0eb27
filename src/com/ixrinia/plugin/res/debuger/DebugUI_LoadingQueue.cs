/*
 * Debug screen that shows a two-column list headed Queue and Count, with a Back button that
 * returns to the resource debugger's main screen and a Refresh button. Draw runs on each
 * immediate-mode GUI pass and draws the buttons and then the list. The constructor, the Refresh
 * button and Update all go through RefreshData, which clears the list's rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using com.Log.plugin.log;

namespace com.ixrinia.plugin.res.debuger
{
    class DebugUI_LoadingQueue : IDebugUI
    {
        Vector2 sp = new Vector2(0f, 100f);
        Vector2 lt = new Vector2(100, 100);

        GUI_ListView m_ListView = new GUI_ListView();

        public DebugUI_LoadingQueue()
        {
            // The list starts at (100,100) with a 20-pixel title row, just below the buttons drawn
            // at y=50.
            m_ListView.SetPosition(100, 100);
            m_ListView.SetTitleHeight(20);
            m_ListView.SetRowHeight(18);

            m_ListView.AddTitle("Queue", 100);
            m_ListView.AddTitle("Count", 100);

            m_ListView.AddRowClickedListener(OnRowClickedListener);
            RefreshData();
        }

        public void Draw()
        {

            // Back and Refresh sit side by side, each 100 by 20 pixels, starting at x=100 and
            // x=200.
            if (GUI.Button(new Rect(100f, 50f, 100f, 20), "Back"))
            {
                ResDebuger.GetInstance().ShowMain();
            }

            if (GUI.Button(new Rect(200f, 50f, 100f, 20), "Refresh"))
            {
                RefreshData();
            }


            m_ListView.Draw();

        }

        private void RefreshData()
        {
            m_ListView.ClearRowData();

        }

        private void OnRowClickedListener(int row, int column)
        {

        }

        public void Update()
        {
            RefreshData();
        }
    }
}
