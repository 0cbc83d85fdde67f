/*
 * Lists XSlGmin records, optionally only those with one LpPow, and deletes them. LoadData replaces
 * PageItems with a fresh query result and reselects the row equal to the given object.
 * SelectedItem gates Ok, Edit and Delete. Delete asks for confirmation through DMResultEvent,
 * deletes the row, then reloads and selects a neighbouring row. Refresh reloads while keeping the
 * current selection.
 */
using System;
using System.Collections.Generic;
using Infra.KlasyBazowe;
using System.Linq;
using System.Windows.Input;
using Infra.Interfejsy;
using Infra.Helpers;
using Infra.Events;
using System.Threading;
using System.Threading.Tasks;
using Infra.Enums;
using System.Collections.ObjectModel;

namespace GarmeTor.Obszary.Geografia
{
    public class XSlGminViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        /// <summary>
        /// A nonzero value restricts LoadData to rows whose LpPow equals it; 0 loads every row.
        /// </summary>
        private short _FiltrLpPow;
        public short FiltrLpPow
        {
            get { return _FiltrLpPow; }
            set { SetProperty(ref _FiltrLpPow, value); }
        }

        #region DMResultEvent
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        #endregion

        #region Buttons
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }
        #endregion

        private ObservableCollection<XSlGmin> _PageItems = new ObservableCollection<XSlGmin>();

        public XSlGminViewModel() : base()
        {
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
        }

        public ObservableCollection<XSlGmin> PageItems
        {
            get { return _PageItems; }
            set
            {
                // HasData is computed from PageItems, so replacing the collection must raise its
                // notice as well.
                SetProperty(ref _PageItems, value);
                OnPropertyChanged(nameof(this.HasData));
            }
        }

        private XSlGmin _selectedItem;
        public XSlGmin SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Every selection change re-queries all four commands, because Ok, Edit and Delete
                // depend on the selected row.
                SetProperty(ref _selectedItem, value);

                (BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private int _Loading;
        public bool Loading
        {
            // A nesting counter like the one in the edit form: true adds one, false removes one,
            // and the view reads busy while the count is above 0.
            get { return _Loading > 0; }
            set
            {
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);
                OnPropertyChanged();
            }
        }

        public bool HasData
        {
            get { return this.PageItems.Any(); }
        }
        public async System.Threading.Tasks.Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            try
            {

            // Clearing the selection first disables the row-based buttons during the query.
            SelectedItem = null;

            Result<IEnumerable<XSlGmin>> ret = null;
            IEnumerable<XSlGmin> pageItems = null;

            // The filter list stays null when there is no LpPow filter, and that null is passed to
            // the query for an unfiltered load.
            List<FilterParameter> filter = null;

            if (FiltrLpPow != 0)
            {
                if (filter == null)
                    filter = new List<FilterParameter>();

                filter.Add(new FilterParameter() { Operator = "=", ParameterName = "LpPow", Value = FiltrLpPow });
            }

            ret = await XSlGmin.DajWszystkoFilterByParameterList(filter);

            if (ret.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(ret.CombinedErrorMessage));
                PageItems = new ObservableCollection<XSlGmin>();
            }
            else
            {
                pageItems = ret.Value;
                PageItems = new ObservableCollection<XSlGmin>(pageItems);

                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Items from the new query are matched by Equals against the passed
                        // object; with no match, the selection stays null.
                        var item = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (item != null)
                            SelectedItem = item;
                    }
                    catch { }
                }

            }

            }
            finally
            {
                // Running in finally makes the counter drop back even if the query throws.
                Loading = false;
            }
        }
        #region Buttons
        public bool BtnOkCanExecute()
        {
            // Ok, Edit and Delete share this rule: a row must be selected and its LpGmina must not
            // be negative.
            return SelectedItem != null && SelectedItem.LpGmina >= 0;
        }
        public bool BtnAddCanExecute()
        {
            return true;
        }
        public void BtnAddPostExecute()
        {

        }
        public bool BtnEditCanExecute()
        {
            return SelectedItem != null && SelectedItem.LpGmina >= 0;
        }
        public void BtnEditPostExecute()
        {

        }
        public bool BtnDeleteCanExecute()
        {
            return SelectedItem != null && SelectedItem.LpGmina >= 0;
        }
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }

            DMFormResultEventArgs message;
            // ShowMessage raises the event synchronously. The handler must write the user's answer
            // into message.Result before returning; any result other than OK deletes nothing.
            message = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(message);

            if (message.Result == WindowResultEnum.OK)
            {
                XSlGmin index = null;

                try
                {
                    // Picks the previous row to reselect after the reload. For example, deleting
                    // index 3 reselects index 2, and deleting index 0 reselects the new first row.
                    // When the item is not found, IndexOf gives -1, which gives 0.
                    var usuwany = PageItems.IndexOf(SelectedItem);
                    var ii = usuwany > 0 ? usuwany - 1 : usuwany + 1;
                    if (ii >= 0 && ii < PageItems.Count)
                        index = PageItems[ii];
                }
                catch { }

                try
                {
                    Result<bool> ret = null;

                    ret = await SelectedItem.Usun();
                    if (!ret.HasErrors)
                    {
                        // The toast text is built from SelectedItem before the selection is
                        // cleared.
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        SelectedItem = null;
                        // The reload then selects the neighbour chosen above, or nothing if there
                        // was none.
                        await LoadData(index);
                    }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ret.CombinedErrorMessage));
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                }
            }
        }
        public bool BtnRefreshCanExecute()
        {
            return true;
        }
        public async void BtnRefreshExecute()
        {
            // Passing the current row makes LoadData reselect the equal row from the fresh data
            // after it clears the selection.
            await LoadData(this.SelectedItem);
        }
        #endregion
    }
}
