/*
 * Holds the state of one task, meaning one form, dialog or embedded control: its data mode, which
 * mode switches it allows, focus tracking, sort choice and text search. The Show methods register
 * the window or control with FormStack, run FormInitMethod, and then spin a local message loop.
 * That loop pumps events, forwards keys and sleeps until the task turns inactive, its window
 * closes, or the stack entry no longer carries this task's Id; TerminateMethod is the hook some
 * loops call to end a task from inside. ExecuteFlow walks every tab index between the control
 * focus left and the one it reached, asking the GUIFlowControl to run each step. The search, sort
 * and locate-timeout helpers keep their state in fields between calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using QuabeVo.Database;
using QuabeVo.Lang;
using QuabeVo.UI;

namespace QuabeVo.Flow
{
    public class ExecutionControl
    {
        /// <summary>
        /// Callback shape for the form-init and terminate hooks, which are called with no
        /// arguments.
        /// </summary>
        public delegate void NonparametricMethod();
        /// <summary>
        /// Supplies one current field value for SearchCurrentRecord to test; it is evaluated fresh
        /// on every search pass.
        /// </summary>
        public delegate object SearchValue();

        /// <summary>
        /// Each member's value is a character code, so a mode letter can be cast straight into this
        /// enum and compared back as a char in CheckCurrentMode.
        /// </summary>
        public enum ExecutionModes: byte
        {
            SELECT = (byte)'Q',
            INSERT = (byte)'C',
            UPDATE = (byte)'M',
            DELETE = (byte)'D',
            NONE = (byte)' '
        }

        /// <summary>
        /// Tick count taken by StartLocateRecord and compared in AbortLocateRecord.
        /// </summary>
        private long startLocateTime;

        /// <summary>
        /// Unique per instance, taken from GlobalTaskCounter in the constructor; the Show loops
        /// compare it with the stack entry to see if this task still owns the window.
        /// </summary>
        private int taskId;
        /// <summary>
        /// Starts at 0, so the first NextTableId after construction returns 1; setting IsActive to
        /// false resets it to -1.
        /// </summary>
        private int tableId;
        /// <summary>
        /// Owner's reentryTabIndex captured in ShowDialog, replayed by ReinitDialog.
        /// </summary>
        private int formTabIndex;

        /// <summary>
        /// Shared by all instances, so ApplicationEvents throttles DoEvents across every task, not
        /// per task.
        /// </summary>
        private static long applicationIdleCnt = 0;

        /// <summary>
        /// Milliseconds each Show loop pass sleeps; zero or a negative value skips the sleep so the
        /// loop spins.
        /// </summary>
        public static int LoopSleepTime = 1;

        private static int GlobalTaskCounter = 0;

        private ExecutionControl.ExecutionModes currentMode;
        /// <summary>
        /// NONE means no mode is saved; SwitchToTemporaryInsert fills it and RestoreCurrentMode
        /// consumes it.
        /// </summary>
        private ExecutionControl.ExecutionModes modeToRestore = ExecutionModes.NONE;

        private bool canSelect;
        private bool canInsert;
        private bool canUpdate;
        private bool canDelete;
        private string customSort;
        private bool isTerminating;
        private bool isOnClosed;
        private bool isActive = true;
        private bool finalizeRecord = true;
        private bool bindControls = true;
        /// <summary>
        /// -1 until a caller sets a row through CurrentDataRow.
        /// </summary>
        private int currentRow = -1;

        private bool disableKeys;

        /// <summary>
        /// Non-empty only while a search is in progress; SearchMode is derived from it and
        /// SearchCompleted clears it.
        /// </summary>
        private string searchText;
        /// <summary>
        /// Copy of the last search text that survives SearchCompleted, so SearchNextRecord can
        /// repeat it.
        /// </summary>
        private string searchRept;
        private bool searchNext;

        private bool tableWheelLock;

        private Control previousControl;
        private Control currentControl;

        /// <summary>
        /// Tab index the flow is currently executing; child dialogs and embedded controls read it
        /// from their parent task to know where they were opened.
        /// </summary>
        private int reentryTabIndex;

        private ExecutionControl.NonparametricMethod formInitMethod;
        private ExecutionControl.NonparametricMethod terminateMethod;
        private GUIFlowControl flow;
        /// <summary>
        /// Set only by a flow call with no previous control; until then, calls that do have a
        /// previous control are ignored.
        /// </summary>
        private bool flowInitialized;
        /// <summary>
        /// Re-entrancy guard, because flow steps and focus changes can raise events that call
        /// ExecuteFlow again.
        /// </summary>
        private bool inFlow;

        /// <summary>
        /// Filled through AddSearchableValue and read by SearchCurrentRecord.
        /// </summary>
        private List<SearchValue> searchableValue = new List<SearchValue>();
        /// <summary>
        /// Columns preselected for the SortByCols dialog; cleared with ResetSortColumns.
        /// </summary>
        private List<SqlColumn> sortColumns = new List<SqlColumn>();

        public ExecutionControl.NonparametricMethod FormInitMethod
        {
            get { return formInitMethod; }
            set { formInitMethod = value; }
        }
        public ExecutionControl.NonparametricMethod TerminateMethod
        {
            get { return terminateMethod;}
            set { terminateMethod = value; }
        }
        public bool IsSelectMode
        {
            get { return currentMode == ExecutionModes.SELECT;}
        }
        public bool IsUpdateMode
        {
            get { return currentMode == ExecutionModes.UPDATE;}
        }
        public bool IsCreateMode
        {
            get { return currentMode == ExecutionModes.INSERT;}
        }
        public bool IsEditing
        {
            get { return IsCreateMode || IsUpdateMode;}
        }
        public bool IsDeleteMode
        {
            get { return currentMode == ExecutionModes.DELETE;}
        }
        public bool IsChangingData
        {
            get {return IsCreateMode || IsUpdateMode || IsDeleteMode; }
        }
        /// <summary>
        /// True after either sort dialog stored a non-null OutputSort.
        /// </summary>
        public bool IsCustomSort
        {
            get { return customSort != null; }
        }
        public string CustomSort
        {
            get { return customSort; }
        }
        public bool SearchMode
        {
            get { return !String.IsNullOrEmpty(searchText); }
        }
        /// <summary>
        /// False right after SearchRecord and true after SearchNextRecord, which lets callers tell
        /// a fresh search from a repeat.
        /// </summary>
        public bool SearchNew
        {
            get { return !searchNext; }
        }
        public bool BindControls
        {
            get { return bindControls; }
            set { bindControls = value; }
        }
        public int CurrentDataRow
        {
            get { return currentRow;}
            set { currentRow = value; }
        }

        public Control CurrentControl
        {
            get { return currentControl; }
            // Null and UserControl values are ignored and the previous control is kept, so an
            // embedded user control is never recorded as the focused field.
            set {
                if (value != null && !(value is UserControl)) {
                    currentControl = value;
                    if (currentControl.Text != null) {
                        Console.WriteLine("Current control: " + currentControl.Text + " (" + currentControl.Name + ") for Id: "  + Id);
                    }
                }
            }
        }

        public Control PreviousControl
        {
            get { return previousControl; }
            set { previousControl = value; }
        }

        public GUIFlowControl Flow
        {
            set { flow = value; }
        }
        public bool FinalizeRecord
        {
            get { return finalizeRecord; }
            set { finalizeRecord = value; }
        }
        public bool DisableKeys
        {
            get { return disableKeys; }
            set { disableKeys = value; }
        }
        public bool TableWheelLock
        {
            get { return tableWheelLock; }
            set { tableWheelLock = value; }
        }
        public bool IsActive
        {
            get { return isActive; }
            // Deactivating resets the table counter to -1, so the next NextTableId returns 0.
            set { isActive = value; if (!isActive) {tableId = -1;}}
        }
        public bool IsTerminating
        {
            get { return isTerminating; }
            set { isTerminating = value; }
        }
        public bool IsOnClosed
        {
            get { return isOnClosed; }
            set { isOnClosed = value; }
        }
        public int Id
        {
            get { return taskId;}
        }
        public int NextTableId
        {
            // Pre-increment: each read advances the counter, so reading this property has a side
            // effect.
            get { return ++tableId;}
        }
        public int TableId
        {
            get { return tableId; }
        }
        /// <summary>
        /// The mode char is cast unchecked; any char outside the enum members becomes an unnamed
        /// enum value that none of the Is*Mode properties match. Each instance takes the next
        /// counter value, starting at 0.
        /// </summary>
        public ExecutionControl(char initMode, bool canSelect, bool canInsert, bool canUpdate, bool canDelete)
        {
            taskId = GlobalTaskCounter ++;
            currentMode = (ExecutionControl.ExecutionModes)initMode;
            this.canSelect = canSelect;
            this.canInsert = canInsert;
            this.canUpdate = canUpdate;
            this.canDelete = canDelete;
            customSort = null;
            currentControl = null;
            previousControl = null;
        }
        /// <summary>
        /// Chains to the char constructor with NONE, so the task counter is advanced once, then
        /// overrides the mode. A null or empty string gives SELECT; otherwise only the first
        /// character counts, so a string starting with 'M' gives UPDATE.
        /// </summary>
        public ExecutionControl(String initMode, bool canSelect, bool canInsert, bool canUpdate, bool canDelete)
            : this(' ', canSelect, canInsert, canUpdate, canDelete)
        {
            if (String.IsNullOrEmpty(initMode))
            {
                currentMode = ExecutionModes.SELECT;
            }
            else
            {
                currentMode = (ExecutionControl.ExecutionModes)initMode[0];
            }
        }
        public void SetMode(char mode)
        {
            currentMode = (ExecutionControl.ExecutionModes)mode;
        }
        /// <summary>
        /// A null or empty string leaves the current mode unchanged, unlike the constructor, which
        /// falls back to SELECT.
        /// </summary>
        public void SetMode(string mode)
        {
            if (!string.IsNullOrEmpty(mode))
            {
                currentMode = (ExecutionControl.ExecutionModes)mode[0];
            }
        }
        /// <summary>
        /// Moving focus from a child into the container that holds it does not count as a change,
        /// because Contains is true for descendants of currentControl.
        /// </summary>
        public bool HasControlChanged()
        {
            if (previousControl == currentControl) { return false;}
            if (currentControl.Contains(previousControl)) {return false;}
            return true;
        }
        /// <summary>
        /// Returns true if any character of the string equals the current mode letter. For example,
        /// "QM" with UPDATE finds 'M' and returns true; in NONE mode the result is always false,
        /// even if the string contains a space.
        /// </summary>
        public bool CheckCurrentMode(string mode)
        {
            bool status = false;
            if (String.IsNullOrEmpty(mode))
            {
                return status;
            }

            if (currentMode == ExecutionModes.NONE)
            {
                return status; 
            }

            for (int i = 0; i < mode.Length; i++)
            {
                if (mode[i] == (char)currentMode)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
        /// <summary>
        /// Keys are refused while keys are disabled, while terminating, while a record is being
        /// finalized, or while the record-init control is showing, checked in that order. A hidden
        /// Form also refuses them unless the main form is minimized.
        /// </summary>
        public bool CanAcceptKeys(Control currentForm, Control  recordInitControl)
        {
            if (DisableKeys) {return false;}
            if (IsTerminating) { return false;}
            if (FinalizeRecord) { return false;}
            if (recordInitControl.Visible) { return false;}
            
            // need to know the difference between a Form/MDI and a UserControl/Control
            if (currentForm is Form)
            {
                if (!currentForm.Visible && FormStack.Stack.MainForm.WindowState != FormWindowState.Minimized)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Switches only when the mode is allowed and not already active; the return value tells
        /// whether the mode actually changed.
        /// </summary>
        public bool SwitchToUpdate()
        {
            if (canUpdate && !IsUpdateMode)
            {
                currentMode = ExecutionModes.UPDATE;
                return true;
            }
            return false;
        }
        public bool SwitchToInsert()
        {
            if (canInsert && !IsCreateMode)
            {
                currentMode = ExecutionModes.INSERT;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Saves the current mode before trying INSERT. If the switch is refused, because inserts
        /// are not allowed or the task is already in INSERT, the saved mode is cleared so
        /// RestoreCurrentMode reports false instead of restoring a stale mode.
        /// </summary>
        public void SwitchToTemporaryInsert()
        {
            modeToRestore = currentMode;
            if (!SwitchToInsert())
            {
                modeToRestore = ExecutionModes.NONE;
            }
        }
        public bool SwitchToSelect()
        {
            if (canSelect && !IsSelectMode)
            {
                currentMode = ExecutionModes.SELECT;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Restores at most once: the saved mode is reset to NONE after use. For example, in SELECT
        /// with inserts allowed, SwitchToTemporaryInsert followed by this call returns to SELECT
        /// and yields true; a second call yields false.
        /// </summary>
        public bool RestoreCurrentMode()
        {
            if (modeToRestore != ExecutionModes.NONE)
            {
                currentMode = modeToRestore;
                modeToRestore = ExecutionModes.NONE;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Shows the dialog modally and takes whatever sort it produces, replacing any earlier
        /// custom sort.
        /// </summary>
        public void SortByIndex(ISqlTable table)
        {
            DBIndexSelection searchSort = new DBIndexSelection(table);
            searchSort.ShowDialog();
            customSort = searchSort.OutputSort;
        }
        /// <summary>
        /// The dialog is seeded with the columns from AddSortColumn when there are any, otherwise
        /// it starts from the table alone.
        /// </summary>
        public void SortByCols(ISqlTable table)
        {
            DBSimpleSortSelection searchSort;
            if (sortColumns.Count > 0)
            {
                searchSort = new DBSimpleSortSelection( table, sortColumns);
            }
            else
            {
                 searchSort = new DBSimpleSortSelection( table);
            }
            searchSort.ShowDialog();
            customSort = searchSort.OutputSort;
        }
        public void ResetSortColumns()
        {
            sortColumns.Clear();
        }
        public void AddSortColumn(SqlColumn column)
        {
            sortColumns.Add( column);
        }
        /// <summary>
        /// Variant of ExecuteFlow that ignores the passed curr and takes the form's ActiveControl
        /// instead. It re-reads ActiveControl after every pass, so a flow step that moves focus
        /// changes the target while the walk runs. It also recomputes the direction each pass and
        /// stops when the task becomes inactive.
        /// </summary>
        public void ExecuteFlowNew(Control form, Control prev, Control curr)
        {
             Debug.Write("ExecuteFlow: "+prev+" - "+curr);

            // The form must be a ContainerControl, or this cast throws.
            curr = ((ContainerControl)form).ActiveControl;

            if (flow== null) {return;}
            if (inFlow) {return;}
            if (prev == null)
            {
                flowInitialized = true;
            }
            else if (!flowInitialized)
            {
                return;
            }
            if (curr == null) {return;}
            
            if (curr.Parent != null)
            {
                // A focused inner part of a TextEditor is replaced by the editor itself, so tab
                // indexes are taken from the editor.
                if (curr.Parent.Parent is QuabeVo.UI.TextEditor)
                {
                    curr = curr.Parent.Parent;
                }
            }
            if (!curr.TabStop)
            {
                if (curr is QuabeVo.UI.WideButton) { return;}  // An ugly hack! Functions like connected client lists needs special treatment.
            }

            // The direction is forward when starting fresh, when prev is last in the tab order, or
            // when curr comes after prev.
            bool forward = prev == null || form.GetNextControl(prev, true) == null || prev.TabIndex < curr.TabIndex;
    
            Control lastValidControl = prev;

            bool keyFocus = true;
            // A held mouse button means focus arrived by click, which is passed to the flow as
            // keyFocus = false.
            if (Control.MouseButtons != MouseButtons.None)
            {
                keyFocus = false;
            }

            try
            {
                int currConTabIndex = prev == null ? 0  : prev.TabIndex;
                Console.WriteLine("ExecuteFlow: "+currConTabIndex+" - "+(curr == null ? 0 : curr.TabIndex));
                inFlow = true;
                // Each outer pass moves prev one control along the tab order and runs every index
                // it passes over, until prev reaches curr's tab index.
                while (prev == null || prev.TabIndex != curr.TabIndex)
                {
                    // Uses <=, unlike the initial computation, so equal tab indexes count as
                    // forward.
                    forward = prev == null || prev.TabIndex <= curr.TabIndex;
                    int endConTabIndex = 0;
                    Control ctrl = null;
                    if (!forward)
                    {
                        prev = form.GetNextControl(prev, false);
                        endConTabIndex = prev == null ? 0 : prev.TabIndex;
                    }
                    else
                    {
                        ctrl = form.GetNextControl(prev, true);
                        endConTabIndex = ctrl == null ? 0 : ctrl.TabIndex;
                    }

                    if (prev != null)
                    {
                        if (prev.TabStop && prev.Enabled)
                        {
                            lastValidControl = prev;
                            PreviousControl = lastValidControl;
                        }
                    }
            
                    // Runs every tab index from currConTabIndex up to, or down to, the neighbour's
                    // index, inclusive.
                    while ((forward && currConTabIndex <= endConTabIndex) ||
                        (!forward && currConTabIndex >= endConTabIndex))
                    {
                        reentryTabIndex = currConTabIndex;

                        Debug.Write("Execution Control Index="+reentryTabIndex+" ("+form.Name+","+curr+","+((ContainerControl)form).ActiveControl+")");

                        // A false result from the flow stops the walk; focus goes back to the last
                        // enabled tab stop reached, unless prev already has focus.
                        if (!flow.Invoke(currConTabIndex, forward, keyFocus))
                        {
                            if (prev != null)
                            {
                                if (!prev.Focused)
                                {
                                    if (lastValidControl != null)
                                    {
                                        Runtime.Focus(lastValidControl);
                                    }
                                }
                            }
                            return;
                        }
                        if (forward)
                        {
                            currConTabIndex ++;
                        }
                        else
                        {
                            currConTabIndex --;
                        }
                    }
                    // The flow may have closed the form or ended the task, so the walk stops
                    // instead of touching dead controls.
                    if (!form.Visible || !IsActive)
                    {
                        return;
                    }
                    if (forward)
                    {
                        // At the end of the tab order ctrl is null and prev stays where it was.
                        if (ctrl != null)
                        {
                            prev = ctrl;
                        }
                    }
                    curr = ((ContainerControl)form).ActiveControl;
                }
            }
            finally
            {
                Console.WriteLine("ExecuteFlow: DONE");
                // Always clears the guard, including on the early returns and on exceptions thrown
                // by a flow step.
                inFlow = false;
            }
        }
        /// <summary>
        /// Runs the flow for every tab index between the control focus left (prev) and the one it
        /// reached (curr). For example, with prev at 2, the next control at 5 and curr at 7, the
        /// first pass invokes 2, 3, 4 and 5 and moves prev to the index-5 control; the second pass
        /// invokes 6 and 7, and prev then matches curr, ending the walk. Calls are ignored without
        /// a flow, during another walk, or before a first call with prev == null.
        /// </summary>
        public void ExecuteFlow(Control form, Control prev, Control curr)
        {
            Console.WriteLine("ExecuteFlow: "+prev+" - "+curr);
            if (flow== null) {return;}
            if (inFlow) {return;}
            if (prev == null)
            {
                flowInitialized = true;
            }
            else if (!flowInitialized)
            {
                return;
            }
            if (curr == null) {return;}
            
            if (curr.Parent != null)
            {
                if (curr.Parent.Parent is QuabeVo.UI.TextEditor)
                {
                    curr = curr.Parent.Parent;
                }
            }
         
            if (!curr.TabStop)
            {
                if (curr is QuabeVo.UI.WideButton) { return;}  // An ugly hack! Functions like connected client lists needs special treatment.
            }
  
            // The direction is fixed once here for the whole walk.
            bool forward = prev == null || form.GetNextControl(prev, true) == null || prev.TabIndex < curr.TabIndex;
    
            Control lastValidControl = prev;

            bool keyFocus = true;
            if (Control.MouseButtons != MouseButtons.None)
            {
                keyFocus = false;
            }
            
            try
            {
                int currConTabIndex = prev == null ? 0  : prev.TabIndex;
                Console.WriteLine("ExecuteFlow: "+currConTabIndex+" - "+(curr == null ? 0 : curr.TabIndex));
                inFlow = true;
                while (prev == null || prev.TabIndex != curr.TabIndex)
                {
                    int endConTabIndex = 0;
                    Control ctrl = null;
                    if (!forward)
                    {
                        // Going backwards, prev itself steps back, and its index is the lower end
                        // of this pass.
                        prev = form.GetNextControl(prev, forward);
                        endConTabIndex = prev == null ? 0 : prev.TabIndex;
                    }
                    else
                    {
                        // Going forward, the neighbour ahead is kept in ctrl, and prev only
                        // advances to it after the pass has run.
                        ctrl = form.GetNextControl(prev, forward);
                        endConTabIndex = ctrl == null ? 0 : ctrl.TabIndex;
                    }

                    if (prev != null)
                    {
                        if (prev.TabStop && prev.Enabled)
                        {
                            lastValidControl = prev;
                            PreviousControl = lastValidControl;
                        }
                    }
            
                    while ((forward && currConTabIndex <= endConTabIndex) ||
                        (!forward && currConTabIndex >= endConTabIndex))
                    {
                        // Recorded before each step so a dialog or control opened by that step can
                        // read where in the flow it was opened.
                        reentryTabIndex = currConTabIndex;
                        if (!flow.Invoke(currConTabIndex, forward, keyFocus))
                        {
                            if (prev != null)
                            {
                                if (!prev.Focused)
                                {
                                    if (lastValidControl != null)
                                    {
                                        Runtime.Focus(lastValidControl);
                                    }
                                }
                            }
                            return;
                        }
                        if (forward)
                        {
                            currConTabIndex ++;
                        }
                        else
                        {
                            currConTabIndex --;
                        }
                    }
                    if (!form.Visible)
                    {
                        return;
                    }
                    if (forward)
                    {
                        if (ctrl != null)
                        {
                            prev = ctrl;
                        }
                        else
                        {
                            // No control follows prev, so the walk ends at the end of the tab
                            // order.
                            return;
                        }
                    }
                }
            }
            finally
            {
                Console.WriteLine("ExecuteFlow: DONE");
                inFlow = false;
            }
        }
        /// <summary>
        /// Does nothing once the task is inactive or terminating, so a closing task does not pull
        /// focus back.
        /// </summary>
        public void FocusCurrent()
        {
            if (currentControl != null && IsActive && !IsTerminating)
            {
                Runtime.Focus(currentControl);
            }
        }
        public void ClearSearchableValues()
        {
            searchableValue.Clear();
        }
        public void AddSearchableValue(SearchValue search)
        {
            searchableValue.Add(search);
        }
        /// <summary>
        /// Returns false when the dialog yields no text, leaving any earlier search untouched.
        /// Otherwise it stores the text lowercased and trimmed, for example " ABC " becomes "abc",
        /// and marks it as a new search.
        /// </summary>
        public bool SearchRecord()
        {
            DBFieldLocate locator = new DBFieldLocate();

            locator.ShowDialog();
            if (String.IsNullOrEmpty(locator.SearchText))
            {
                return false;
            }
            searchText = locator.SearchText.ToLower().Trim();
            searchRept = searchText;
            searchNext = false;
            return true;
        }
        /// <summary>
        /// Reuses the last search text even after SearchCompleted; it returns false only if no
        /// search was ever entered.
        /// </summary>
        public bool SearchNextRecord()
        {
            if (searchRept == null) {return false;}
            searchNext = true;
            searchText = searchRept;
            return true;
        }
        /// <summary>
        /// Returns true on the first registered value whose lowercased, trimmed text contains the
        /// search text, so matching ignores case. For example, "xAbCy" becomes "xabcy", which
        /// contains "abc". Null and blank values are skipped.
        /// </summary>
        public bool SearchCurrentRecord()
        {
            for (int i = 0; i < searchableValue.Count; i++)
            {
                object val = searchableValue[i]();
                if (val != null)
                {
                    string valStr = val.ToString().ToLower().Trim();
                    if (!String.IsNullOrEmpty(valStr))
                    {
                        if (StringSearchMatching(valStr, searchText))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        public void SearchCompleted()
        {
            // Ends search mode but keeps searchRept, so the search can still be repeated.
            searchText = null;
        }
        public void StartLocateRecord()
        {
            startLocateTime = DateTime.Now.Ticks;
        }
        public bool AbortLocateRecord()
        {
            // Ticks are 100-nanosecond units, so 10,000,000 ticks make the one-second limit.
            if (DateTime.Now.Ticks - startLocateTime > 10000000) // 1000 Ms
            {
                return true;
            }
            return false;
        }
        public bool StringSearchMatching(string currentString, string searchedText)
        {
            return currentString.Contains(searchedText);
        }
        /// <summary>
        /// Shows the form as an MDI child of the main form and blocks in a local message loop until
        /// the task ends. It returns false without showing anything when the main form is hidden,
        /// and true otherwise.
        /// </summary>
        public bool ShowMDI(Form form)
        {
            if (!FormStack.Stack.MainForm.Visible) {return false;}

            // The form is registered before it is shown, so handlers raised by Show can already
            // find this task on the stack.
            FormStack.Stack.Add(form, this);
            
            if (!form.Visible)
            {
                form.MdiParent = FormStack.Stack.MainForm;
                form.Show();
                if (FormStack.Stack.MainForm.WindowState == FormWindowState.Minimized)
                {
                    // While minimized, focus is placed on the first tab stop by hand.
                    form.SelectNextControl(null, true, true, true, true);
                }
            }
            else
            {
                Runtime.Focus(form);
                // A form that is already visible does not get a fresh Load, so the load handlers
                // are invoked explicitly.
                ControlEventInvoker.InvokeOnLoad(form);
            }

            // Lets pending show and layout messages run before the init hook touches the controls.
            Application.DoEvents();
            try
            {
                if (formInitMethod != null)
                {
                    formInitMethod();
                }
            }
            catch (Exception ex)
            {
                UserMessages.DisplayApplicationError(ex);
            }
            // The loop ends when the task is deactivated, the form hides, or the stack entry for
            // the form carries another task's Id.
            while (IsActive && form.Visible && FormStack.Stack.FindOnStack(form).Id == Id) // CTL_window_open
            {
                FormStack.Stack.lastActiveForm = form;
                FormStack.Stack.ProcessRemoveList();
                // Focus is pulled back to this form unless the active MDI child is one of its
                // owned forms whose task is still active.
                if (FormStack.Stack.MainForm.ActiveMdiChild != form)
                {
                    bool ownedIsActive = false;
                    for (int i = 0; i < form.OwnedForms.Length; i++)
                    {
                        ExecutionControl ownedControl = FormStack.Stack.FindOnStack(FormStack.Stack.MainForm.ActiveMdiChild);
                        if (ownedControl != null)
                        {
                            if (form.OwnedForms[i] == FormStack.Stack.MainForm.ActiveMdiChild && ownedControl.IsActive)
                            {
                                ownedIsActive = true;
                            }
                        }
                    }
                    if (!ownedIsActive && FormStack.Stack.MainForm.ActiveMdiChild != FormStack.Stack.MainForm)
                    {
                        Runtime.Focus(form);
                    }
                }
                try 
                {
                    Application.DoEvents();
                    // A form hidden only because the main window is minimized keeps receiving
                    // keys.
                    if (form.Visible || FormStack.Stack.MainForm.WindowState == FormWindowState.Minimized)
                    {
                        Keyboard.PassKeysByEvents(form, form.ActiveControl);
                        Application.RaiseIdle(new EventArgs());
                        if (LoopSleepTime > 0)
                        {
                            Thread.Sleep(LoopSleepTime);
                        }
                    }
                }
                catch (Exception ex)
                {
                     UserMessages.DisplayApplicationError(ex);
                }
            }
            FormStack.Stack.Remove(form);
            // Focus is returned to the parent only if the form is gone, so a form still on screen
            // keeps its focus.
            if (!form.Visible)
            {
                Control parentControl = FormStack.Stack.GetParentControl(form);
                if (parentControl != null)
                {
                    Runtime.Focus(parentControl);
                }
            }
            return true;
        }
        /// <summary>
        /// Replays the owner task's flow at the tab index where this dialog was opened, so the
        /// owner's step can run again. It runs only when this task is inactive, both this form and
        /// its owner are visible, and the owner task is active and not terminating.
        /// </summary>
        public void ReinitDialog(Form form)
        {
            if (IsActive) {return;}
            if (!form.Visible) { return;}
            // Reads form.Owner without a null check, so the form must have an owner.
            if (!form.Owner.Visible) { return;}
            
            ExecutionControl ownerTask = FormStack.Stack.FindOnStack(form.Owner);
            if (ownerTask != null)
            {
                if (ownerTask.IsTerminating) { return;}
                if (!ownerTask.IsActive) { return;}
                Console.WriteLine("REINITDIALOG " + form.Name);
                ownerTask.reentryTabIndex = this.formTabIndex;
                ownerTask.flow.Invoke(this.formTabIndex, true, true);
            }
        }
        public void SetReentryToPreviousControl()
        {
            if (previousControl != null)
            {
                reentryTabIndex = previousControl.TabIndex;
            }
        }
        /// <summary>
        /// Shows the form as an owned, non-MDI window and blocks in a local message loop until the
        /// task ends. Unlike ShowMDI, it still runs while the main form is minimized, and it ends
        /// itself when one of its owners becomes the active form.
        /// </summary>
        public void ShowDialog(Form form)
        {
            // Local copy of Id for the loop condition; it shadows the field of the same name.
            int taskId = Id;
            Form mainForm = FormStack.Stack.MainForm;

            if (!mainForm.Visible && mainForm.WindowState != FormWindowState.Minimized)
            {
                return;
            }
            FormStack.Stack.Add(form, this);
            
            if (!form.Visible)
            {
                Point clientOffset = FormStack.Stack.MainHandlers.GetClientPosition();                                 
                // The form's own location is treated as relative to the main window's client area.
                form.Location = new Point(form.Location.X + clientOffset.X, form.Location.Y + clientOffset.Y);

                Object parentTask = Runtime.FindParentTask(form, true);
                // Climbs the parent tasks to the nearest one that is a Form, which becomes the
                // owner; without one the main form owns the dialog.
                while (parentTask != null)
                {
                    if (parentTask is Form) {break;}
                    parentTask = Runtime.FindParentTask(parentTask, true);
                }

                if (mainForm.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Minimized;
                }
                form.Show(parentTask == null ? (IWin32Window)mainForm : (Form)parentTask);
                if (mainForm.WindowState == FormWindowState.Minimized)
                {
                    form.SelectNextControl(null, true, true, true, true);
                }
            }
            else
            {
                // Owned forms are detached and then reattached to the main form, so they no longer
                // hang off this dialog when it is shown again.
                List<Form> owned = new List<Form>();
                owned.AddRange(form.OwnedForms);
                foreach (Form oneForm in owned)
                {
                    oneForm.Owner = null;
                }
                foreach (Form oneForm in owned)
                {
                    oneForm.Owner = mainForm;
                }
                
                Runtime.Focus(form);
                ControlEventInvoker.InvokeOnLoad(form);
            }

            // Captures where the owner's flow was when the dialog opened, for ReinitDialog to
            // replay later.
            ExecutionControl owner = FormStack.Stack.FindOnStack(form.Owner);
            if (owner != null)
            {
                Console.WriteLine("OWNER TAB INDEX: " + owner.reentryTabIndex);
                this.formTabIndex = owner.reentryTabIndex;
            }

            Application.DoEvents();
            try
            {
                if (formInitMethod != null)
                {
                    formInitMethod();
                }
            }
            catch (Exception ex)
            {
                UserMessages.DisplayApplicationError(ex);
            }
            while (IsActive && 
                (form.Visible || mainForm.WindowState == FormWindowState.Minimized) && 
                FormStack.Stack.FindOnStack(form).Id == taskId) // CTL_window_open
            {
                FormStack.Stack.lastActiveForm = form;
                FormStack.Stack.ProcessRemoveList();
                // Focus is pulled back to the dialog unless one of its active owned forms is the
                // active form, or the main form is.
                if (Form.ActiveForm != form)
                {
                    bool ownedIsActive = false;
                    for (int i = 0; i < form.OwnedForms.Length; i ++)
                    {
                        ExecutionControl ownedControl = FormStack.Stack.FindOnStack(Form.ActiveForm);
                        if (ownedControl != null)
                        {
                            if (form.OwnedForms[i] == Form.ActiveForm && ownedControl.IsActive)
                            {
                                ownedIsActive = true;
                            }
                        }
                    }
                    if (!ownedIsActive && Form.ActiveForm != mainForm)
                    {
                        Runtime.Focus(form);
                    }
                }
                try 
                {
                    Application.DoEvents();
                    if ((form.Visible || mainForm.WindowState == FormWindowState.Minimized) )
                    {
                        Keyboard.PassKeysByEvents(form, form.ActiveControl);
                        Application.RaiseIdle(new EventArgs());
                        if (LoopSleepTime > 0)
                        {
                            Thread.Sleep(LoopSleepTime);
                        }

                        if (Form.ActiveForm != null)
                        {
                            // Activating one of the dialog's owners ends the dialog; the main form
                            // and the dialog itself are excluded.
                            if (Form.ActiveForm != mainForm && Form.ActiveForm != form)
                            {
                                // Walks the owner chain and compares each owner with the active
                                // form, and the loop ends once
                                // TerminateMethod has run or the chain runs out.
                                Form currentForm = form.Owner;
                                while (currentForm != null)
                                {
                                    if (Form.ActiveForm == currentForm)
                                    {
                                        if (this.TerminateMethod != null)
                                        {
                                            this.TerminateMethod();
                                        }
                                        currentForm = null;
                                    }
                                    else
                                    {
                                        currentForm = currentForm.Owner;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                     UserMessages.DisplayApplicationError(ex);
                }
            }
            // The task is removed here, while ShowMDI removes by form.
            FormStack.Stack.Remove(this);
            Object currentParent = Runtime.FindParentTask(form, false);
            // Climbs the parent tasks to the nearest Control and gives it focus once the dialog is
            // hidden.
            while (currentParent != null)
            {
                if (currentParent is Control) {break;}
                currentParent = Runtime.FindParentTask(currentParent, false);
            }
            if (currentParent != null && !form.Visible)
            {
                Runtime.Focus((Control)currentParent);
            }
        }
        /// <summary>
        /// The sender's parent must be a ContainerControl. It records the parent's new active
        /// control, then runs the flow from the control being left to that one.
        /// </summary>
        private void UserControlLeave(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            ContainerControl parent = (ContainerControl)control.Parent;
            CurrentControl = parent.ActiveControl;
            ExecuteFlow(parent, control, CurrentControl);
        }
       /// <summary>
       /// Embeds a user control in its nearest parent Control task, or in the main form, and blocks
       /// in a local message loop until the task ends. The loop calls TerminateMethod when focus
       /// leaves the control while its window is the active one.
       /// </summary>
       public void ShowControl(UserControl control, Object parent)
        {
            // Resets the flags left by a previous run, so the same instance can be shown again.
            IsTerminating = false;
            IsActive = true;
            control.TabStop = true;
            FormStack.Stack.Add(control, this);
            int taskId = Id;

            ContainerControl formParent = null;
            while (parent != null)
            {
                if (parent is Control) 
                {
                    break;
                }
                parent = Runtime.FindParentTask(parent, false);
            }
            if (parent != null)
            {
                formParent = (ContainerControl)parent;

                ExecutionControl parentTask = FormStack.Stack.FindOnStack(formParent);
                // The control takes the parent task's current flow index as its tab index, so it
                // sits in the tab order where it was opened.
                control.TabIndex = parentTask.reentryTabIndex;
                Console.WriteLine("TabIndex: " + control.TabIndex);
            }
            else
            {
                formParent = FormStack.Stack.MainForm;
            }

            // Read before the removal-list processing, which takes this control and its parent.
            bool alreadyInside = control.Parent != null;
            FormStack.Stack.ProcesRemoveListControl(formParent, control);
            if (!alreadyInside)
            {
                formParent.Controls.Add(control);
                if (formParent.Controls.Contains(control))
                {
                    // Index 0 puts the control at the top of the z-order, in front of its
                    // siblings.
                    formParent.Controls.SetChildIndex(control, 0);
                }
            }
            FormStack.Stack.ProcessRemoveList();
            if (alreadyInside)
            {
                // A control already in place gets no fresh Load, so the load handlers are invoked
                // explicitly.
                ControlEventInvoker.InvokeOnLoad(control);
            }
            Application.DoEvents();
            try
            {
                if (FormInitMethod != null)
                {
                    FormInitMethod();
                }
            }
            catch (Exception ex)
            {
                UserMessages.DisplayApplicationError(ex);
            }

            if(IsActive && control.Parent != null)
            {
                Runtime.Focus(control);
            }

            while (IsActive && 
                control.Parent != null && FormStack.Stack.FindOnStack(control).Id == taskId) // CTL_window_open
            {
                FormStack.Stack.ProcessRemoveList();
                try
                {
                    Application.DoEvents();
                    if (control.Visible)
                    {
                        // Stays true for a control with no form, so losing focus still ends it.
                        bool isOpenInMdiForm = true;
                        Form currForm = control.FindForm();
                        if (currForm != null)
                        {
                            if (currForm.IsMdiChild)
                            {
                                isOpenInMdiForm = currForm == FormStack.Stack.MainForm.ActiveMdiChild;
                            }
                            else
                            {
                                isOpenInMdiForm = currForm == Form.ActiveForm;
                            }
                        }
                        // The task ends when focus has left the control while its form is active;
                        // otherwise keys keep going to the control.
                        if (!control.ContainsFocus & isOpenInMdiForm)
                        {
                            if (TerminateMethod != null)
                            {
                                Console.WriteLine("Terminating Id: " + Id);
                                TerminateMethod();
                            }
                        }
                        else
                        {
                            Keyboard.PassKeysByEvents(control, control.ActiveControl);
                        }

                        Application.RaiseIdle(new EventArgs());
                        if (LoopSleepTime > 0)
                        {
                            Thread.Sleep(LoopSleepTime);
                        }
                    }
                }
                catch (Exception ex)
                {
                    UserMessages.DisplayApplicationError(ex);
                }
            }
            FormStack.Stack.Remove(control);

            // Read before ActiveControl is cleared, so it still reflects whether the control held
            // focus when the loop ended.
            bool containsFocus = control.ContainsFocus;
            Console.WriteLine("Task Terminated Id: " + Id + " Focus:" + containsFocus);
            control.TabStop = false;
            control.ActiveControl = null;
            if (containsFocus)
            {
                Runtime.FocusBackToParent(control);
            }
        }
        /// <summary>
        /// Embeds a user control like ShowControl, with auto-scroll off, but does not register it
        /// on the stack and does not block. It returns right after FormInitMethod, so the caller's
        /// task stays in charge of the control.
        /// </summary>
        public void ShowSubform(UserControl control, Object parent)
        {
            control.TabStop = true;
            control.AutoScroll = false;

            Control subformParent = null;
            while (parent != null)
            {
                if (parent is Control) { break; }
                parent = Runtime.FindParentTask(parent, false);
            }

            if (parent != null)
            {
                subformParent = (Control)parent;
            }
            else
            {
                subformParent = FormStack.Stack.MainForm;
            }

            bool alreadyInside = control.Parent != null;
            FormStack.Stack.ProcesRemoveListControl(subformParent, control);
            if (!alreadyInside)
            {
                subformParent.Controls.Add(control);
                if (subformParent.Controls.Contains(control))
                {
                    subformParent.Controls.SetChildIndex(control, 0);
                }
            }
            FormStack.Stack.ProcessRemoveList();
            if (alreadyInside)
            {
                ControlEventInvoker.InvokeOnLoad(control);
            }
            Application.DoEvents();
            try
            {
                if (FormInitMethod != null)
                {
                    FormInitMethod();
                }
            }
            catch (Exception ex)
            {
                UserMessages.DisplayApplicationError(ex);
            }
        }
        /// <summary>
        /// Throttled to one DoEvents per 0.1 seconds (1,000,000 ticks) across all instances;
        /// Math.Abs lets a clock set backwards still trigger it.
        /// </summary>
        public void ApplicationEvents()
        {
            if (Math.Abs(DateTime.Now.Ticks - applicationIdleCnt) > 1000000) // 0.1 sek
            {
                Application.DoEvents();
                applicationIdleCnt = DateTime.Now.Ticks;
            }
        }
        /// <summary>
        /// Returns an empty string when no control is current, the UserName of a TextEditor or
        /// WideButton, and the control's Name for anything else.
        /// </summary>
        public String ClickedUserName()
        {
            if (CurrentControl == null ) 
            {
                return "";
            }

            TextEditor editor = CurrentControl as TextEditor;

            if (editor != null)
            {
                return editor.UserName;
            }

            WideButton button = CurrentControl as WideButton;
            
            if (button != null)
            {
                return button.UserName;
            }
            
            return CurrentControl.Name;
        }
    }
}
