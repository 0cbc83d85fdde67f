/*
 * A list view model that loads every XWykazWalut, optionally only those where Aktywny is true, and
 * tracks one selected row. Selecting a row refreshes the OK, Edit and Delete commands, which all
 * require a selection with a non-empty SyWaluty. Delete asks a question through DMResultEvent,
 * removes the record, and reloads the list. LoadData restores a chosen row by equality after each
 * reload, which is how Refresh and Delete keep or move the selection. Errors are reported through
 * the same event and leave an empty list.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace GarmeTor.Obszary.Waluty
{
    public class XWykazWalutViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        private bool _FiltrAktywny;
        /// <summary>
        /// Changing the filter does not reload; it takes effect on the next LoadData.
        /// </summary>
        public bool FiltrAktywny { set => SetProperty(ref _FiltrAktywny, value); get => _FiltrAktywny; }
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        private ObservableCollection<XWykazWalut> _PageItems = new ObservableCollection<XWykazWalut>();
        public XWykazWalutViewModel()
        {
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
        }
        /// <summary>
        /// HasData is computed from the collection, so replacing the collection must notify it.
        /// </summary>
        public ObservableCollection<XWykazWalut> PageItems { set { SetProperty(ref _PageItems, value); OnPropertyChanged("HasData"); } get => _PageItems; }
        private XWykazWalut _selectedItem;
        /// <summary>
        /// Every selection change re-queries CanExecute on the commands that depend on the
        /// selection, including Add.
        /// </summary>
        public XWykazWalut SelectedItem { set { SetProperty(ref _selectedItem, value); ((CommandBase)BtnAddCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnEditCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnDeleteCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnOkCommand).RaiseCanExecuteChanged(); } get => _selectedItem; }

        /// <summary>
        /// Works the same way as in the dialog: a counter, so nested loads keep it true until each
        /// one has ended.
        /// </summary>
        private int _Loading;
        public bool Loading
        {
            get => _Loading > 0;
            set
            {
                if (value)
                    System.Threading.Interlocked.Increment(ref _Loading);
                else
                    System.Threading.Interlocked.Decrement(ref _Loading);

                OnPropertyChanged("Loading");
            }
        }
        public bool HasData { get { return PageItems.Any(); } }
        public async System.Threading.Tasks.Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            // Clears the selection before the await so Edit and Delete are disabled while rows are
            // replaced.
            SelectedItem = null;

            Result<IEnumerable<XWykazWalut>> getTablePageResult;
            try
            {
                // When the filter is off, null is passed and all records come back, not only those
                // with Aktywny false.
                getTablePageResult = await XWykazWalut.DajWszystkoFilterByParameterList((FiltrAktywny) ? new List<Infra.KlasyBazowe.FilterParameter> {
                    new Infra.KlasyBazowe.FilterParameter { Operator = "=", ParameterName = "Aktywny", Value = FiltrAktywny } } : null);
            }
            catch (Exception e)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(e.Message));
                // The counter must be released on this early return too, or Loading would stay
                // true.
                PageItems = new ObservableCollection<XWykazWalut>();
                Loading = false;
                return;
            }
            if (getTablePageResult.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(getTablePageResult.CombinedErrorMessage));
                PageItems = new ObservableCollection<XWykazWalut>();
            }
            else
            {
                var rows = getTablePageResult.Value;
                PageItems = new ObservableCollection<XWykazWalut>(rows);
                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // The match uses XWykazWalut's Equals against the given object. No match,
                        // or an exception swallowed below, leaves nothing selected.
                        var pozycjaDoZaznaczenia = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (pozycjaDoZaznaczenia != null)
                            SelectedItem = pozycjaDoZaznaczenia;
                    }
                    catch { }
                }
            }
            Loading = false;
        }
        public bool BtnOkCanExecute()
        {
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SyWaluty);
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
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SyWaluty);
        }
        public void BtnEditPostExecute()
        {
        }
        public bool BtnDeleteCanExecute()
        {
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SyWaluty);
        }
        /// <summary>
        /// Async void, so failures of Usun are caught below and shown instead of being thrown to
        /// the caller.
        /// </summary>
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }
            // The answer is read back from the same args object after the event returns, so
            // deletion goes ahead only if a handler leaves Result at OK.
            var result = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(result);
            if (result.Result == WindowResultEnum.OK)
            {
                XWykazWalut pozycjaDoZaznaczenia = null;
                try
                {
                    // Chooses the row above the deleted one to reselect after reload. Example:
                    // deleting index 3 selects index 2, and index 0 selects index 1. If the item is not
                    // found, IndexOf gives -1, which gives 0.
                    var indexUsuwanej = PageItems.IndexOf(SelectedItem);
                    var index = indexUsuwanej > 0 ? indexUsuwanej - 1 : indexUsuwanej + 1;
                    // A one-row list gives index 1, and the lookup throws; the empty catch then
                    // leaves no row to reselect.
                    if (index >= 0)
                        pozycjaDoZaznaczenia = PageItems[index];
                }
                catch { };
                try
                {
                    // The item is captured because SelectedItem can change while Usun is awaited.
                    var doUsuniecia = SelectedItem;
                    var delResult = await doUsuniecia.Usun();
                    if (!delResult.HasErrors)
                    {
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(doUsuniecia)));
                        // The selection is cleared only if it still points at the deleted record.
                        if (SelectedItem == doUsuniecia)
                            SelectedItem = null;
                        // The reload takes the chosen neighbour unless another row was selected
                        // in the meantime.
                        await LoadData(SelectedItem ?? pozycjaDoZaznaczenia);
                    }
                    else
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(delResult.CombinedErrorMessage));
                }
                catch (Exception e)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
                }
            }
        }
        public bool BtnRefreshCanExecute()
        {
            return true;
        }
        /// <summary>
        /// Reloads and reselects the current row by equality, if it is still in the list.
        /// </summary>
        public async void BtnRefreshExecute()
        {
            await LoadData(SelectedItem);
        }
    }
}
