/*
 * Backs a dialog that adds or edits one PKKurierzy record: each editable field is a notifying
 * property whose setter revalidates that field and refreshes both button commands. Editing starts
 * when SetModifiedObject casts the given object into ModifiedObject, whose setter copies the
 * record's values into the fields. With no object the form stays empty and OK adds a new record.
 * The OK command validates every field, builds a fresh PKKurierzy from the field values and calls
 * Zmien or Dodaj, reporting each outcome through DMResultEvent. After a successful save
 * GetNewObject returns the stored record, and Cancel only raises a cancel result through the same
 * event.
 */
namespace PrzesylkiKurierskie.Obszary.Kurierzy
{
    using Infra.Events;
    using Infra.Extensions;
    using Infra.Interfejsy;
    using Infra.KlasyBazowe;
    using static Infra.KlasyBazowe.Aplikacja;
    using Infra.Enums;
    using Infra.Helpers;
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Input;

    /// <summary>
    /// Errors added by Validate are held by the ObservableNotifyDataErrorObject base, and
    /// btnOKExecute reads them back through HasErrors after ValidateWindow has run.
    /// </summary>
    public class PKKurierzyDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        /// <summary>
        /// Single outlet for every toast, message box and cancel result; with no subscriber,
        /// ShowMessage and the Cancel command have no visible effect.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            this.DMResultEvent?.Invoke(args);
        }
    
        /// <summary>
        /// Key of the record as loaded, kept apart from ID so that Zmien receives the original key
        /// even when ID holds a different value on the form.
        /// </summary>
        private int _OldID;

        public int OldID
        {
            get
            {
                return _OldID;
            }

            set
            {
                SetProperty(ref _OldID, value);
            }
        }
    
    
        private int _ID;

        public int ID
        {
            get
            {
                return _ID;
            }

            set
            {
                SetProperty(ref _ID, value);
                // ModID itself is not changed here; the notification is raised so anything reading
                // it re-reads it together with the new value.
                OnPropertyChanged(nameof(this.ModID));
                // Called with no argument, so CallerMemberName passes "ID"; Validate has no case
                // for that name, so this only clears any errors stored under ID.
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModID = true;

        public bool ModID
        {
            get
            {
                return _ModID;
            }

            set
            {
                SetProperty(ref _ModID, value);
            }
        }
    
    
        private string _Firma = string.Empty;

        public string Firma
        {
            get
            {
                return _Firma;
            }

            set
            {
                SetProperty(ref _Firma, value);
                OnPropertyChanged(nameof(this.ModFirma));
                // CallerMemberName passes "Firma", so only Firma's rules run here; the other data
                // setters follow the same pattern with their own names.
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModFirma = true;

        public bool ModFirma
        {
            get
            {
                return _ModFirma;
            }

            set
            {
                SetProperty(ref _ModFirma, value);
            }
        }

        /// <summary>
        /// The Length properties and IntegracjaWartosci pass PKKurierzy's static values through
        /// this instance and hold no state of their own.
        /// </summary>
        public int LengthFirma
        {
            get
            {
                return PKKurierzy.LengthFirma;
            }
        }
        private bool _Domyslna;

        public bool Domyslna
        {
            get
            {
                return _Domyslna;
            }

            set
            {
                SetProperty(ref _Domyslna, value);
                OnPropertyChanged(nameof(this.ModDomyslna));
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModDomyslna = true;

        public bool ModDomyslna
        {
            get
            {
                return _ModDomyslna;
            }

            set
            {
                SetProperty(ref _ModDomyslna, value);
            }
        }
    
        public Tuple<string, string>[] IntegracjaWartosci
        {
            get
            {
                return PKKurierzy.IntegracjaWartosci;
            }
        }
    
        private string _Integracja = string.Empty;

        public string Integracja
        {
            get
            {
                return _Integracja;
            }

            set
            {
                SetProperty(ref _Integracja, value);
                OnPropertyChanged(nameof(this.ModIntegracja));
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModIntegracja = true;

        public bool ModIntegracja
        {
            get
            {
                return _ModIntegracja;
            }

            set
            {
                SetProperty(ref _ModIntegracja, value);
            }
        }

        public int LengthIntegracja
        {
            get
            {
                return PKKurierzy.LengthIntegracja;
            }
        }
        private string _Login = string.Empty;

        public string Login
        {
            get
            {
                return _Login;
            }

            set
            {
                SetProperty(ref _Login, value);
                OnPropertyChanged(nameof(this.ModLogin));
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModLogin = true;

        public bool ModLogin
        {
            get
            {
                return _ModLogin;
            }

            set
            {
                SetProperty(ref _ModLogin, value);
            }
        }

        public int LengthLogin
        {
            get
            {
                return PKKurierzy.LengthLogin;
            }
        }
        private string _Haslo = string.Empty;

        public string Haslo
        {
            get
            {
                return _Haslo;
            }

            set
            {
                SetProperty(ref _Haslo, value);
                OnPropertyChanged(nameof(this.ModHaslo));
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModHaslo = true;

        public bool ModHaslo
        {
            get
            {
                return _ModHaslo;
            }

            set
            {
                SetProperty(ref _ModHaslo, value);
            }
        }

        public int LengthHaslo
        {
            get
            {
                return PKKurierzy.LengthHaslo;
            }
        }
        private string _ParDodat = string.Empty;

        public string ParDodat
        {
            get
            {
                return _ParDodat;
            }

            set
            {
                SetProperty(ref _ParDodat, value);
                OnPropertyChanged(nameof(this.ModParDodat));
                this.Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModParDodat = true;

        public bool ModParDodat
        {
            get
            {
                return _ModParDodat;
            }

            set
            {
                SetProperty(ref _ModParDodat, value);
            }
        }

        public int LengthParDodat
        {
            get
            {
                return PKKurierzy.LengthParDodat;
            }
        }
        /// <summary>
        /// Counter behind Loading: setting true increments it and setting false decrements it via
        /// Interlocked, so overlapping operations keep Loading true until each has set it back.
        /// Example: true, true, false gives 1, 2, 1, so Loading is still true.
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
    
        /// <summary>
        /// Record being edited; when it is null, OK adds a new record instead of changing one.
        /// </summary>
        PKKurierzy _ModifiedObject;

        public PKKurierzy ModifiedObject
        {
            get
            {
                return _ModifiedObject;
            }

            set
            {
                SetProperty(ref _ModifiedObject, value);
                // Values are copied through the public setters, so each field is validated and
                // both commands are refreshed during the copy. OldID is set first and then holds
                // the key as loaded.
                if (value != null)
                {
                    OldID = ModifiedObject.ID;
                    ID = ModifiedObject.ID;
                    // ModID is turned off for an edit, while every other flag is set back to true.
                    ModID = false;
                    Firma = ModifiedObject.Firma;
                    ModFirma = true;
                    Domyslna = ModifiedObject.Domyslna;
                    ModDomyslna = true;
                    Integracja = ModifiedObject.Integracja;
                    ModIntegracja = true;
                    Login = ModifiedObject.Login;
                    ModLogin = true;
                    Haslo = ModifiedObject.Haslo;
                    ModHaslo = true;
                    ParDodat = ModifiedObject.ParDodat;
                    ModParDodat = true;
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
    
        /// <summary>
        /// Both commands are created here, before any property setter can run; every data setter
        /// casts them to CommandBase and calls RaiseCanExecuteChanged on them.
        /// </summary>
        public PKKurierzyDMViewModel()
        {
            this.BtnOKCommand = new ButtonCommandNoParams(this.btnOKExecute, this.btnOKCanExecute);
            this.BtnAnulujCommand = new ButtonCommandNoParams(this.btnAnulujExecute, this.btnAnulujCanExecute);

        }
    
        /// <summary>
        /// Written only by btnOKExecute: the saved record after a successful save, and null after a
        /// failed form validation.
        /// </summary>
        PKKurierzy newObject;

        public void SetModifiedObject(object obj)
        {
            this.ModifiedObject = obj as PKKurierzy;
        }
            
        /// <summary>
        /// Returns newObject as last set by btnOKExecute; it is null before any successful save.
        /// </summary>
        public object GetNewObject()
        {
            return newObject;
        }

        #region Buttons' Commands' CanExecutes
        /// <summary>
        /// Both CanExecute methods return true, so both buttons stay enabled whatever the field
        /// values; field errors are acted on only when OK runs.
        /// </summary>
        public bool btnOKCanExecute()
        {
            return true;
        }
    
        public bool btnAnulujCanExecute()
        {
            return true;
        }
        #endregion Buttons' Commands' CanExecutes
    
        #region Buttons' Commands' Executes
        /// <summary>
        /// async void because it runs as a command action, so exceptions from Zmien or Dodaj are
        /// caught here and shown as a message box instead of leaving the method.
        /// </summary>
        public async void btnOKExecute()
        {
            // Runs the rules for every field, including ones never touched since the form opened,
            // before HasErrors is read.
            this.ValidateWindow();
            if (!this.HasErrors)
            {
                string ValidResult = "";
                if (ValidResult != "")
                {
                    this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(ValidResult));
                    return;
                }
            
                // A new object receives the form values; the fields of ModifiedObject are not
                // written here, so a failed save leaves the caller's record as it was.
                PKKurierzy obj = new PKKurierzy();
                Result<PKKurierzy> result = null;
                obj.ID = this.ID;
                obj.Firma = this.Firma;
                obj.Domyslna = this.Domyslna;
                obj.Integracja = this.Integracja;
                obj.Login = this.Login;
                obj.Haslo = this.Haslo;
                obj.ParDodat = this.ParDodat;
            
                // Every save is stamped with the current application login and the local time.
                obj.Oper = App.Login;
                obj.DataCzas = DateTime.Now;
                if (this.ModifiedObject != null)
                {
                    try
                    {
                        // Zmien receives _OldID, the key as loaded, while obj carries the ID
                        // currently on the form.
                        result = await obj.Zmien(this._OldID);
                        if (!result.HasErrors)
                        {
                            obj = result.Value;
                            // The value returned by the save, not obj as built, becomes newObject,
                            // so GetNewObject yields what the save produced.
                            newObject = obj;
                            this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(obj)));
                            return;
                        }
                        else
                            this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    }
                    catch (Exception ex)
                    {
                        this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                    }

                }
                else
                {
                    try
                    {
                        result = await obj.Dodaj();
                        if (!result.HasErrors)
                        {
                            obj = result.Value;
                            newObject = obj;
                            this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(obj)));
                            return;
                        }
                        else
                            this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    }
                    catch (Exception ex)
                    {
                        this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                    }

                }
            }
            else
            {
                newObject = null;
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
            }
        }
    
        /// <summary>
        /// Closes nothing itself: it raises a DialogResultCancel result with an empty message and
        /// leaves newObject as it was.
        /// </summary>
        public void btnAnulujExecute()
        {
            string CloseForm = "";
            if (CloseForm != "")
            {
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(CloseForm));
                return;
            }
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.DialogResultCancel, MessageBoxTypeEnum.Cancel, MessageTypeEnum.General, ""));
        }
        #endregion Buttons' Commands' Executes
    
        #region Validates
        private void ExecuteFirmaValidate(ref string result)
        {
            if (Firma == null || Firma == "")
            {
                result = "Proszę wypełnić poprawną wartością";
                return;
            }
        }
    
        private void ExecuteIntegracjaValidate(ref string result)
        {
            if (Integracja == null || Integracja == "")
            {
                result = "Proszę wypełnić poprawną wartością";
                return;
            }
        }
    
        #endregion Validates
    
        /// <summary>
        /// Checks one field by name. Errors stored under that name are cleared first, so a value
        /// that now passes loses its old message. Only Firma and Integracja can add errors: an
        /// empty value records "Proszę wypełnić pole", and the break skips the second check so only
        /// one message is recorded. Example: Firma "" gives one error, while Firma "X" gives none.
        /// </summary>
        public void Validate([CallerMemberName] string propertyName = "")
        {
            ClearErrors(propertyName);
        
            string errorMessage = "";
            switch (propertyName)
            {
                case nameof(this.Firma):
                    {
                        if (string.IsNullOrEmpty(Firma))
                        {
                            AddError(nameof(this.Firma), "Proszę wypełnić pole");
                            break;
                        }
                    
                        errorMessage = "";
                        this.ExecuteFirmaValidate(ref errorMessage);
                        if (errorMessage != "")
                            AddError(nameof(this.Firma), errorMessage);

                        break;
                    }
                case nameof(this.Domyslna):
                    {
                        errorMessage = "";
                    
                        if (errorMessage != "")
                            AddError(nameof(this.Domyslna), errorMessage);

                        break;
                    }
                case nameof(this.Integracja):
                    {
                        if (string.IsNullOrEmpty(Integracja))
                        {
                            AddError(nameof(this.Integracja), "Proszę wypełnić pole");
                            break;
                        }
                    
                        errorMessage = "";
                        this.ExecuteIntegracjaValidate(ref errorMessage);
                        if (errorMessage != "")
                            AddError(nameof(this.Integracja), errorMessage);

                        break;
                    }
                case nameof(this.Login):
                    {
                        errorMessage = "";
                    
                        if (errorMessage != "")
                            AddError(nameof(this.Login), errorMessage);

                        break;
                    }
                case nameof(this.Haslo):
                    {
                        errorMessage = "";
                    
                        if (errorMessage != "")
                            AddError(nameof(this.Haslo), errorMessage);

                        break;
                    }
                case nameof(this.ParDodat):
                    {
                        errorMessage = "";
                    
                        if (errorMessage != "")
                            AddError(nameof(this.ParDodat), errorMessage);

                        break;
                    }
            }
        }
    
        /// <summary>
        /// Six fixed names; a new field needs both a case in Validate and a line here before OK
        /// checks it.
        /// </summary>
        public void ValidateWindow()
        {
            this.Validate(nameof(this.Firma));
            this.Validate(nameof(this.Domyslna));
            this.Validate(nameof(this.Integracja));
            this.Validate(nameof(this.Login));
            this.Validate(nameof(this.Haslo));
            this.Validate(nameof(this.ParDodat));
        }
    }
}
