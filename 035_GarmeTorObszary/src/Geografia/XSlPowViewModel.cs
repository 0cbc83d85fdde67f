/*
 * Backs a list of XSlPow records, optionally limited to one SyWoj by FiltrSyWoj. LoadData fetches
 * the rows, replaces PageItems and reselects a given row, and that selection in turn enables the
 * edit, delete and OK commands. Delete asks for confirmation through DMResultEvent, removes the
 * record, then reloads and selects a neighbouring row. Add and Edit are navigation commands, so
 * this class only decides when they are enabled.
 */
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GarmeTor.Obszary.Geografia
{
    public class XSlPowViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        /* Filtr SyWoj */
        private string _FiltrSyWoj = string.Empty;
        /// <summary>
        /// Read on each LoadData, where empty means no filter; a change shows only after the next
        /// load.
        /// </summary>
        public string FiltrSyWoj
        {
            get { return _FiltrSyWoj; }
            set { SetProperty(ref _FiltrSyWoj, value); }
        }
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }

        /* Events */
        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        /* Konstruktor */
        public XSlPowViewModel()
        {
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            BtnOkCommand = new NavigationCommand(this.BtnOkCanExecute);
        }

        /* Strony */
        public ObservableCollection<XSlPow> PageItems
        {
            set
            {
                SetProperty(ref _PageItems, value);
                // HasData is computed from PageItems, so replacing the collection must also raise
                // its change.
                OnPropertyChanged("HasData");
            }
            get
            {
                return _PageItems;
            }
        }
        private ObservableCollection<XSlPow> _PageItems = new ObservableCollection<XSlPow>();
        /* Właściwość model */
        private XSlPow _selectedItem;
        public XSlPow SelectedItem
        {
            set
            {
                // Refreshes the enabled state of the commands whose CanExecute reads SelectedItem.
                // Refresh is left out because it is always enabled.
                SetProperty(ref _selectedItem, value);
                (BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _selectedItem; }
        }

        /* Loading i progress bar */
        private int _Loading;
        /// <summary>
        /// A counter, not a flag, so overlapping loads keep it true until each one has lowered it.
        /// </summary>
        public bool Loading
        {
            get { return _Loading > 0; }
            set
            {
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);

                OnPropertyChanged("Loading");
            }
        }
        public bool HasData
        {
            get { return PageItems.Any(); }
        }

        /* Metoda ładująca dane dostępowa z interfejsu  ILoadData */
        public async Task LoadData(Object zaznaczPozycje)
        {
            Loading = true;
            try
            {

            // Cleared first so the selection-bound commands are disabled during the fetch, and the
            // selection ends null unless a match is found below.
            SelectedItem = null;
            Result<IEnumerable<XSlPow>> result = null;
            IEnumerable<XSlPow> datalist = null;
            List<FilterParameter> filtr = null;
            // filtr stays null when there is no filter, and that null is what the query receives.
            // For example, a FiltrSyWoj of "14" gives one parameter, SyWoj = "14".
            if (FiltrSyWoj != string.Empty)
            {
                if (filtr == null) filtr = new List<FilterParameter>();
                filtr.Add(new FilterParameter { Operator = "=", ParameterName = "SyWoj", Value = FiltrSyWoj });
            }
            result = await XSlPow.DajWszystkoFilterByParameterList(filtr);

            if (result.HasErrors)
            {
                // A failed fetch shows a toast and empties the list instead of keeping stale rows.
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(result.CombinedErrorMessage));
                PageItems = new ObservableCollection<XSlPow>();
            }
            else
            {
                datalist = result.Value;
                PageItems = new ObservableCollection<XSlPow>(datalist);
                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Matches by Equals, so a reloaded instance equal to the passed one can be
                        // selected. Exceptions thrown during the search are swallowed, and the
                        // selection then stays null.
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
                // Lowering the counter in finally means a failed fetch cannot leave it stuck above
                // 0.
                Loading = false;
            }
        }

        /* Kontrolna do przycisku okKom */
        public bool BtnOkCanExecute()
        {
            // OK, Edit and Delete share this rule: there must be a selection, and its LpPow must
            // not be negative.
            return SelectedItem != null && SelectedItem.LpPow >= 0;
        }

        /* Metody dla przycisku Add */
        public bool BtnAddCanExecute()
        {
            return true;
        }
        public void BtnAddPostExecute()
        {

        }

        /* Metody dla przycisku Edit */
        public bool BtnEditCanExecute()
        {
            return SelectedItem != null && SelectedItem.LpPow >= 0;
        }
        public void BtnEditPostExecute()
        {

        }

        /* Metody dla przycisku Delete */
        public bool BtnDeleteCanExecute()
        {
            return SelectedItem != null && SelectedItem.LpPow >= 0;
        }
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }

            // The question is answered synchronously: a subscriber must set args.Result during
            // Invoke, and only Ok goes on to delete.
            var args = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(args);
            if (args.Result == Infra.Enums.WindowResultEnum.Ok)
            {
                /* Ustalamy poprzedni na liście */

                XSlPow ent = null;
                try
                {
                    // This picks the item before the deleted one so the list can reselect a
                    // neighbour after reloading. For example, deleting index 3 reselects index 2.
                    // Deleting index 0 reselects the row below it, the new first row; an item not
                    // found gives 0.
                    int usuwana = PageItems.IndexOf(SelectedItem);
                    int poprzednia = usuwana > 0 ? usuwana - 1 : usuwana + 1;
                    if (poprzednia >= 0 && poprzednia < PageItems.Count)
                    {
                        ent = PageItems[poprzednia];
                    }
                }
                catch { }

                try
                {
                    // Deletes the current selection. The neighbour found above is held in ent
                    // because the reload below replaces PageItems.
                    Result<bool> result = await SelectedItem.Usun();

                    if (!result.HasErrors)
                    {
                        // The success text is built before SelectedItem is cleared, since it names
                        // the deleted item.
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        SelectedItem = null;
                        // ent is null when the list had one row (index 0 gives neighbour 1, which
                        // is out of range), and then nothing is reselected.
                        await LoadData(ent);
                        return;
                    }
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                }
                catch (Exception ex)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                }
            }

        }


        /* Metody dla przycisku BtnRefresh */
        public bool BtnRefreshCanExecute()
        {
            return true;
        }
        public async void BtnRefreshExecute()
        {
            // Passes the current selection so the same row, matched by Equals, is reselected after
            // the reload.
            await LoadData(SelectedItem);
        }
    }
}
