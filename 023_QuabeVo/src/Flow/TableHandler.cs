using System;
using System.Windows.Forms;
using QuabeVo.Database;
using QuabeVo.Lang;

namespace QuabeVo.Flow
{
    /// <summary>
    /// RST helper class to perform calculations in the back, while a
    /// list view is applied to the user layer. This handler is operating
    /// on a list of controls, that if were full itemized GUI, would correspond
    /// to a list of rows with controls (input) and text labels (display).
    /// This is also a data control, meaning that the handler operate using 
    /// a scroll bar identifying a global row, and a number of data ID pointing
    /// to (filtered) data rows in the database.
    /// </summary>
    public class TableHandler
    {
        /// <summary>
        /// Public number taken by the handler to identify that a global row number 
        /// does not have any active data row attached to it at the moment.
        /// </summary>
        public static int TABLE_ROW_NOT_EXISTING = -1;

        /// <summary>
        /// Public number taken by the handler to identify that a global row number 
        /// does not have any active data row attached to it at the moment, due to
        /// the fact that the list of data rows has not been initialized - sought or
        /// posssibly loaded to this data handler.
        /// </summary>
        public static int TABLE_ROW_NOT_LOADED = -2;

        /// <summary>
        /// RST specific delegate type - returning true or false based on the evaluation
        /// of some bool expression in the width of the method call. Used to determine
        /// range checking - inline loading checking of data rows.
        /// </summary>
        /// <returns>result of the bool expression</returns>
        public delegate bool BoolDelegate();

        /// <summary>
        /// RST specific delegate type - returning true or false based on the evaluation
        /// of some bool expression as a function of some supplied input value.
        /// Used to show different filtered subsets of a set of DataRecord attached to a file target.
        /// </summary>
        /// <returns>result of the bool expression as a function of the input</returns>
        public delegate bool BoolDelegateInt(int i);

        /// <summary>
        /// RST specific delegate type for a procedure taking an integer and a boolean argument.
        /// </summary>
        public delegate void DelegateIntBool(int i, bool b);

        /// <summary>
        /// RST specific delegate type for a procedure taking two input integer arguments.
        /// </summary>
        public delegate void DelegateIntInt(int i, int j);

        public ExecutionControl executionControl;

        // fields constructor
        public VScrollBar dataScroll;
        public DataFilter dataFilter;
        public DataEngine dataEngine;

        /// <summary>
        /// Delegate to determine if a row of data (no matter the sorting) is in range.
        /// </summary>
        /// <returns>
        /// the boolean that determines if the current row is within range.
        /// </returns>
        public BoolDelegate range;

        /// <summary>
        /// Delegate to determine if a row of data (no matter the sorting)
        /// is a unique match with the skeyboard data (stroke).
        /// </summary>
        /// <returns>
        /// the boolean that determines if the current row is the locate record.
        /// </returns>
        public BoolDelegate locate;

        /// <summary>
        /// Delegate to initialize and display the skeleton row positions in a table
        /// based on the dataroe row sorting order and the position of the scroll bar.
        /// </summary>
        /// <returns>
        /// true if the stroke hit a valid record
        /// </returns>
        public BoolDelegate setupRows;

        /// <summary>
        /// Delegate to initialize the data row at the scroll bar.
        /// By supprlying the row number of the data table directly, the display rows
        /// does not need to be updated.
        /// </summary>
        /// <param name="i">
        /// The absolute (global) row number of the data table, going from 
        /// 0 to ExecutionControl.NumberOfDataRecords
        /// </param>
        public BoolDelegateInt dataInitialize;

        /// <summary>
        /// Delegate (procedure) to initialize a skeleton row (the display row number, the first 
        /// parameter) with the data from the supplied data row (the seconf parameter).
        /// </summary>
        /// <param name="i">
        /// The display row to initialize.
        /// </param>
        /// <param name="j">
        /// The data row to use fro initializatio. If j == -1, the row should be made
        /// invalid and not displayed.
        /// </param>
        public DelegateIntInt initializeRow;

        /// <summary>
        /// Delegate (procedure) to set the display format for a row (or 'turn off cursor').
        /// </summary>
        /// <param name="i">
        /// the display row
        /// </param>
        /// <param name="b">
        /// either true to put a line under the row or false to remove it.
        /// </param>
        public DelegateIntBool selectRow;

