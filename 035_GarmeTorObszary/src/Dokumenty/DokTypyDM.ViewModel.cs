/*
 * Backs the add/edit dialog for one DokTypy record. SetModifiedObject with a DokTypy copies its
 * values into the form fields and puts the dialog into edit mode. With anything else it leaves
 * ModifiedObject null, which means add mode. Each field setter notifies its Mod flag, validates
 * the field under its own name and makes both commands re-query CanExecute. OK validates every
 * field, builds a new DokTypy stamped with the current login and time, and sends it through
 * Zmien(OldID) or Dodaj. The saved result is then kept for GetNewObject. Cancel only raises
 * DMResultEvent with WindowResultEnum.No.
 */
using System;

using System.Windows.Input;

using Infra.Events;
using Infra.KlasyBazowe;
using Infra.Interfejsy;
using Infra.Helpers;
using Infra.Enums;

namespace GarmeTor.Obszary.Dokumenty
{
    public class DokTypyDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        // <interface implementation>
        private int _OldID = default(int);
        private int _ID = default(int);
        /// <summary>
        /// The Mod* flags start true. Within this class they change only in the ModifiedObject
        /// setter, which turns ModID and ModBlokadaEdycji off in edit mode and leaves the others
        /// true.
        /// </summary>
        private bool _ModID = true;
        private string _Nazwa = string.Empty;
        private bool _ModNazwa = true;
        private string _Opis = string.Empty;
        private bool _ModOpis = true;
        private bool _BlokadaEdycji = default(bool);
        private bool _ModBlokadaEdycji = true;
        private bool _BlokadaUsuwania = default(bool);
        private bool _ModBlokadaUsuwania = true;
        private int _Loading;
        private DokTypy _ModifiedObject;


