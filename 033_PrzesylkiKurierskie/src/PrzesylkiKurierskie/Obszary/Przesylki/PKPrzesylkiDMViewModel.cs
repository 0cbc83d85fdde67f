/*
 * Backs the shipment edit dialog: sender and recipient data, shipment details and the chosen
 * courier, with the recipient optionally filled from a contractor dictionary entry. The courier
 * and the two country lists are loaded asynchronously by the Load methods, which select a value
 * once the list is in place, while a shared counter keeps Loading true as long as any load runs.
 * Every field setter re-validates its field and asks the OK command to requery, and ModifiedObject
 * copies an existing shipment into those fields. btnOKExecute validates the whole form, builds a
 * PKPrzesylki, keeps the courier-side status fields of the edited record and saves through Zmien
 * or Dodaj, reporting each outcome through DMResultEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GarmeTor.Obszary.Geografia;
using GarmeTor.Obszary.Kontrahenci;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using PrzesylkiKurierskie.Obszary.Kurierzy;

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
    using static Infra.KlasyBazowe.Aplikacja;

    /// <summary>
    /// Okno edycji przesyłki (PKPrzesylkiDMView): nadawca, odbiorca (także ze słownika kontrahentów), dane przesyłki i kurier. Wymagane są adresy, kody pocztowe, miasta i kraje obu stron oraz kurier, bez których przesyłki nie da się nadać.
    /// </summary>
    public class PKPrzesylkiDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        /// <summary>
        /// The single channel for toasts, error boxes, success and cancel; nothing is shown if no
        /// handler is attached.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        /// <summary>
        /// Kurier, do którego okno jest zawężone (z listy przesyłek kuriera); nowa przesyłka go dostaje.
        /// </summary>
        private int? _FiltrKurierID;
        /// <summary>
        /// Pre-selects the courier only when no record is being edited. Call order matters: set
        /// before ModifiedObject, the filter value is later overwritten by the record's KurierID;
        /// set after, the edited record's courier is kept.
        /// </summary>
        public int? FiltrKurierID
        {
            get { return _FiltrKurierID; }
            set
            {
                SetProperty(ref _FiltrKurierID, value);
                if (value != null && ModifiedObject == null) KurierID = value;
            }
        }

        /// <summary>
        /// Counter rather than a flag so overlapping loads work: two loads raise it to 2, the first
        /// to finish drops it to 1 and Loading stays true until both end. Interlocked keeps the
        /// increments atomic.
        /// </summary>
        private int _Loading;
        public bool Loading
        {
            get { return _Loading > 0; }
            set
            {
                if (value) Interlocked.Increment(ref _Loading); else Interlocked.Decrement(ref _Loading);
                OnPropertyChanged(nameof(Loading));
            }
        }

        private string _NadFirma = string.Empty;
        /// <summary>
        /// Like every field setter below: Validate gets the property name through CallerMemberName,
        /// and a name without a rule in Validate just has its errors cleared; the OK command is
        /// then asked to re-query CanExecute.
        /// </summary>
        public string NadFirma
        {
            get { return _NadFirma; }
            set
            {
                SetProperty(ref _NadFirma, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadImieNazwisko = string.Empty;
        public string NadImieNazwisko
        {
            get { return _NadImieNazwisko; }
            set
            {
                SetProperty(ref _NadImieNazwisko, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadTelefon = string.Empty;
        public string NadTelefon
        {
            get { return _NadTelefon; }
            set
            {
                SetProperty(ref _NadTelefon, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadEmail = string.Empty;
        public string NadEmail
        {
            get { return _NadEmail; }
            set
            {
                SetProperty(ref _NadEmail, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadAdres = string.Empty;
        public string NadAdres
        {
            get { return _NadAdres; }
            set
            {
                // One of the required fields: clearing it adds "Proszę wypełnić pole" immediately
                // rather than waiting for OK.
                SetProperty(ref _NadAdres, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadKodPocztowy = string.Empty;
        public string NadKodPocztowy
        {
            get { return _NadKodPocztowy; }
            set
            {
                SetProperty(ref _NadKodPocztowy, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadMiasto = string.Empty;
        public string NadMiasto
        {
            get { return _NadMiasto; }
            set
            {
                SetProperty(ref _NadMiasto, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NadKraj = string.Empty;
        public string NadKraj
        {
            get { return _NadKraj; }
            set
            {
                SetProperty(ref _NadKraj, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbFirma = string.Empty;
        public string OdbFirma
        {
            get { return _OdbFirma; }
            set
            {
                SetProperty(ref _OdbFirma, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbImieNazwisko = string.Empty;
        public string OdbImieNazwisko
        {
            get { return _OdbImieNazwisko; }
            set
            {
                SetProperty(ref _OdbImieNazwisko, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbTelefon = string.Empty;
        public string OdbTelefon
        {
            get { return _OdbTelefon; }
            set
            {
                SetProperty(ref _OdbTelefon, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbEmail = string.Empty;
        public string OdbEmail
        {
            get { return _OdbEmail; }
            set
            {
                SetProperty(ref _OdbEmail, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbAdres = string.Empty;
        public string OdbAdres
        {
            get { return _OdbAdres; }
            set
            {
                SetProperty(ref _OdbAdres, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbKodPocztowy = string.Empty;
        public string OdbKodPocztowy
        {
            get { return _OdbKodPocztowy; }
            set
            {
                SetProperty(ref _OdbKodPocztowy, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbMiasto = string.Empty;
        public string OdbMiasto
        {
            get { return _OdbMiasto; }
            set
            {
                SetProperty(ref _OdbMiasto, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbKraj = string.Empty;
        public string OdbKraj
        {
            get { return _OdbKraj; }
            set
            {
                SetProperty(ref _OdbKraj, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbSySlow = string.Empty;
        public string OdbSySlow
        {
            get { return _OdbSySlow; }
            set
            {
                // Dictionary key of the recipient contractor, normally set by WypelnijOdbiorce; it
                // has no validation rule.
                SetProperty(ref _OdbSySlow, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _OdbSyKth = string.Empty;
        public string OdbSyKth
        {
            get { return _OdbSyKth; }
            set
            {
                SetProperty(ref _OdbSyKth, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private DateTime _DataWprowadzenia;
        public DateTime DataWprowadzenia
        {
            get { return _DataWprowadzenia; }
            set
            {
                // For a new shipment this stays at default(DateTime) unless the view sets it;
                // nothing in this class fills it in.
                SetProperty(ref _DataWprowadzenia, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _Opis = string.Empty;
        public string Opis
        {
            get { return _Opis; }
            set
            {
                SetProperty(ref _Opis, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _Ref1 = string.Empty;
        public string Ref1
        {
            get { return _Ref1; }
            set
            {
                SetProperty(ref _Ref1, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _Ref2 = string.Empty;
        public string Ref2
        {
            get { return _Ref2; }
            set
            {
                SetProperty(ref _Ref2, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _Ref3 = string.Empty;
        public string Ref3
        {
            get { return _Ref3; }
            set
            {
                SetProperty(ref _Ref3, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private int? _KurierID;
        public int? KurierID
        {
            get { return _KurierID; }
            set
            {
                // Nullable so an unselected courier can be represented; null is the one value
                // Validate rejects for this field.
                SetProperty(ref _KurierID, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _NumerListuPrzewozowego = string.Empty;
        public string NumerListuPrzewozowego
        {
            get { return _NumerListuPrzewozowego; }
            set
            {
                SetProperty(ref _NumerListuPrzewozowego, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The load methods replace this collection with a new instance instead of clearing it, and
        /// the setter raises PropertyChanged so bindings pick up the new list.
        /// </summary>
        private ObservableCollection<PKKurierzy> _KurierIDPKKurierzyCollection = new ObservableCollection<PKKurierzy>();
        public ObservableCollection<PKKurierzy> KurierIDPKKurierzyCollection
        {
            get { return _KurierIDPKKurierzyCollection; }
            set { SetProperty(ref _KurierIDPKKurierzyCollection, value); }
        }

        private ObservableCollection<XPanstwa> _NadKrajXPanstwaCollection = new ObservableCollection<XPanstwa>();
        public ObservableCollection<XPanstwa> NadKrajXPanstwaCollection
        {
            get { return _NadKrajXPanstwaCollection; }
            set { SetProperty(ref _NadKrajXPanstwaCollection, value); }
        }

        private ObservableCollection<XPanstwa> _OdbKrajXPanstwaCollection = new ObservableCollection<XPanstwa>();
        public ObservableCollection<XPanstwa> OdbKrajXPanstwaCollection
        {
            get { return _OdbKrajXPanstwaCollection; }
            set { SetProperty(ref _OdbKrajXPanstwaCollection, value); }
        }

        /// <summary>
        /// Wczytuje firmy kurierskie do wyboru i ustawia wskazaną (z okna wyboru).
        /// </summary>
        public async Task<bool> LoadKurierIDPKKurierzy(int _KurierID)
        {
            // Always returns true, even on failure; a failure becomes a toast plus an empty list
            // and leaves the current selection unchanged. The selection is set only after the list
            // is replaced so the bound control can find the matching item.
            Loading = true;
            Result<IEnumerable<PKKurierzy>> tryget = await PKKurierzy.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                KurierIDPKKurierzyCollection = new ObservableCollection<PKKurierzy>();
            }
            else
            {
                KurierIDPKKurierzyCollection = new ObservableCollection<PKKurierzy>(tryget.Value);
                KurierID = _KurierID;
            }
            // Balances the increment at the start so the shared Loading counter returns to its
            // earlier value.
            Loading = false;
            return true;
        }

        public async Task<bool> LoadNadKrajXPanstwa(string _SyKraj)
        {
            // Same pattern as the courier load, for the sender country; the country code is
            // selected only after a successful fetch.
            Loading = true;
            Result<IEnumerable<XPanstwa>> tryget = await XPanstwa.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                NadKrajXPanstwaCollection = new ObservableCollection<XPanstwa>();
            }
            else
            {
                NadKrajXPanstwaCollection = new ObservableCollection<XPanstwa>(tryget.Value);
                NadKraj = _SyKraj;
            }
            Loading = false;
            return true;
        }

        public async Task<bool> LoadOdbKrajXPanstwa(string _SyKraj)
        {
            Loading = true;
            // Fetches the country list again on its own rather than sharing the sender list, so
            // the two combos hold separate collections.
            Result<IEnumerable<XPanstwa>> tryget = await XPanstwa.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                OdbKrajXPanstwaCollection = new ObservableCollection<XPanstwa>();
            }
            else
            {
                OdbKrajXPanstwaCollection = new ObservableCollection<XPanstwa>(tryget.Value);
                OdbKraj = _SyKraj;
            }
            Loading = false;
            return true;
        }

        /// <summary>
        /// Przepisuje do odbiorcy dane kontrahenta wybranego ze słownika: klucz, nazwę, adres, kod, miejscowość, kraj.
        /// </summary>
        public void WypelnijOdbiorce(XSlKth odbiorca)
        {
            // Every assignment goes through the property setters, so each field is validated as it
            // is filled. A null odbiorca throws NullReferenceException on the first access.
            OdbSySlow = odbiorca.SySlow;
            OdbSyKth = odbiorca.SyKth;
            OdbFirma = odbiorca.NaSkrKth;
            // Builds "street number[/flat]": Ulica "Polna", NrDomu "5", NrLokalu "2" gives "Polna
            // 5/2"; with no NrLokalu it gives "Polna 5"; Trim drops the leading space when Ulica
            // is empty, so " 5" becomes "5".
            OdbAdres = (odbiorca.Ulica + " " + odbiorca.NrDomu + (string.IsNullOrEmpty(odbiorca.NrLokalu) ? "" : "/" + odbiorca.NrLokalu)).Trim();
            OdbKodPocztowy = odbiorca.KodPoczt;
            OdbMiasto = odbiorca.IdMiejscowosc_OPIS;
            OdbKraj = odbiorca.SyKraj;
        }

        private PKPrzesylki _ModifiedObject;
        public PKPrzesylki ModifiedObject
        {
            get { return _ModifiedObject; }
            set
            {
                SetProperty(ref _ModifiedObject, value);
                // A null value leaves every field as it is. Otherwise all 25 fields are copied,
                // and the KurierID line overrides any courier set earlier by FiltrKurierID.
                if (value != null)
                {
                    NadFirma = value.NadFirma;
                    NadImieNazwisko = value.NadImieNazwisko;
                    NadTelefon = value.NadTelefon;
                    NadEmail = value.NadEmail;
                    NadAdres = value.NadAdres;
                    NadKodPocztowy = value.NadKodPocztowy;
                    NadMiasto = value.NadMiasto;
                    NadKraj = value.NadKraj;
                    OdbFirma = value.OdbFirma;
                    OdbImieNazwisko = value.OdbImieNazwisko;
                    OdbTelefon = value.OdbTelefon;
                    OdbEmail = value.OdbEmail;
                    OdbAdres = value.OdbAdres;
                    OdbKodPocztowy = value.OdbKodPocztowy;
                    OdbMiasto = value.OdbMiasto;
                    OdbKraj = value.OdbKraj;
                    OdbSySlow = value.OdbSySlow;
                    OdbSyKth = value.OdbSyKth;
                    DataWprowadzenia = value.DataWprowadzenia;
                    Opis = value.Opis;
                    Ref1 = value.Ref1;
                    Ref2 = value.Ref2;
                    Ref3 = value.Ref3;
                    KurierID = value.KurierID;
                    NumerListuPrzewozowego = value.NumerListuPrzewozowego;
                }
            }
        }

        /// <summary>
        /// Null until a save succeeds; it is reset on a form validation failure but left unchanged
        /// when the server reports errors.
        /// </summary>
        private PKPrzesylki newObject;

        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }

        public PKPrzesylkiDMViewModel()
        {
            // Both commands can always execute; validity is enforced inside btnOKExecute, not by
            // disabling the button.
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, () => true);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, () => true);
        }

        public void SetModifiedObject(object obj)
        {
            // Anything other than a PKPrzesylki becomes null, which leaves the dialog in add mode.
            ModifiedObject = obj as PKPrzesylki;
        }

        public object GetNewObject()
        {
            return newObject;
        }

        /// <summary>
        /// Zapis: najpierw walidacja całego okna; nowy obiekt z pól okna (statusy wysyłki z edytowanego obiektu),
        /// Zmien po kluczu edytowanego albo Dodaj, wynik przez DMResultEvent.
        /// </summary>
        public async void btnOKExecute()
        {
            // Required for fields the user never touched: on a new form an untyped NadAdres has
            // never run through its setter and would carry no error without this call.
            ValidateWindow();
            if (HasErrors)
            {
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
                return;
            }
            // Only the 25 editable fields come from the form; a new shipment leaves the status
            // fields below at their defaults.
            var obj = new PKPrzesylki();
            obj.NadFirma = NadFirma;
            obj.NadImieNazwisko = NadImieNazwisko;
            obj.NadTelefon = NadTelefon;
            obj.NadEmail = NadEmail;
            obj.NadAdres = NadAdres;
            obj.NadKodPocztowy = NadKodPocztowy;
            obj.NadMiasto = NadMiasto;
            obj.NadKraj = NadKraj;
            obj.OdbFirma = OdbFirma;
            obj.OdbImieNazwisko = OdbImieNazwisko;
            obj.OdbTelefon = OdbTelefon;
            obj.OdbEmail = OdbEmail;
            obj.OdbAdres = OdbAdres;
            obj.OdbKodPocztowy = OdbKodPocztowy;
            obj.OdbMiasto = OdbMiasto;
            obj.OdbKraj = OdbKraj;
            obj.OdbSySlow = OdbSySlow;
            obj.OdbSyKth = OdbSyKth;
            obj.DataWprowadzenia = DataWprowadzenia;
            obj.Opis = Opis;
            obj.Ref1 = Ref1;
            obj.Ref2 = Ref2;
            obj.Ref3 = Ref3;
            obj.KurierID = KurierID;
            obj.NumerListuPrzewozowego = NumerListuPrzewozowego;
            // The form does not edit these courier-side status fields, so they are copied from the
            // edited record; without this, Zmien would store default values in place of the
            // courier shipment ID, protocol, numbers and flags.
            if (ModifiedObject != null)
            {
                obj.ID = ModifiedObject.ID;
                obj.KurierPrzesylkaID = ModifiedObject.KurierPrzesylkaID;
                obj.KurierProtokol = ModifiedObject.KurierProtokol;
                obj.NumerNadany = ModifiedObject.NumerNadany;
                obj.ListPrzewozowyPobrany = ModifiedObject.ListPrzewozowyPobrany;
                obj.ProtokolPobrany = ModifiedObject.ProtokolPobrany;
                obj.KurierWezwany = ModifiedObject.KurierWezwany;
                obj.KurierNumerWezwania = ModifiedObject.KurierNumerWezwania;
            }
            // Every save is stamped with the logged-in operator and the local time.
            obj.Oper = App.Login;
            obj.DataCzas = DateTime.Now;
            try
            {
                // Zmien uses the edited record's key, and Dodaj inserts; the same ModifiedObject
                // test picks the success text below.
                Result<PKPrzesylki> result = ModifiedObject != null ? await obj.Zmien(ModifiedObject.ID) : await obj.Dodaj();
                if (result.HasErrors)
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    return;
                }
                newObject = result.Value;
                ShowMessage(DMFormResultEventArgs.SuccessToast(ModifiedObject != null ? KomunikatyStandardowe.ZmienionoObject(newObject) : KomunikatyStandardowe.DopisanoObject(newObject)));
            }
            catch (Exception ex)
            {
                // Exceptions from the save calls become an error box instead of leaving the async
                // void method.
                ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
            }
        }

        public void btnAnulujExecute()
        {
            // Cancel goes straight to the event and leaves newObject as it was.
            DMResultEvent?.Invoke(DMFormResultEventArgs.Cancel());
        }

        /// <summary>
        /// Only nine fields have rules: the sender and recipient address, postal code, city and
        /// country, plus KurierID. Names, phone numbers and e-mails are optional. IsNullOrEmpty
        /// lets whitespace through, so OdbKraj = "" fails but "  " passes.
        /// </summary>
        public void Validate([CallerMemberName] string propertyName = "")
        {
            ClearErrors(propertyName);
            switch (propertyName)
            {
                case nameof(NadAdres):
                    if (string.IsNullOrEmpty(NadAdres)) AddError(nameof(NadAdres), "Proszę wypełnić pole");
                    break;
                case nameof(NadKodPocztowy):
                    if (string.IsNullOrEmpty(NadKodPocztowy)) AddError(nameof(NadKodPocztowy), "Proszę wypełnić pole");
                    break;
                case nameof(NadMiasto):
                    if (string.IsNullOrEmpty(NadMiasto)) AddError(nameof(NadMiasto), "Proszę wypełnić pole");
                    break;
                case nameof(NadKraj):
                    if (string.IsNullOrEmpty(NadKraj)) AddError(nameof(NadKraj), "Proszę wypełnić pole");
                    break;
                case nameof(OdbAdres):
                    if (string.IsNullOrEmpty(OdbAdres)) AddError(nameof(OdbAdres), "Proszę wypełnić pole");
                    break;
                case nameof(OdbKodPocztowy):
                    if (string.IsNullOrEmpty(OdbKodPocztowy)) AddError(nameof(OdbKodPocztowy), "Proszę wypełnić pole");
                    break;
                case nameof(OdbMiasto):
                    if (string.IsNullOrEmpty(OdbMiasto)) AddError(nameof(OdbMiasto), "Proszę wypełnić pole");
                    break;
                case nameof(OdbKraj):
                    if (string.IsNullOrEmpty(OdbKraj)) AddError(nameof(OdbKraj), "Proszę wypełnić pole");
                    break;
                // Only null is rejected; any number, including 0, passes.
                case nameof(KurierID):
                    if (KurierID == null) AddError(nameof(KurierID), "Proszę wypełnić pole");
                    break;

            }
        }

        /// <summary>
        /// Calls Validate for all 25 fields in turn; fields without a rule only get their errors
        /// cleared, so HasErrors afterwards reflects just the nine required checks.
        /// </summary>
        public void ValidateWindow()
        {
            Validate(nameof(NadFirma));
            Validate(nameof(NadImieNazwisko));
            Validate(nameof(NadTelefon));
            Validate(nameof(NadEmail));
            Validate(nameof(NadAdres));
            Validate(nameof(NadKodPocztowy));
            Validate(nameof(NadMiasto));
            Validate(nameof(NadKraj));
            Validate(nameof(OdbFirma));
            Validate(nameof(OdbImieNazwisko));
            Validate(nameof(OdbTelefon));
            Validate(nameof(OdbEmail));
            Validate(nameof(OdbAdres));
            Validate(nameof(OdbKodPocztowy));
            Validate(nameof(OdbMiasto));
            Validate(nameof(OdbKraj));
            Validate(nameof(OdbSySlow));
            Validate(nameof(OdbSyKth));
            Validate(nameof(DataWprowadzenia));
            Validate(nameof(Opis));
            Validate(nameof(Ref1));
            Validate(nameof(Ref2));
            Validate(nameof(Ref3));
            Validate(nameof(KurierID));
            Validate(nameof(NumerListuPrzewozowego));
        }
    }
}
