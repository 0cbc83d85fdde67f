/*
 * Backs the dialog that adds or edits a parcel template made of a name, three integer dimensions
 * and a decimal weight. Setting ModifiedObject copies a stored record into the editable
 * properties, and each property setter re-checks only its own field through Validate. The OK
 * command validates the whole form, builds a fresh PKPakunki and saves it with Zmien when a record
 * is being edited or Dodaj otherwise. Every outcome reaches the host only through DMResultEvent,
 * and GetNewObject then returns the saved record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
    using static Infra.KlasyBazowe.Aplikacja;

    /// <summary>
    /// Okno dopisywania i modyfikacji szablonu paczki (PKPakunki): nazwa, wymiary i waga; zapis przez Dodaj / Zmien,
    /// wynik przez DMResultEvent (jak PKPaczkiDMViewModel).
    /// </summary>
    public class PKPakunkiDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        /// <summary>
        /// Carries each outcome of the dialog (form error toast, save error box, success toast,
        /// cancel) to the host; with no subscriber the messages are simply dropped because of the
        /// null-conditional Invoke.
        /// </summary>
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        private string _Nazwa = string.Empty;
        /// <summary>
        /// Validate() with no argument receives "Nazwa" through CallerMemberName, so only this
        /// field's errors are cleared and re-checked on each change.
        /// </summary>
        public string Nazwa { get => _Nazwa; set { SetProperty(ref _Nazwa, value); Validate(); } }
        /// <summary>
        /// Passes through the limit defined on PKPakunki; Validate below does not check the name
        /// against it.
        /// </summary>
        public int LengthNazwa => PKPakunki.LengthNazwa;
        private int _Wysokosc;
        public int Wysokosc { get => _Wysokosc; set { SetProperty(ref _Wysokosc, value); Validate(); } }
        private int _Szerokosc;
        public int Szerokosc { get => _Szerokosc; set { SetProperty(ref _Szerokosc, value); Validate(); } }
        private int _Glebokosc;
        public int Glebokosc { get => _Glebokosc; set { SetProperty(ref _Glebokosc, value); Validate(); } }
        private decimal _Waga;
        public decimal Waga { get => _Waga; set { SetProperty(ref _Waga, value); Validate(); } }

        private PKPakunki _ModifiedObject;
        public PKPakunki ModifiedObject
        {
            get => _ModifiedObject;
            set
            {
                SetProperty(ref _ModifiedObject, value);
                // A null value leaves the current field values untouched, and each assignment
                // below runs its own validation, so loading a record whose Waga is 0 shows the
                // weight error at once.
                if (value != null)
                {
                    Nazwa = value.Nazwa;
                    Wysokosc = value.Wysokosc;
                    Szerokosc = value.Szerokosc;
                    Glebokosc = value.Glebokosc;
                    Waga = value.Waga;
                }
            }
        }

        /// <summary>
        /// Stays null until a save succeeds; it is reset only on a form validation failure, not
        /// when the server returns errors.
        /// </summary>
        private PKPakunki newObject;

        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }

        public PKPakunkiDMViewModel()
        {
            // CanExecute always returns true, so the button is never disabled; the validity check
            // happens inside btnOKExecute instead.
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, () => true);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, () => true);
        }

        public void SetModifiedObject(object obj)
        {
            // The as cast yields null for anything that is not a PKPakunki, which keeps the dialog
            // in add mode.
            ModifiedObject = obj as PKPakunki;
        }

        public object GetNewObject()
        {
            return newObject;
        }

        public async void btnOKExecute()
        {
            // The whole form is validated here because setters only check fields that were
            // changed; on a new form Waga stays 0 and would otherwise never be flagged.
            ValidateWindow();
            if (HasErrors)
            {
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
                return;
            }
            var obj = new PKPakunki { Nazwa = Nazwa, Wysokosc = Wysokosc, Szerokosc = Szerokosc, Glebokosc = Glebokosc, Waga = Waga };
            // Carrying the ID over lets Zmien target the edited record; a new record keeps the
            // default ID for Dodaj.
            if (ModifiedObject != null) obj.ID = ModifiedObject.ID;
            obj.Oper = App.Login;
            obj.DataCzas = DateTime.Now;
            try
            {
                // The same ModifiedObject test decides update versus insert here and the success
                // text below.
                Result<PKPakunki> result = ModifiedObject != null ? await obj.Zmien(ModifiedObject.ID) : await obj.Dodaj();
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
                ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
            }
        }

        public void btnAnulujExecute()
        {
            DMResultEvent?.Invoke(DMFormResultEventArgs.Cancel());
        }

        /// <summary>
        /// Clears the field's old errors and then re-checks it: an empty Nazwa or Waga of 0 or less
        /// is rejected, while dimensions accept 0 and refuse only negatives, e.g. Wysokosc = -1
        /// gives "Wymiar nie może być ujemny".
        /// </summary>
        public void Validate([CallerMemberName] string propertyName = "")
        {
            ClearErrors(propertyName);
            switch (propertyName)
            {
                case nameof(Nazwa):
                    if (string.IsNullOrEmpty(Nazwa)) AddError(nameof(Nazwa), "Proszę wypełnić pole");
                    break;
                case nameof(Waga):
                    if (Waga <= 0) AddError(nameof(Waga), "Waga musi być większa od zera");
                    break;
                case nameof(Wysokosc):
                case nameof(Szerokosc):
                case nameof(Glebokosc):
                    // The property is read by name through reflection; the int cast holds because
                    // all three dimension properties are int.
                    if ((int)GetType().GetProperty(propertyName).GetValue(this) < 0) AddError(propertyName, "Wymiar nie może być ujemny");
                    break;
            }
        }

        public void ValidateWindow()
        {
            Validate(nameof(Nazwa));
            Validate(nameof(Wysokosc));
            Validate(nameof(Szerokosc));
            Validate(nameof(Glebokosc));
            Validate(nameof(Waga));
        }
    }
}
