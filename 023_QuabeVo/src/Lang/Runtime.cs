using QuabeVo.Flow;
using QuabeVo.IO;
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using QuabeVo.Attribute;

namespace QuabeVo.Lang
{
    public class Runtime
    {
        // Last invoked menu item
        public static ToolStripMenuItem lastInvokedMenuItem;

        //--------------------------------------------
        //--------------------------------------------

        /**
         * Method for key processing coming from CALSALOR code.
         */
        public static void ProcessKeys()
        {
            // Key processing only targets the form the form stack last recorded as active; with
            // none recorded this is a no-op.
            Form activeForm = QuabeVo.Flow.FormStack.Stack.lastActiveForm;
            if (activeForm == null)
            {
                return;
            }

            // Execute key processing on the active form.
            MethodInfo legacyProcessKeysMethod = activeForm.GetType().GetMethod("ProcessKeys");
            // The method is looked up by name on the form's runtime type, so forms without a
            // public ProcessKeys method are skipped silently.
            if (legacyProcessKeysMethod == null)
            {
                return;
            }
            try 
            {
                // only execute, if found.
                legacyProcessKeysMethod.Invoke(activeForm, new object[] { false });
            }
            catch (Exception e) 
            {
                // Failures from the form's key handler are written to the console and never reach
                // the caller.
                System.Console.WriteLine(e);
            }
        }

        /**
         * Returns a form with exactly the specified type and parent.
         */
        public static Form FindForm(Type type, object parent)
        {
            // Locate form among existing forms.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                Form form = Application.OpenForms[i];
                // Only the exact runtime type is matched, not subclasses, and the form's parent
                // task must match the parent argument as CheckParent compares them.
                if (form.GetType().Equals(type) && !CheckParent(form, FindParentTask(form, false), parent))
                {
                    return form;
                }
            }
            return null;
        }

        /**
         * Checks, whether the parent task is the same as passed parameter.
         * The check is true, if the element is a Form, if the types of parents are equal.
         * For other elements, simple reference comparison is performed.
         */
        public static bool CheckParent(object element, object parent1, object parent2)
        {
            // Returns false when the parents match and true when they differ, the reverse of the
            // wording above. Reference-equal parents, including both null, count as a match.
            if (parent1 == parent2)
            {
                return false;
            }
            if (element is Form)
            {
                // For forms, parents of the same type also count as a match. A null parent here,
                // with the other one not null, counts as a difference.
                if (parent1 != null && parent2 != null && parent1.GetType().Equals(parent2.GetType()))
                {
                    return false;
                }
            }
            return true;
        }


        /**
         * Focuses a control of the parent with the current position in the execution tree.
         */
        public static void FocusParent(Form form)
        {
            object parentTask = FindParentTask(form, false);
            // Walks up past tasks that are not controls, so focus lands on the nearest enclosing
            // task that can take it.
            while (parentTask != null && !(parentTask is Control))
            {
                parentTask = FindParentTask(parentTask, false);
            }
            if (parentTask != null)
            {
                Control parent = (Control)parentTask;
                // This assumes every control task has a public executionControl field; without
                // one, ec is null and the next line throws.
                ExecutionControl ec = GetExecutionControl(parent);
                if (ec.CurrentControl != null)
                {
                    Runtime.Focus(ec.CurrentControl);
                }
                else
                {
                    Runtime.Focus(parent);
                }
            }
        }

        /**
         * Finds a task holding this field.
         */
        public static object FindParentTask(object task, bool currentTask)
        {
            FieldInfo[] fields = task.GetType().GetFields();
            foreach (FieldInfo field in fields)
            {
                object[] attrs = field.GetCustomAttributes(false);
                // Only the first custom attribute on each field is checked, so a ParentProgram
                // attribute placed after another attribute is not found.
                if (attrs.Length > 0 && attrs[0] is ParentProgram)
                {
                    ParentProgram pp = (ParentProgram)attrs[0];
                    // When asked for the current task, a parent marked as the main task ends the
                    // chain by returning null.
                    if (currentTask && pp.MainTask)
                    {
                        return null;
                    }
                    return field.GetValue(task);
                }
            }
            return null;
        }

