/*
 * Draws a table in immediate-mode GUI: a row of title labels, then a grid of buttons with one
 * button per cell, laid left to right by the column widths. Titles and widths are added in pairs,
 * so column i of every row uses the i-th width. A click on a cell calls every registered listener
 * with that cell's row and column index.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.ixrinia.plugin.res.debuger
{
    class GUI_ListView
    {
        float m_X;
        float m_Y;
        float m_TitleHeight;
        float m_RowHeight;
        List<string> m_Titles = new List<string>();
        List<float> m_Widths = new List<float>();
        List<string[]> m_RowData = new List<string[]>();
        /// <summary>
        /// Multicast: each AddRowClickedListener call adds one more receiver.
        /// </summary>
        System.Action<int, int> m_RowClicked;

        public void SetPosition(float x, float y)
        {
            m_X = x;
            m_Y = y;
        }

        public void SetTitleHeight(float height)
        {
            m_TitleHeight = height;
        }

        public void SetRowHeight(float height)
        {
            m_RowHeight = height;
        }

        public void AddTitle(string title, float width)
        {
            m_Titles.Add(title);
            m_Widths.Add(width);
        }

        public void AddRowClickedListener(System.Action<int, int> listener)
        {
            m_RowClicked += listener;
        }

        public void ClearRowData()
        {
            m_RowData.Clear();
        }

        public void Draw()
        {
            float x = m_X;
            for (int column = 0; column < m_Titles.Count; column++)
            {
                GUI.Label(new Rect(x, m_Y, m_Widths[column], m_TitleHeight), m_Titles[column]);
                x += m_Widths[column];
            }

            for (int row = 0; row < m_RowData.Count; row++)
            {
                x = m_X;
                // Cells are counted by widths, so each row array needs at least as many strings as
                // there are titles; a shorter row throws IndexOutOfRangeException.
                for (int column = 0; column < m_Widths.Count; column++)
                {
                    // Example: position (10, 20), title height 20, row height 18, widths 100 and
                    // 60. Row 1, column 1 sits at x 10 + 100 = 110, y 20 + 20 + 18 = 58, and is 60
                    // wide.
                    Rect cell = new Rect(x, m_Y + m_TitleHeight + row * m_RowHeight, m_Widths[column], m_RowHeight);
                    // The button is drawn even with no listener; the null check only skips the
                    // call.
                    if (GUI.Button(cell, m_RowData[row][column]) && m_RowClicked != null)
                    {
                        m_RowClicked(row, column);
                    }
                    x += m_Widths[column];
                }
            }
        }
    }
}
