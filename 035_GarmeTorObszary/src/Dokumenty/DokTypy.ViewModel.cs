/*
 * Lists all DokTypy records and drives add, edit, delete and refresh for the selected one.
 * LoadData fetches every record through DokTypy.DajWszystko, replaces PageItems and can reselect a
 * record equal to a given object. Setting SelectedItem re-evaluates the commands whose CanExecute
 * checks look at the selection's ID and its two lock flags. Delete asks a question through
 * DMResultEvent, deletes, then reloads and reselects a neighbouring row. Loading is a counter, so
 * overlapping loads keep it true until every one has finished.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Windows.Input;

using Newtonsoft.Json;

using Infra.Events;
using Infra.KlasyBazowe;
using Infra.Interfejsy;
using Infra.Helpers;
using Infra.Enums;

namespace GarmeTor.Obszary.Dokumenty
{
    public class DokTypyViewModel : ObservableObject, ILoadData, IKomunikatyWindow
    {
        private DokTypy _selectedItem;
        /// <summary>
        /// Counter behind Loading, changed only with Interlocked; Loading reports true while it is
        /// above zero.
        /// </summary>
        private int _Loading;

        public ICommand BtnAddCommand { get; protected set; }
        public ICommand BtnEditCommand { get; protected set; }

        public ICommand BtnDeleteCommand { get; protected set; }
        public ICommand BtnRefreshCommand { get; protected set; }

        public ICommand BtnOkCommand { get; protected set; }

        public ICommand MenuViewDokKategorieCommand { get; protected set; }

        #region Message
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        #endregion Message

        public DokTypyViewModel()
        {
            this.BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
            this.BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
            this.BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
            this.BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
            this.BtnOkCommand = new NavigationCommand(BtnOkCanExecute);

            this.MenuViewDokKategorieCommand = new NavigationCommand(() => true);
            
        }

        private ObservableCollection<DokTypy> _PageItems = new ObservableCollection<DokTypy>();
        public ObservableCollection<DokTypy> PageItems
        {
            get { return _PageItems; }
            set 
            {
                SetProperty(ref _PageItems, value);

                // HasData is computed from PageItems, so the view must be told to re-read it
                // whenever the collection is replaced.
                OnPropertyChanged("HasData");
            }
        }


        public DokTypy SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // The Add, Edit, Delete and OK commands are told to re-query CanExecute, so
                // buttons enable or disable as soon as the selection changes.
                SetProperty(ref _selectedItem, value);
                
                (this.BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnEditCommand as CommandBase).RaiseCanExecuteChanged();

                (this.BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }


        public bool Loading   
        { 
            get 
            { 
			    return _Loading > 0; 
            } 

            // Each true must be paired with a false. For example, two loads overlap: 0→1→2; when
            // the first finishes the counter is 1, so Loading stays true.
            set 
            {
			    if (value)
			    {
                    System.Threading.Interlocked.Increment(ref _Loading);
                }
                else
                {
                    System.Threading.Interlocked.Decrement(ref _Loading);
                }

                OnPropertyChanged(); 
            } 
        }

        public bool HasData
        {
            get
            {
                return PageItems.Any();
            }
        }
        ///<summary>
        ///Wczytuje listę wszystkich rekordów
        ///<param name="zaznaczPozycje">jeżeli podany, zaznacza równy mu rekord z listy. Służy do poprawienia widoku po zmianie/dodaniu nowego rekordu</param>
        ///</summary>
        public async Task LoadData(object zaznaczPozycje)
        {
            Loading = true;
            try
            {

            // The selection is cleared so no row from the previous list stays selected; it is
            // restored below only if a matching record exists in the new list.
            SelectedItem = null;

            Result<IEnumerable<DokTypy>> jsnResult = null;
            IEnumerable<DokTypy> entries = null;

            jsnResult = await DokTypy.DajWszystko();

            if (jsnResult.HasErrors)
            {
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(jsnResult.CombinedErrorMessage));
                // On error the list is emptied, so HasData becomes false instead of showing stale
                // rows.
                this.PageItems = new ObservableCollection<DokTypy>();
            }
            else
            {
                entries = jsnResult.Value;
                this.PageItems = new ObservableCollection<DokTypy>(entries);

                if (zaznaczPozycje != null)
                {
                    try
                    {
                        // Matching uses DokTypy.Equals, so the argument may be an instance from
                        // the previous list, such as the old SelectedItem on refresh. Any
                        // exception here is swallowed and the list is simply left without a
                        // selection.
                        DokTypy zaz = this.PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));

                        if (zaz != null)
                        {
                            SelectedItem = zaz;
                        }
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


        #region Button commands implementation
        public bool BtnOkCanExecute()
        {
            // OK needs a selected record whose ID is zero or more.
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
            // Edit is also blocked when the record has BlokadaEdycji set.
            return SelectedItem != null && SelectedItem.ID >= 0 && SelectedItem.BlokadaEdycji == false;
        }

        public void BtnEditPostExecute()
        {
        }

        public bool BtnDeleteCanExecute()
        {
            // Delete is also blocked when the record has BlokadaUsuwania set.
            return SelectedItem != null && SelectedItem.ID >= 0 && SelectedItem.BlokadaUsuwania == false;
        }

        public async void BtnDeleteExecute()
        {

            if (SelectedItem == null)
            {
                ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
                return;
            }


            // ShowMessage invokes the handlers synchronously and Result is read right after it
            // returns, so a handler must fill in the answer before returning, for example by
            // showing a modal question.
            DMFormResultEventArgs dialogResult = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
            ShowMessage(dialogResult);


            if (dialogResult.Result == WindowResultEnum.Yes)
            {
                DokTypy entryAfterDelete = null;
                try
                {
                    // Picks the row above the deleted one to select after the reload. If the
                    // selected row is at index 3, the target is index 2; if it is at index 0, the
                    // -1 is raised to 0, which is the deleted row itself.
                    int indexToDelete = PageItems.IndexOf(SelectedItem) - 1;
                    int indexToSelectAfterDelete = Math.Max(indexToDelete, 0);

                    if (indexToSelectAfterDelete >= 0)
                    {
                        entryAfterDelete = PageItems[indexToSelectAfterDelete];
                    }

                }
                catch
                {
                }
                    
                try
                {
                    var result = await SelectedItem.Usun();

                    if (result.HasErrors == false)
                    {
                        // The message is built before SelectedItem is cleared, because it reads
                        // the record being deleted.
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
                        SelectedItem = null;
                        // The reload is awaited and gets the neighbour found above, which LoadData
                        // matches by Equals.
                        await LoadData(entryAfterDelete);
                    }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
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

        /// <summary>
        /// Reloads and tries to keep the current row selected through the Equals match in LoadData.
        /// </summary>
        public async void BtnRefreshExecute()
        {
            await LoadData(this.SelectedItem);
        }
        #endregion

    }
}
