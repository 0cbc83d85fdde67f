/*
 * Backs a dialog that creates or edits one PKPaczki row. Each field setter revalidates that field
 * and refreshes the OK command. ModifiedObject copies an existing package into the fields,
 * FiltrPrzesylkaID preselects the shipment for a new package, and WypelnijPakunek copies
 * dimensions and weight from a packaging template. btnOKExecute validates every field, builds a
 * fresh PKPaczki from them, saves it with Zmien or Dodaj, and reports the outcome through
 * DMResultEvent; the host then fetches the saved object with GetNewObject.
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
    /// Okno edycji paczki przesyłki (PKPaczkiDMView): przesyłka, typ (P paczka, D dokumenty, T paleta), zawartość, wymiary i waga, także z pakunku. Waga musi być dodatnia, wymiary nieujemne.
    /// </summary>
    public class PKPaczkiDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        /// <summary>
        /// Errors, successes and cancels all leave through this one event; with no subscriber they
        /// are dropped.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        /// <summary>
        /// Przesyłka, do której okno jest zawężone (z listy paczek przesyłki); nowa paczka do niej trafia.
        /// </summary>
        private int _FiltrPrzesylkaID;
        public int FiltrPrzesylkaID
        {
            get { return _FiltrPrzesylkaID; }
            set
            {
                SetProperty(ref _FiltrPrzesylkaID, value);
                // The shipment is preset only while no edited object is loaded, so an existing
                // package keeps its own shipment; a ModifiedObject assigned later still overwrites
                // it.
                if (value != 0 && ModifiedObject == null) PrzesylkaID = value;
            }
        }

        private int _Loading;
        public bool Loading
        {
            // Loading is a counter, so overlapping loads keep it true until each has finished;
            // with two loads started and one done, the count is 1 and Loading stays true.
            // Interlocked keeps concurrent changes from being lost.
            get { return _Loading > 0; }
            set
            {
                if (value) Interlocked.Increment(ref _Loading); else Interlocked.Decrement(ref _Loading);
                OnPropertyChanged(nameof(Loading));
            }
        }

        private int _PrzesylkaID;
        public int PrzesylkaID
        {
            get { return _PrzesylkaID; }
            set
            {
                SetProperty(ref _PrzesylkaID, value);
                // Validate takes the caller's member name through CallerMemberName, so this call
                // checks PrzesylkaID; the same pattern holds in every field setter.
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _TypPaczki = string.Empty;
        public string TypPaczki
        {
            get { return _TypPaczki; }
            set
            {
                SetProperty(ref _TypPaczki, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _Zawartosc = string.Empty;
        public string Zawartosc
        {
            get { return _Zawartosc; }
            set
            {
                SetProperty(ref _Zawartosc, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _Ref = string.Empty;
        public string Ref
        {
            get { return _Ref; }
            set
            {
                SetProperty(ref _Ref, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private string _CustData = string.Empty;
        public string CustData
        {
            get { return _CustData; }
            set
            {
                SetProperty(ref _CustData, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private int _Wysokosc;
        public int Wysokosc
        {
            get { return _Wysokosc; }
            set
            {
                SetProperty(ref _Wysokosc, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private int _Szerokosc;
        public int Szerokosc
        {
            get { return _Szerokosc; }
            set
            {
                SetProperty(ref _Szerokosc, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private int _Glebokosc;
        public int Glebokosc
        {
            get { return _Glebokosc; }
            set
            {
                SetProperty(ref _Glebokosc, value);
                Validate();
                (BtnOKCommand as CommandBase)?.RaiseCanExecuteChanged();
            }
        }

        private decimal _Waga;
        public decimal Waga
        {
            get { return _Waga; }
            set
            {
                SetProperty(ref _Waga, value);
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

        public Tuple<string, string>[] TypPaczkiWartosci
        {
            // The same list that Validate checks TypPaczki against.
            get { return PKPaczki.TypPaczkiWartosci; }
        }

        private ObservableCollection<PKPrzesylki> _PrzesylkaIDPKPrzesylkiCollection = new ObservableCollection<PKPrzesylki>();
        public ObservableCollection<PKPrzesylki> PrzesylkaIDPKPrzesylkiCollection
        {
            get { return _PrzesylkaIDPKPrzesylkiCollection; }
            set { SetProperty(ref _PrzesylkaIDPKPrzesylkiCollection, value); }
        }

        /// <summary>
        /// Wczytuje przesyłki do wyboru i ustawia wskazaną (z okna wyboru).
        /// </summary>
        public async Task<bool> LoadPrzesylkaIDPKPrzesylki(int _PrzesylkaID)
        {
            Loading = true;
            // Every shipment is loaded, not only the one named by FiltrPrzesylkaID.
            Result<IEnumerable<PKPrzesylki>> tryget = await PKPrzesylki.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                // On error the list is emptied and PrzesylkaID keeps its old value.
                PrzesylkaIDPKPrzesylkiCollection = new ObservableCollection<PKPrzesylki>();
            }
            else
            {
                PrzesylkaIDPKPrzesylkiCollection = new ObservableCollection<PKPrzesylki>(tryget.Value);
                // The selection is set after the list is replaced, so the chosen ID refers to an
                // item already in the new list.
                PrzesylkaID = _PrzesylkaID;
            }
            Loading = false;
            // Returns true in both branches; a failure is reported only through the toast.
            return true;
        }

        /// <summary>
        /// Przepisuje do paczki wymiary i wagę wybranego pakunku (wzorca opakowania).
        /// </summary>
        public void WypelnijPakunek(PKPakunki pakunek)
        {
            // Each assignment goes through its setter, so the copied values are validated just
            // like typed ones.
            Wysokosc = pakunek.Wysokosc;
            Szerokosc = pakunek.Szerokosc;
            Glebokosc = pakunek.Glebokosc;
            Waga = pakunek.Waga;
        }

        private PKPaczki _ModifiedObject;
        public PKPaczki ModifiedObject
        {
            get { return _ModifiedObject; }
            set
            {
                SetProperty(ref _ModifiedObject, value);
                // Assigning null copies nothing and leaves the fields as they were; ID and
                // KurierPrzesylkaID are not copied here but are read from ModifiedObject at save
                // time.
                if (value != null)
                {
                    PrzesylkaID = value.PrzesylkaID;
                    TypPaczki = value.TypPaczki;
                    Zawartosc = value.Zawartosc;
                    Ref = value.Ref;
                    CustData = value.CustData;
                    Wysokosc = value.Wysokosc;
                    Szerokosc = value.Szerokosc;
                    Glebokosc = value.Glebokosc;
                    Waga = value.Waga;
                    NumerListuPrzewozowego = value.NumerListuPrzewozowego;
                }
            }
        }

        /// <summary>
        /// Set only after a successful save, reset to null when validation fails, and left
        /// unchanged when the save returns errors.
        /// </summary>
        private PKPaczki newObject;

        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }

        public PKPaczkiDMViewModel()
        {
            // Both commands can always execute, so OK stays enabled and invalid input is caught
            // inside btnOKExecute.
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, () => true);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, () => true);
        }

        public void SetModifiedObject(object obj)
        {
            ModifiedObject = obj as PKPaczki;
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
            // Validating the whole window first also flags fields whose setters never ran, such as
            // a weight left at 0.
            ValidateWindow();
            if (HasErrors)
            {
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
                return;
            }
            var obj = new PKPaczki();
            obj.PrzesylkaID = PrzesylkaID;
            obj.TypPaczki = TypPaczki;
            obj.Zawartosc = Zawartosc;
            obj.Ref = Ref;
            obj.CustData = CustData;
            obj.Wysokosc = Wysokosc;
            obj.Szerokosc = Szerokosc;
            obj.Glebokosc = Glebokosc;
            obj.Waga = Waga;
            obj.NumerListuPrzewozowego = NumerListuPrzewozowego;
            // Editing keeps the row's ID and its courier shipment link; a new package leaves both
            // at their defaults.
            if (ModifiedObject != null)
            {
                obj.ID = ModifiedObject.ID;
                obj.KurierPrzesylkaID = ModifiedObject.KurierPrzesylkaID;
            }
            // The operator and timestamp are stamped on every save, whether it adds or changes.
            obj.Oper = App.Login;
            obj.DataCzas = DateTime.Now;
            try
            {
                // Zmien locates the row by the edited object's ID.
                Result<PKPaczki> result = ModifiedObject != null ? await obj.Zmien(ModifiedObject.ID) : await obj.Dodaj();
                if (result.HasErrors)
                {
                    // A failed save shows a message box and leaves newObject as it was.
                    ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    return;
                }
                newObject = result.Value;
                ShowMessage(DMFormResultEventArgs.SuccessToast(ModifiedObject != null ? KomunikatyStandardowe.ZmienionoObject(newObject) : KomunikatyStandardowe.DopisanoObject(newObject)));
            }
            catch (Exception ex)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
            }
        }

        public void btnAnulujExecute()
        {
            // Cancel raises the event directly and does not touch newObject.
            DMResultEvent?.Invoke(DMFormResultEventArgs.Cancel());
        }

        public void Validate([CallerMemberName] string propertyName = "")
        {
            // Clearing first means a corrected value drops its old error.
            ClearErrors(propertyName);
            // Zawartosc, Ref, CustData and NumerListuPrzewozowego have no case, so validating them
            // only clears their errors.
            switch (propertyName)
            {
                case nameof(PrzesylkaID):
                    if (PrzesylkaID == 0) AddError(nameof(PrzesylkaID), "Proszę wypełnić pole");
                    break;
                // TypPaczki must be one of the keys in TypPaczkiWartosci.
                case nameof(TypPaczki):
                    if (string.IsNullOrEmpty(TypPaczki)) AddError(nameof(TypPaczki), "Proszę wypełnić pole");
                    else if (!PKPaczki.TypPaczkiWartosci.Any(t => t.Item1 == TypPaczki)) AddError(nameof(TypPaczki), "Nieznany typ paczki");
                    break;
                case nameof(Waga):
                    if (Waga <= 0) AddError(nameof(Waga), "Waga musi być większa od zera");
                    break;
                case nameof(Wysokosc):
                case nameof(Szerokosc):
                case nameof(Glebokosc):
                    // Reflection reads the named property so the three dimensions share one rule;
                    // a Szerokosc of -1 puts an error on Szerokosc only.
                    if ((int)GetType().GetProperty(propertyName).GetValue(this) < 0) AddError(propertyName, "Wymiar nie może być ujemny");
                    break;
            }
        }

        public void ValidateWindow()
        {
            // Each field is validated by name, whether or not its setter has run.
            Validate(nameof(PrzesylkaID));
            Validate(nameof(TypPaczki));
            Validate(nameof(Zawartosc));
            Validate(nameof(Ref));
            Validate(nameof(CustData));
            Validate(nameof(Wysokosc));
            Validate(nameof(Szerokosc));
            Validate(nameof(Glebokosc));
            Validate(nameof(Waga));
            Validate(nameof(NumerListuPrzewozowego));
        }
    }
}
