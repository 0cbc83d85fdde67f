/*
 * Backs an add-or-edit dialog for a DokDokumenty record. Each field has a bindable property and a
 * Mod flag, and every change to a field is validated at once; saving goes through Dodaj or Zmien.
 * The host calls SetModifiedObject, which loads the type and category lookup lists, copies the
 * given object into the fields (null means a new record), then applies the FiltrTypID and
 * FiltrKategoriaID presets. OK validates every field, builds a fresh DokDokumenty, saves it and
 * reports the outcome through DMResultEvent; GetNewObject then returns the saved result. Changing
 * TypID reloads the category list for that type, and a shared counter keeps Loading true while any
 * load is in progress.
 */
using System;
using System.Windows;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Input;
using Infra.KlasyBazowe;
using Infra.Helpers;
using Infra.Events;
using Infra.Enums;
using Infra.Interfejsy;
using System.Runtime.CompilerServices;
using Infra.StandardForms;

using Infra.DB;
using System.Collections.ObjectModel;
using Infra.UI.Bindings;

namespace GarmeTor.Obszary.Dokumenty
{
  /// <summary>
  /// Field setters share one pattern: store the value, raise change for the matching Mod flag, call
  /// Validate (CallerMemberName supplies the property name), and make OK and Cancel re-query
  /// CanExecute.
  /// </summary>
  public class DokDokumentyDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
  {
     //Filtr
    private Int32? _FiltrTypID;
    /// <summary>
    /// Set by the caller before SetModifiedObject; when non-null it overrides the loaded TypID
    /// there and sets ModTypID to false.
    /// </summary>
    public Int32? FiltrTypID
    {
      get { return _FiltrTypID; }
      set { SetProperty(ref _FiltrTypID, value); }
    }

    private Int32? _FiltrKategoriaID;
    /// <summary>
    /// Set by the caller before SetModifiedObject; when non-null it overrides the loaded
    /// KategoriaID there and sets ModKategoriaID to false.
    /// </summary>
    public Int32? FiltrKategoriaID
    {
      get { return _FiltrKategoriaID; }
      set { SetProperty(ref _FiltrKategoriaID, value); }
    }

    private Int32 _OldID;
    /// <summary>
    /// ID of the object as it was loaded, captured in the ModifiedObject setter before ID is
    /// assigned; btnOKExecute passes it to Zmien.
    /// </summary>
    public Int32 OldID
    {
      get { return _OldID; }
      set { SetProperty(ref _OldID, value); }
    }

    #region ID
    private Int32 _ID;
    public Int32 ID
    {
      get { return _ID; }
      set
      {
        // Validate here runs with "ID", which has no case in the switch, so it only clears earlier
        // errors stored under that name.
        SetProperty(ref _ID, value);
        OnPropertyChanged("ModID");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
      }
    }

    private Boolean _ModID = true;
    public Boolean ModID
    {
      get { return _ModID; }
      set { SetProperty(ref _ModID, value); }
    }
    #endregion

    #region TypID
    private Int32? _TypID;
    public Int32? TypID
    {
      get { return _TypID; }
      set
      {
        SetProperty(ref _TypID, value);
        OnPropertyChanged("ModTypID");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
        // This reloads the category list filtered by the new type. The setter does not await it,
        // so it returns before the list arrives. LoadKategoriaIDDokKategorie(null) then resets
        // KategoriaID to null when it is not among the new type's categories, so changing the
        // type clears the chosen category, and a category of this type set meanwhile stays.
        WyznaczKategoriaID();
        ((CommandBase)this.KategoriaIDHelpCommand).RaiseCanExecuteChanged();
       }
    }

    /// <summary>
    /// TypIDHelpCanExecute returns this flag, which is why its setter makes TypIDHelpCommand
    /// re-query.
    /// </summary>
    private Boolean _ModTypID = true;
    public Boolean ModTypID
    {
      get { return _ModTypID; }
      set
      {
        SetProperty(ref _ModTypID, value);
        ((CommandBase)this.TypIDHelpCommand).RaiseCanExecuteChanged();
     }
    }

