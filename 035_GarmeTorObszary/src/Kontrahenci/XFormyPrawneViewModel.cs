/*
 * Lists XFormyPrawne records and drives their browse screen. LoadData fetches rows through
 * XFormyPrawne.DajWszystkoFilterByParameterList, adding an equality filter on SyFormyPraw only
 * when FiltrSyFormyPraw is non-empty. It then replaces PageItems and can reselect a given row.
 * SelectedItem gates the Edit, Delete and Ok commands, which need a row with a non-empty
 * SyFormyPraw, and it re-raises their CanExecuteChanged on every change. Delete asks for
 * confirmation through DMResultEvent, removes the row through the model and reloads with a
 * neighbouring row selected; Add and Edit are navigation commands with empty post actions.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using GarmeTor.Obszary.Kontrahenci;



namespace GarmeTor.Obszary.Kontrahenci
{
    public class XFormyPrawneViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {

        #region Pola prywatne

        public string FiltrSyFormyPraw { get => _FiltrSyFormyPraw; set { SetProperty(ref _FiltrSyFormyPraw, value); } }
        private string _FiltrSyFormyPraw = string.Empty;



        #endregion

        #region Pola ogólne

        XFormyPrawne _selectedItem;

        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }
        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }
        public ICommand BtnOkCommand { get; protected set; }

        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        /// <summary>
        /// Starts as an empty collection, so HasData works before the first load.
        /// </summary>
        ObservableCollection<XFormyPrawne> _PageItems = new ObservableCollection<XFormyPrawne>();

        public XFormyPrawneViewModel()
        {
            this.BtnAddCommand = new NavigationCommandWithPostAction(this.BtnAddCanExecute, this.BtnAddPostExecute);
            this.BtnEditCommand = new NavigationCommandWithPostAction(this.BtnEditCanExecute, this.BtnEditPostExecute);
            this.BtnDeleteCommand = new ButtonCommandNoParams(this.BtnDeleteExecute, this.BtnDeleteCanExecute);
            this.BtnRefreshCommand = new ButtonCommandNoParams(this.BtnRefreshExecute, this.BtnRefreshCanExecute);
            this.BtnOkCommand = new NavigationCommand(this.BtnOkCanExecute);

        }


        public ObservableCollection<XFormyPrawne> PageItems
        {
            get { return _PageItems; }
            set
            {
                // HasData is computed from PageItems, so it is notified by hand whenever the
                // collection is replaced; LoadData always replaces it rather than editing items.
                SetProperty(ref _PageItems, value);
                OnPropertyChanged("HasData");
            }
        }



        public XFormyPrawne SelectedItem
        {
            get => _selectedItem; set
            {

                // Refresh is not re-raised because its CanExecute is constant.
                SetProperty(ref _selectedItem, value);
                (this.BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }


        /// <summary>
        /// Same counting scheme as the dialog's Loading: nested true/false pairs keep it true until
        /// the count returns to zero.
        /// </summary>
        int _Loading = 0;
        public bool Loading
        {
            get => _Loading > 0; set
            {
                if (value)
                    System.Threading.Interlocked.Increment(ref _Loading);
                else
                    System.Threading.Interlocked.Decrement(ref _Loading);
                this.OnPropertyChanged("Loading");
            }
        }
        #endregion
        public bool HasData
        {
            get => PageItems.Any();
        }


        /// <summary>
        /// Loading is set at the start and cleared at the end. If the query throws, the error is
        /// shown, the list is emptied and the counter is cleared.
        /// </summary>
        public async Task LoadData(Object zaznaczPozycje)
        {
            Loading = true;
            // Clearing the selection first disables Edit, Delete and Ok while the reload runs.
            SelectedItem = null;
            Result<IEnumerable<XFormyPrawne>> res_par = null;
            IEnumerable<XFormyPrawne> par = null;
            // Stays null when the filter is empty, so the query receives null rather than an empty
            // list.
            List<FilterParameter> parList = null;
            if (FiltrSyFormyPraw != String.Empty)
            {
                if (parList == null) { parList = new List<FilterParameter>(); }
                parList.Add(new FilterParameter { Operator = "=", ParameterName = "SyFormyPraw", Value = FiltrSyFormyPraw });
            }
            try
            {
                res_par = await XFormyPrawne.DajWszystkoFilterByParameterList(parList, null);
            }
            catch (Exception e)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(e.Message));
                PageItems = new ObservableCollection<XFormyPrawne>();
                Loading = false;
                return;
            }
            // A result with errors also empties the list, so rows from an earlier load do not stay
            // on screen.
            if (res_par.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(res_par.CombinedErrorMessage));
                PageItems = new ObservableCollection<XFormyPrawne>();
            }
            else
            {
                par = res_par.Value;
                PageItems = new ObservableCollection<XFormyPrawne>(par);
                // Reselection compares each row with Equals, so matching depends on
                // XFormyPrawne.Equals rather than on instance identity. Exceptions thrown there
                // are swallowed and leave nothing selected.
                if (zaznaczPozycje != null)
                {
                    try
                    {
                        XFormyPrawne w = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
                        if (w != null)
                        {
                            SelectedItem = w;
                        }

                    }
                    catch { }
                }
            }
            Loading = false;
        }


        /// <summary>
        /// Same rule as Edit and Delete: a selected row whose SyFormyPraw is neither null nor
        /// empty.
        /// </summary>
        public bool BtnOkCanExecute()
        {
            return SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SyFormyPraw);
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
            return SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SyFormyPraw);
        }


        public void BtnEditPostExecute()
        {
        }




        public bool BtnDeleteCanExecute()
        {
            return SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SyFormyPraw);
        }

        /// <summary>
        /// async void, like the dialog's OK handler; failures after confirmation are caught and
        /// shown instead of escaping.
        /// </summary>
        public async void BtnDeleteExecute()
        {
            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }
            // Result is read from the same args object right after ShowMessage returns, so the
            // subscriber must set it synchronously; any value other than OK cancels the delete.
            var eventArgs = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(eventArgs);
            if (eventArgs.Result == WindowResultEnum.OK)
            {

                XFormyPrawne w = null;
                try
                {
                    // Picks the row to select after reload: the previous row when there is one,
                    // otherwise the next. For example, deleting index 3 picks index 2 and index 0
                    // picks index 1. In a one-item list i becomes 1, which is out of range and
                    // leaves w null.
                    int idx = PageItems.IndexOf(SelectedItem);
                    int i = idx > 0 ? idx - 1 : idx + 1;
                    if (i >= 0 && i < PageItems.Count)
                    { w = PageItems[i]; }
                }
                catch { }

                try
                {
                    // Kept in a local because SelectedItem can change while Usun is awaited.
                    XFormyPrawne doUsuniecia = SelectedItem;
                    Result<bool> usunieto = await doUsuniecia.Usun(null);
                    // On success the selection is cleared only if it still points at the deleted
                    // row; LoadData then reselects a newer choice if the user made one, otherwise
                    // the neighbour w.
                    if (!usunieto.HasErrors)
                    { ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(doUsuniecia))); if (SelectedItem == doUsuniecia) SelectedItem = null; await LoadData(SelectedItem ?? w); }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(usunieto.CombinedErrorMessage));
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
        /// Passes the current selection so that the equal row is selected again after the reload.
        /// </summary>
        public async void BtnRefreshExecute()
        {
            await LoadData(SelectedItem);
        }
    }
}
