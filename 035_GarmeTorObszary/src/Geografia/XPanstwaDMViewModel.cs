/*
 * Backs an add-or-edit dialog for one XPanstwa record. Each editable column is mirrored by a
 * bindable property plus a Mod flag, and every data setter re-validates that one property and
 * makes the OK and Cancel commands re-query. SetModifiedObject first fills the currency list, then
 * either copies an existing record into the properties or leaves the defaults for a new one. On OK
 * the whole form is validated, a fresh XPanstwa is built from the properties and sent to Zmien
 * when a record was loaded or to Dodaj otherwise, and the saved copy is kept for GetNewObject.
 * Every toast, message box and result leaves through DMResultEvent.
 */
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.ViewModels;
using System;
using System.Threading;
using GarmeTor.Obszary.Waluty;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Infra.Enums;
using System.Windows.Input;

namespace GarmeTor.Obszary.Geografia
{
  public partial class XPanstwaDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
  {
    /// <summary>
    /// Holds the record returned by the last successful save. It is set to null when OK finds form
    /// errors, and a save blocked by the before-save hook or by a failed store call leaves it
    /// unchanged.
    /// </summary>
    private XPanstwa newObject;
    /// <summary>
    /// Carries toasts, message boxes and the Cancel result to the dialog's host; with no subscriber
    /// they are dropped.
    /// </summary>
    public event DMFormResultDelegate DMResultEvent;

		/// <summary>
		/// When true, SetModifiedObject forces Aktywne to true and locks it through ModAktywne;
		/// SetModifiedObject reads it only after loading, so it must be set before that call.
		/// </summary>
		private bool _FiltrAktywne;
		public bool FiltrAktywne
		{
			get { return _FiltrAktywne; }
			set { SetProperty(ref _FiltrAktywne, value); }
		}

    /// <summary>
    /// Key the record had when it was loaded: the ModifiedObject setter fills it and btnOKExecute
    /// passes it to Zmien, so the loaded key is still at hand after the user edits SyKraj.
    /// </summary>
    private string _OldSyKraj = string.Empty;

    public string OldSyKraj 
    {
      get { return _OldSyKraj; }
      set { SetProperty(ref _OldSyKraj, value); }
    }
    
    private string _SyKraj = string.Empty;