    private ObservableCollection<DokTypy> _TypIDDokTypyCollection = new ObservableCollection<DokTypy>();
    public ObservableCollection<DokTypy> TypIDDokTypyCollection
    {
      get { return _TypIDDokTypyCollection; }
      set
      {
        SetProperty(ref _TypIDDokTypyCollection, value);
        OnPropertyChanged("ModTypID");
      }
    }

    private DokTypy _SelectedTypIDDokTypy;
    public DokTypy SelectedTypIDDokTypy
    {
      get { return _SelectedTypIDDokTypy; }
      set
      {
        // A null selection leaves TypID as it is; a non-null one goes through the TypID setter, so
        // choosing a type also reloads the categories.
        SetProperty(ref _SelectedTypIDDokTypy, value);
        if (_SelectedTypIDDokTypy != null)
        {
          TypID = _SelectedTypIDDokTypy.ID;
        }
      }
    }
    /// <summary>
    /// Returns true even when the fetch fails; in that case an error toast is shown and the list is
    /// left empty. On success TypID is set to the argument only when it differs, so passing null
    /// clears a chosen type, and the TypID setter then clears the category list too.
    /// </summary>
    public async Task<Boolean> LoadTypIDDokTypy(Int32? _TypID)
    {
      // Blokuj dostęp do Views
      Loading = true;

      // Pobierz dane
      var resWszystko = await DokTypy.DajWszystko();
      if (resWszystko.HasErrors)
      {
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(resWszystko.CombinedErrorMessage));
        TypIDDokTypyCollection = new ObservableCollection<DokTypy>();
      }
      else
      {
        var wszystko = resWszystko.Value;
        TypIDDokTypyCollection = new ObservableCollection<DokTypy>(wszystko);
        // Ustal wybrany element
        if (TypID != _TypID)
          TypID = _TypID;
      }

      // Odblokowanie Views
      Loading = false;
      return true;
    }
    #endregion

    #region KategoriaID
    private Int32? _KategoriaID;
    public Int32? KategoriaID
    {
      get { return _KategoriaID; }
      set
      {
        SetProperty(ref _KategoriaID, value);
        OnPropertyChanged("ModKategoriaID");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
       }
    }

    private Boolean _ModKategoriaID = true;
    public Boolean ModKategoriaID
    {
      get
      {
        // With no type chosen this returns false whatever the stored flag holds, so
        // KategoriaIDHelpCanExecute also stays false until a type exists.
        if (TypID == null) // Gdy brak typu
          return false;
        return _ModKategoriaID;
      }
      set
      {
        SetProperty(ref _ModKategoriaID, value);
        ((CommandBase)this.KategoriaIDHelpCommand).RaiseCanExecuteChanged();
     }
    }

    private ObservableCollection<DokKategorie> _KategoriaIDDokKategorieCollection = new ObservableCollection<DokKategorie>();
    public ObservableCollection<DokKategorie> KategoriaIDDokKategorieCollection
    {
      get { return _KategoriaIDDokKategorieCollection; }
      set
      {
        SetProperty(ref _KategoriaIDDokKategorieCollection, value);
        OnPropertyChanged("ModKategoriaID");
      }
    }

