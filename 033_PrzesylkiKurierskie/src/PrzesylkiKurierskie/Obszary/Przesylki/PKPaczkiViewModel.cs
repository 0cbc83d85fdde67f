/*
 * Lists PKPaczki rows, optionally narrowed to one FiltrPrzesylkaID, for a screen with add, edit,
 * delete, refresh and OK buttons. LoadData fetches the rows through
 * PKPaczki.DajWszystkoFilterByParameterList, replaces PageItems as a whole and can reselect a
 * given item; delete and refresh both end by calling LoadData. Changing SelectedItem re-queries
 * the buttons that depend on it. Errors, toasts and the delete question all leave through
 * ShowMessage as DMResultEvent, so a window must subscribe for any of them to appear.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Infra.KlasyBazowe;
using Infra.Events;
using Infra.Interfejsy;
using Infra.Helpers;
using Infra.Enums;

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
  public class PKPaczkiViewModel : ObservableObject, ILoadData, IKomunikatyWindow
  {
    private ObservableCollection<PKPaczki> _PageItems = new ObservableCollection<PKPaczki>();

    private int _FiltrPrzesylkaID;
    /// <summary>
    /// Zero means no filter: LoadData adds the PrzesylkaID = condition only when this is nonzero.
    /// </summary>
    public int FiltrPrzesylkaID
    {
      get => _FiltrPrzesylkaID;
      set => SetProperty(ref _FiltrPrzesylkaID, value);
    }

    public PKPaczkiViewModel()
    {
      BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
      BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
      BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
      BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
      BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
    }

    public ObservableCollection<PKPaczki> PageItems
    {
      get => _PageItems;
      set
      {
        // HasData is re-announced only when the collection is replaced, which is how LoadData
        // updates the list.
        SetProperty(ref _PageItems, value);
        OnPropertyChanged(nameof(HasData));
      }
    }

    PKPaczki _selectedItem;
    public PKPaczki SelectedItem
    {
      get => _selectedItem;
      set
      {
        // Add, edit, delete and OK are re-queried after every selection change; refresh is not, as
        // it is always enabled.
        SetProperty(ref _selectedItem, value);
        (BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
        (BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
        (BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
        (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
      }
    }

    /// <summary>
    /// A counter rather than a flag, so overlapping loads keep Loading true until each one ends:
    /// two loads start (2), one finishes (1), still loading.
    /// </summary>
    int _Loading;
    public bool Loading
    {
      get => _Loading > 0;
      set
      {
        if (value) System.Threading.Interlocked.Increment(ref _Loading);
        else System.Threading.Interlocked.Decrement(ref _Loading);
        OnPropertyChanged(nameof(Loading));
      }
    }

    public bool HasData => PageItems.Any();

    public async Task LoadData(object zaznaczPozycje)
    {
      Loading = true;
      // Clearing the selection first disables edit, delete and OK while rows are being fetched.
      SelectedItem = null;

      Result<IEnumerable<PKPaczki>> result = null;
      IEnumerable<PKPaczki> items = null;
      List<FilterParameter> filtry = null;

      // filtry stays null when no filter is set, and is passed to the fetch as null.
      if (FiltrPrzesylkaID != 0)
      {
        if (filtry == null) filtry = new List<FilterParameter>();
        filtry.Add(
          new FilterParameter
          {
            Operator = "="
            ,
            ParameterName = "PrzesylkaID"
            ,
            Value = FiltrPrzesylkaID
          }
        );
      }

      result = await PKPaczki.DajWszystkoFilterByParameterList(filtry, null);

      if (result.HasErrors)
      {
        // On error the list is emptied, so HasData turns false.
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(result.CombinedErrorMessage));
        PageItems = new ObservableCollection<PKPaczki>();
      }
      else
      {
        items = result.Value;
        PageItems = new ObservableCollection<PKPaczki>(items);

        if (zaznaczPozycje != null)
        {
          try
          {
            // Matching relies on PKPaczki.Equals against the passed object; any exception from it
            // is swallowed and the list is left unselected.
            var selecteditem = PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
            if (selecteditem != null) SelectedItem = selecteditem;
          }
          catch { }
        }
      }

      Loading = false;
    }

    public bool BtnOkCanExecute()
    {
      // A row can be confirmed only when one is selected and its ID is zero or more.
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
    public async void BtnDeleteExecute()
    {
      if (SelectedItem == null)
      {
        ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
        return;
      }
      // ShowMessage runs handlers synchronously, so the handler must set wynik.Result before
      // returning; it is read right after.
      var wynik = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
      ShowMessage(wynik);
      if (wynik.Result == WindowResultEnum.Yes)
      {
        // Znajdz element przed zaznaczonym
        PKPaczki previtem = null;
        try
        {
          // The row above the deleted one; deleting the first row reselects the row after it.
          // If there is no such row, the indexer throws and previtem stays null.
          var delIndex = PageItems.IndexOf(SelectedItem);
          // For example, deleting index 3 picks index 2, deleting index 0 picks index 1.
          var prevIndex = delIndex > 0 ? delIndex - 1 : delIndex + 1;
          if (prevIndex >= 0) previtem = PageItems[prevIndex];
        }
        catch { }

        try
        {
          var result = await SelectedItem.Usun(null);
          if (!result.HasErrors)
          {
            // The message is built from SelectedItem before it is cleared on the next line.
            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
            SelectedItem = null;
            // The neighbour found above is passed in so that the reloaded list reselects it.
            await LoadData(previtem);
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
    public async void BtnRefreshExecute()
    {
      // The current selection is captured as the argument before LoadData clears it, so the same
      // row is reselected if it is still present.
      await LoadData(SelectedItem);
    }

    public ICommand BtnAddCommand { get; protected set; }
    public ICommand BtnEditCommand { get; protected set; }
    public ICommand BtnDeleteCommand { get; protected set; }
    public ICommand BtnRefreshCommand { get; protected set; }
    public ICommand BtnOkCommand { get; protected set; }

    public event DMFormResultDelegate DMResultEvent;
    public void ShowMessage(DMFormResultEventArgs args)
    {
      // With no subscriber, every message, including the delete question, is dropped.
      DMResultEvent?.Invoke(args);
    }
  }
}
