using System;
using System.Reflection;
using System.Windows.Forms;

namespace QuabeVo.Flow
{
    public class ControlEventInvoker
    {
        public static void InvokeOnLoad(Control control)
        {
            // OnLoad event is always called or the control has its default actions
            // that it has to perform.
            foreach (Control subControl in control.Controls)
            {
                // Only user controls whose names start with "Table" are loaded first, and only
                // direct children are considered.
                if (!(subControl is UserControl && subControl.Name.StartsWith("Table")))
                    continue;
                MethodInfo method = subControl.GetType().GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic);
                // This throws if such a control has no non-public instance OnLoad method.
                method.Invoke(subControl, new object[] { new EventArgs() });
            }

            MethodInfo info = control.GetType().GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic);
            info.Invoke(control, new object[] { new EventArgs() });
        }
    }
}
