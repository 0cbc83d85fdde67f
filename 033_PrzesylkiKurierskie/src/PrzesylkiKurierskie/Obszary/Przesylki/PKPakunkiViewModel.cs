/*
 * Lists PKPakunki records and lets the user refresh them or delete the selected one. LoadData
 * fetches every record through PKPakunki.DajWszystko, replaces PageItems and reselects a given
 * object by Equals. Delete and refresh both end in LoadData, passing a neighbouring row or the
 * current selection so the cursor stays near its place. Messages and questions go out through
 * DMResultEvent, and BtnDeleteExecute reads the answer from the same args object right after
 * ShowMessage returns, so a handler must set Result synchronously.
 */
using Infra.Events;
using Infra.KlasyBazowe;
using Infra.Enums;
using Infra.Helpers;
using Infra.Interfejsy;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Threading;

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
    public class PKPakunkiViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }

        /// <summary>
        /// Raised only by ShowMessage; with no subscriber a question's Result is never set by any
        /// handler.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        private ObservableCollection<PKPakunki> _PageItems = new ObservableCollection<PKPakunki>();
        public PKPakunkiViewModel()
        {
            BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);

            BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
        }


        //interfejs UI
        public ObservableCollection<PKPakunki> PageItems { get { return _PageItems; } set { SetProperty(ref _PageItems, value); OnPropertyChanged(nameof(HasData)); } }
        private PKPakunki _selectedItem;
        /// <summary>
        /// Each cast assumes the command derives from CommandBase; Refresh is left out because its
        /// CanExecute is always true.
        /// </summary>
        public PKPakunki SelectedItem { get { return _selectedItem; } set { SetProperty(ref _selectedItem, value); ((CommandBase)BtnAddCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnEditCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnDeleteCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnOkCommand).RaiseCanExecuteChanged(); } }
        private int _Loading;
        /// <summary>
        /// A counter rather than a flag: two overlapping loads go 0, 1, 2, 1, 0, so Loading reads
        /// false only after both have finished.
        /// </summary>
        public bool Loading { get { return _Loading > 0; } set { if (value) Interlocked.Increment(ref _Loading); else Interlocked.Decrement(ref _Loading); OnPropertyChanged(nameof(Loading)); } }
        /// <summary>
        /// Re-notified only by the PageItems setter, so adding to the current collection in place
        /// does not update bindings to HasData.
        /// </summary>
        public bool HasData { get { return PageItems.Any(); } }
        public async Task LoadData(Object zaznaczPozycje)
        {
            Loading = true;
            // Clearing the selection first disables Ok, Edit and Delete while the fetch runs.
            SelectedItem = null;

            
            Result<IEnumerable<PKPakunki>> r = null;
            IEnumerable<PKPakunki> l = null;

            r = await PKPakunki.DajWszystko();
            if (r.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(r.CombinedErrorMessage));
                // On failure the list is emptied instead of keeping the old rows.
                PageItems = new ObservableCollection<PKPakunki>();
            }
            else
            {
                l = r.Value;
                PageItems = new ObservableCollection<PKPakunki>(l);

                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Matching uses Equals against the passed object, so a fresh instance from
                        // the reload can match the old one; if nothing matches or Equals throws,
                        // the selection stays null.
                        PKPakunki pkt = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (pkt != null)
                            SelectedItem = pkt;
                    }
                    catch
                    {
                    }
                }
            }

            Loading = false;
        }

        public bool BtnOkCanExecute()
        {
            // Ok, Edit and Delete share this rule: a selected item with a non-negative ID.
            return SelectedItem != null && SelectedItem.ID >= 0;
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
            return SelectedItem != null && SelectedItem.ID >= 0;
        }

        public void BtnEditPostExecute()
        {
        }
        public bool BtnDeleteCanExecute()
        {
            return SelectedItem != null && SelectedItem.ID >= 0;
        }
        /// <summary>
        /// Async void, so exceptions that escape the try blocks are not observed by a caller.
        /// </summary>
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }

            // The answer is read from r right after ShowMessage, relying on the handler to have
            // filled it in.
            var r = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(r);

            if (r.Result == WindowResultEnum.Tak)
            {
                PKPakunki ent = null;
                try
                {
                    // Captures the row just above the one being deleted, before the reload
                    // replaces the list. Index 3 gives 2, index 0 gives 1 (the row below), and a
                    // missing item (-1) gives 0.
                    int usuwany = PageItems.IndexOf(SelectedItem);
                    int pos = usuwany > 0 ? usuwany - 1 : usuwany + 1;
                    if (pos >= 0)
                        ent = PageItems[pos];
                }
                catch
                {
                }

                try
                {
                    // Deletes the current selection; any exception, including one from Usun, is
                    // shown in a message box.
                    var r2 = await SelectedItem.Usun();
                    if (!r2.HasErrors)
                    {
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));

                        // Cleared before the reload so the commands disable until LoadData selects
                        // ent.
                        SelectedItem = null;
                        await LoadData(ent);
                    }
                    else
                    {
                        // On failure the list and selection are left as they were.
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(r2.CombinedErrorMessage));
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
            // The current selection is passed before LoadData clears it, so the same record is
            // reselected after the reload.
            await LoadData(SelectedItem);
        }
    }
}
