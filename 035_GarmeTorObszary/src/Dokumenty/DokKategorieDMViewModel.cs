/*
 * Backs an edit dialog for one DokKategorie record. Each editable field has a value property and a
 * Mod flag for the window to bind to, and every value setter re-validates its own field and
 * re-queries the OK and Cancel commands. The host calls SetModifiedObject first: it loads the
 * DokTypy list for the type combo, copies the passed record into the fields, and pins the type
 * when FiltrTypID is set. btnOKExecute validates every field, builds a fresh DokKategorie from
 * them, and either updates it with Zmien keyed by the original ID or inserts it with Dodaj,
 * keeping the saved result for GetNewObject. Results, errors and the cancel outcome reach the
 * window only through DMResultEvent.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using GarmeTor.Maszyna;
using GarmeTor.Maszyna.DokObsluga;
using GarmeTor.Obszary.Maszyna;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace GarmeTor.Obszary.Dokumenty
{
    //! View Model dla DokKategorieDMWindow
    public class DokKategorieDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        //! Do filtrowania danych, w combo w danym oknie nie uwzględnia się tego filtru 
        private Nullable<int> _FiltrTypID;
        /// <summary>
        /// When not null, SetModifiedObject overwrites TypID with this value after the record is
        /// copied in, and sets ModTypID to false. Setting it later has no effect until
        /// SetModifiedObject runs again.
        /// </summary>
        public Nullable<int> FiltrTypID { //! Do filtrowania danych, w combo w danym oknie nie uwzględnia się tego filtru
            get
            {
                return _FiltrTypID;
            }
            set
            {
                SetProperty(ref _FiltrTypID, value);
            }
        }
        //! Stara wartość Id
        private Int32 _OldID;
        /// <summary>
        /// Holds the ID the record had when it was loaded. The ModifiedObject setter sets it before
        /// ID, and btnOKExecute passes it to Zmien, so an update still targets the original row
        /// even if ID has since been changed in the form.
        /// </summary>
        public Int32 OldID {
            get
            {
                return _OldID;
            }
            set
            {
                SetProperty(ref _OldID, value);
            }
        }

        //! Nowa wartość Id
        private Int32 _ID;
        public Int32 ID {
            get
            {
                return _ID;
            }
            set
            {
                SetProperty(ref _ID, value);
                OnPropertyChanged("ModID");
                // Called without an argument, CallerMemberName supplies "ID". Validate has no case
                // for "ID", so this only clears any errors stored under "ID".
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Starts true for a new record. The ModifiedObject setter sets it to false, and ModID is
        /// the only Mod flag that setter clears.
        /// </summary>
        private bool _ModID = true;
        public bool ModID {
            get
            {
                return _ModID;
            }
            set
            {
                SetProperty(ref _ModID, value);
            }
        }

        //! Nowa wartość TypID
        private Nullable<int> _TypID;
        public Nullable<int> TypID { //! Nowa wartość TypID
            get
            {
                return _TypID;
            }
            set
            {
                SetProperty(ref _TypID, value);
                OnPropertyChanged("ModTypID");
                // CallerMemberName supplies "TypID" here, so a null or non-positive value adds the
                // "fill in the field" error at once.
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        private bool _ModTypID = true;
        public bool ModTypID { //! Nowa wartość TypID
            get
            {
                return _ModTypID;
            }
            set
            {
                // TypIDHelpCanExecute returns ModTypID, so the help command's enabled state must
                // be refreshed whenever this flag changes.
                SetProperty(ref _ModTypID, value);
                ((CommandBase)this.TypIDHelpCommand).RaiseCanExecuteChanged();
            }
        }
        private ObservableCollection<DokTypy> _TypIDDokTypyCollection = new ObservableCollection<DokTypy>();
        /// <summary>
        /// Replaced as a whole by LoadTypIDDokTypy, which assigns a new collection instead of
        /// filling the existing one, so bindings see the change through this setter.
        /// </summary>
        public ObservableCollection<DokTypy> TypIDDokTypyCollection { //! Kolekcja wartości możliwych Nowa wartość TypID
            get
            {
                return _TypIDDokTypyCollection;
            }
            set
            {
                SetProperty(ref _TypIDDokTypyCollection, value);
                OnPropertyChanged("ModTypID");
            }
        }
        private DokTypy _SelectedTypIDDokTypy;
        /// <summary>
        /// Picking an item copies its ID into TypID, which runs the TypID validation. A null
        /// selection leaves TypID as it was.
        /// </summary>
        public DokTypy SelectedTypIDDokTypy { //! Obiekt zaznaczony jako wartośc TypID
            get
            {
                return _SelectedTypIDDokTypy;
            }//Aktualizacja właściwości po wybraniou wybraniu obiektu z Combo
            set
            {
                SetProperty(ref _SelectedTypIDDokTypy, value);
                if (_SelectedTypIDDokTypy != null)
                    TypID = _SelectedTypIDDokTypy.ID;
            }
        }

        /// <summary>
        /// Loads every DokTypy into the combo collection and then aligns TypID with the argument.
        /// On a failed read it shows an error toast, leaves an empty collection and does not touch
        /// TypID. Both paths return true. Loading is raised and lowered around the fetch.
        /// </summary>
        public async Task<bool> LoadTypIDDokTypy(Nullable<int> _TypID)
        {
            Loading = true;
            //Pobranie danych
            var res = await DokTypy.DajWszystko();
            if (res.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(res.CombinedErrorMessage));
                TypIDDokTypyCollection = new ObservableCollection<DokTypy>();
            }
            else
            {
                IEnumerable<DokTypy> _TypIDDokTypyColl = res.Value;
                // TypID is written only when it differs from the argument, so an unchanged value
                // does not trigger validation and command refreshes. SetModifiedObject passes
                // null, which clears TypID before the record's own value is copied in.
                TypIDDokTypyCollection = new ObservableCollection<DokTypy>(_TypIDDokTypyColl);
                //Ustawie
                if (TypID != _TypID)
                    TypID = _TypID;
            }

            Loading = false;
            return true;
        }
        //! Nowa wartośc właściwości Nazwa
        private string _Nazwa = String.Empty;
        public string Nazwa {
            get
            {
                return _Nazwa;
            }
            set
            {
                SetProperty(ref _Nazwa, value);
                OnPropertyChanged("ModNazwa");
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        private bool _ModNazwa = true;
        public bool ModNazwa {
            get
            {
                return _ModNazwa;
            }
            set
            {
                SetProperty(ref _ModNazwa, value);
            }
        }
        /// <summary>
        /// Exposes the length limit defined on DokKategorie for binding. Validate does not check
        /// this limit.
        /// </summary>
        public Int32 LengthNazwa
        {
            get
            {
                return DokKategorie.LengthNazwa;
            }
        }
        //! Nowa wartośc właściwości Opis
        private string _Opis = String.Empty;
        public string Opis {
            get
            {
                return _Opis;
            }
            set
            {
                SetProperty(ref _Opis, value);
                OnPropertyChanged("ModOpis");
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        private bool _ModOpis = true;
        public bool ModOpis {
            get
            {
                return _ModOpis;
            }
            set
            {
                SetProperty(ref _ModOpis, value);
            }
        }
        public Int32 LengthOpis
        {
            get
            {
                return DokKategorie.LengthOpis;
            }
        }
        //! Nowa wartośc właściwości KatalogSchemat
        private string _KatalogSchemat = String.Empty;
        /// <summary>
        /// Besides direct edits, this value also grows through SegmentCommand, which appends text
        /// via this setter, so each append is validated as well.
        /// </summary>
        public string KatalogSchemat {
            get
            {
                return _KatalogSchemat;
            }
            set
            {
                SetProperty(ref _KatalogSchemat, value);
                OnPropertyChanged("ModKatalogSchemat");
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        private bool _ModKatalogSchemat = true;
        public bool ModKatalogSchemat {
            get
            {
                return _ModKatalogSchemat;
            }
            set
            {
                SetProperty(ref _ModKatalogSchemat, value);
            }
        }
        public Int32 LengthKatalogSchemat
        {
            get
            {
                return DokKategorie.LengthKatalogSchemat;
            }
        }
        //! Nowa wartośc właściwości NazwaPlikuSchemat
        private string _NazwaPlikuSchemat = String.Empty;
        public string NazwaPlikuSchemat {
            get
            {
                return _NazwaPlikuSchemat;
            }
            set
            {
                SetProperty(ref _NazwaPlikuSchemat, value);
                OnPropertyChanged("ModNazwaPlikuSchemat");
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        private bool _ModNazwaPlikuSchemat = true;
        public bool ModNazwaPlikuSchemat {
            get
            {
                return _ModNazwaPlikuSchemat;
            }
            set
            {
                SetProperty(ref _ModNazwaPlikuSchemat, value);
            }
        }
        public Int32 LengthNazwaPlikuSchemat
        {
            get
            {
                return DokKategorie.LengthNazwaPlikuSchemat;
            }
        }
        //! Nowa wartośc właściwości BlokadaUsuwania
        private bool _BlokadaUsuwania;
        /// <summary>
        /// Validation never adds an error for this field. The list view refuses deletion of records
        /// that have this flag set.
        /// </summary>
        public bool BlokadaUsuwania {
            get
            {
                return _BlokadaUsuwania;
            }
            set
            {
                SetProperty(ref _BlokadaUsuwania, value);
                OnPropertyChanged("ModBlokadaUsuwania");
                Validate();
                ((CommandBase)this.BtnOKCommand).RaiseCanExecuteChanged();
                ((CommandBase)this.BtnAnulujCommand).RaiseCanExecuteChanged();
            }
        }
        private bool _ModBlokadaUsuwania = true;
        public bool ModBlokadaUsuwania {
            get
            {
                return _ModBlokadaUsuwania;
            }
            set
            {
                SetProperty(ref _ModBlokadaUsuwania, value);
            }
        }
        // CODE *** CUSTOM ***
        private int _Loading = 0;
        /// <summary>
        /// A counter rather than a flag, so overlapping operations nest. For example,
        /// SetModifiedObject sets true (count 1), LoadTypIDDokTypy sets true (2) then false (1),
        /// and SetModifiedObject's final false brings it to 0. Only then does the getter return
        /// false. Every true must be paired with exactly one false.
        /// </summary>
        public bool Loading {
            get { return _Loading > 0; }
            set
            {
                if (value)
                    System.Threading.Interlocked.Increment(ref this._Loading);
                else
                    System.Threading.Interlocked.Decrement(ref this._Loading);

                OnPropertyChanged("Loading");
            }
        }
        #region DMResultEvent
        public event DMFormResultDelegate DMResultEvent;

        /// <summary>
        /// The only channel from this view model to the window for toasts, message boxes and
        /// results. With no subscriber, messages are dropped.
        /// </summary>
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        #endregion

        #region Accessors
        //! Obiekt do edycji
        private DokKategorie _ModifiedObject;
        /// <summary>
        /// Copies a non-null record into the field properties. OldID is set before ID so the
        /// original key is kept. Each field setter runs its own validation, so empty required
        /// fields of the loaded record show errors immediately. A null value leaves the fields
        /// untouched, and the form stays in new-record mode for btnOKExecute.
        /// </summary>
        public DokKategorie ModifiedObject {
            get
            {
                return _ModifiedObject;
            }
            set
            {
                SetProperty(ref _ModifiedObject, value);
                if (value != null)
                {
                    OldID = ModifiedObject.ID;
                    ID = ModifiedObject.ID;
                    ModID = false;
                    TypID = ModifiedObject.TypID;
                    ModTypID = true;
                    Nazwa = ModifiedObject.Nazwa;
                    ModNazwa = true;
                    Opis = ModifiedObject.Opis;
                    ModOpis = true;
                    KatalogSchemat = ModifiedObject.KatalogSchemat;
                    ModKatalogSchemat = true;
                    NazwaPlikuSchemat = ModifiedObject.NazwaPlikuSchemat;
                    ModNazwaPlikuSchemat = true;
                    BlokadaUsuwania = ModifiedObject.BlokadaUsuwania;
                    ModBlokadaUsuwania = true;
                }
            }
        }
        /// <summary>
        /// Stays null until a save succeeds and is set back to null when OK is pressed with
        /// validation errors. GetNewObject returns it.
        /// </summary>
        private DokKategorie newObject = null; //Obiekt uzyskany po zatwierdzeniu danych

        #endregion

        #region Commands
        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }
        public ICommand KatalogSchematEditCommand { get; protected set; }
        public ICommand NazwaPlikuSchematEditCommand { get; protected set; }
        public ICommand TypIDHelpCommand { get; protected set; }
        #endregion

        #region Constructors
        ///! Metoda do rozszerzenia o utworzone polecenia z partial class
        private void ConstructorPartial()
        {
            // Both segment commands are always executable. They only append the command
            // parameter's text to the path or file-name field.
            SegmentCommand = new ButtonCommandWithParams(ExecuteSegmentCommand,
                a => { return true;});
            PlikSegmentCommand = new ButtonCommandWithParams(ExecutePlikSegmentCommand,
                a => { return true;});
        }
        /// <summary>
        /// The commands must be created before any field setter runs, because each setter casts
        /// BtnOKCommand and BtnAnulujCommand to CommandBase and calls them. Field initializers
        /// write the backing fields directly, so no setter runs before this point.
        /// </summary>
        public DokKategorieDMViewModel()
        {
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
            // Only a can-execute predicate is supplied to these NavigationCommand instances. Their
            // predicates below always allow execution except for the type help.
            KatalogSchematEditCommand = new NavigationCommand(KatalogSchematEditCanExecute);
            NazwaPlikuSchematEditCommand = new NavigationCommand(NazwaPlikuSchematEditCanExecute);
            TypIDHelpCommand = new NavigationCommand(TypIDHelpCanExecute);
            ConstructorPartial();
        }
        #endregion

        #region Funkcje callback
        /// <summary>
        /// async void, so the caller cannot await it. Loading stays raised across the whole
        /// sequence. The type list is awaited first so the combo items exist before TypID is copied
        /// from the record. An argument that is not a DokKategorie becomes null and leaves the form
        /// in new-record mode. The filter is applied last so it overrides the record's own TypID.
        /// </summary>
        public async void SetModifiedObject(object obj)
        {
            Loading = true;


            await LoadTypIDDokTypy(null);
            ModifiedObject = obj as DokKategorie;

            //Jeżeli ustawiono wartość filtru to zmaina jest niemozliwa
            if (FiltrTypID != null)
            {
                TypID = FiltrTypID;
                ModTypID = false;
            }
            Loading = false;
        }
        /// <summary>
        /// Read by the window after a successful OK. Returns null if nothing has been saved.
        /// </summary>
        public object GetNewObject()
        {
            //Zwraca obiekt uzyskany po zatwierdzeniu danych
            return newObject;
        }
        public bool btnOKCanExecute() { return true; }

        public bool btnAnulujCanExecute() { return true; }

        /// <summary>
        /// Enables the type help command only while the type may still be changed.
        /// SetModifiedObject switches this off when FiltrTypID is set.
        /// </summary>
        public bool TypIDHelpCanExecute() { return this.ModTypID; }

        //Zatwierdzenie danych
        public async void btnOKExecute()
        {
            ValidateWindow();
            if (!HasErrors)
            {
                string err = "";
                if (err != "")
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorToast(err));
                    return;
                }
                // A fresh object is built from the form values rather than changing
                // ModifiedObject, so the loaded record is left untouched if the save fails.
                DokKategorie obj = new DokKategorie();
                Result<DokKategorie> res = null;

                obj.ID = ID;
                obj.TypID = TypID;
                obj.Nazwa = Nazwa;
                obj.Opis = Opis;
                obj.KatalogSchemat = KatalogSchemat;
                obj.NazwaPlikuSchemat = NazwaPlikuSchemat;
                obj.BlokadaUsuwania = BlokadaUsuwania;
                // Every save stamps the current login and local time onto the record, overriding
                // whatever the loaded record held.
                obj.Oper = App.Login;//Default value
                obj.DataCzas = DateTime.Now;//Default value
                // ModifiedObject being set is what distinguishes editing from adding. ModID, ID
                // and the other fields do not decide this.
                if (ModifiedObject != null)
                {
                    //Obiekt modyfikowany
                    try
                    {
                        // The original key is passed separately so that Zmien receives both the
                        // new field values, including any new ID, and the row to change.
                        res = await obj.Zmien(_OldID);
                        if (!res.HasErrors)// Ok!
                        {
                            // The record returned by the save replaces the locally built one, and
                            // it is what GetNewObject will hand back.
                            obj = res.Value;
                            newObject = obj;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(obj)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(res.CombinedErrorMessage));
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the save are turned into an error message box instead of
                        // escaping the async void method.
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
                    }
                }
                else
                {
                    //Obiekt nowy
                    try
                    {
                        res = await obj.Dodaj();
                        if (!res.HasErrors)// Ok!
                        {
                            obj = res.Value;
                            newObject = obj;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(obj)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(res.CombinedErrorMessage));
                        }
                    }
                    catch (Exception e)
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
                    }
                }
            }
            else
            {
                // Clearing the result here means a failed OK after an earlier successful one no
                // longer reports the earlier object.
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
            }
        }
        public void btnAnulujExecute()
        {
            //Sprawdzenie wymaganych uprawnien do uruchomienia standardowego okna edycji
            string err = "";
            if (err != "")
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(err));
                return;
            }
            // Reports the cancel result to the window with unknown message kinds and empty text.
            // Nothing is saved and newObject is left unchanged.
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.RB_BtnCancel, MessageBoxTypeEnum.Unknown, MessageTypeEnum.Unknown, ""));
        }
        private bool KatalogSchematEditCanExecute()
        {
            return true;
        }
        private bool NazwaPlikuSchematEditCanExecute()
        {
            return true;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Errors for the named property are cleared first, so each call replaces that field's
        /// errors rather than adding to them. TypID must be a positive number. Nazwa, Opis,
        /// KatalogSchemat and NazwaPlikuSchemat must contain a non-whitespace character, so "  "
        /// fails. BlokadaUsuwania and any other name, such as "ID", end with no errors.
        /// </summary>
        public void Validate([CallerMemberName] String propertyName = "")
        {
            ClearErrors(propertyName);
            string msg = "";
            switch (propertyName)
            {
                case "TypID":
                    if (TypID == null || TypID <= 0)
                        AddError("TypID", "Proszę wypełnić pole");
                    else
                    {
                        msg = "";
                        if (msg != "")
                            AddError("TypID", msg);
                    }
                    break;
                case "Nazwa":
                    if (String.IsNullOrWhiteSpace(Nazwa))
                        AddError("Nazwa", "Proszę wypełnić pole");
                    else
                    {
                        msg = "";
                        if (msg != "")
                            AddError("Nazwa", msg);
                    }
                    break;
                case "Opis":
                    if (String.IsNullOrWhiteSpace(Opis))
                        AddError("Opis", "Proszę wypełnić pole");
                    else
                    {
                        msg = "";
                        if (msg != "")
                            AddError("Opis", msg);
                    }
                    break;
                case "KatalogSchemat":
                    if (String.IsNullOrWhiteSpace(KatalogSchemat))
                        AddError("KatalogSchemat", "Proszę wypełnić pole");
                    else
                    {
                        msg = "";
                        if (msg != "")
                            AddError("KatalogSchemat", msg);
                    }
                    break;
                case "NazwaPlikuSchemat":
                    if (String.IsNullOrWhiteSpace(NazwaPlikuSchemat))
                        AddError("NazwaPlikuSchemat", "Proszę wypełnić pole");
                    else
                    {
                        msg = "";
                        if (msg != "")
                            AddError("NazwaPlikuSchemat", msg);
                    }
                    break;
                case "BlokadaUsuwania":
                    msg = "";
                    if (msg != "")
                        AddError("BlokadaUsuwania", msg);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Checks every validated field explicitly. Otherwise a new record whose fields were never
        /// edited would keep empty values with no errors recorded, and HasErrors would be false.
        /// </summary>
        public void ValidateWindow()
        {
            Validate("TypID");
            Validate("Nazwa");
            Validate("Opis");
            Validate("KatalogSchemat");
            Validate("NazwaPlikuSchemat");
            Validate("BlokadaUsuwania");
        }
        #endregion

        #region PartialShowcase
        #region Commands
        public ICommand SegmentCommand { get; protected set; }
        public ICommand PlikSegmentCommand { get; protected set; }
        #endregion
        /// <summary>
        /// Appends the parameter's text to the current value, for example "Dok" plus "Rok" gives
        /// "DokRok". Because the setter is used, the field is revalidated and the commands are
        /// refreshed.
        /// </summary>
        private void ExecuteSegmentCommand(object obj)
        {
            KatalogSchemat += obj.ToString();
        }
        /// <summary>
        /// Works like ExecuteSegmentCommand but builds the file-name pattern instead of the
        /// directory pattern.
        /// </summary>
        private void ExecutePlikSegmentCommand(object obj)
        {
            NazwaPlikuSchemat += obj.ToString();
        }
        #endregion
    }
}
