/*
 * A view model for a settings screen that lists groups of settings, tracks one selected setting
 * and saves every setting in every group inside one transaction. LoadData fetches all groups
 * through PKUstawieniaGrupy.DajWszystko, replaces PageItems, and then reselects a setting by its
 * Symbol across the flattened groups. The refresh command reuses LoadData with the current
 * selection. Errors and success are reported as message arguments raised on DMResultEvent.
 * SaveSettings stamps each setting with the login and the current time, then updates the settings
 * one by one, rolling back on the first error result or exception.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.Events;

namespace PrzesylkiKurierskie.Obszary.App
{
    using static Infra.KlasyBazowe.Aplikacja;
    /// <summary>
    /// Partial-click listy [PKUstawieniaGrupy] 
    /// </summary>
    public class PKUstawieniaGrupyViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        /// <summary>
        /// Every toast and message box from this model goes through this event, and ShowMessage
        /// drops it when no listener is subscribed.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        #region Properties
        //Znakowanie danych
        int _Loading;

        //Kolekcja Lista
        private ObservableCollection<PKUstawieniaGrupy> _PageItems = new ObservableCollection<PKUstawieniaGrupy>();

        //Wybrana pozycja w gridzie listy (master)
        PKUstawienia _selectedItem;

        //Command-y

        /// <summary>
        /// Odświeża dane
        /// </summary>
        public ICommand BtnRefreshCommand { get; protected set; }
        /// <summary>
        /// Wywołuje widok edycji zaznaczonej pozycji
        /// </summary>
        public ICommand BtnOkCommand { get; protected set; }
        /// <summary>
        /// Komenda przywracania ustawień domyślnych
        /// </summary>
        public ICommand BtnPrzywrocDomyslneCommand { get; protected set; }
        #endregion


        /// <summary>
        /// Konstruktor modelu
        /// </summary>
        public PKUstawieniaGrupyViewModel()
        {
            //Initialize command objects
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            // This command receives only a can-execute check here.
            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
            BtnPrzywrocDomyslneCommand = new ButtonCommandNoParams(BtnPrzywrocDomyslneExecute, BtnPrzywrocDomyslneCanExecute);
        }

        /// <summary>
        /// Kolekcja pozycji
        /// </summary>
        public ObservableCollection<PKUstawieniaGrupy> PageItems
        {
            get
            {
                return _PageItems;
            }
            set
            {
                SetProperty(ref _PageItems, value);
                // HasData is computed from PageItems, so replacing the collection must raise
                // HasData's change explicitly. Adding items to the existing collection does not
                // raise it here.
                OnPropertyChanged(nameof(HasData));
            }
        }

        /// <summary>
        /// Wybrana pozycja
        /// </summary>
        public PKUstawienia SelectedItem {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Both selection-dependent commands are asked to re-query CanExecute after every
                // selection change.
                SetProperty(ref _selectedItem, value);
                (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnPrzywrocDomyslneCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Informuje o ładowaniu danych
        /// </summary>
        public bool Loading { get => _Loading > 0; set { if (value) Interlocked.Increment(ref _Loading); else Interlocked.Decrement(ref _Loading); OnPropertyChanged(); } }

        /// <summary>
        /// Informuje, czy list zawiera jakiekolwiek rekordy
        /// </summary>
        public bool HasData => PageItems.Any();

        /// <summary>
        /// Pobiera z bazy danych wszystkie rekordy
        /// </summary>
        /// <param name="zaznaczPozycje">Pozycja, która ma być zaznaczona w gridzie</param>
        /// <returns></returns>
        public async Task LoadData(object zaznaczPozycje)
        {
            // Loading is a counter, so overlapping loads, such as a refresh started during a load,
            // keep the flag true until each of them has set it false.
            Loading = true;
            // The selection is cleared before fetching, so it stays null if the load fails or no
            // Symbol matches.
            SelectedItem = null;
            var wynik = await PKUstawieniaGrupy.DajWszystko(null);
            if (wynik.HasErrors )
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(wynik.CombinedErrorMessage));
                // On failure the list is emptied rather than left with stale rows, so HasData
                // becomes false.
                PageItems = new ObservableCollection<PKUstawieniaGrupy>();
            }
            else
            {                                                        
                PageItems = new ObservableCollection<PKUstawieniaGrupy>(wynik.Value);
                // Matching by Symbol lets a setting from the previous list, as passed by refresh,
                // select its counterpart in the reloaded list. Any other type or null leaves
                // nothing selected.
                var zaznaczone = zaznaczPozycje as PKUstawienia;
                if (zaznaczone != null) SelectedItem = GetPKUstawienia(zaznaczone.Symbol);
                                      
            }
            Loading = false;
        }

        #region buttons commands
        /// <summary>
        /// Sprawdza, czy można wykonać komendę pokaż pozycję do edycji
        /// </summary>
        /// <returns></returns>
        public bool BtnOkCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Sprawdza, czy można odświeżyć zestawienie
        /// </summary>
        /// <returns></returns>
        public bool BtnRefreshCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Wykonuje odświeżenie zestawienia
        /// </summary>
        public async void BtnRefreshExecute()
        {
            // SelectedItem is read before LoadData clears it, so the previous selection survives
            // the reload when its Symbol still exists.
            await LoadData(SelectedItem);
        }

        /// <summary>
        /// Wykonuje komendę przywracania ustawień domyślnych
        /// </summary>
        private void BtnPrzywrocDomyslneExecute()
        {                                      
        }

        /// <summary>
        /// Sprawdza, czy można wykonać komendę przywracania ustawień domyślnych
        /// </summary>
        /// <returns></returns>
        private bool BtnPrzywrocDomyslneCanExecute()
        {            
            return true;
        }
        #endregion

        public PKUstawienia GetPKUstawienia(string symbol)
        {            
            // Searches the settings of all groups in order and returns the first one with an equal
            // Symbol, or null.
            return PageItems.SelectMany(g => g.PKUstawieniaCollection).FirstOrDefault(u => u.Symbol == symbol);
        }
        public async void SaveSettings()
        {
            // The settings are copied into a list before any await, which fixes the set being
            // saved.
            var lista = PageItems.SelectMany(g => g.PKUstawieniaCollection).ToList(); ;

            // A single transaction spans all the updates, so on any failure none of them stay
            // written.
            var tran = InfraModelBase.GetTransaction();
            try
            {
                foreach (var item in lista)
                {
                    // The audit fields are changed on the in-memory objects and stay changed even
                    // when the transaction is rolled back.
                    item.Oper = App.Login;
                    item.DataCzas = DateTime.Now;
                    var wynik = await item.Zmien(item.Symbol, tran);

                    // The first error result rolls back and returns, so the later items are never
                    // attempted.
                    if (wynik.HasErrors)
                    {
                        tran.Rollback();
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox("Błędy podczas zapisywania wartości parametrów"));
                        return;
                    }
                }
            }
            catch (Exception)
            {
                tran.Rollback();
                ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox("Błędy podczas zapisywania wartości parametrów"));
                return;
            }

            // Commit runs only after every item has succeeded. With an empty list, it commits a
            // transaction that has no changes.
            tran.Commit();
            ShowMessage(DMFormResultEventArgs.SuccessToast("Zapisano wartości parametrów"));
        }
    }
}
