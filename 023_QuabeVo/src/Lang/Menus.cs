/*
 * Changes the state of main-menu items, found by caption on FormStack's main form, and builds a
 * text path for the item held in Runtime.lastInvokedMenuItem. The lookups search the MenuItem
 * tree, while the path is built from ToolStripItem owners.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVo;
using QuabeVo.Flow;

namespace QuabeVo.Lang
{
    public static class Menus
    {

        /// <summary>
        /// Find the menu item by the caption.
        /// </summary>
        private static MenuItem FindMenuByName(string menuName)
        {
            Form frmActive = FormStack.Stack.MainForm;

            // The search is breadth-first: top-level items are checked before any submenu, and the
            // first exact, case-sensitive caption match wins.
            Queue<MenuItem> queue = new Queue<MenuItem>();
            foreach (MenuItem item in frmActive.Menu.MenuItems)
            {
                queue.Enqueue(item);
            }

            while (queue.Count > 0)
            {
                MenuItem mItem = queue.Dequeue();
                if (mItem.Text.Equals(menuName))
                    return mItem;

                foreach (MenuItem item in mItem.MenuItems)
                {
                    queue.Enqueue(item);
                }
            }
            
            return null;
        }

        /// <summary>
        /// Checks the menuitem.
        /// </summary>
        public static bool Check(string menuName, bool state)
        {
            MenuItem menu = FindMenuByName(menuName);
            // A caption that matches no item is ignored and the result is still true; Enable and
            // Visible behave the same way.
            if (menu != null) menu.Checked = state;
            return true;
        }
        
        /// <summary>
        /// Enables the menuitem.
        /// </summary>
        public static bool Enable(string menuName, bool state)
        {
            MenuItem menu = FindMenuByName(menuName);
            if (menu != null)
                menu.Enabled = state;
            return true;
        }

        public static string GetLastMenuPath()
        {
            ToolStripItem lastItem = Runtime.lastInvokedMenuItem;
            System.Text.StringBuilder strb = new System.Text.StringBuilder();
            // Walks from the item up through its owners, so the path runs leaf first: "Open" under
            // "File" gives "Open;File", and no recorded item gives "".
            while (lastItem != null)
            {
                if (strb.Length > 0)
                    strb.Append(";");
                strb.Append(lastItem.Text);
                lastItem = lastItem.OwnerItem;
            }
            return strb.ToString();
        }

        /// <summary>
        /// Sets the visibility of the menuitem.
        /// </summary>
        public static bool Visible(string menuName, bool state)
        {
            MenuItem menu = FindMenuByName(menuName);
            if (menu != null)
                menu.Visible = state;
            return true;
        }
    }
}
