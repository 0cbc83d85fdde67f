/*
 * Drives a list of PKKurierzy records: LoadData fetches every record through
 * PKKurierzy.DajWszystko into PageItems and can reselect a given item afterwards. The current
 * selection decides which commands are enabled, and each change to SelectedItem re-queries all of
 * their CanExecute methods. Delete and set-default call the record's own Usun or SetDefault and
 * then reload, while refresh reloads and keeps the current item. Results and questions go out
 * through DMResultEvent.
 */
namespace PrzesylkiKurierskie.Obszary.Kurierzy
{
    using PrzesylkiKurierskie;
    using PrzesylkiKurierskie.Obszary.Przesylki;
    using Infra.Events;
    using Infra.Extensions;
    using Infra.Interfejsy;
    using Infra.KlasyBazowe;
    using Infra.Enums;
    using Infra.Helpers;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class PKKurierzyViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            this.DMResultEvent?.Invoke(args);
        }
    
        #region Commands
        public ICommand BtnAddCommand
        {
            get;
            protected set;
        }
        public ICommand BtnEditCommand
        {
            get;
            protected set;
        }
        public ICommand BtnDeleteCommand
        {
            get;
            protected set;
        }
        public ICommand BtnRefreshCommand
        {
            get;
            protected set;
        }
        public ICommand BtnOkCommand
        {
            get;
            protected set;
        }
        public ICommand BtnSetDefaultCommand
        {
            get;
            protected set;
        }
        #endregion Commands
        ObservableCollection<PKKurierzy> _PageItems = new ObservableCollection<PKKurierzy>();

        public PKKurierzyViewModel()
        {
            // Add and edit are navigation commands; their post actions are empty, so only their
            // CanExecute methods affect behaviour here.
            this.BtnAddCommand = new NavigationCommandWithPostAction(this.BtnAddCanExecute, this.BtnAddPostExecute);
            this.BtnEditCommand = new NavigationCommandWithPostAction(this.BtnEditCanExecute, this.BtnEditPostExecute);
            this.BtnDeleteCommand = new ButtonCommandNoParams(this.BtnDeleteExecute, this.BtnDeleteCanExecute);
            this.BtnRefreshCommand = new ButtonCommandNoParams(this.BtnRefreshExecute, this.BtnRefreshCanExecute);
            this.BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
            this.BtnSetDefaultCommand = new ButtonCommandNoParams(this.BtnSetDefaultExecute, this.BtnSetDefaultCanExecute);
        }
    
        public ObservableCollection<PKKurierzy> PageItems
        {
            get
            {
                return _PageItems;
            }

            set
            {
                SetProperty(ref _PageItems, value);
                // HasData is announced only when the collection is replaced; adding items to the
                // existing collection would not refresh it, and LoadData always assigns a new one.
                this.OnPropertyChanged(nameof(this.HasData));
            }
        }
        private PKKurierzy _selectedItem;

        public PKKurierzy SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                SetProperty(ref _selectedItem, value);
                (this.BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnSetDefaultCommand as CommandBase).RaiseCanExecuteChanged();             
            }
        }

        /// <summary>
        /// Counter behind Loading, raised and lowered with Interlocked so that nested loads keep
        /// Loading true until each one has set it back to false.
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
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);

                OnPropertyChanged(nameof(this.Loading));
            }
        }

        public bool HasData
        {
            get
            {
                return PageItems.Any();
            }
        }
                   
        /// <summary>
        /// zaznaczPozycje is the item to select after reloading; each loaded record is compared
        /// with it using that record's Equals.
        /// </summary>
        public async Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            // Clearing the selection first disables the selection-bound commands while the list is
            // being fetched.
            SelectedItem = null;
            Result<System.Collections.Generic.IEnumerable<PKKurierzy>> resultGetAll;
            System.Collections.Generic.IEnumerable<PKKurierzy> itemsGetAll=null;

            resultGetAll = await PKKurierzy.DajWszystko();
            if (resultGetAll.HasErrors)
            {
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(resultGetAll.CombinedErrorMessage));
                // On failure the list is emptied, so HasData becomes false and nothing is
                // selected.
                PageItems = new ObservableCollection<PKKurierzy>();
            }
            else
            {
                itemsGetAll = resultGetAll.Value;
                PageItems = new ObservableCollection<PKKurierzy>(itemsGetAll);
                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // The local named SelectedItem shadows the property, so the property is
                        // set through this.SelectedItem; when no record matches, nothing is
                        // selected.
                        PKKurierzy SelectedItem = this.PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (SelectedItem != null)
                            this.SelectedItem = SelectedItem;
                    }
                    catch { }
                }
            }
            Loading = false;
        }
    
        #region Buttons' Commands' CanExecutes
        public bool BtnOkCanExecute()
        {
            // A record counts as selectable only with an ID of 0 or more; for example ID -1 keeps
            // OK, edit and delete disabled.
            if (this.SelectedItem == null || this.SelectedItem.ID < 0)
                return false;
            return true;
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
            if (this.SelectedItem == null || this.SelectedItem.ID < 0)
                return false;
            return true;
        }
        public void BtnEditPostExecute()
        {
        }
        public bool BtnDeleteCanExecute()
        {
            if (this.SelectedItem == null || this.SelectedItem.ID < 0)
                return false;
            return true;
        }
        public bool BtnRefreshCanExecute()
        {
            return true;
        }
        #endregion Buttons' Commands' CanExecutes
    
        #region Buttons' Commands' Executes
        public async void BtnDeleteExecute()
        {
            if (this.SelectedItem == null)
            {
                this.ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }
            // The answer is read back from this same args object right after ShowMessage, so a
            // DMResultEvent subscriber has to set Result before Invoke returns, or nothing is
            // deleted.
            DMFormResultEventArgs result = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(this.SelectedItem));
            this.ShowMessage(result);
            if (result.Result == WindowResultEnum.DialogResultTrue)
            {
                PKKurierzy nextObj = null;
                try
                {
                    // The neighbour above the deleted row gets the selection after reload.
                    // Deleting index 3 selects index 2; deleting index 0 selects the row below it.
                    int deletedIndex = PageItems.IndexOf(this.SelectedItem);
                    // If the selected item is not in the list, IndexOf gives -1 and index 0 is
                    // chosen; with a single row, index 1 fails the range check and nothing is
                    // reselected.
                    int indexOf = deletedIndex > 0 ? deletedIndex - 1 : deletedIndex + 1;
                    if (indexOf >= 0 && indexOf < this.PageItems.Count)
                        nextObj = this.PageItems[indexOf];
                }
                catch { }
                try
                {
                    Result<bool> resultDelete = await this.SelectedItem.Usun();
                    if (!resultDelete.HasErrors)
                    {
                        // The message is built before SelectedItem is cleared, so it names the
                        // deleted record.
                        this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(this.SelectedItem)));
                        SelectedItem = null;
                        await this.LoadData(nextObj);
                        return;
                    }
                    else
                    {
                        this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(resultDelete.CombinedErrorMessage));
                    }
                }
                catch (System.Exception ex)
                {
                    this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                }
            }
        }
    
        public async void BtnRefreshExecute()
        {
            // Passing the current item keeps it selected after the reload when a loaded record
            // equals it.
            await LoadData(this.SelectedItem);
        }

        private async void ExecuteSetDefaultExecute()
        {
            Result<bool> setResult = await this.SelectedItem.SetDefault();
            if (!setResult.HasErrors)
            {
                this.ShowMessage(DMFormResultEventArgs.SuccessToast("Ustawiono domyślną firmę kurierską"));
                // The argument is read before LoadData clears SelectedItem, so the same record is
                // looked up again after reloading.
                await this.LoadData(this.SelectedItem);
                return;
            }
            else
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(setResult.CombinedErrorMessage));
        }
        /// <summary>
        /// Gives the command a void method to call; the async work runs on without being awaited.
        /// </summary>
        private void BtnSetDefaultExecute()
        {
            ExecuteSetDefaultExecute();
        }

        private void CheckSetDefaultCanExecute(ref bool result)
        {
            // Set-default is enabled only for a selected record whose Domyslna is false.
            if (this.SelectedItem != null && this.SelectedItem.Domyslna == false)
                result = true;
            else
                result = false;
        }

        private bool BtnSetDefaultCanExecute()
        {
            bool result = true;
            CheckSetDefaultCanExecute(ref result);
            return result;
        }
        #endregion Buttons' Commands' Executes    
    }
}
