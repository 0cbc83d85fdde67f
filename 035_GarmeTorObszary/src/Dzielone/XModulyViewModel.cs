/*
 * Backs a module picker list. LoadData fetches XModuly records, filtered by module symbol when
 * FiltrSymbolModulu is set, and publishes them as a new PageItems collection. It can also reselect
 * a given item afterwards. Changing the selection re-evaluates whether the OK command is enabled.
 * Load errors are raised through DMResultEvent as a toast rather than thrown.
 */
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.Events;
using GarmeTor.Obszary.Dzielone;

namespace GarmeTor.Obszary.Dzielone
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    public class XModulyViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        #region Fields
        private XModuly _selectedItem;
        /// <summary>
        /// A counter rather than a flag, so overlapping loads keep Loading true until every one has
        /// finished.
        /// </summary>
        private int _Loading;
        private string _FiltrSymbolModulu = string.Empty;

        private ObservableCollection<XModuly> _PageItems = new ObservableCollection<XModuly>();
        #endregion Fields

        #region Properties
        public string FiltrSymbolModulu
        {
            get { return _FiltrSymbolModulu; }
            set { SetProperty(ref _FiltrSymbolModulu, value); }
        }

        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }

        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        #endregion Properties

        public XModulyViewModel()

        {
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
        }

        #region Function Properties

        public ObservableCollection<XModuly> PageItems

        {
            get => _PageItems;
            // HasData is derived from PageItems, so its change is raised here; it is raised only
            // when the whole collection is replaced, not when items are added to it.
            set { SetProperty(ref _PageItems, value); OnPropertyChanged(nameof(HasData)); }
        }

        public XModuly SelectedItem
        {
            get { return _selectedItem; }
            // Forces the OK command to re-check BtnOkCanExecute against the new selection.
            set { SetProperty(ref _selectedItem, value); ((BtnOkCommand) as CommandBase).RaiseCanExecuteChanged(); }
        }

        public Boolean Loading
        {
            // Two loads started and one finished leaves the counter at 1, so Loading stays true.
            get => _Loading > 0;
            set
            {
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);

                OnPropertyChanged(nameof(Loading));
            }
        }

        public Boolean HasData
        {
            get => PageItems.Any();
        }

        public async Task LoadData(Object zaznaczPozycje)
        {
            Loading = true;
            // Clearing the selection first keeps OK disabled while the list is being reloaded.
            SelectedItem = null;

            Result<IEnumerable<XModuly>> wynik = null;
            IEnumerable<XModuly> data = null;
            List<FilterParameter> filtr = null;

            // An empty filter leaves filtr null, and null is passed on; "ABC" gives one parameter,
            // SymbolModulu = ABC.
            if(FiltrSymbolModulu!=string.Empty)
            {
                if (filtr == null) filtr = new List<FilterParameter>();
                filtr.Add(new FilterParameter { Operator = "=", ParameterName = "SymbolModulu", Value = FiltrSymbolModulu });
            }

            wynik = await XModuly.DajWszystkoFilterByParameterList(filtr, null);
            if (wynik.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(wynik.CombinedErrorMessage));

                // On error the list is emptied, so HasData becomes false.
                PageItems = new ObservableCollection<XModuly>();
            }
            else
            {
                data = wynik.Value;

                PageItems = new ObservableCollection<XModuly>(data);

                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Matching uses Equals against the newly loaded objects. Any exception is
                        // swallowed, and the selection then stays null.
                        var v = PageItems.FirstOrDefault(e => ((object)e).Equals(zaznaczPozycje));
                        if (v != null)
                        {
                            SelectedItem = v;
                        }
                    }
                    catch
                    { }
                }
            }
            Loading = false;
        }

        public bool BtnOkCanExecute()
        {
            // OK needs a selection whose SymbolModulu is neither null nor empty.
            return SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SymbolModulu);
        }

        public bool BtnRefreshCanExecute()
        {
            return true;
        }

        public async void BtnRefreshExecute()
        {
            // Passing the current selection lets it be restored after the reload.
            await LoadData(SelectedItem);
        }
        #endregion Functions
    }
}
