using System;
using System.Text;
using System.Drawing;
using System.Configuration;
using System.Windows.Forms;
using QuabeVo.Lang;
using QuabeVo.Auth;

namespace QuabeVo.Flow
{
    /// <summary>
    /// RST helper class performing the event logic for the main (top) form.
    /// The main form is the form containing a main, window like, menu hierarchy
    /// and the MDI form host (the visual is called 'workspace' within RST) for
    /// sub windows.
    /// </summary>
    public class MainFormHandlers
    {
        private Form mainForm;      // The main form the handlers are associated with

        // form state handling
        private FormWindowState previousState;      // state property for the main form (maximized minimized etc.)
        /// <summary>
        /// Screen position of the MdiClient, kept so it can still be reported while the main form
        /// is minimized.
        /// </summary>
        private Point previousClientPosition;       // position of the mdi host for the main form.
        /// <summary>
        /// Counts remaining focus hand-backs after a restore: set to 4 on restore and decremented
        /// per got-focus event.
        /// </summary>
        private int focusBackToChildren;            // semaphore/flag to handle the restore focus method

        // internal state
        private ToolStripMenuItem lastInvokedMenuItem;     // registration of the toolstrip menu item invoked last

        // control bar management
        private ToolStripStatusLabel messageDisplayControl;
        /// <summary>
        /// Constructor with the main form supplied as a parameter
        /// </summary>
        public MainFormHandlers(Form mainForm)
        {
            this.mainForm = mainForm;
            this.focusBackToChildren = 0;
            this.lastInvokedMenuItem = null;
            this.previousState = mainForm.WindowState;
            this.previousClientPosition = CalculateClientPosition();
            this.messageDisplayControl = null;
        }

        /// <summary>
        /// Property for the message display control. This control is used to
        /// report run time messages, such as menu path performed.
        /// </summary>
        public ToolStripStatusLabel MessageDisplayControl
        {
            get { return messageDisplayControl; }
            set { messageDisplayControl = value; }
        }

        /// <summary>
        /// helper method to parse a coordinate represented as a comma separated
        /// pair of integers, usually from the configuration
        /// </summary>
        /// <param name="coords">the input string containing the coordinates</param>
        /// <returns>the pair of integers</returns>
        private int[] ParseCoords(string coords)
        {
            if (string.IsNullOrEmpty(coords))
            {
                return null;
            }
            // Expects exactly "x,y", e.g. "100,200" gives {100, 200}; any other count of parts or
            // a non-integer part gives null.
            string[] xy = coords.Split(new char[]{','});
            if (xy == null || xy.Length != 2)
            {
                return null;
            }
            int x = 0, y = 0;

            if (!int.TryParse(xy[0], out x))
            {
                return null;
            }
            if (!int.TryParse(xy[1], out y))
            {
                return null;
            }

            return new int[] { x, y };
        }

