/*
 * Drives the list view of DokKategorie records. LoadData fetches the records, restricted to one
 * TypID when FiltrTypID is set, into PageItems, and can reselect a given record afterwards.
 * Selection changes re-query the add, edit, delete and OK commands: edit, delete and OK require a
 * selected item with a non-negative ID, and delete also requires the deletion lock to be off.
 * Deleting raises a question through DMResultEvent, acts on the Result of that same args object,
 * and on success reloads with the preceding row selected.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.Helpers;
using GarmeTor.Maszyna;
using GarmeTor.Maszyna.DokObsluga;
using GarmeTor.Obszary.Maszyna;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GarmeTor.Obszary.Dokumenty
{
    //! Model widoku dla tablicy
    /// <summary>
    /// Klasa modelu widoku <---> wykonywuje funkcje Entit<---->
    /// </summary>
    public class DokKategorieViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        #region DMResultEvent
        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        #endregion
        //! Do filtrowania danych
        private Nullable<int> _FiltrTypID;
        /// <summary>
        /// Changing the filter does not reload anything. It takes effect on the next LoadData call.
        /// </summary>
        public Nullable<int> FiltrTypID { //! Do filtrowania danych
            get
            {
                return _FiltrTypID;
            }
            set
            {
                SetProperty(ref _FiltrTypID, value);
            }
        }
        #region Commands
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }
        public ICommand MenuViewDokTypyCommand { get; protected set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Starts as an empty collection so HasData can call Any() before the first load.
        /// </summary>
        private ObservableCollection<DokKategorie> _PageItems = new ObservableCollection<DokKategorie>();

        public DokKategorieViewModel()
        {
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
            MenuViewDokTypyCommand = new NavigationCommand(() => { return true; });
        }
        #endregion

        #region Accessors
        public ObservableCollection<DokKategorie> PageItems
        {
            get { return _PageItems; }
            set
            {
                // HasData is derived from PageItems, so its change is announced whenever the
                // collection is replaced. Adding to or removing from the same collection does not
                // raise it.
                SetProperty(ref _PageItems, value);
                OnPropertyChanged("HasData");
            }
        }
        private DokKategorie _selectedItem;
        public DokKategorie SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Every command whose enabled state depends on the selection is re-queried here.
                SetProperty(ref _selectedItem, value);
                ((CommandBase)BtnAddCommand).RaiseCanExecuteChanged();
                ((CommandBase)BtnEditCommand).RaiseCanExecuteChanged();
                ((CommandBase)BtnDeleteCommand).RaiseCanExecuteChanged();
                ((CommandBase)BtnOkCommand).RaiseCanExecuteChanged();
            }
        }

        private int _Loading = 0;
        /// <summary>
        /// A counter rather than a flag, so nested true/false pairs only report false once the
        /// outermost pair is finished. For example, a delete that reloads raises it once inside
        /// LoadData.
        /// </summary>
        public bool Loading {
            get { return _Loading > 0; }
            set
            {
                if (value)
                    System.Threading.Interlocked.Increment(ref this._Loading);
                else
                    System.Threading.Interlocked.Decrement(ref this._Loading);

                OnPropertyChanged("Loading");
            }
        }
        public bool HasData
        {
            get
            {
                return PageItems.Any();
            }
        }

        #endregion

        #region Callback functions
        /// <summary>
        /// Clears the selection first so the commands are disabled while loading. With no filter,
        /// the condition list stays null and is passed as null. The finally block lowers Loading
        /// even if the fetch throws, but that exception still propagates to the caller.
        /// </summary>
        public async Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            try
            {
            SelectedItem = null;
            Result<IEnumerable<DokKategorie>> res = null;
            IEnumerable<DokKategorie> obj = null;
            //Przygotowanie warunków filtrowania
            List<FilterParameter> warunki = null;
            if (FiltrTypID != null)
            {
                // Creates the list on first use, so further conditions could be added to the same
                // list.
                warunki = warunki == null ? new List<FilterParameter>() : warunki;
                warunki.Add(new FilterParameter { Operator = "=", ParameterName = "TypID", Value = FiltrTypID });
            }


            //Pobranie danych
            res = await DokKategorie.DajWszystkoFilterByParameterList(warunki);

            if (res.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(res.CombinedErrorMessage));
                // On a failed read the list is emptied rather than left showing stale rows, so
                // HasData becomes false.
                PageItems = new ObservableCollection<DokKategorie>();
            }
            else
            {
                obj = res.Value;
                PageItems = new ObservableCollection<DokKategorie>(obj);

                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Matching uses DokKategorie.Equals against the passed object, which may
                        // come from an earlier load. If nothing matches, or Equals throws, nothing
                        // stays selected.
                        var zaznacz = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (zaznacz != null)
                            SelectedItem = zaznacz;
                    }
                    catch
                    {

                    }
                }
            }


            }
            finally
            {
                Loading = false;
            }
        }
        /// <summary>
        /// OK requires a selected row whose ID is zero or higher.
        /// </summary>
        public bool BtnOkCanExecute()
        {
            return (SelectedItem != null && SelectedItem.ID >= 0);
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
            return (SelectedItem != null && SelectedItem.ID >= 0);
        }

        public void BtnEditPostExecute()
        {
        }
        public bool BtnDeleteCanExecute()
        {
            // Besides needing a selection with a non-negative ID, deletion is refused for records
            // whose BlokadaUsuwania is set.
            return SelectedItem != null && SelectedItem.ID >= 0 && !SelectedItem.BlokadaUsuwania;
        }

        /// <summary>
        /// After ShowMessage returns, q.Result is read, so a handler must fill in the answer
        /// synchronously. Any answer other than OK deletes nothing.
        /// </summary>
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }
            var q = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(q);
            if (q.Result == WindowResultEnum.RB_BtnOK)
            {
                DokKategorie var = null;
                try
                {
                    // Picks the row before the deleted one for reselection. Row 3 gives row 2. Row
                    // 0 gives 0, which is the row being deleted. If the selection is not found,
                    // IndexOf returns -1 and the index also becomes 0. On an empty list the
                    // indexer throws, which is caught and leaves var null.
                    int index = Math.Max(PageItems.IndexOf(SelectedItem) - 1, 0);
                    if (index >= 0)//Zaznaczenie poprzedniej pozycji na liscie
                        var = PageItems[index];
                }
                catch
                {
                    //ignoruje błąd po usunięciu ostatniego
                }
                try
                {
                    Result<bool> res = await SelectedItem.Usun();
                    if (!res.HasErrors)// Ok!
                    {
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        // The success message is built while SelectedItem still refers to the
                        // deleted record, and the selection is cleared only afterwards.
                        SelectedItem = null;
                        await LoadData(var);
                    }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(res.CombinedErrorMessage));
                    }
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
        /// Reloads with the current selection, so the same record is reselected if an equal one is
        /// still present.
        /// </summary>
        public async void BtnRefreshExecute()
        {
            //Ponowne pobranie danych
            await LoadData(SelectedItem);
        }
        #endregion
    }
}
