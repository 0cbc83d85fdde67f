/*
 * Holds a filterable list of XSlMiast rows with add, edit, delete, refresh and OK commands, whose
 * enabled state follows the selected row. LoadData turns the two filter properties into a
 * parameter list, fetches the matching rows, replaces PageItems as a whole and reselects a
 * requested row. Delete and refresh both end by calling LoadData. Toasts, message boxes and the
 * delete confirmation all go out through DMResultEvent. A counter behind Loading stays raised
 * while any load is running.
 */
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GarmeTor.Obszary.Geografia
{
    public class XSlMiastViewModel : Infra.KlasyBazowe.ObservableObject, ILoadData, IKomunikatyWindow
    {
        #region filtry

        /// <summary>
        /// An empty string means no country filter. Any other value, null included, adds an "="
        /// condition on SyKraj in LoadData.
        /// </summary>
        private string _FiltrSyKraj = string.Empty;
        public string FiltrSyKraj
        {
            get
            {
                return _FiltrSyKraj;
            }
            set
            {
                SetProperty(ref _FiltrSyKraj, value);
            }
        }
        /// <summary>
        /// Null means no filter; a value adds an "=" condition on LpGmina.
        /// </summary>
        private short? _FiltrLpGmina = null;
        public short? FiltrLpGmina
        {
            get
            {
                return _FiltrLpGmina;
            }
            set
            {
                SetProperty(ref _FiltrLpGmina, value);
            }
        }
        #endregion


        #region komendy
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }
        #endregion

        public event Infra.Events.DMFormResultDelegate DMResultEvent;
        /// <summary>
        /// Raises the event synchronously. With no subscriber nothing is shown and the args stay as
        /// they were built.
        /// </summary>
        public void ShowMessage(Infra.Events.DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        public XSlMiastViewModel()
        {
            // Add and Edit get a can-execute check and an empty post action. OK gets only its
            // can-execute check.
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
        }

        private ObservableCollection<XSlMiast> _PageItems = new ObservableCollection<XSlMiast>();
        public ObservableCollection<XSlMiast> PageItems
        {
            get
            {
                return _PageItems;
            }
            set
            {
                // HasData is notified only here, when the whole collection is replaced, which is
                // how LoadData updates the list.
                SetProperty(ref _PageItems, value);
                OnPropertyChanged(nameof(HasData));
            }
        }

        private XSlMiast _selectedItem;
        public XSlMiast SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Refresh is not re-raised because its check always returns true. These casts
                // expect each command built in the constructor to be a CommandBase.
                SetProperty(ref _selectedItem, value);
                (BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Counts loads in progress so that overlapping calls nest. Two loads take it to 2, the
        /// first to finish drops it to 1, and Loading stays true until both have ended.
        /// </summary>
        private int _Loading;
        public bool Loading
        {
            get
            {
                return _Loading > 0;
            }
            set
            {
                if (value)
                {
                    System.Threading.Interlocked.Increment(ref _Loading);
                }
                else
                {
                    System.Threading.Interlocked.Decrement(ref _Loading);
                }
                OnPropertyChanged(nameof(Loading));
            }
        }

        public bool HasData
        {
            get
            {
                return PageItems.Any();
            }
        }

        public async Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            try
            {
            // Cleared first so the selection-dependent commands disable while the list is
            // replaced; the reload then picks the new selection.
            SelectedItem = null;
            // filtr
            List<FilterParameter> filters = null;
            if (FiltrSyKraj != string.Empty)
            {
                if(filters==null)
                {
                    filters = new List<FilterParameter>();
                }
                filters.Add(new FilterParameter() {ParameterName="SyKraj", Operator ="=", Value = FiltrSyKraj  });
            }
            if (FiltrLpGmina.HasValue)
            {
                if (filters == null)
                {
                    filters = new List<FilterParameter>();
                }
                filters.Add(new FilterParameter() { ParameterName = "LpGmina", Operator = "=", Value = FiltrLpGmina });
            }


            var res = await XSlMiast.DajWszystkoFilterByParameterList(filters);
            // On error the list is emptied rather than left showing the old rows.
            if (res.HasErrors)
            {
                ShowMessage(Infra.Events.DMFormResultEventArgs.GeneralErrorToast(res.CombinedErrorMessage));
                PageItems = new ObservableCollection<XSlMiast>();
            }
            else
            {
                var tmp = res.Value;
                PageItems = new ObservableCollection<XSlMiast>(tmp);
                // The requested row is looked up with Equals among the newly loaded items. An item
                // from the old list matches only if Equals says so. An exception while matching is
                // swallowed and leaves nothing selected.
                if (zaznaczPozycje != null)
                {
                    try
                    {
                        XSlMiast zaznacz = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (zaznacz != null)
                        {
                            SelectedItem = zaznacz;
                        }
                    }
                    catch { }
                }
            }
            }
            finally
            {
                // Runs even when the fetch throws, so every increment above is matched and Loading
                // can drop back to false.
                Loading = false;
            }
        }

        #region metody CommandButtonOK

        public bool BtnOkCanExecute()
        {
            // The same test guards OK, Edit and Delete: a selected row with a negative NrMiasta
            // keeps all three disabled.
            return (SelectedItem != null) && (SelectedItem.NrMiasta >= 0);
        }
        #endregion

        #region metody CommandButtonAdd
        public bool BtnAddCanExecute()
        {
            return true; 
        }

        public void BtnAddPostExecute()
        {
        }
        #endregion

        #region metody CommandButtonEdit
        public bool BtnEditCanExecute()
        {
            return (SelectedItem != null) && (SelectedItem.NrMiasta >= 0);
        }

        public void BtnEditPostExecute()
        {
        }
        #endregion


        #region metody CommandButtonDelete
        public bool BtnDeleteCanExecute()
        {
            return (SelectedItem != null) && (SelectedItem.NrMiasta >= 0);
        }

        public async void BtnDeleteExecute()
        {
            if (SelectedItem==null)
            {
                ShowMessage(Infra.Events.DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }
            // msg.Result is read as soon as ShowMessage returns, so the answer has to be written
            // into these args by a subscriber during the synchronous invoke. Only Yes goes on to
            // delete.
            var msg=Infra.Events.DMFormResultEventArgs.Question(Infra.Helpers.KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(msg);
            if (msg.Result == Infra.Enums.WindowResultEnum.Yes)
            {
                XSlMiast ent = null;
                try
                {
                    // Picks the row above the deleted one to select after the reload. A row at
                    // index 3 gives 2. The first row gives 1, the row below it, which is the new
                    // first row after the reload; a row not in the list (IndexOf -1) gives 0.
                    var idxUsuwanego = PageItems.IndexOf(SelectedItem);
                    var idxSelectedItem = idxUsuwanego > 0 ? idxUsuwanego - 1 : idxUsuwanego + 1;
                    if (idxSelectedItem >= 0 && idxSelectedItem < PageItems.Count)
                    {
                        ent = this.PageItems[idxSelectedItem];
                    }

                }
                catch
                { }
                try
                {
                    // Deletes the row that is still selected. On success the toast names it before
                    // the selection is cleared, and the reload reselects the neighbour chosen
                    // above. On failure no reload happens and the selection is kept.
                    var res = await SelectedItem.Usun();
                    if (!res.HasErrors)
                    {
                        ShowMessage(Infra.Events.DMFormResultEventArgs.SuccessToast(Infra.Helpers.KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        SelectedItem = null;
                        await LoadData(ent);
                        return;

                    }
                    else
                    {
                        ShowMessage(Infra.Events.DMFormResultEventArgs.GeneralErrorMessageBox(res.CombinedErrorMessage));
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from Usun or from the reload are reported here, because an async
                    // void method has no task to pass them to.
                    ShowMessage(Infra.Events.DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
                }
            }
        }
        #endregion

        #region metody CommandButtonRefresh

        public bool BtnRefreshCanExecute()
        {
            return true;
        }

        public async void BtnRefreshExecute()
        {
            // Passing the current row keeps it selected after the reload when an equal item is
            // still present.
            await LoadData(SelectedItem);
        }
        #endregion


    }
}
