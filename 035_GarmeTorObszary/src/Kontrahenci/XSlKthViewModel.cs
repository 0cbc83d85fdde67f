/*
 * A view model that lists XSlKth items, optionally filtered on SySlow, and lets the user select
 * one. Refresh calls LoadData, which builds the filter from FiltrSySlow and fetches through
 * XSlKth.DajWszystkoFilterByParameterList. It then replaces PageItems and reselects the item
 * passed in. Errors are raised as toasts through DMResultEvent. The Loading counter stays true
 * while any load is running.
 */
using Infra.Events;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GarmeTor.Obszary.Kontrahenci
{
    public class XSlKthViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        /// <summary>
        /// An empty string means no SySlow filter is applied.
        /// </summary>
        private string _FiltrSySlow = string.Empty;
        #region Zmienne-Pola
        public string FiltrSySlow
        {
            get { return _FiltrSySlow; }
            set { SetProperty(ref _FiltrSySlow, value); }
        }
        #endregion

        #region ICommands
        public ICommand BtnRefreshCommand { get; protected set; }          
        public ICommand BtnOkCommand { get; protected set; }
        public ICommand BtnKthPelnySlownikCommand { get; protected set; }
        #endregion

        #region Komunikaty
        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        #endregion

        public XSlKthViewModel()
        {
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            // The OK command gets only a can-execute predicate, so it is enabled exactly when
            // BtnOkCanExecute returns true.
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);

            BtnKthPelnySlownikCommand = new ButtonCommandWithParams(BtnKthPelnySlownikExecute, BtnKthPelnySlownikCanExecute);
        }

        #region Wlasnosci
        private ObservableCollection<XSlKth> _PageItems = new ObservableCollection<XSlKth>();
        public ObservableCollection<XSlKth> PageItems
        {
            get { return _PageItems; }
            set
            {
                // HasData is computed from the collection, so it is re-raised only when the whole
                // collection is replaced, not when items are added in place.
                SetProperty(ref _PageItems, value);
                OnPropertyChanged("HasData");
            }
        }

        private XSlKth _selectedItem;
        public XSlKth SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Both commands depend on the selection, so their enabled state is re-checked
                // after every change.
                SetProperty(ref _selectedItem, value);

                ((BtnOkCommand as CommandBase))?.RaiseCanExecuteChanged();
                ((BtnKthPelnySlownikCommand as CommandBase))?.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// A counter lets loads overlap. For example, two refreshes take it 0→1→2. When the first
        /// finishes it drops to 1, so Loading is still true, and only the second brings it back to
        /// 0.
        /// </summary>
        private int _Loading;
        public bool Loading
        {
            get { return _Loading > 0; }
            set
            {
                if (value == true)
                    System.Threading.Interlocked.Increment(ref _Loading);
                else
                    System.Threading.Interlocked.Decrement(ref _Loading);

                OnPropertyChanged("Loading");
            }
        }

        public bool HasData => PageItems.Any();
        #endregion

        /// <summary>
        /// Woła bazę danych pobiera dane
        /// </summary>
        public async Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            // Clearing the selection disables OK while the list is being rebuilt.
            SelectedItem = null;

            Result<IEnumerable<XSlKth>> Lista = null;
            IEnumerable<XSlKth> wszystko = null;
            // prt stays null when no filter is set, so the fetch gets no parameter list at all.
            List<FilterParameter> prt = null;

            #region Filter
            if (FiltrSySlow != string.Empty)
            {
                if (prt == null)
                    prt = new List<FilterParameter>();
                prt.Add(new FilterParameter { Operator = "=", ParameterName = "SySlow", Value = FiltrSySlow });
            }
            #endregion

            try
            {
                Lista = await XSlKth.DajWszystkoFilterByParameterList(prt, null);
            }
            catch (Exception e)
            {
                // Each early exit empties the list and sets Loading to false, balancing the
                // increment made at the start.
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(e.Message));
                PageItems = new ObservableCollection<XSlKth>();
                Loading = false;
                return;
            }

            if (Lista.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(Lista.CombinedErrorMessage));
                PageItems = new ObservableCollection<XSlKth>();
                Loading = false;
                return;
            }

            wszystko = Lista.Value;
            PageItems = new ObservableCollection<XSlKth>(wszystko);

            if (zaznaczPozycje != null)
            {
                // Any exception from Equals is swallowed, leaving nothing selected.
                try
                {
                    XSlKth OdnalezionaPozycja = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                    if (OdnalezionaPozycja != null)
                        SelectedItem = OdnalezionaPozycja;
                }
                catch
                {
                }
            }

            Loading = false;
        }
        #region ICommands 
        public bool BtnOkCanExecute()
        {
            // OK requires a selection whose SySlow and SyKth are both non-empty.
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SySlow) && !string.IsNullOrEmpty(SelectedItem.SyKth);
        }

        public bool BtnRefreshCanExecute() { return true; }
        /// <summary>
        /// The current selection is read before LoadData clears it, so the same item is reselected
        /// after reload.
        /// </summary>
        public async void BtnRefreshExecute()
        {
            await LoadData(SelectedItem);
        }

        private void BtnKthPelnySlownikExecute(object param)
        {
        }

        private bool BtnKthPelnySlownikCanExecute(object param)
        {
            return true;
        }
        #endregion
    }
}