        /**
         * Find the execution control belonging to the task.
         */
        private static ExecutionControl GetExecutionControl(Object task)
        {
            FieldInfo field = task.GetType().GetField("executionControl", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public);
            if (field == null)
            {
                return null;
            }
            return (ExecutionControl)field.GetValue(task);
        }


        /**
         * Find control in the stack defined as level up.
         */
        private static Control GetPrevControl(Object task, string name, int level)
        {
            // A level of 0 reads the task itself; each higher level climbs one parent. The name
            // parameter plays no part in the lookup.
            Object t = task;
            while (level > 0 && t != null)
            {
                t = FindParentTask(t, false);
                level--;
            }
            if (t == null)
            {
                return null;
            }
            ExecutionControl ec = GetExecutionControl(t);
            if (ec == null)
            {
                return null;
            }
            // The previous control wins over the current one, so position queries report the
            // control that had focus before the current one.
            if (ec.PreviousControl != null)
            {
                return ec.PreviousControl;
            }
            return ec.CurrentControl;
        }

        /**
         * The position of the left part of the control
         * with the name.
         */
        public static decimal ControlLeft(object task, string name, int level)
        {
            Control control = GetPrevControl(task, name, level);
            if (control == null)
            {
                return 0;
            }
            Form mf = QuabeVo.Flow.FormStack.Stack.MainForm;
            int absposR = control.PointToScreen(new System.Drawing.Point(0, 0)).X;
            MainFormHandlers mh = QuabeVo.Flow.FormStack.Stack.MainHandlers;
            // Positions are measured from the main window's client origin, not the screen origin.
            int absposO = mh.GetClientPosition().X;
            // including borders
            decimal abspos_dlgunits = (absposR - absposO) * 4.0m / 5.0m;
            return abspos_dlgunits;
        }

        /**
         * The position of the top part of the control
         * with the name.
         */
        public static decimal ControlTop(object task, string name, int level)
        {
            Control control = GetPrevControl(task, name, level);
            if (control == null)
            {
                return 0;
            }
            Form mf = QuabeVo.Flow.FormStack.Stack.MainForm;
            int absposR = control.PointToScreen(new System.Drawing.Point(0, 0)).Y;
            MainFormHandlers mh = QuabeVo.Flow.FormStack.Stack.MainHandlers;
            int absposO = mh.GetClientPosition().Y;
            // including borders
            decimal abspos_dlgunits = (absposR - absposO) * 8.0m / 13.0m;
            return abspos_dlgunits;
        }

        /**
         * Calculates the position of the current element loop.
         * Any level above zero is reported as an error.
         */
        public static int IterCount(Object task,int level)
        {
            if (level > 0) {
                Console.WriteLine("Counter function ERROR!");
                return 0;
            }

            ExecutionControl ec = GetExecutionControl(task);
            if (ec == null)
            {
                Console.WriteLine("Counter function ERROR!");
                return 0;
            }
            // Data call starts with one.
            return ec.CurrentDataRow + 1;
        }

        /**
         * Prints full stack name of the current task.
         */
        public static string StackNames(object task)
        {
            // Tasks are collected child first and popped parent first, so the result reads from
            // outermost to innermost, e.g. "Main;Child".
            Stack<object> tstack = new Stack<object>();
            while (task != null)
            {
                tstack.Push(task);
                task = FindParentTask(task, false);
            }

            StringBuilder builder = new StringBuilder();
            while (tstack.Count > 0)
            {
                task = tstack.Pop();
                if (builder.Length > 0)
                {
                    builder.Append(";");
                }
                builder.Append(task.GetType().Name);
            }
            return builder.ToString();
        }

        /**
         * Returns application name.
         */
        public static string GetAppName()
        {
            Language.ReportMissingImplementation("GetAppName");
            return "";
        }

        /**
         * The depth of the stack.
         */
        public static int StackDepth(Object task)
        {
            // The count starts at 1 and is also incremented for the task passed in, so a task with
            // no parent gives 2 and a null task gives 1. Climbing stops at the main task.
            int result = 1;
            while (task != null)
            {
                task = FindParentTask(task, true);
                result++;
            }
            return result;
        }


        /**
         * Checks, whether the variable has raised the "changed" flag.
         */
        public static bool IsRecordChanged(object task, int variable)
        {
            Language.ReportMissingImplementation("IsRecordChanged");
            return false;
        }