        /// <summary>
        /// Holds the ID the record had when it was loaded. It is passed to Zmien next to the new
        /// values, which carry the ID as it stands in the form.
        /// </summary>
        public int OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                SetProperty(ref _OldID, value); // <ToPropertyDef>
            }
        }

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Validate() takes "ID" from CallerMemberName. No rule exists for ID, so this only
                // clears its errors.
                SetProperty(ref _ID, value); // <ToPropertyDef>
                OnPropertyChanged("ModID");
                Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public bool ModID
        {
            get {return _ModID;}
            set
            {
                SetProperty(ref _ModID, value); // <ToPropertyDef>
            }
        }

        public string Nazwa
        {
            get
            {
                return _Nazwa;
            }
            set
            {
                SetProperty(ref _Nazwa, value); // <ToPropertyDef>
                OnPropertyChanged("ModNazwa");
                // Here Validate receives "Nazwa" and adds an error when the text is null, empty or
                // whitespace.
                Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public bool ModNazwa
        {
            get {return _ModNazwa;}
            set
            {
                SetProperty(ref _ModNazwa, value); // <ToPropertyDef>
            }
        }

        /// <summary>
        /// Exposes the static length limit defined on DokTypy, so the view can bind to it.
        /// </summary>
        public int LengthNazwa
        {
            get {return DokTypy.LengthNazwa;}
        }

        public string Opis
        {
            get
            {
                return _Opis;
            }
            set
            {
                SetProperty(ref _Opis, value); // <ToPropertyDef>
                OnPropertyChanged("ModOpis");
                // Opis gets the same non-blank check as Nazwa.
                Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public bool ModOpis
        {
            get {return _ModOpis;}
            set
            {
                SetProperty(ref _ModOpis, value); // <ToPropertyDef>
            }
        }

        public int LengthOpis
        {
            get {return DokTypy.LengthOpis;}
        }

        public bool BlokadaEdycji
        {
            get
            {
                return _BlokadaEdycji;
            }
            set
            {
                SetProperty(ref _BlokadaEdycji, value); // <ToPropertyDef>
                OnPropertyChanged("ModBlokadaEdycji");
                Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public bool ModBlokadaEdycji
        {
            get {return _ModBlokadaEdycji;}
            set
            {
                SetProperty(ref _ModBlokadaEdycji, value); // <ToPropertyDef>
            }
        }

        public bool BlokadaUsuwania
        {
            get
            {
                return _BlokadaUsuwania;
            }
            set
            {
                SetProperty(ref _BlokadaUsuwania, value); // <ToPropertyDef>
                OnPropertyChanged("ModBlokadaUsuwania");
                Validate();
                (this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public bool ModBlokadaUsuwania
        {
            get {return _ModBlokadaUsuwania;}
            set
            {
                SetProperty(ref _ModBlokadaUsuwania, value); // <ToPropertyDef>
            }
        }

        /// <summary>
        /// Counter-based busy flag like the list view's: each true increments, each false
        /// decrements, and it is true while the count is above zero.
        /// </summary>
        public bool Loading
        { 
            get
            { 
                return _Loading > 0; 
			}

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

        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        // </interface implementation>
        public DokTypy ModifiedObject 
        {
            get
            {
                return _ModifiedObject;
            }
            set
            {
                // ModifiedObject is stored first, and its non-null value later makes btnOKExecute
                // choose the update path. A null value returns early and leaves the field values
                // from any earlier object in place.
                SetProperty(ref _ModifiedObject, value);

                if (value == null)
                {
                    return;
                }

                // Each assignment below runs that field's setter, so every copied value is also
                // validated and both commands re-query CanExecute.
                OldID = ModifiedObject.ID;
                ID = ModifiedObject.ID; 
				ModID = false;
				Nazwa = ModifiedObject.Nazwa; 
				ModNazwa = true;
				Opis = ModifiedObject.Opis; 
				ModOpis = true;
				BlokadaEdycji = ModifiedObject.BlokadaEdycji; 
				ModBlokadaEdycji = false;
				BlokadaUsuwania = ModifiedObject.BlokadaUsuwania; 
				ModBlokadaUsuwania = true;

            }
        }

        /// <summary>
        /// The field setters cast these commands to CommandBase, so the commands must exist before
        /// any field property is assigned.
        /// </summary>
        public DokTypyDMViewModel()
        {
            this.BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
            this.BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
        }

        public void SetModifiedObject(object obj)
        {
            // The as cast turns any non-DokTypy argument into null, which puts the dialog into add
            // mode.
            this.ModifiedObject = obj as DokTypy;
        }

        public object GetNewObject()
        {
            // Returns null until a save succeeds; newObject is reset to null only when validation
            // fails in btnOKExecute.
            return newObject;
        }

        DokTypy newObject;

        #region Button commands implementation
        public ICommand BtnOKCommand { get; protected set; }

        public ICommand BtnAnulujCommand { get; protected set; }

        public bool btnOKCanExecute()
        {
            return true;
        }

        public bool btnAnulujCanExecute()
        {
            return true;
        }

        public async void btnOKExecute()
        {
            // Runs the checks for all fields, so fields the user never touched still report being
            // empty.
            ValidateWindow();

            if (HasErrors == true)
            {
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
                return;
            }

            DokTypy obj = new DokTypy();
            Result<DokTypy> jsnresult = null;

            obj.ID = this.ID; 
			obj.Nazwa = this.Nazwa; 
			obj.Opis = this.Opis; 
			obj.BlokadaEdycji = this.BlokadaEdycji; 
			obj.BlokadaUsuwania = this.BlokadaUsuwania; 
			// The operator comes from the application login and the timestamp from local time when
			// OK is pressed.
			obj.Oper = Aplikacja.App.Login; 
			obj.DataCzas = DateTime.Now; 

            // A loaded ModifiedObject selects update; otherwise the record is added as new.
            if (this.ModifiedObject != null)
            {
                try
                {
                    // Zmien gets the original key, which matters when the ID field was changed in
                    // the form.
                    jsnresult = await obj.Zmien(this._OldID);

                    if (!jsnresult.HasErrors)
                    {
                        // The object returned by the save replaces the local one, so GetNewObject
                        // gives back what the save call returned.
                        obj = jsnresult.Value;
                        newObject = obj;
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(obj)));
                    }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(jsnresult.CombinedErrorMessage));
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                }

            }
            else
            {
                try
                {
                    jsnresult = await obj.Dodaj();

                    if (!jsnresult.HasErrors)
                    {
                        obj = jsnresult.Value;
                        newObject = obj;
                        ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(obj)));
                    }
                    else
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(jsnresult.CombinedErrorMessage));
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                }
            }

            
            
        }

        public void btnAnulujExecute()
        {
            // Cancel only reports No with no message box type; it saves nothing and does not touch
            // newObject.
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.No, MessageBoxTypeEnum.None));
        }
        #endregion

        #region Validation

        /// <summary>
        /// Errors for the property are cleared first, so a corrected field loses its old message.
        /// Only Nazwa and Opis have rules; for example, Opis = "  " adds "Proszę wypełnić pole".
        /// </summary>
        public void Validate([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            this.ClearErrors(propertyName);

            switch(propertyName)
            {
                case "Nazwa":
                    if (string.IsNullOrWhiteSpace(Nazwa))
                        AddError("Nazwa", "Proszę wypełnić pole");

                    break;

                case "Opis":
                    if (string.IsNullOrWhiteSpace(Opis))
                        AddError("Opis", "Proszę wypełnić pole");

                    break;
            }
        }

        public void ValidateWindow()
        {
            Validate("Nazwa");
            Validate("Opis");
            // BlokadaUsuwania matches no case, so this call only clears any errors recorded under
            // that name.
            Validate("BlokadaUsuwania");
        }
        #endregion
    }

}