    private DokKategorie _SelectedKategoriaIDDokKategorie;
    public DokKategorie SelectedKategoriaIDDokKategorie
    {
      get { return _SelectedKategoriaIDDokKategorie; }
      set
      {
        SetProperty(ref _SelectedKategoriaIDDokKategorie, value);
        // A null selection does not clear KategoriaID; only a non-null one is copied into it.
        if (_SelectedKategoriaIDDokKategorie != null)
        {
          KategoriaID = _SelectedKategoriaIDDokKategorie.ID;
        }
      }
    }
    /// <summary>
    /// The categories are filtered by the current TypID property; the argument only names the
    /// category to select once the list arrives. Like the type loader, this returns true even on a
    /// failed fetch, which leaves an empty list.
    /// </summary>
    public async Task<Boolean> LoadKategoriaIDDokKategorie(Int32? _KategoriaID)
    {
      // Blokuj dostęp do Views
      Loading = true;

      // Pobierz dane
      var resWszystko = await DokKategorie.DajWszystkoFilterByTypID(TypID);
      if (resWszystko.HasErrors)
      {
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(resWszystko.CombinedErrorMessage));
        KategoriaIDDokKategorieCollection = new ObservableCollection<DokKategorie>();
      }
      else
      {
        var wszystko = resWszystko.Value;
        KategoriaIDDokKategorieCollection = new ObservableCollection<DokKategorie>(wszystko);
        // Ustal wybrany element
        if (KategoriaID != _KategoriaID && (_KategoriaID != null || !wszystko.Any(k => k.ID == KategoriaID)))
          KategoriaID = _KategoriaID;
      }