        /**
         * Get the full path to the last invoked menu item.
         */
        public static string GetLastMenuPath()
        {
            // Items are appended from the clicked item up through its owners, so the path reads
            // innermost first, e.g. "Open;File".
            ToolStripItem item = lastInvokedMenuItem;
            StringBuilder builder = new StringBuilder();
            while (item != null)
            {
                if (builder.Length > 0)
                {
                    builder.Append(";");
                }
                builder.Append(item.Text);
                item = item.OwnerItem;
            }
            return builder.ToString();
        }

        /**
         * Return the current program mode.
         */
        public static int ExecMode()
        {
            return 0;
        }


        /**
         * Disable or enable a menu item.
         */
        public static void EnableMenu(String menuName, bool enabled)
        {
            Language.ReportMissingImplementation("EnableMenu");
        }

        /**
         * Checks the instruction mode.
         */
        public static bool InstructionMode(string mode)
        {
            Language.ReportMissingImplementation("InstructionMode");
            return false;
        }

        /**
         * Focuses a control of the task.
         */
        public static bool FocusControl(Object task, String name, int row, int gen)
        {
            Language.ReportMissingImplementation("FocusControl");
            return true;
        }

        /**
         * Get focused control's name.
         */
        public static String GetFocusedControlName(Object task, int level)
        {
            Language.ReportMissingImplementation("GetFocusedControlName");
            return null;
        }

        /**
         * Get current controls Z-order.
         */
        public static int GetFocusedZOrder(Object task)
        {
            Language.ReportMissingImplementation("GetFocusedZOrder");
            return 0;
        }

        /**
         * CURRFUNC
         */
        public static String CurrentFunction(Object task, int level)
        {
            // This returns "Stack" whenever the form stack is deeper than the level, and an empty
            // string otherwise.
            if (FormStack.Stack.Depth > level)
            {
                return "Stack";
            }
            return "";
        }

        public static int GetWinHandle(Object task, int level)
        {
            Language.ReportMissingImplementation("GetWinHandle");
            return 0;
        }

        // ---------------------------------------------------------------
        // Moved C# functions from CALSALOR code.

        public static void FocusBackToParent(Control control)
        {
            Control parent = control.Parent;
            if (parent == null)
            {
                parent = control.FindForm();
            }
            if (parent == null)
            {
                return;
            }

            System.Console.WriteLine("FocusBackToParent: 1");
            // Any parent control is accepted. A parent without an executionControl field
            // makes ec null, and then no focus change is made.
            Control cc = parent;
            ExecutionControl ec = GetExecutionControl(cc);
            System.Console.WriteLine("FocusBackToParent: " + cc.Name + " " + ec);
            if (ec == null)
            {
                return;
            }
            ec.FocusCurrent();
        }

        public static void UpdateActiveControl(ContainerControl form)
        {
            // If the active control is not a tab stop, focus moves forward to the next tab stop,
            // including nested controls and wrapping around.
            if (form.ActiveControl != null && !form.ActiveControl.TabStop)
            {
                form.SelectNextControl(form.ActiveControl, true, true, true, true);
            }
        }

        public static void SetInvokedMenuItem(Object item)
        {
            // Items that are not menu items are ignored, so the last recorded menu item is kept.
            if (item is ToolStripMenuItem)
            {
                lastInvokedMenuItem = (ToolStripMenuItem)item;
            }
        }

        public static System.Drawing.Point GetMainFormLocation()
        {
            System.Drawing.Point location = new System.Drawing.Point(0, 0);
            // Falls back to (0, 0) before the main handlers exist.
            if (FormStack.Stack.MainHandlers != null)
            {
                location = FormStack.Stack.MainHandlers.GetClientPosition();
            }
            return location;
        }

        public static void Focus(Control control)
        {
            // Focus is skipped while no form of this application is active, so the request is
            // dropped rather than deferred.
            if (Form.ActiveForm == null) // Should be applied only within a form...
            {
                return;
            }
            control.Focus();
            string callingFunction = Debug.GetCallingFunction(1);
            System.Console.WriteLine("Focus to:" + control + " FROM " + callingFunction);

        }

    }
}
