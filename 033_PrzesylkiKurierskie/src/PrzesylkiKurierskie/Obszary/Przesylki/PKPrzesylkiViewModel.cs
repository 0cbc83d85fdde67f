/*
 * Loads courier shipments into a bindable list and drives its add, edit, delete, refresh and OK
 * buttons. LoadData fetches either all shipments or only those of FiltrKurierID, replaces
 * PageItems with a new collection and can reselect a row equal to the object it is given. Every
 * change of SelectedItem re-evaluates the commands, whose CanExecute methods depend on it. Delete
 * asks a question through DMResultEvent, deletes, then reloads with a neighbouring row selected.
 * LoadWezwijKurieraProtokolCollection works on whatever PageItems holds, so it belongs after
 * LoadData has finished.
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
  /// <summary>
  /// Lista przesyłek (PKPrzesylkiView); z FiltrKurierID tylko przesyłki tego kuriera. Dla panelu dokumentów
  /// kuriera zbiera protokoły przekazania, do których można wezwać kuriera.
  /// </summary>
  public class PKPrzesylkiViewModel : ObservableObject, ILoadData, IKomunikatyWindow
  {
    private ObservableCollection<PKPrzesylki> _PageItems = new ObservableCollection<PKPrzesylki>();

    /// <summary>
    /// Only LoadData reads this filter, and the setter does not call LoadData, so a new value takes
    /// effect at the next load.
    /// </summary>
    private int? _FiltrKurierID;
    public int? FiltrKurierID
    {
      get => _FiltrKurierID;
      set => SetProperty(ref _FiltrKurierID, value);
    }

    private ObservableCollection<PrzesylkiKurierskie.Integracje.DPDWezwijKurieraProtocol> _WezwijKurieraProtokolCollection = new ObservableCollection<PrzesylkiKurierskie.Integracje.DPDWezwijKurieraProtocol>();
    public ObservableCollection<PrzesylkiKurierskie.Integracje.DPDWezwijKurieraProtocol> WezwijKurieraProtokolCollection
    {
      get => _WezwijKurieraProtokolCollection;
      set => SetProperty(ref _WezwijKurieraProtokolCollection, value);
    }

    /// <summary>
    /// Protokoły przekazania pobrane, a kurier do nich jeszcze nie wezwany: przesyłki listy zgrupowane po
    /// numerze protokołu (DPD.ZamowKuriera dostaje je jako DPDWezwijKurieraProtocol).
    /// </summary>
    public void LoadWezwijKurieraProtokolCollection()
    {
      // Example: loaded shipments with KurierProtokol "A", "A" and "B" that all have
      // ProtokolPobrany set and KurierWezwany clear give two entries: "A" with two shipments and
      // "B" with one. The collection is replaced, not cleared, so bindings see a property change.
      WezwijKurieraProtokolCollection = new ObservableCollection<PrzesylkiKurierskie.Integracje.DPDWezwijKurieraProtocol>(
        PageItems.Where(p => p.ProtokolPobrany && !p.KurierWezwany && !string.IsNullOrEmpty(p.KurierProtokol))
          .GroupBy(p => p.KurierProtokol)
          .Select(g => new PrzesylkiKurierskie.Integracje.DPDWezwijKurieraProtocol { Protokol = g.Key, Przesylki = g.ToArray() }));
    }

    public PKPrzesylkiViewModel()
    {
      BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
      BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
      BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
      BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
      BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
    }

    public ObservableCollection<PKPrzesylki> PageItems
    {
      get => _PageItems;
      set
      {
        // HasData is derived from PageItems, so it is raised here. Adding to the existing
        // collection would not refresh it, which is why every load assigns a new collection.
        SetProperty(ref _PageItems, value);
        OnPropertyChanged(nameof(HasData));
      }
    }

    PKPrzesylki _selectedItem;
    public PKPrzesylki SelectedItem
    {
      get => _selectedItem;
      set
      {
        // Each button's CanExecute looks at SelectedItem, so the buttons are re-queried after
        // every selection change.
        SetProperty(ref _selectedItem, value);
        (BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
        (BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
        (BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
        (BtnOkCommand as CommandBase).RaiseCanExecuteChanged();
      }
    }

    /// <summary>
    /// Counts loads still running: true increments and false decrements. Example: two overlapping
    /// loads give 2, the first to finish leaves 1, and Loading stays true until the second ends.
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
      // Clearing the selection first disables edit, delete and OK while data is loading.
      SelectedItem = null;

      Result<IEnumerable<PKPrzesylki>> result = null;
      IEnumerable<PKPrzesylki> items = null;
      // Bez filtra kuriera wszystkie przesyłki.
      if (FiltrKurierID != null)
        result = await PKPrzesylki.DajWszystkoFilterByKurierID(FiltrKurierID, null);
      else
        result = await PKPrzesylki.DajWszystko(null);
      // On failure the list is emptied, so HasData turns false instead of showing stale rows.
      if (result.HasErrors)
      {
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(result.CombinedErrorMessage));
        PageItems = new ObservableCollection<PKPrzesylki>();
      }
      else
      {
        items = result.Value;
        PageItems = new ObservableCollection<PKPrzesylki>(items);

        if (zaznaczPozycje != null)
        {
          try
          {
            // Matches by PKPrzesylki.Equals against the freshly loaded instances. An exception in
            // the comparison is swallowed and simply leaves nothing selected.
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
      // ShowMessage returns nothing, and wynik.Result is read on the next lines, so the
      // DMResultEvent handler must set the answer before it returns.
      var wynik = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
      ShowMessage(wynik);
      if (wynik.Result == WindowResultEnum.Yes)
      {
        // Znajdz element przed zaznaczonym
        PKPrzesylki previtem = null;
        try
        {
          // The row above the deleted one; deleting the first row reselects the row after it.
          // If there is no such row, the indexer throws and previtem stays null.
          var delIndex = PageItems.IndexOf(SelectedItem);
          // Example: deleting index 3 picks index 2, and deleting index 0 picks index 1. If the
          // selection is not found (-1), prevIndex becomes 0 and the first row is picked.
          var prevIndex = delIndex > 0 ? delIndex - 1 : delIndex + 1;
          if (prevIndex >= 0) previtem = PageItems[prevIndex];
        }
        catch { }

        try
        {
          var result = await SelectedItem.Usun(null);
          if (!result.HasErrors)
          {
            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));
            // The row picked above is passed to LoadData, which selects its equal among the
            // reloaded rows.
            SelectedItem = null;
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
      // Passing the current selection keeps the same row selected after the reload, provided it
      // still exists.
      await LoadData(SelectedItem);
    }

    public ICommand BtnAddCommand { get; protected set; }
    public ICommand BtnEditCommand { get; protected set; }
    public ICommand BtnDeleteCommand { get; protected set; }
    public ICommand BtnRefreshCommand { get; protected set; }
    public ICommand BtnOkCommand { get; protected set; }

    public event DMFormResultDelegate DMResultEvent;
    /// <summary>
    /// With no subscriber, messages and questions are silently dropped.
    /// </summary>
    public void ShowMessage(DMFormResultEventArgs args)
    {
      DMResultEvent?.Invoke(args);
    }
  }
}