        /// <summary>
        /// Delegate (function) to load a row of display information for a table.
        /// </summary>
        /// <param name="j">
        /// The row number to load the data from.
        /// </param>
        /// <returns>
        /// true if the row was loaded, false if an array of data was invalidated.
        /// </returns>
        public BoolDelegateInt loadRowData;

        /// <summary>
        /// Number of display rows in the view of the table.
        /// </summary>
        public int rows;

        /// <summary>
        /// Shift factor between matching display rows and the scroll bar. This is basically
        /// bookkeeping for at what global table row, the top (row 1) of the display is pointing to.
        /// </summary>
        public int dataScrollPosition;
        #region constructor TableHandler
        public TableHandler(ExecutionControl executionControl, VScrollBar dataScroll, DataFilter dataFilter,
                            DataEngine dataEngine, BoolDelegate range, BoolDelegate locate, BoolDelegate setupRows,
                            BoolDelegateInt dataInitialize, DelegateIntInt initializeRow, int rows, int dataScrollPosition)
        {
            this.executionControl = executionControl;
            this.dataScroll = dataScroll;
            this.dataFilter = dataFilter;
            this.dataEngine = dataEngine;
            this.range = range;
            this.locate = locate;
            this.setupRows = setupRows;
            this.dataInitialize = dataInitialize;
            this.initializeRow = initializeRow;
            this.rows = rows;
            this.dataScrollPosition = dataScrollPosition;
        }
        #endregion
        #region method TaskRecordInitialize
        /// <summary>
        /// Method used to shift data into view for a multiselect box.
        /// </summary>
        /// <param name="row"></param>
        public void TaskRecordInitialize(int row)
        {
            // Only moves when the target global row exists in the filter and differs from the
            // current scroll value.
            if (row + dataScrollPosition < dataFilter.IndexSize() && row + dataScrollPosition != dataScroll.Value)
            {
                dataScroll.Value = row + dataScrollPosition;
                SetupRowsPosition();
            }
        }
        #endregion
        #region method SetupRowsPosition
        public bool SetupRowsPosition()
        {
            bool result = true;
            int oldDataScrollPosition = dataScrollPosition;
            // Scrolling above the view moves the top of the view to the selected row.
            if (dataScroll.Value < dataScrollPosition)
            {
                dataScrollPosition = dataScroll.Value;
            }
            if (dataScroll.Value >= dataScrollPosition + rows)
            {
                // Scrolling below the view puts the selected row on the last display line: with
                // rows 10 and value 25 the top becomes 16.
                dataScrollPosition = dataScroll.Value - rows;
                dataScrollPosition++;
            }
            for (int i = 0; i < rows; i++)
            {
                if (i + dataScrollPosition == dataScroll.Value)
                {
                    selectRow(i, true);
                }
                else
                {
                    selectRow(i, false);
                }
            }
            // The current data row is only reloaded while the execution runs and only when the
            // selected filter row maps to a different record.
            if (executionControl.IsActive && !executionControl.IsTerminating
                && dataScroll.Value >= 0
                && executionControl.CurrentDataRow != dataFilter.Index(dataScroll.Value))
            {
                result = loadRowData(dataFilter.Index(dataScroll.Value));
            }
            // When the view did not shift, only the selected line is redrawn, plus blanking any
            // lines past the end of the filter.
            if (oldDataScrollPosition == dataScrollPosition)
            {
                initializeRow(dataScroll.Value - dataScrollPosition, dataFilter.Index(dataScroll.Value));
                for (int i = 0; i < rows; i++)
                {
                    if (dataFilter.Index(i + dataScrollPosition) == -1)
                    {
                        initializeRow(i, -1);
                    }
                }
            }
            else
            {
                for (int i = 0; i < rows; i++)
                {
                    initializeRow(i, dataFilter.Index(i + dataScrollPosition));
                }
            }
            return result;
        }
        #endregion
        #region method CancelRowFind
        public void CancelRowFind()
        {
            performRowFind = false;
        }
        #endregion
        #region method InitializeView
        private bool performRowFind;