      // Odblokowanie Views
      Loading = false;
      return true;
    }
    /// <summary>
    /// This is async void, so callers cannot await it or catch its exceptions. Without a type, the
    /// list is set to null rather than emptied, along with the selection and KategoriaID.
    /// </summary>
    private async void WyznaczKategoriaID()
    {
      if (TypID == null)
      {
        SelectedKategoriaIDDokKategorie = null;
        KategoriaIDDokKategorieCollection = null;
        KategoriaID = null;
      }
      else
      {
        // Pobierz wszystkie dane
        await LoadKategoriaIDDokKategorie(null);
      }
      // Raised after the load finishes so bindings re-read ModKategoriaID, whose getter depends on
      // TypID.
      OnPropertyChanged("ModKategoriaID");
    }
    #endregion

    #region Nazwa
    private String _Nazwa = String.Empty;
    public String Nazwa
    {
      get { return _Nazwa; }
      set
      {
        SetProperty(ref _Nazwa, value);
        OnPropertyChanged("ModNazwa");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
       }
    }

    private Boolean _ModNazwa = true;
    public Boolean ModNazwa
    {
      get { return _ModNazwa; }
      set { SetProperty(ref _ModNazwa, value); }
    }
    /// <summary>
    /// Maximum length taken from the DokDokumenty model, for the view to bind to; it is not checked
    /// in Validate.
    /// </summary>
    public Int32 LengthNazwa { get { return DokDokumenty.LengthNazwa; } }
    #endregion

    #region NazwaPliku
    private String _NazwaPliku = String.Empty;
    public String NazwaPliku
    {
      get { return _NazwaPliku; }
      set
      {
        SetProperty(ref _NazwaPliku, value);
        OnPropertyChanged("ModNazwaPliku");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
       }
    }

    private Boolean _ModNazwaPliku = true;
    public Boolean ModNazwaPliku
    {
      get { return _ModNazwaPliku; }
      set { SetProperty(ref _ModNazwaPliku, value); }
    }
    public Int32 LengthNazwaPliku { get { return DokDokumenty.LengthNazwaPliku; } }
    #endregion

    #region Folder
    private String _Folder = String.Empty;
    public String Folder
    {
      get { return _Folder; }
      set
      {
        SetProperty(ref _Folder, value);
        OnPropertyChanged("ModFolder");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
       }
    }

    private Boolean _ModFolder = true;
    public Boolean ModFolder
    {
      get { return _ModFolder; }
      set { SetProperty(ref _ModFolder, value); }
    }
    public Int32 LengthFolder { get { return DokDokumenty.LengthFolder; } }
    #endregion

    #region DataDokumentu
    /// <summary>
    /// DateTime.MinValue marks a date not yet given; Validate treats any value at or below it as an
    /// empty field.
    /// </summary>
    private DateTime _DataDokumentu = DateTime.MinValue;
    public DateTime DataDokumentu
    {
      get { return _DataDokumentu; }
      set
      {
        SetProperty(ref _DataDokumentu, value);
        OnPropertyChanged("ModDataDokumentu");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
       }
    }

    private Boolean _ModDataDokumentu = true;
    public Boolean ModDataDokumentu
    {
      get { return _ModDataDokumentu; }
      set { SetProperty(ref _ModDataDokumentu, value); }
    }
    #endregion

    #region BlokadaUsuniecia
    private Boolean _BlokadaUsuniecia;
    public Boolean BlokadaUsuniecia
    {
      get { return _BlokadaUsuniecia; }
      set
      {
        SetProperty(ref _BlokadaUsuniecia, value);
        OnPropertyChanged("ModBlokadaUsuniecia");
        // Validacja
        Validate();
        ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
        ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
       }
    }

    private Boolean _ModBlokadaUsuniecia = true;
    public Boolean ModBlokadaUsuniecia
    {
      get { return _ModBlokadaUsuniecia; }
      set { SetProperty(ref _ModBlokadaUsuniecia, value); }
    }
    #endregion

    /// <summary>
    /// Counter of loads in progress. Each true increments it and each false decrements it, so
    /// nested calls keep Loading true until the outermost one ends; for example, SetModifiedObject
    /// plus one loader gives 2, then 1, then 0.
    /// </summary>
    private Int32 _Loading;
    public Boolean Loading
    {
      get { return (_Loading > 0) ? true : false; }
      set
      {
        if (value)
          Interlocked.Increment(ref _Loading);
        else
          Interlocked.Decrement(ref _Loading);
        OnPropertyChanged("Loading");
      }
    }
    #region Support for ObjectDetailWindow

    public event DMFormResultDelegate DMResultEvent;
    public void ShowMessage(DMFormResultEventArgs args)
    {
      // The handler is copied to a local first so a handler removed between the null check and the
      // call cannot cause a null invocation.
      var e = DMResultEvent;
      if (e != null) e(args);
    }

    // POBIERANIE ZWIĄZANE Z VIEW
    private DokDokumenty _ModifiedObject;
    public DokDokumenty ModifiedObject
    {
      get { return _ModifiedObject; }
      set
      {
        SetProperty(ref _ModifiedObject, value);
        // Setting ModifiedObject to null leaves every field as it was.
        if (value != null)
        {
          // OldID is taken before ID is assigned, so it keeps the key of the loaded record.
          OldID = ModifiedObject.ID;
          ID = ModifiedObject.ID;
          // ID, NazwaPliku and Folder get false flags for a loaded object; the other flags are set
          // back to true.
          ModID = false;
          // TypID is assigned before KategoriaID. The TypID setter starts a category reload with
          // null, and that reload keeps the category assigned next if it is in the new list.
          TypID = ModifiedObject.TypID;
          ModTypID = true;
          KategoriaID = ModifiedObject.KategoriaID;
          ModKategoriaID = true;
          Nazwa = ModifiedObject.Nazwa;
          ModNazwa = true;
          NazwaPliku = ModifiedObject.NazwaPliku;
          ModNazwaPliku = false;
          Folder = ModifiedObject.Folder;
          ModFolder = false;
          DataDokumentu = ModifiedObject.DataDokumentu;
          ModDataDokumentu = true;
          BlokadaUsuniecia = ModifiedObject.BlokadaUsuniecia;
          ModBlokadaUsuniecia = true;
        }
      }
    }

    public ICommand BtnOKCommand
    {
      get;
      protected set;
    }

    public ICommand BtnAnulujCommand
    {
      get;
      protected set;
    }
    public ICommand KategoriaIDHelpCommand
    {
      get;
      protected set;
    }
    public ICommand TypIDHelpCommand
    {
      get;
      protected set;
    }
    #endregion

    /// <summary>
    /// The help commands get only a CanExecute delegate, read from ModKategoriaID and ModTypID.
    /// </summary>
    public DokDokumentyDMViewModel()
    {
      BtnOKCommand = new ButtonCommandNoParams(this.btnOKExecute, this.btnOKCanExecute);
      BtnAnulujCommand = new ButtonCommandNoParams(this.btnAnulujExecute, this.btnAnulujCanExecute);
      KategoriaIDHelpCommand = new NavigationCommand(this.KategoriaIDHelpCanExecute);

      TypIDHelpCommand = new NavigationCommand(this.TypIDHelpCanExecute);

    }

    //OBSŁUGA VIEWS
    public async void SetModifiedObject(object obj)
    {
      // This outer increment keeps Loading true between and after the two awaited loads, until the
      // fields and filters are set.
      Loading = true;
      // POBIERANIE SKOJARZONYCH
      await LoadKategoriaIDDokKategorie(null);
      
      // Categories load first, filtered by whatever TypID holds at that point. The type load with
      // null then clears any previous TypID, which also clears the category list, before
      // ModifiedObject fills in the real values.
      await LoadTypIDDokTypy(null);
      
      //-------------------------------------------
      ModifiedObject = obj as DokDokumenty;

      // The presets are applied after the object is copied, so they take priority over its TypID
      // and KategoriaID.
      if (FiltrTypID != null)
      {
        TypID = FiltrTypID;
        ModTypID = false;
      }

      if (FiltrKategoriaID != null)
      {
        KategoriaID = FiltrKategoriaID;
        ModKategoriaID = false;
      }

      Loading = false;
    }

    //POBIERANIE I ZAPISYWANIE DANYCH
    DokDokumenty newObject;
    /// <summary>
    /// Returns null until btnOKExecute saves successfully; a validation failure sets it back to
    /// null, but a failed save leaves the previous value.
    /// </summary>
    public object GetNewObject()
    {
      return this.newObject;
    }

    //OBSŁUGA BUTTONS COMMAND
    public Boolean btnOKCanExecute()
    {
      // Always true, so the RaiseCanExecuteChanged calls in the setters never disable OK; errors
      // are caught inside btnOKExecute instead.
      return true;
    }

    public Boolean btnAnulujCanExecute()
    {
      return true;
    }

    public Boolean KategoriaIDHelpCanExecute()
    {
      return this.ModKategoriaID;
    }

    public Boolean TypIDHelpCanExecute()
    {
      return this.ModTypID;
    }

    /// <summary>
    /// This is async void, driven by the button. It runs full validation first, so fields the user
    /// never touched are still checked; only an error-free form is saved.
    /// </summary>
    public async void btnOKExecute()
    {
      // Validacja okna
      ValidateWindow();
      
      // Wykonaj zapis jeśli wszystkie pola zwalidowane
      if (!HasErrors)
      {
        //Dodatkowe zapytanie walidacyjne
        String komunikat = "";

        if (komunikat != "")
        {
          ShowMessage(DMFormResultEventArgs.GeneralErrorToast(komunikat));
          return;
        }

        // A new model object is built from the form fields rather than editing ModifiedObject, so
        // the loaded object is left as it was.
        DokDokumenty dokumenty = new DokDokumenty();

        Result<DokDokumenty> result = null;

        dokumenty.ID = this.ID;
        
        dokumenty.TypID = this.TypID;
        
        dokumenty.KategoriaID = this.KategoriaID;
        
        dokumenty.Nazwa = this.Nazwa;
        
        dokumenty.NazwaPliku = this.NazwaPliku;
        
        dokumenty.Folder = this.Folder;
        
        dokumenty.DataDokumentu = this.DataDokumentu;
        
        dokumenty.BlokadaUsuniecia = this.BlokadaUsuniecia;

        // The record is stamped with the current application login and the local time at the
        // moment OK is pressed.
        dokumenty.Oper = Aplikacja.App.Login;
        dokumenty.DataCzas = DateTime.Now;

        // A non-null ModifiedObject selects an update; otherwise the record is inserted.
        if (ModifiedObject != null)
        {
          // EDYCJA
          try
          {
            // Zmien receives the ID captured at load time, so the update addresses the loaded
            // record even though ID is read from the form.
            result = await dokumenty.Zmien(_OldID);
            if (!result.HasErrors)
            {
              // Przekaż nowy obiekt
              dokumenty = result.Value;
              // The object returned by the save, not the one built here, is what GetNewObject
              // hands back.
              newObject = dokumenty;
              // Wyślij komunikat
              ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(dokumenty)));
            }
            else
            {
              // Save errors and exceptions are shown as a message box, while validation errors use
              // a toast; in both failure paths here newObject keeps its previous value.
              ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
            }
          }
          catch (Exception ex)
          {
            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
          }
        }
        else
        {
          // DODAWANIE
          try
          {
            result = await dokumenty.Dodaj();
            if (!result.HasErrors)
            {
              // Przekaż nowy obiekt
              dokumenty = result.Value;
              newObject = dokumenty;
              // Wyślij komunikat
              ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(dokumenty)));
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
      else
      {
        // Wyślij komunikat, jeśli są błędy Validacji okna
        // Wyczyść ModifiedObject
        this.newObject=null;
        // No save is attempted; only the generic form-error toast is shown, and the per-field
        // errors remain for the view to display.
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
      }
    }

    /// <summary>
    /// Raises a Canceled result directly through DMResultEvent, without validation or any save.
    /// </summary>
    public void btnAnulujExecute()
    {
      String komunikat = "";

      if (komunikat != "")
      {
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(komunikat));
      }
      else
        DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Canceled, MessageBoxTypeEnum.Cancel, MessageTypeEnum.Info, ""));
    }

    // Validation implementation 
    public void Validate([CallerMemberName] String propertyName = "")
    {
      // Errors for this property are cleared first, so each call replaces the earlier result
      // instead of adding to it.
      ClearErrors(propertyName);

      String message = "";

      switch (propertyName)
      {
        case "TypID":
          // Both null and non-positive ids count as an empty field, so 0 fails the same way an
          // unset type does.
          if (this.TypID == null || this.TypID <= 0)
          {
            AddError("TypID", "Proszę wypełnić pole");
          }
          else
          {
            message = "";
            if (message != "")
              AddError("TypID", message);
          }
          break;

        case "KategoriaID":
          if (this.KategoriaID == null || this.KategoriaID <= 0)
          {
            AddError("KategoriaID", "Proszę wypełnić pole");
          }
          else
          {
            message = "";
            if (message != "")
              AddError("KategoriaID", message);
          }
          break;

        case "Nazwa":
          // Sprawdzenie czy dane nie są puste
          if (String.IsNullOrEmpty(Nazwa))
          {
            // Returns straight away, so for an empty name only this one error is recorded.
            AddError("Nazwa", "Proszę wypełnić pole");
            return;
          }
          
          message = "";
          if (message != "")
            AddError("Nazwa", message);
          break;

        // These three cases add no error, so for them Validate only removes errors stored earlier
        // under the name.
        case "NazwaPliku":
          message = "";
          if (message != "")
            AddError("NazwaPliku", message);
          break;

        case "Folder":
          message = "";
          if (message != "")
            AddError("Folder", message);
          break;

        case "DataDokumentu":
          // Sprawdzenie czy dane nie są puste
          if (DataDokumentu <= DateTime.MinValue)
          {
            AddError("DataDokumentu", "Proszę wypełnić pole");
            // Returns straight away, so a missing date records only this one error.
            return;
          }
          
          message = "";
          if (message != "")
            AddError("DataDokumentu", message);
          break;

        case "BlokadaUsuniecia":
          message = "";
          if (message != "")
            AddError("BlokadaUsuniecia", message);
          break;

        // Names with no case, such as "ID", only have their errors cleared.
        default:
          break;
      }
    }
  
    /// <summary>
    /// Calls each field's case by name, so errors show for every field at once; btnOKExecute checks
    /// HasErrors right after this.
    /// </summary>
    public void ValidateWindow()
    {
      Validate("TypID");
      Validate("KategoriaID");
      Validate("Nazwa");
      Validate("NazwaPliku");
      Validate("Folder");
      Validate("DataDokumentu");
      Validate("BlokadaUsuniecia");
    }
  }
}