        /// <summary>
        /// Initialize the window from the /configuration. Mainly used to handle
        /// multiple monitor environments
        /// </summary>
        public void InitializeLocationAndSize()
        {
            // location
            string strLoc = ConfigurationManager.AppSettings["FormLocation"];
            int[] loc = ParseCoords(strLoc);
            if (loc != null)
            {
                // Manual start position is needed, otherwise Windows Forms ignores the configured
                // Location when the form is shown.
                mainForm.StartPosition = FormStartPosition.Manual;
                mainForm.Location = new Point(loc[0], loc[1]);
            }

            // size
            string strSize = ConfigurationManager.AppSettings["FormSize"];
            int[] size = ParseCoords(strSize);
            // Zero or negative sizes are ignored so a bad setting cannot shrink the form to
            // nothing.
            if (size != null && size[0] > 0 && size[1] > 0)
            {
                mainForm.Size = new Size(size[0], size[1]);
            }

            // window state
            string str = ConfigurationManager.AppSettings["FormState"];
            if (!string.IsNullOrEmpty(str))
            {
                // Matching is case-insensitive; unknown values leave the window state unchanged.
                str = str.ToLower();
                if ("maximized".Equals(str))
                {
                    mainForm.WindowState = FormWindowState.Maximized;
                }
                if ("normal".Equals(str))
                {
                    mainForm.WindowState = FormWindowState.Normal;
                }
                if ("minimized".Equals(str))
                {
                    mainForm.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Handle a resize event.
        /// When the window is minimized, the icon would appear as required on the task bar.
        /// When the window is restored from a minimize, the channels in the mdi are not properly restored.
        /// This method will make them all normal. In addition, the focus will be given to any child window
        /// that is expected to be active.
        /// </summary>
        public void MainFormResizeHandler()
        {
            // Only the minimized-to-normal transition is handled; maximized restores are left to
            // the framework.
            if(mainForm.WindowState == FormWindowState.Normal && previousState == FormWindowState.Minimized)
            {
                // undo the 'channel' minimized mode - this happens'
                // normally when you pull down the taskbar part - but
                // not when you do this for a child window.
                foreach (Form child in mainForm.OwnedForms)
                {
                    if (child.WindowState == FormWindowState.Minimized)
                    {
                        child.WindowState = FormWindowState.Normal;
                    }
                }
                // Several focus events follow a restore; handing focus back for the next four
                // keeps it on the child instead of the main form.
                focusBackToChildren = 4;
            }
            // Updated on every resize so the next call compares against the state just left.
            previousState = mainForm.WindowState;
        }

        /// <summary>
        /// Handle a got focus event.
        /// After a restore from a minimize, the focus is handed back to the last owned window
        /// a limited number of times.
        /// </summary>
        public void MainFormGotFocusHandler()
        {
            if (focusBackToChildren > 0)
            {
                focusBackToChildren--;
                if (mainForm.OwnedForms.Length > 0)
                {
                    // The last owned form is taken as the one to reactivate.
                    mainForm.OwnedForms[mainForm.OwnedForms.Length - 1].Activate();
                }
            }
        }

        /// <summary>
        /// Handle a move event.
        /// Whenever the window is moved to a new position, the client position of the MDI host area is
        /// recalculated and stored. This is a processed that is input to the method for restoring a bsse
        /// MDI window - check the mdi window with its restore position handler.
        /// </summary>
        public void MainFormMoveHandler()
        {
            // Positions reported while minimized, or during the resize out of minimized, are not
            // stored, keeping the last good value.
            if (mainForm.WindowState != FormWindowState.Minimized && previousState != FormWindowState.Minimized)
            {
                previousClientPosition = CalculateClientPosition();

            }
        }
        
        /// <summary>
        /// Helper method to locate the MDI host and report the locatio of it. 
        /// </summary>
        private Point CalculateClientPosition()
        {
            for (int i = 0; i < mainForm.Controls.Count; i++)
            {
                Control control = mainForm.Controls[i];
                if (control is MdiClient)
                {
                    // MdiClient.Location is in client coordinates; PointToScreen turns it into a
                    // screen position.
                    return mainForm.PointToScreen(control.Location);
                }
            }
            // A form without an MDI host reports the origin.
            return new Point(0, 0);
        }

        /// <summary>
        /// Retrieve the client position of the MDI host - with the last recollection of the position
        /// if the window is currently minimized.
        /// </summary>
        /// <returns>the location of the MDI host inside the main form (workspace with menu)</returns>
        public Point GetClientPosition()
        {
            if (mainForm.WindowState != FormWindowState.Minimized)
            {
                return CalculateClientPosition();
            }
            return previousClientPosition;
        }

        /// <summary>
        /// Closes all open sub windows of the workspace
        /// </summary>
        public void CloseAllWindows()
        {
            // Closing removes the form from OwnedForms, so index 0 is re-read each pass; a form
            // that refuses to close would keep the loop going.
            while (mainForm.OwnedForms.Length > 0)
            {
                mainForm.OwnedForms[0].Close();
            }
            while (mainForm.MdiChildren.Length > 0)
            {
                mainForm.MdiChildren[0].Close();
            }

            string eventName;
            // Buffered keys are drained through the global handler so a queued logout or exit
            // still runs, then the buffer is cleared.
            while (!string.IsNullOrEmpty(eventName = Keyboard.PoolKeyBuffer()))
            {
                GlobalEventHandler.HandleGlobalEvents(eventName);
            }
            Keyboard.ClearKeyboard();
        }

        /// <summary>
        /// Set a status message in the tool bar, if it is created.
        /// </summary>
        /// <param name="message">the message to display</param>
        public void SetStatusMessage(string message)
        {
            if (messageDisplayControl != null)
            {
                messageDisplayControl.Text = message;
            }
        }

        /// <summary>
        /// current status message from the status label.
        /// </summary>
        /// <returns>the status message</returns>
        public string GetStatusMessage()
        {
            if (messageDisplayControl != null)
            {
                return messageDisplayControl.Text;
            }
            return "";
        }

        /// <summary>
        /// Callback into the workspace form (any form for that matter), the menu or toolbar handlers
        /// runs an invocation for the toolbar menu item in the form of the method referenced here.
        /// The issue is that the ToolStripMenuItem knows its parent item - but not its host form.
        /// </summary>
        /// <param name="sender">the object raising the event, see @ here</param>
        public void SetInvokedMenuItem(object sender)
        {
            if (sender is ToolStripMenuItem)
            {
                lastInvokedMenuItem = (ToolStripMenuItem)sender;
            }
        }

        /// <summary>
        /// Callback method for the registered last invoked menu item - to retrieve a
		/// string description of the menu bar path to this menu item.
        /// </summary>
        /// <returns>the fully qualified menu bar path to the last invoked menu item</returns>
        public string GetLastMenuPath()
        {
            if (lastInvokedMenuItem == null)
            {
                return "";
            }

            ToolStripItem item = lastInvokedMenuItem;
            StringBuilder sb = new StringBuilder();
            while (item != null)
            {
                if (sb.Length > 0)
                {
                    // Items are appended from the clicked item up to the top menu, e.g.
                    // "Open;File" for File > Open.
                    sb.Append(";");
                }
                sb.Append(item.Text);
                item = item.OwnerItem;
            }

            return sb.ToString();
        }
    }
}