        public bool InitializeView(bool findRow)
        {
            // Captured so that a newer InitializeView, started from DoEvents below, is detected
            // and this pass stops.
            int tag = executionControl.NextTableId;
	        bool result = true;
	        dataScroll.Minimum = 0;
            if (dataEngine != null)
            {
                performRowFind = findRow;
                int state = 0;
                // Counts display lines still to fill; once it reaches zero the visible page is
                // complete and events are pumped on every further row.
                int rowcount = rows;
                for (int rowId=0; rowId<dataEngine.RowCount(); rowId++) 
                {
                    // IsValidated is true for rows not yet evaluated, so a rerun continues only
                    // with rows the filter has not decided on.
                    if (dataFilter.IsValidated(rowId))
                    {
                        if (rowcount <= 0)
                        {
                            // State 1 means a located row was found with no keys pending; rows are
                            // set up once, then state 2 prevents repeating it.
                            if (state == 1)
                            {
                                result = setupRows();
                                state = 2;
                            }
                            Application.DoEvents();
                            if (tag != executionControl.TableId)
                            {
                                return result;
                            }
                        }
                        dataInitialize(rowId);
                        bool rangeResult = range();
                        // Validate appends the row to the filter index when it passes, so
                        // IndexSize()-1 is this row's filter position.
                        dataFilter.Validate(rowId, rangeResult);
                        if (rangeResult)
                        {
                            int filterIndexPos = dataFilter.IndexSize() - 1; // Last added sorted index
                            dataScroll.Maximum = Math.Max(dataScroll.Maximum, filterIndexPos);
                            if (performRowFind && locate())
                            {
                                // The found row becomes both the selection and the top of the
                                // view.
                                dataScroll.Value = filterIndexPos;
                                dataScrollPosition = dataScroll.Value;
                                performRowFind = false;
                                if (!Keyboard.HasKeys() && filterIndexPos == dataScroll.Value)
                                    state = 1;
                            }
                            // Rows landing inside the visible window are drawn immediately while
                            // loading continues.
                            if (filterIndexPos >= dataScrollPosition && filterIndexPos < dataScrollPosition + rows)
                            {
                                initializeRow(filterIndexPos - dataScrollPosition, dataFilter.Index(filterIndexPos));
                                dataScroll.Maximum = Math.Max(dataScroll.Maximum, filterIndexPos);
                                rowcount--;
                            }
                        }
                    }
                }
            }

            // Just to be sure
            dataScroll.Maximum = dataFilter.IndexSize() - 1;

            if (executionControl.SearchMode)
            {
                for (int i=0; i<dataFilter.IndexSize(); i++)
                {
                    // Search wraps around the filter: a new search starts at 0, otherwise just
                    // after the current row, e.g. value 8 of 10 rows tries 9, 0, 1, and so on.
                    int indexPos = (executionControl.SearchNew ? i : i + dataScroll.Value + 1) % (dataScroll.Maximum + 1);
                    dataInitialize(dataFilter.Index(indexPos));
                    if (executionControl.SearchCurrentRecord())
                    {
                        dataScroll.Value = indexPos;
                        // Skip the rest
                        i = dataFilter.IndexSize();
                    }
                }
                executionControl.SearchCompleted();
            }
            return result;
        }
        #endregion
        #region method ChangeRow
        public void ChangeRow(int delta)
        {
            // The clamped target is computed twice; nothing happens when the move is blocked at
            // either end.
            if (TableRowChange(dataScroll.Value, delta, dataScroll.Maximum) != dataScroll.Value)
            {
                dataScroll.Value = TableRowChange(dataScroll.Value, delta, dataScroll.Maximum);
                // A failed row load after moving ends the execution through its terminate method,
                // if one is set.
                if (!SetupRowsPosition()
                    && executionControl != null && executionControl.TerminateMethod != null)
                {
                    executionControl.TerminateMethod();
                }
            }
        }
        #endregion
        #region method TableRowChange
        private int TableRowChange(int currentRow, int delta, int maxRow)
        {
            // Clamps into 0..maxRow, e.g. row 3 with delta -10 gives 0.
            int newRow = currentRow + delta;
            if (newRow < 0)
            {
                newRow = 0;
            }
            if (newRow >= maxRow)
            {
                newRow = maxRow;
            }

            return newRow;
        }
        #endregion
        public void NextRow()
        {
            ChangeRow(1);
        }
        public void PreviousRow()
        {
            ChangeRow(-1);
        }
        public void NextScreen()
        {
            ChangeRow(rows);
        }
        public void PreviousScreen()
        {
            ChangeRow(-rows);
        }
        public void LastRow()
        {
            // The delta is whatever lands exactly on Maximum; FirstRow likewise lands on 0.
            ChangeRow(dataScroll.Maximum - dataScroll.Value);
        }
        public void FirstRow()
        {
            ChangeRow(-dataScroll.Value);
        }
    }
}
