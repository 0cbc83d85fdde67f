using System;
using System.Collections.Generic;
using QuabeVo.Lang;

namespace QuabeVo.Flow
{
    /// <summary>
    /// Static RST helper methods to implement global event handling from keyboard and hot keys.
    /// </summary>
    public class GlobalEventHandler
    {
        /// <summary>
        /// Event name for the logout event
        /// </summary>
        public static String EVENT_LOGOUT;

        /// <summary>
        /// Event name for the exit event
        /// </summary>
        public static String EVENT_EXIT;

        /// <summary>
        /// Invoke the logout action by terminating open windows and starting the login procedure.
        /// </summary>
        public static void Logout()
        {
            // Nothing to close before startup has set the main form; MainHandlers is assumed to be
            // set whenever MainForm is.
            if (FormStack.Stack.MainForm == null)
            {
                return;
            }
            // Child windows are closed before the main form so they do not outlive it.
            FormStack.Stack.MainHandlers.CloseAllWindows();
            if (FormStack.Stack.MainForm.Visible)
            {
                FormStack.Stack.MainForm.Close();
            }
            // Session logout happens after the windows are gone; PerformLogin then asks the
            // startup loop to show the login again.
            Auth.Users.Logout();
            Auth.Users.PerformLogin = true;
        }

        /// <summary>
        /// Invoke the exit action by terminating open windows and closing the main form.
        /// </summary>
        public static void Exit()
        {
            if (FormStack.Stack.MainForm == null)
            {
                return;
            }
            FormStack.Stack.MainHandlers.CloseAllWindows();
            if (FormStack.Stack.MainForm.Visible)
            {
                FormStack.Stack.MainForm.Close();
            }
        }

        /// <summary>
        /// Interpret a normal keyboard button and process global events.
        /// </summary>
        /// <param name="eventName">the keyboard button to interpret</param>
        /// <returns>eventName if the button is a normal data entry button, otherwise null.
        /// Global events are of course 'swallowed' (not returned) here.</returns>
        public static String HandleGlobalEvents(String eventName)
        {
            if (eventName == null)
            {
                return null;
            }
            // Comparison is by string value; while EVENT_LOGOUT or EVENT_EXIT is null it never
            // matches, since null input already returned above.
            if (eventName == EVENT_LOGOUT)
            {
                Logout();
                return null;
            }
            if (eventName == EVENT_EXIT)
            {
                Exit();
                return null;
            }
            return eventName;
        }
    }
}
