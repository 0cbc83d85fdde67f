/*
 * A view model for a list of documents. LoadData builds optional equality filters on type and
 * category, queries DokDokumenty, replaces PageItems and can reselect a given item. Each selection
 * change re-raises CanExecute on the selection-dependent commands. Messages and questions go out
 * through DMResultEvent, and the delete flow reads the user's answer back from the same args
 * object. Loading is a counter, so the flag stays true until every overlapping load has finished.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;

namespace GarmeTor.Obszary.Dokumenty
{
    public class DokDokumentyViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        /// <summary>
        /// A null value means no filter on TypID. When it has a value, LoadData adds an equality
        /// condition for it.
        /// </summary>
        private int? _FiltrTypID;
        public int? FiltrTypID
        {
            get => _FiltrTypID;
            set => SetProperty(ref _FiltrTypID, value);
        }

        private int? _FiltrKategoriaID;
        public int? FiltrKategoriaID
        {
            get => _FiltrKategoriaID;
            set => SetProperty(ref _FiltrKategoriaID, value);
        }

        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }
        public ICommand BtnOpenFileCommand { get; protected set; }
        public ICommand BtnOpenFolderCommand { get; protected set; }
        public ICommand MenuSlownikiDokTypyCommand { get; protected set; }
        public ICommand MenuSlownikiDokKategorieCommand { get; protected set; }

        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        /// <summary>
        /// The empty post-actions below mean that add and edit only navigate. The two dictionary
        /// menu commands are always enabled.
        /// </summary>
        public DokDokumentyViewModel()
        {
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
            BtnOpenFileCommand = new NavigationCommand(BtnOpenFileCanExecute);
            BtnOpenFolderCommand = new NavigationCommand(BtnOpenFolderCanExecute);
            MenuSlownikiDokTypyCommand = new NavigationCommand(() => true);
            MenuSlownikiDokKategorieCommand = new NavigationCommand(() => true);
        }

        /// <summary>
        /// This field starts as an empty collection, so HasData can be read before the first load.
        /// </summary>
        private ObservableCollection<DokDokumenty> _PageItems = new ObservableCollection<DokDokumenty>();
        public ObservableCollection<DokDokumenty> PageItems
        {
            get => _PageItems;
            set
            {
                SetProperty(ref _PageItems, value);
                // HasData is computed from PageItems, so its change must be raised by hand.
                // Because of this, loads replace the whole collection instead of filling the
                // existing one.
                OnPropertyChanged(nameof(HasData));
            }
        }

        private DokDokumenty _selectedItem;
        public DokDokumenty SelectedItem
        {
            get => _selectedItem;
            set
            {
                // The commands below depend on SelectedItem, so their CanExecute is refreshed
                // after every assignment, including the null assigned at the start of a load.
                SetProperty(ref _selectedItem, value);

                (BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();

                (BtnOpenFileCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnOpenFolderCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// This counts active loads. Each true increments it and each false decrements it.
        /// </summary>
        private int _Loading = 0;

        public bool Loading
        {
            get => _Loading > 0;
            set
            {
                // For example, if two loads start, the counter becomes 2. When the first one
                // finishes, the counter drops to 1 and Loading still reads true.
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);

                OnPropertyChanged(nameof(Loading));
            }
        }

        public bool HasData => PageItems.Any();

        /// <summary>
        /// zaznaczPozycje is the object to reselect after loading, or null. LoadData increments the
        /// Loading counter on entry and decrements it in the finally block.
        /// </summary>
        public async Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            try
            {
            // Clearing the selection first disables edit, delete and OK while the query runs.
            SelectedItem = null;

            Result<IEnumerable<DokDokumenty>> wynik = null;

            IEnumerable<DokDokumenty> EncjeResult = null;

            // The list stays null when neither filter is set and is passed on as null.
            List<FilterParameter> pFilterList = null;

            if (FiltrTypID.HasValue)
            {
                if (pFilterList == null) pFilterList = new List<FilterParameter>();
                pFilterList.Add(new FilterParameter { Operator = "=", ParameterName = "TypID", Value = FiltrTypID });
            }
            if (FiltrKategoriaID.HasValue)
            {
                if (pFilterList == null) pFilterList = new List<FilterParameter>();
                pFilterList.Add(new FilterParameter { Operator = "=", ParameterName = "KategoriaID", Value = FiltrKategoriaID });
            }

            wynik = await DokDokumenty.DajWszystkoFilterByParameterList(pFilterList, null);
            if (wynik.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(wynik.CombinedErrorMessage));
                // After an error, an empty collection makes HasData false.
                PageItems = new ObservableCollection<DokDokumenty>();
            }
            else
            {
                EncjeResult = wynik.Value;
                PageItems = new ObservableCollection<DokDokumenty>(EncjeResult);
                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // The row is matched with the entity's Equals against the passed object. A
                        // comparison that throws is ignored, and the selection then stays null.
                        var ent = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (ent != null) SelectedItem = ent;
                    }
                    catch { }
                }
            }

            }
            finally
            {
                Loading = false;
            }
        }

        #region Przyciski

        public bool BtnOkCanExecute()
        {
            // A row counts as selectable only when its ID is zero or greater. Edit uses the same
            // rule.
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
            // Delete additionally requires that BlokadaUsuniecia is false on the selected row.
            return (SelectedItem != null && SelectedItem.ID >= 0 && !SelectedItem.BlokadaUsuniecia);
        }

        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }

            // pAns.Result is read right after ShowMessage returns. A handler therefore has to fill
            // in the answer synchronously, on the same args object.
            DMFormResultEventArgs pAns = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(pAns);
            if (pAns.Result == WindowResultEnum.Yes)
            {
                DokDokumenty pElementNaListaPoUsunieciu = null;
                try
                {
                    // This picks the row to reselect after the reload. For example, deleting index
                    // 3 reselects index 2. Index 0 maps to 0, which is the row being deleted, and
                    // so does an IndexOf result of -1.
                    int pIdxPrev = Math.Max(PageItems.IndexOf(SelectedItem) - 1, 0);
                    // An empty list makes the indexer throw. The catch leaves the target null.
                    if (pIdxPrev >= 0) pElementNaListaPoUsunieciu = PageItems[pIdxPrev];
                }
                catch { }

                try
                {
                    var wynik = await SelectedItem.Usun(null);
                    if (!wynik.HasErrors)
                    {
                        // The success text is built before the selection is cleared, because it is
                        // made from SelectedItem.
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        SelectedItem = null;
                        // The reload tries to reselect the neighbouring row remembered before the
                        // delete.
                        await LoadData(pElementNaListaPoUsunieciu);
                        return;
                    }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(wynik.CombinedErrorMessage));
                        return;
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

        public async void BtnRefreshExecute()
        {
            // A refresh reloads with the current filters and tries to keep the current row
            // selected.
            await LoadData(SelectedItem);
        }

        #endregion

        #region Operacje lokalne

        /// <summary>
        /// Opening a file and opening a folder are always enabled, whatever is selected.
        /// </summary>
        bool BtnOpenFileCanExecute()
        {
            return true;
        }

        bool BtnOpenFolderCanExecute()
        {
            return true;
        }
        #endregion
    }
}