    public string SyKraj 
    {
      get { return _SyKraj; }
      // Order inside the setter matters: the value is stored, the Mod flag is re-notified,
      // Validate receives "SyKraj" through CallerMemberName, and only then do the commands
      // re-query, so they see the new error state. Every data setter below follows this pattern.
      set { SetProperty(ref _SyKraj, value); OnPropertyChanged(nameof(ModSyKraj)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    /// <summary>
    /// Mod flags start true and are set back to true for each loaded record; the only place one is
    /// cleared is SetModifiedObject, which clears ModAktywne under FiltrAktywne.
    /// </summary>
    private bool _ModSyKraj = true;

    public bool ModSyKraj
    {
      get { return _ModSyKraj; }
      set { SetProperty(ref _ModSyKraj, value); }
    }

    public int LengthSyKraj
    {
      // The limit comes from XPanstwa's static value, so the form and the entity share one maximum
      // length.
      get { return XPanstwa.LengthSyKraj; }
    }

    private string _NaPL = string.Empty;

    public string NaPL 
    {
      get { return _NaPL; }
      set { SetProperty(ref _NaPL, value); OnPropertyChanged(nameof(ModNaPL)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModNaPL = true;

    public bool ModNaPL
    {
      get { return _ModNaPL; }
      set { SetProperty(ref _ModNaPL, value); }
    }

    public int LengthNaPL
    {
      get { return XPanstwa.LengthNaPL; }
    }

    private string _NaAng = string.Empty;

    public string NaAng 
    {
      get { return _NaAng; }
      set { SetProperty(ref _NaAng, value); OnPropertyChanged(nameof(ModNaAng)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModNaAng = true;

    public bool ModNaAng
    {
      get { return _ModNaAng; }
      set { SetProperty(ref _ModNaAng, value); }
    }

    public int LengthNaAng
    {
      get { return XPanstwa.LengthNaAng; }
    }

    public Tuple<string, string>[] KontynentWartosci
    {
      // Choice list for Kontynent, taken as is from XPanstwa; this class does not interpret the
      // pairs.
      get { return XPanstwa.KontynentWartosci; }
    }

    private string _Kontynent = string.Empty;

    public string Kontynent 
    {
      get { return _Kontynent; }
      set { SetProperty(ref _Kontynent, value); OnPropertyChanged(nameof(ModKontynent)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModKontynent = true;

    public bool ModKontynent
    {
      get { return _ModKontynent; }
      set { SetProperty(ref _ModKontynent, value); }
    }

    public int LengthKontynent
    {
      get { return XPanstwa.LengthKontynent; }
    }

    /// <summary>
    /// Boolean fields have no empty state, so Validate checks them only through their custom hooks.
    /// </summary>
    private bool _CzyUE;

    public bool CzyUE 
    {
      get { return _CzyUE; }
      set { SetProperty(ref _CzyUE, value); OnPropertyChanged(nameof(ModCzyUE)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModCzyUE = true;

    public bool ModCzyUE
    {
      get { return _ModCzyUE; }
      set { SetProperty(ref _ModCzyUE, value); }
    }

    private string _Status = string.Empty;

    public string Status 
    {
      get { return _Status; }
      set { SetProperty(ref _Status, value); OnPropertyChanged(nameof(ModStatus)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModStatus = true;

    public bool ModStatus
    {
      get { return _ModStatus; }
      set { SetProperty(ref _ModStatus, value); }
    }

    public int LengthStatus
    {
      get { return XPanstwa.LengthStatus; }
    }

    /// <summary>
    /// Defaults to true, so a new record starts active unless the user clears it.
    /// </summary>
    private bool _Aktywne = true;

    public bool Aktywne 
    {
      get { return _Aktywne; }
      set { SetProperty(ref _Aktywne, value); OnPropertyChanged(nameof(ModAktywne)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModAktywne = true;

    public bool ModAktywne
    {
      get { return _ModAktywne; }
      set { SetProperty(ref _ModAktywne, value); }
    }

    /// <summary>
    /// One of the three required fields; Validate flags it when null or "".
    /// </summary>
    private string _SyWaluty = string.Empty;

    public string SyWaluty 
    {
      get { return _SyWaluty; }
      set { SetProperty(ref _SyWaluty, value); OnPropertyChanged(nameof(ModSyWaluty)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModSyWaluty = true;

    public bool ModSyWaluty
    {
      get { return _ModSyWaluty; }
      // Also refreshes the currency help command, whose CanExecute returns this flag.
      set { SetProperty(ref _ModSyWaluty, value); (SyWalutyHelpCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    public int LengthSyWaluty
    {
      get { return XPanstwa.LengthSyWaluty; }
    }

    /// <summary>
    /// Currency rows offered for SyWaluty. LoadSyWalutyXWykazWalut replaces the whole collection
    /// rather than editing it, so the setter must raise change notification.
    /// </summary>
    private ObservableCollection<GarmeTor.Obszary.Waluty.XWykazWalut> _SyWalutyXWykazWalutCollection = new ObservableCollection<GarmeTor.Obszary.Waluty.XWykazWalut>();
    public ObservableCollection<GarmeTor.Obszary.Waluty.XWykazWalut> SyWalutyXWykazWalutCollection
    {
        get { return _SyWalutyXWykazWalutCollection; }
        set { SetProperty(ref _SyWalutyXWykazWalutCollection, value); OnPropertyChanged(nameof(ModSyWaluty)); }
    }

    private GarmeTor.Obszary.Waluty.XWykazWalut _SelectedSyWalutyXWykazWalut;
    public GarmeTor.Obszary.Waluty.XWykazWalut SelectedSyWalutyXWykazWalut
    {
        get { return _SelectedSyWalutyXWykazWalut; }
        set
        {
        	SetProperty(ref _SelectedSyWalutyXWykazWalut, value);
            // A null selection leaves SyWaluty unchanged; a non-null one copies its code through
            // the SyWaluty setter, which validates it.
            if (_SelectedSyWalutyXWykazWalut != null)
            {
              SyWaluty = _SelectedSyWalutyXWykazWalut.SyWaluty;
            }
        }
    }
		
    /// <summary>
    /// Holds Loading up while it fetches all currencies and installs a new collection. On failure
    /// it shows a toast and empties the list but still returns true, so callers see errors only
    /// through the toast. On success the argument replaces SyWaluty when they differ;
    /// SetModifiedObject passes null, so an initial "" becomes null and carries the required-field
    /// error until a loaded record overwrites it.
    /// </summary>
    public async System.Threading.Tasks.Task<bool> LoadSyWalutyXWykazWalut(string _SyWaluty)
    {
      Loading = true;
      var r = await XWykazWalut.DajWszystko();
      if (r.HasErrors)
      {
        this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(r.CombinedErrorMessage));  
        SyWalutyXWykazWalutCollection = new ObservableCollection<XWykazWalut>();
      }
      else
      {
        var ret = r.Value;
        SyWalutyXWykazWalutCollection = new ObservableCollection<XWykazWalut>(ret);
        if (SyWaluty != _SyWaluty)
        {
          SyWaluty = _SyWaluty;
        }
      }
      Loading = false;
      return true;
    }

    private bool _WTO;

    public bool WTO 
    {
      get { return _WTO; }
      set { SetProperty(ref _WTO, value); OnPropertyChanged(nameof(ModWTO)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModWTO = true;

    public bool ModWTO
    {
      get { return _ModWTO; }
      set { SetProperty(ref _ModWTO, value); }
    }

    private bool _EFTA;

    public bool EFTA 
    {
      get { return _EFTA; }
      set { SetProperty(ref _EFTA, value); OnPropertyChanged(nameof(ModEFTA)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModEFTA = true;

    public bool ModEFTA
    {
      get { return _ModEFTA; }
      set { SetProperty(ref _ModEFTA, value); }
    }

    private bool _LDC;

    public bool LDC 
    {
      get { return _LDC; }
      set { SetProperty(ref _LDC, value); OnPropertyChanged(nameof(ModLDC)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModLDC = true;

    public bool ModLDC
    {
      get { return _ModLDC; }
      set { SetProperty(ref _ModLDC, value); }
    }

    private bool _DEV;

    public bool DEV 
    {
      get { return _DEV; }
      set { SetProperty(ref _DEV, value); OnPropertyChanged(nameof(ModDEV)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModDEV = true;

    public bool ModDEV
    {
      get { return _ModDEV; }
      set { SetProperty(ref _ModDEV, value); }
    }

    private short _ISO;

    public short ISO 
    {
      get { return _ISO; }
      set { SetProperty(ref _ISO, value); OnPropertyChanged(nameof(ModISO)); Validate(); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); }
    }

    private bool _ModISO = true;

    public bool ModISO
    {
      get { return _ModISO; }
      set { SetProperty(ref _ModISO, value); }
    }

		/// <summary>
		/// A counter rather than a flag: nested operations each add one, so Loading stays true
		/// until the last one ends. Example: SetModifiedObject sets it (1), LoadSyWalutyXWykazWalut
		/// sets it again (2), the load's false gives 1, and only SetModifiedObject's final false
		/// gives 0.
		/// </summary>
		private int _Loading = 0;
		public bool Loading
		{
			get { return _Loading > 0; }
			set
			{
        // Interlocked keeps the count right if calls overlap. The assigned value only picks
        // increment or decrement, so each true must be paired with exactly one false.
        if (value)
          Interlocked.Increment(ref _Loading);
        else
          Interlocked.Decrement(ref _Loading);
				OnPropertyChanged(nameof(Loading));
			}
		}

    private XPanstwa _ModifiedObject;

    public XPanstwa ModifiedObject 
    {
      get { return _ModifiedObject; }
      set 
      { SetProperty(ref _ModifiedObject, value);
        // A null value, as for a new record, skips the copy and keeps whatever the properties
        // already hold. Otherwise each column goes through its setter, so each field is validated
        // and its Mod flag set back to true. OldSyKraj is taken first, so it holds the loaded key
        // before SyKraj changes.
        if (ModifiedObject != null)
        {
          OldSyKraj = ModifiedObject.SyKraj;
          SyKraj = ModifiedObject.SyKraj;
          ModSyKraj = true;
          NaPL = ModifiedObject.NaPL;
          ModNaPL = true;
          NaAng = ModifiedObject.NaAng;
          ModNaAng = true;
          Kontynent = ModifiedObject.Kontynent;
          ModKontynent = true;
          CzyUE = ModifiedObject.CzyUE;
          ModCzyUE = true;
          Status = ModifiedObject.Status;
          ModStatus = true;
          Aktywne = ModifiedObject.Aktywne;
          ModAktywne = true;
          SyWaluty = ModifiedObject.SyWaluty;
          ModSyWaluty = true;
          WTO = ModifiedObject.WTO;
          ModWTO = true;
          EFTA = ModifiedObject.EFTA;
          ModEFTA = true;
          LDC = ModifiedObject.LDC;
          ModLDC = true;
          DEV = ModifiedObject.DEV;
          ModDEV = true;
          ISO = ModifiedObject.ISO;
          ModISO = true;
        }
      }
    }

    /// <summary>
    /// Assigned once in the constructor; the setters are protected, so only derived types can
    /// replace them.
    /// </summary>
    public ICommand BtnOKCommand { get; protected set; }
    public ICommand BtnAnulujCommand { get; protected set; }
    public ICommand SyWalutyHelpCommand { get; protected set; }

    public XPanstwaDMViewModel() : base()
    {
      // The data setters cast these commands to CommandBase to raise CanExecuteChanged, so the
      // command types built here must derive from it.
      BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
      BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
      // Enabled only while ModSyWaluty is true; no execute delegate is given here.
      SyWalutyHelpCommand = new NavigationCommand(SyWalutyHelpCanExecute);
    }

    /// <summary>
    /// Because the method is async void, callers cannot await it and the form may still be loading
    /// when it returns; Loading tells the view. The currency list is filled before ModifiedObject
    /// is assigned, so it already holds its rows when SyWaluty is copied. An argument that is not
    /// an XPanstwa, including null, yields a new-record form.
    /// </summary>
    public async void SetModifiedObject(object obj)
    {
      Loading = true;
      await LoadSyWalutyXWykazWalut(null);
      ModifiedObject = obj as XPanstwa;
      // Runs after the copy so it overrides the record's own Aktywne value.
      if (FiltrAktywne)
      {
        this.Aktywne = FiltrAktywne;
        this.ModAktywne = false;
      }
      Loading = false;
    }

    public void ShowMessage(DMFormResultEventArgs args)
    {
      // The class also calls this for its own toasts, so form errors reach the same subscriber as
      // dialog results.
      DMResultEvent?.Invoke(args);
    }

    public object GetNewObject()
    {
      // Null until a save succeeds.
      return newObject;
    }

    /// <summary>
    /// Both buttons are always enabled, so the RaiseCanExecuteChanged calls in the setters only
    /// make the view re-query; btnOKExecute does the real gating.
    /// </summary>
    public bool btnOKCanExecute()
    {
      return true;
    }

    public bool btnAnulujCanExecute()
    {
      return true;
    }

    public bool SyWalutyHelpCanExecute()
    {
      return ModSyWaluty;    
    }

    /// <summary>
    /// Runs full validation, then the before-save hook, then builds the entity and calls Zmien or
    /// Dodaj. Any stop shows a message and returns without a close result; success sends only a
    /// success toast, and the DMResultEvent subscriber decides what follows.
    /// </summary>
    public async void btnOKExecute()
    {         
		// Checks every field, not only the edited ones, because fields of a new record that were
		// never set have not been validated yet.
		ValidateWindow();
		if (!HasErrors)
		{
   		  // Any non-empty text from the hook blocks the save and is shown as a toast.
   		  string ret = CustomValidationBeforeSave();
		  if (ret != "")
		  {
		  	ShowMessage(DMFormResultEventArgs.GeneralErrorToast(ret));
    		return;
		  }
  		  // New instance of class
  		  var item = new XPanstwa();
  		  Result<XPanstwa> r = null;
    	  item.SyKraj = SyKraj;
    	  item.NaPL = NaPL;
    	  item.NaAng = NaAng;
    	  item.Kontynent = Kontynent;
    	  item.CzyUE = CzyUE;
    	  item.Status = Status;
    	  item.Aktywne = Aktywne;
    	  item.SyWaluty = SyWaluty;
    	  item.WTO = WTO;
    	  item.EFTA = EFTA;
    	  item.LDC = LDC;
    	  item.DEV = DEV;
    	  item.ISO = ISO;
		  // Audit columns come from the logged-in user and local time here; they have no form
		  // property.
		  item.Oper = App.Login;
		  item.DataCzas = DateTime.Now;

		  
		 // A loaded record means update, and Zmien gets the key the record was loaded with.
		 if (ModifiedObject != null)
		 {
    		 try
    		 {
      		   r = await item.Zmien(_OldSyKraj);
      		   if (!r.HasErrors)
      		   {
        		 // The returned record replaces the local copy, so GetNewObject reports what the
        		 // store saved rather than what was typed.
        		 item = r.Value;
        		 newObject = item;
        		 ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(item)));
        	   }
        	   else
      		   {
        		 ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(r.CombinedErrorMessage));
        		 return;
        	   }
      		}
      		catch (Exception ex)
      		{ 
      		   // Exceptions from Zmien are shown in the same kind of message box as result errors
      		   // and end the command.
      		   ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
      		   return;
      		}
    	}
    	else
    	{
      		try
      		{
      		  // No record was loaded, so the entity is inserted.
      		  r = await item.Dodaj();
      		  if (!r.HasErrors)
      		  {
        		item = r.Value;
        		newObject = item;
        		ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(item)));
      		 }
      		 else
      		 {
        	   ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(r.CombinedErrorMessage));
        	   return;
      		 }
      		}
      		catch (Exception ex)
      		{
        	  // Same handling as the update branch: show the exception message and stop.
        	  ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
        	return;
      	  }
    	} 
   	  }
      else
      {
        // Clearing it stops GetNewObject from returning a record from an earlier save.
        newObject = null;
        ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
      }
    }

    /// <summary>
    /// The before-close hook can veto closing; otherwise a Cancel result with an empty message is
    /// raised and nothing is saved or reset.
    /// </summary>
    public void btnAnulujExecute()
    {
		string ret = CustomValidationBeforeClose();
		if (ret != "")
		{
		  ShowMessage(DMFormResultEventArgs.GeneralErrorToast(ret));
		  return;
		}
        DMResultEvent?.Invoke(new DMFormResultEventArgs(Infra.Enums.WindowResultEnum.Cancel, Infra.Enums.MessageBoxTypeEnum.OkOnly, Infra.Enums.MessageTypeEnum.Info, ""));
    }
    
    /// <summary>
    /// Earlier errors for the property are cleared first, so a field holds only the errors from its
    /// latest check. SyKraj, NaPL and SyWaluty are required: null or "" adds the fill-in message
    /// and skips the hook, while a string of spaces passes that test. A name with no case, such as
    /// a Mod flag, only has its errors cleared.
    /// </summary>
    public void Validate([CallerMemberName] string propertyName = "")
    {
      ClearErrors(propertyName);
      string ret = "";
      switch (propertyName)
      {       
        case "SyKraj":
          if (SyKraj == null || SyKraj == "")
            AddError(propertyName, "Proszę wypełnić pole");
          else
          {
            ret = CustomValidationSyKraj(SyKraj);
            if (ret != "")
              AddError(propertyName, ret);
          }
          break;

        case "NaPL":
          if (NaPL == null || NaPL == "")
            AddError(propertyName, "Proszę wypełnić pole");
          else
          {
            ret = CustomValidationNaPL(NaPL);
            if (ret != "")
              AddError(propertyName, ret);
          }
          break;

        case "NaAng":
            ret = CustomValidationNaAng(NaAng);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "Kontynent":
            ret = CustomValidationKontynent(Kontynent);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "CzyUE":
            ret = CustomValidationCzyUE(CzyUE);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "Status":
            ret = CustomValidationStatus(Status);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "Aktywne":
            ret = CustomValidationAktywne(Aktywne);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "SyWaluty":
          if (SyWaluty == null || SyWaluty == "")
            AddError(propertyName, "Proszę wypełnić pole");
          else
          {
            ret = CustomValidationSyWaluty(SyWaluty);
            if (ret != "")
              AddError(propertyName, ret);
          }
          break;

        case "WTO":
            ret = CustomValidationWTO(WTO);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "EFTA":
            ret = CustomValidationEFTA(EFTA);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "LDC":
            ret = CustomValidationLDC(LDC);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "DEV":
            ret = CustomValidationDEV(DEV);
            if (ret != "")
              AddError(propertyName, ret);
          break;

        case "ISO":
            ret = CustomValidationISO(ISO);
            if (ret != "")
              AddError(propertyName, ret);
          break;

      }
    }

    /// <summary>
    /// Calls Validate for the same thirteen data fields the setters check; a new field must be
    /// added here, to the switch and to btnOKExecute.
    /// </summary>
    public void ValidateWindow()
    {
      Validate(nameof(SyKraj));
      Validate(nameof(NaPL));
      Validate(nameof(NaAng));
      Validate(nameof(Kontynent));
      Validate(nameof(CzyUE));
      Validate(nameof(Status));
      Validate(nameof(Aktywne));
      Validate(nameof(SyWaluty));
      Validate(nameof(WTO));
      Validate(nameof(EFTA));
      Validate(nameof(LDC));
      Validate(nameof(DEV));
      Validate(nameof(ISO));
    }

    /// <summary>
    /// Per-field hooks report a problem by setting ret to a message. Under C# rules a call to a
    /// partial method with no body is dropped, so ret stays "" and the field counts as valid.
    /// </summary>
    partial void CustomValidationSyKraj(string arg, ref string ret);
    partial void CustomValidationNaPL(string arg, ref string ret);
    partial void CustomValidationNaAng(string arg, ref string ret);
    partial void CustomValidationKontynent(string arg, ref string ret);
    partial void CustomValidationCzyUE(bool arg, ref string ret);
    partial void CustomValidationStatus(string arg, ref string ret);
    partial void CustomValidationAktywne(bool arg, ref string ret);
    partial void CustomValidationSyWaluty(string arg, ref string ret);
    partial void CustomValidationWTO(bool arg, ref string ret);
    partial void CustomValidationEFTA(bool arg, ref string ret);
    partial void CustomValidationLDC(bool arg, ref string ret);
    partial void CustomValidationDEV(bool arg, ref string ret);
    partial void CustomValidationISO(short arg, ref string ret);

    /// <summary>
    /// Form-level hooks; non-empty text blocks saving or closing.
    /// </summary>
    partial void CustomValidationBeforeSave(ref string ret);
    partial void CustomValidationBeforeClose(ref string ret);

    /// <summary>
    /// Each wrapper starts ret at "" and returns what the hook left, turning the ref hook into a
    /// value that callers compare with "".
    /// </summary>
    private string CustomValidationBeforeSave()
    {
    	string ret = "";
    	CustomValidationBeforeSave(ref ret);
    	return ret;
    }

    private string CustomValidationBeforeClose()
    {
    	string ret = "";
    	CustomValidationBeforeClose(ref ret);
    	return ret;
    }
    
    private string CustomValidationSyKraj(string arg)
    {
    	string ret = "";
    	CustomValidationSyKraj(arg, ref ret);
    	return ret;
    }

    private string CustomValidationNaPL(string arg)
    {
    	string ret = "";
    	CustomValidationNaPL(arg, ref ret);
    	return ret;
    }

    private string CustomValidationNaAng(string arg)
    {
    	string ret = "";
    	CustomValidationNaAng(arg, ref ret);
    	return ret;
    }

    private string CustomValidationKontynent(string arg)
    {
    	string ret = "";
    	CustomValidationKontynent(arg, ref ret);
    	return ret;
    }

    private string CustomValidationCzyUE(bool arg)
    {
    	string ret = "";
    	CustomValidationCzyUE(arg, ref ret);
    	return ret;
    }

    private string CustomValidationStatus(string arg)
    {
    	string ret = "";
    	CustomValidationStatus(arg, ref ret);
    	return ret;
    }

    private string CustomValidationAktywne(bool arg)
    {
    	string ret = "";
    	CustomValidationAktywne(arg, ref ret);
    	return ret;
    }

    private string CustomValidationSyWaluty(string arg)
    {
    	string ret = "";
    	CustomValidationSyWaluty(arg, ref ret);
    	return ret;
    }

    private string CustomValidationWTO(bool arg)
    {
    	string ret = "";
    	CustomValidationWTO(arg, ref ret);
    	return ret;
    }

    private string CustomValidationEFTA(bool arg)
    {
    	string ret = "";
    	CustomValidationEFTA(arg, ref ret);
    	return ret;
    }

    private string CustomValidationLDC(bool arg)
    {
    	string ret = "";
    	CustomValidationLDC(arg, ref ret);
    	return ret;
    }

    private string CustomValidationDEV(bool arg)
    {
    	string ret = "";
    	CustomValidationDEV(arg, ref ret);
    	return ret;
    }

    /// <summary>
    /// ISO has no required check in Validate, so its default 0 passes unless this hook sets ret.
    /// </summary>
    private string CustomValidationISO(short arg)
    {
    	string ret = "";
    	CustomValidationISO(arg, ref ret);
    	return ret;
    }
  }
}
