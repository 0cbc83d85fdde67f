/*
 * Lists XPanstwa records in PageItems and runs add, edit, delete, refresh and OK commands against
 * the selected row. LoadData fetches the records, filtered on Aktywne only when FiltrAktywne is
 * set, and then tries to reselect a given item. Delete and refresh both end by calling LoadData:
 * delete passes a neighbouring row and refresh passes the current selection. All toasts, message
 * boxes and the delete question go out through DMResultEvent, and delete reads the question's
 * Result right after the synchronous Invoke returns. The Loading counter is shared by every load
 * that overlaps another.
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
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GarmeTor.Obszary.Geografia
{
    public class XPanstwaViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {

        /// <summary>
        /// ShowMessage is the only path for user messages, and when nothing is subscribed, messages
        /// and questions are dropped silently.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        private bool _FiltrAktywne;
        public bool FiltrAktywne
        {
            get => _FiltrAktywne;
            set
            {
                // Changing the filter does not reload anything; the next LoadData reads the value
                // when it builds its parameters.
                SetProperty<bool>(ref _FiltrAktywne, value, nameof(FiltrAktywne));
            }
        }
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set;}
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }

        public ICommand BtnOkCommand { get; protected set; }
        ObservableCollection<XPanstwa> _PageItems = new ObservableCollection<XPanstwa>();

        public XPanstwaViewModel()
        {
            // Add and Edit are navigation commands whose post actions below are empty, so nothing
            // is reloaded after they run.
            BtnAddCommand = new NavigationCommandWithPostAction(() => BtnAddCanExecute(), BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(() => BtnEditCanExecute(), BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, () => BtnDeleteCanExecute());
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, () => BtnRefreshCanExecute());
            BtnOkCommand = new NavigationCommand(() => BtnOkCanExecute());

        }

        
        public ObservableCollection<XPanstwa> PageItems
        {
            get => _PageItems;

            set
            {
                SetProperty<ObservableCollection<XPanstwa>>(ref _PageItems, value, nameof(PageItems));
                // HasData is derived from PageItems, so it is raised only when the collection is
                // replaced, not when items inside it change.
                OnPropertyChanged(nameof(HasData));
            }
        }

        XPanstwa _selectedItem;
        public XPanstwa SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Each dependent button is re-queried after a selection change; Refresh is left
                // out because its can-execute is always true.
                SetProperty<XPanstwa>(ref _selectedItem, value, nameof(SelectedItem));
                ((BtnAddCommand as CommandBase)).RaiseCanExecuteChanged();
                ((BtnEditCommand as CommandBase)).RaiseCanExecuteChanged();
                ((BtnDeleteCommand as CommandBase)).RaiseCanExecuteChanged();
                ((BtnOkCommand as CommandBase)).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// A counter instead of a flag keeps Loading true while loads overlap. For example, two
        /// loads raise it to 2, and when the first finishes it drops to 1, so Loading is still
        /// true.
        /// </summary>
        int _Loading = 0;
        public bool Loading
        {
            get => _Loading > 0;
            set
            {
                // Every Loading = true must be paired with a Loading = false, or the counter never
                // returns to zero.
                if (value)
                {
                    Interlocked.Increment(ref _Loading);
                }
                else
                {
                    Interlocked.Decrement(ref _Loading);
                }

                OnPropertyChanged(nameof(Loading));
            }
        }

        public bool HasData => PageItems.Any();


        public async Task LoadData(object zaznaczPozycje)
        {

            Loading = true;
            try
            {
            // Clearing the selection first disables edit, delete and OK while the list is rebuilt.
            SelectedItem = null;
            
            Result<IEnumerable<XPanstwa>> wynikRecords = null;
            IEnumerable<XPanstwa> records = null;

            // When the filter is off, the list stays null and is passed as null.
            List<FilterParameter> listaParametrow = null;
            if (FiltrAktywne)
            {
                if (listaParametrow == null) listaParametrow = new List<FilterParameter>();
                listaParametrow.Add(new FilterParameter() { Operator="=", ParameterName = "Aktywne", Value=FiltrAktywne });
            }


            wynikRecords = await XPanstwa.DajWszystkoFilterByParameterList(listaParametrow, null);

            if (wynikRecords.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(wynikRecords.CombinedErrorMessage));
                // On error, the list is emptied so stale rows from an earlier load do not stay
                // visible.
                PageItems = new ObservableCollection<XPanstwa>();
            } else 
            {
                records = wynikRecords.Value;
                PageItems = new ObservableCollection<XPanstwa>(records);

                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Each freshly loaded record is compared with zaznaczPozycje through
                        // Equals. Any exception is swallowed and the selection then stays null.
                        var selItem = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (selItem != null)
                            SelectedItem = selItem;
                    }
                    catch
                    {

                    }

                }
            }

            }
            finally
            {
                // The finally block lowers the counter even when fetching throws.
                Loading = false;
            }
        }


        public bool BtnOkCanExecute()
        {
            // OK, edit and delete all need a selected row with a non-empty SyKraj.
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SyKraj);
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
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SyKraj);
        }

        public void BtnEditPostExecute()
        {

        }


        public bool BtnDeleteCanExecute()
        {
            return SelectedItem != null && !string.IsNullOrEmpty(SelectedItem.SyKraj);
        }


        /// <summary>
        /// This async void handler catches exceptions from the deletion itself around the awaited
        /// calls.
        /// </summary>
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }

            var needDelete = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(needDelete);
            // The delete runs only when a subscriber set the question's Result to Ok during
            // ShowMessage.
            if (needDelete.Result == WindowResultEnum.Ok)
            {
                // The neighbour is taken before deleting because the reload replaces PageItems
                // with new instances.
                XPanstwa prevPosition = null;
                try
                {
                    // Aims one row above the deleted entry, or one row below when the first row is
                    // deleted so the new first row is kept; e.g. deleting index 3 reselects the item
                    // at index 2 after reload. IndexOf returns -1 when the item is missing, which
                    // gives 0.
                    var idx = PageItems.IndexOf(SelectedItem);
                    var prevPos = idx > 0 ? idx - 1 : idx + 1;
                    // In a one-row list, idx 0 gives 1, which is out of range, so prevPosition
                    // stays null and nothing is reselected.
                    if (prevPos >= 0 && prevPos < PageItems.Count)
                    {
                        prevPosition = PageItems[prevPos];
                    }
                }
                catch
                {
                    //po cichu
                }

                try
                {
                    var result = await SelectedItem.Usun(null);
                    if (!result.HasErrors)
                    {
                        // The success text is built from SelectedItem, so it must come before the
                        // selection is cleared.
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        SelectedItem = null;
                        // The reload reselects the remembered neighbour, and the return ends the
                        // handler after a successful delete.
                        await LoadData(prevPosition);
                        return;
                    }
                    else
                    {
                        // On failure, the list and the selection stay as they were, so the user
                        // can retry.
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    }
                }
                catch (Exception E)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(E.Message));
                }


            }
        }





        public bool BtnRefreshCanExecute()
        {
            return true;
        }

        public async void BtnRefreshExecute()
        {
            // The current selection is passed as an argument before LoadData clears SelectedItem,
            // so the same record can be reselected after refresh.
            await LoadData(SelectedItem);
        }
    }
}
