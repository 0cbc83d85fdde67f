using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuabeVo.Flow
{
    /// <summary>
    /// Instance tracing the form stack of windows and execution contexts.
    /// </summary>
    public class FormStack
    {
        /// <summary>
        /// Created lazily by Stack on first read with no locking, so the first access should come
        /// from the UI thread that later uses the stack.
        /// </summary>
        private static FormStack singleton;

        /// <summary>
        /// Main form (initialized at system startup)
        /// </summary>
        private Form mainForm;
        /// <summary>
        /// Event handler for main form (initialized at system startup)
        /// </summary>
        private MainFormHandlers mainHandlers;

        /// <summary>
        /// List of currently open forms.
        /// </summary>
        private List<Control> formStack;

        /// <summary>
        /// Latest active form in the stack
        /// </summary>
        public Form lastActiveForm;

        /// <summary>
        /// List of execution contexts corresponding to formStack.
        /// </summary>
        private List<ExecutionControl> ecStack;

        /// <summary>
        /// Guards both pending-removal lists; ProcesRemoveListControl and ProcessRemoveList both
        /// take it before touching them.
        /// </summary>
        private object removeListLock = new object();
        private List<Control> controlRemoveList = new List<Control>();
        private List<Form> formRemoveList = new List<Form>();

        /// <summary>
        /// Retuns the singleton for the form stack
        /// </summary>
        public static FormStack Stack
        {
            get
            {
                if (singleton == null)
                {
                    // Only this instance is reachable through Stack; a FormStack built with the
                    // public constructor keeps its own separate lists.
                    singleton = new FormStack();
                }
                return singleton;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FormStack()
        {
            mainForm = null;
            formStack = new List<Control>();
            ecStack = new List<ExecutionControl>();
        }

        /// <summary>
        /// Main form property.
        /// </summary>
        public Form MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        /// <summary>
        /// Main form event handling property.
        /// </summary>
        public MainFormHandlers MainHandlers
        {
            get { return mainHandlers; }
            set { mainHandlers = value; }
        }

        /// <summary>
        /// Size of the stack
        /// </summary>
        public int Depth
        {
            get { return formStack.Count; }
        }
        
        /// <summary>
        /// Adds a control/execution control to the top of the stack.
        /// </summary>
        /// <param name="form">the control to add</param>
        /// <param name="execution">the execution control</param>
        public void Add(Control form, ExecutionControl execution)
        {
            // formStack and ecStack are parallel lists: entry i of one always belongs to entry i
            // of the other, so every add and remove touches both.
            formStack.Add(form);
            ecStack.Add(execution);
        }

        /// <summary>
        /// Adds a execution only.
        /// </summary>
        /// <param name="execution">the execution control</param>
        public void Add(ExecutionControl execution)
        {
            // A null form slot marks an execution with no window; lookups that walk for a control
            // skip these slots.
            formStack.Add(null);
            ecStack.Add(execution);
        }

        /// <summary>
        /// Adds a task given only as an object: an execution control goes on the stack alone,
        /// anything else is ignored.
        /// </summary>
        /// <param name="task">the execution control</param>
        public void Add(object task)
        {
            if (task is ExecutionControl)
            {
                Add((ExecutionControl)task);
            }
        }

        /// <summary>
        /// Removes a control plus execution control from the stack.
        /// </summary>
        /// <param name="form">the control to remove</param>
        public void Remove(Control form)
        {
            // IndexOf matches the first occurrence only, so if the same control was added twice
            // the older entry is removed first.
            int i = formStack.IndexOf(form);
            if(i >= 0)
            {
                // Both lists lose the same index so the pairing of forms and executions stays
                // aligned.
                formStack.RemoveAt(i);
                ecStack.RemoveAt(i);
            }
        }

        /// <summary>
        /// Removes execution control plus the control form from the stack.
        /// </summary>
        /// <param name="execution">the execution control</param>
        public void Remove(ExecutionControl execution)
        {
            int i = ecStack.IndexOf(execution);
            if (i >= 0)
            {
                formStack.RemoveAt(i);
                ecStack.RemoveAt(i);
            }
        }

        /// <summary>
        /// Removes a task given only as an object: a control or an execution control with its
        /// pair.
        /// </summary>
        /// <param name="task">the control or execution control</param>
        public void Remove(object task)
        {
            if (task is ExecutionControl)
            {
                Remove((ExecutionControl)task);
            }
            else if (task is Control)
            {
                Remove((Control)task);
            }
        }

        /// <summary>
        /// Returns the parent form (always null).
        /// </summary>
        /// <returns>null</returns>
        public Form GetParentForm()
        {
            return null;
        }

        /// <summary>
        /// Find parent control in the form stack.
        /// </summary>
        /// <param name="form">The current form in the stack</param>
        /// <returns>The next lower control in the stack, or null if there is no parent</returns>
        public Control GetParentControl(Control form)
        {
            int i = formStack.IndexOf(form);
            // Index 0 has no entries below it, and -1 means the control is not on the stack; both
            // give no parent.
            if (i <= 0)
            {
                return null;
            }
            i--;
            // Walks downward past null form slots, so a window opened by a formless execution
            // reports the nearest real window beneath it.
            while(i >= 0)
            {
                if (formStack[i] != null)
                {
                    return formStack[i];
                }
                i--;
            }
            return null;
        }

        /// <summary>
        /// Find execution control to the form execution with the supplied form.
        /// </summary>
        /// <param name="form">The form of an execution on the form stack</param>
        /// <returns>The execution control</returns>
        public ExecutionControl FindOnStack(Control form)
        {
            int i = formStack.IndexOf(form);
            if (i >= 0)
            {
                return ecStack[i];
            }
            return null;
        }

        /// <summary>
        /// Finds the topmost form control on the stack.
        /// </summary>
        private Control FindTopControl()
        {
            // Scans from the top and skips null slots, so a formless execution on top does not
            // hide the window below it.
            for(int i=formStack.Count-1; i>=0; i--)
            {
                if (formStack[i] != null)
                {
                    return formStack[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Checks if the form control is the top normal form of the program stack.
        /// </summary>
        /// <param name="control">the form control to check</param>
        /// <returns>indicator of the control being the top normal form</returns>
        public bool IsTopForm(Control control)
        {
            if (control == null)
            {
                return false;
            }
            // A child control is resolved to its Form only to require that it sits inside one; the
            // stack comparison still uses the control itself.
            Form form = control is Form ? (Form)control : control.FindForm();
            if (form == null)
            {
                return false;
            }
            return FindTopControl() == control;
        }

        /// <summary>
        /// Checks if the form control is the top of the MDI form stack.
        /// </summary>
        /// <param name="control">the form control to check</param>
        /// <returns>indicator of the control being the top MDI form</returns>
        public bool IsMDITopForm(Control control)
        {
            if (control == null)
            {
                return false;
            }

            Form form = control is Form ? (Form)control : control.FindForm();
            if (form == null)
            {
                return false;
            }

            // A window that is not an MDI child is always reported as top, whatever its stack
            // position.
            if (!form.IsMdiChild)
            {
                return true;
            }
            return FindTopControl() == control;
        }

        /// <summary>
        /// Check contents of a window to determine if there are
        /// other windows of the same type and close those.
        /// This would remove the top window if there is a new instance.
        /// </summary>
        /// <param name="parentControl">The parent control (or form) to check.</param>
        /// <param name="control">The new window control to be opened.</param>
        public void ProcesRemoveListControl(Control parentControl, Control control)
        {
            lock (removeListLock)
            {
                // Iterates downward, and only records matches here; the actual removal is deferred
                // to ProcessRemoveList.
                for (int i = parentControl.Controls.Count - 1; i >= 0; i--)
                {
                    Control c = parentControl.Controls[i];
                    // The new control itself is excluded, so only older instances of the exact
                    // same runtime type are queued.
                    if ((c != control) && c.GetType().Equals(control.GetType()))
                    {
                        controlRemoveList.Add(c);
                    }
                }
            }
        }

        /// <summary>
        /// Forms and controls are added to a removeList when a workspace or window class
        /// is being instantiated. They are removed at the first possible opportunity thereafter.
        /// </summary>
        public void ProcessRemoveList()
        {
            lock (removeListLock)
            {
                // The list is copied and cleared before processing, so anything queued while
                // controls are removed or forms close waits for the next call.
                List<Control> cList = new List<Control>(controlRemoveList);
                controlRemoveList.Clear();
                foreach (Control control in cList)
                {
                    if (control.Parent != null)
                    {
                        control.Parent.Controls.Remove(control);
                        // Block access to removed element (calling remove from parent leaves the control visible 
                        // if the control still has input focus)
                        control.Visible = false;
                    }
                }

                List<Form> fList = new List<Form>(formRemoveList);
                formRemoveList.Clear();
                foreach (Form form in fList)
                {
                    // Forms already hidden are skipped rather than closed.
                    if (form.Visible)
                    {
                        form.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Check current execution context for a specific state.
        /// </summary>
        /// <param name="parent">stack relative specification of execution to check 0 - current, 1 - caller</param>
        /// <param name="mode">the state to checm</param>
        /// <returns>the indicator for the state being set</returns>
        public bool CheckMode(int parent, string mode)
        {
            // parent counts down from the top: 0 is the newest execution, 1 its caller. A depth at
            // or beyond the stack size yields false.
            if (ecStack.Count <= parent)
            {
                return false;
            }
            return ecStack[ecStack.Count - 1 - parent].CheckCurrentMode(mode);
        }

        /// <summary>
        /// Retrieve the active window class name.
        /// </summary>
        /// <param name="parent">stack relative specification of execution control 0 - current, 1 - caller</param>
        /// <returns>name of window class</returns>
        public string ClassName(int parent)
        {
            // The check uses ecStack while indexing formStack; the two lists always have equal
            // length, so the index is valid for both.
            if (ecStack.Count <= parent)
            {
                return "";
            }
            Control form = formStack[formStack.Count - 1 - parent];
            if (form == null)
            {
                // A formless execution slot reports "Noname" rather than an empty string, which is
                // reserved for an out-of-range depth.
                return "Noname";
            }
            return form.Name;
        }
    }
}
