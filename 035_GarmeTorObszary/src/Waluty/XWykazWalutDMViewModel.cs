/*
 * A dialog view model for creating or editing one XWykazWalut record. The host calls
 * SetModifiedObject first: a record copies its values into the bound fields, while null leaves the
 * defaults so that OK adds a new record. Each field setter re-validates that field and refreshes
 * both commands. OK validates the whole form, builds a fresh XWykazWalut from the fields and calls
 * Zmien or Dodaj. The saved result is kept for GetNewObject, and every outcome is reported to the
 * host through DMResultEvent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;

namespace GarmeTor.Obszary.Waluty
{
    public class XWykazWalutDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        private bool _FiltrAktywny;
        public bool FiltrAktywny { set => SetProperty(ref _FiltrAktywny, value); get => _FiltrAktywny; }
        /// <summary>
        /// Holds SyWaluty as it was when the record was loaded, because the user may edit SyWaluty
        /// before Zmien is called with this value.
        /// </summary>
        private string _OldSyWaluty = string.Empty;
        public string OldSyWaluty { set => SetProperty(ref _OldSyWaluty, value); get => _OldSyWaluty; }
        private string _SyWaluty = string.Empty;
        /// <summary>
        /// The editable properties share one setter pattern: store the value, notify the matching
        /// Mod flag, and validate under the property's own name. Validate gets that name through
        /// CallerMemberName. Both commands then re-query CanExecute.
        /// </summary>
        public string SyWaluty { set { SetProperty(ref _SyWaluty, value); OnPropertyChanged(nameof(ModSyWaluty)); Validate(); ((CommandBase)BtnOKCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnAnulujCommand).RaiseCanExecuteChanged(); } get => _SyWaluty; }
        /// <summary>
        /// The Mod flags start true and the ModifiedObject setter sets them true again; field
        /// setters here only raise change notification for them.
        /// </summary>
        private bool _ModSyWaluty = true;
        public bool ModSyWaluty { set => SetProperty(ref _ModSyWaluty, value); get => _ModSyWaluty; }
        /// <summary>
        /// The maximum lengths come from static members of XWykazWalut, so the dialog's input
        /// limits follow the record type.
        /// </summary>
        public int LengthSyWaluty => XWykazWalut.LengthSyWaluty;
        private string _NaWaluty = string.Empty;
        public string NaWaluty { set { SetProperty(ref _NaWaluty, value); OnPropertyChanged(nameof(ModNaWaluty)); Validate(); ((CommandBase)BtnOKCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnAnulujCommand).RaiseCanExecuteChanged(); } get => _NaWaluty; }
        private bool _ModNaWaluty = true;
        public bool ModNaWaluty { set => SetProperty(ref _ModNaWaluty, value); get => _ModNaWaluty; }
        public int LengthNaWaluty => XWykazWalut.LengthNaWaluty;
        /// <summary>
        /// Starts at 1 so a new record passes the rule that JePrzelicz must be greater than zero.
        /// </summary>
        private short _JePrzelicz = 1;
        public short JePrzelicz { set { SetProperty(ref _JePrzelicz, value); OnPropertyChanged(nameof(ModJePrzelicz)); Validate(); ((CommandBase)BtnOKCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnAnulujCommand).RaiseCanExecuteChanged(); } get => _JePrzelicz; }
        private bool _ModJePrzelicz = true;
        public bool ModJePrzelicz { set => SetProperty(ref _ModJePrzelicz, value); get => _ModJePrzelicz; }
        private short _ISO;
        public short ISO { set { SetProperty(ref _ISO, value); OnPropertyChanged(nameof(ModISO)); Validate(); ((CommandBase)BtnOKCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnAnulujCommand).RaiseCanExecuteChanged(); } get => _ISO; }
        private bool _ModISO = true;
        public bool ModISO { set => SetProperty(ref _ModISO, value); get => _ModISO; }
        private bool _Aktywny;
        public bool Aktywny { set { SetProperty(ref _Aktywny, value); OnPropertyChanged(nameof(ModAktywny)); Validate(); ((CommandBase)BtnOKCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnAnulujCommand).RaiseCanExecuteChanged(); } get => _Aktywny; }
        private bool _ModAktywny = true;
        public bool ModAktywny { set => SetProperty(ref _ModAktywny, value); get => _ModAktywny; }
        private string _Status = string.Empty;
        public string Status { set { SetProperty(ref _Status, value); OnPropertyChanged(nameof(ModStatus)); Validate(); ((CommandBase)BtnOKCommand).RaiseCanExecuteChanged(); ((CommandBase)BtnAnulujCommand).RaiseCanExecuteChanged(); } get => _Status; }
        private bool _ModStatus = true;
        public bool ModStatus { set => SetProperty(ref _ModStatus, value); get => _ModStatus; }
        public int LengthStatus => XWykazWalut.LengthStatus;
        /// <summary>
        /// Loading is a counter, not a flag, so overlapping operations nest: two sets to true and
        /// one to false leave it true. Interlocked keeps the count exact if sets come from several
        /// threads.
        /// </summary>
        private int _Loading;
        public bool Loading
        {
            get => _Loading > 0;
            set
            {
                if (value)
                    System.Threading.Interlocked.Increment(ref _Loading);
                else
                    System.Threading.Interlocked.Decrement(ref _Loading);

                OnPropertyChanged(nameof(Loading));
            }
        }
        public event DMFormResultDelegate DMResultEvent;
        /// <summary>
        /// Every outcome reaches the host only through this event; with no subscriber, messages are
        /// dropped.
        /// </summary>
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        private XWykazWalut _ModifiedObject;
        /// <summary>
        /// A non-null record is copied field by field through the public setters, so each field is
        /// validated as it loads. Null stores null and leaves the current field values as they are.
        /// </summary>
        public XWykazWalut ModifiedObject { set { SetProperty(ref _ModifiedObject, value); if (value != null) { OldSyWaluty = ModifiedObject.SyWaluty; SyWaluty = ModifiedObject.SyWaluty; ModSyWaluty = true; NaWaluty = ModifiedObject.NaWaluty; ModNaWaluty = true; JePrzelicz = ModifiedObject.JePrzelicz; ModJePrzelicz = true; ISO = ModifiedObject.ISO; ModISO = true; Aktywny = ModifiedObject.Aktywny; ModAktywny = true; Status = ModifiedObject.Status; ModStatus = true; } } get => _ModifiedObject; }

        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }
        public XWykazWalutDMViewModel()
        {
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
        }
        public void SetModifiedObject(object obj)
        {
            // Anything that is not an XWykazWalut, as well as null, becomes null, and btnOKExecute
            // then takes the add branch.
            ModifiedObject = obj as XWykazWalut;
        }
        /// <summary>
        /// Stays null until a save succeeds, and is reset to null when validation fails; a failed
        /// server call leaves it unchanged.
        /// </summary>
        private XWykazWalut newObject;
        public object GetNewObject()
        {
            return newObject;
        }
        public bool btnOKCanExecute() { return true; }
        public bool btnAnulujCanExecute() { return true; }
        /// <summary>
        /// Runs as async void, so exceptions from Zmien or Dodaj are caught in each branch and
        /// shown as message boxes rather than escaping.
        /// </summary>
        public async void btnOKExecute()
        {
            // Runs every field's rule, so fields the user never touched are flagged too before
            // HasErrors is read.
            ValidateWindow();
            if (!HasErrors)
            {
                var obj = new XWykazWalut();
                Result<XWykazWalut> result = null;
                obj.SyWaluty = SyWaluty;
                obj.NaWaluty = NaWaluty;
                obj.JePrzelicz = JePrzelicz;
                obj.ISO = ISO;
                obj.Aktywny = Aktywny;
                obj.Status = Status;
                // The operator and timestamp are always taken from the current login and clock,
                // never from the loaded record.
                obj.Oper = App.Login;
                obj.DataCzas = DateTime.Now;
                if (ModifiedObject != null)
                {
                    try
                    {
                        // Receives the originally loaded SyWaluty alongside the new values, so a
                        // changed SyWaluty is sent together with its earlier value.
                        result = await obj.Zmien(_OldSyWaluty);
                        if (!result.HasErrors)
                        {
                            // Keeps the object returned by the call rather than the one built
                            // locally, so GetNewObject gives back whatever the save produced.
                            obj = result.Value;
                            newObject = obj;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(obj)));
                        }
                        else
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    }
                    catch (Exception e)
                    {
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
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
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(obj)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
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
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
            }
        }
        public void btnAnulujExecute()
        {
            // Cancel skips ShowMessage and newObject; the host gets a Cancel result straight away.
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Cancel, MessageBoxTypeEnum.Information, MessageTypeEnum.Other));
        }
        /// <summary>
        /// Clears the property's earlier errors first, so a corrected value drops its message. Only
        /// three fields have rules; for the others, and for any unknown name, it only clears.
        /// </summary>
        public void Validate([CallerMemberName] string propertyName = "")
        {
            ClearErrors(propertyName);
            switch (propertyName)
            {
                case "SyWaluty":
                    if ((SyWaluty == null) || (SyWaluty == "")) AddError("SyWaluty", "Proszę wypełnić pole");
                    break;
                case "NaWaluty":
                    if ((NaWaluty == null) || (NaWaluty == "")) AddError("NaWaluty", "Proszę wypełnić pole");
                    break;
                case "JePrzelicz":
                    // Zero or negative fails, so 0 is flagged and 1 passes.
                    if (JePrzelicz <= 0) AddError("JePrzelicz", "Proszę wypełnić pole");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The names must match the case labels in Validate exactly; ISO, Aktywny and Status are
        /// listed but only have their errors cleared.
        /// </summary>
        public void ValidateWindow()
        {
            Validate("SyWaluty");
            Validate("NaWaluty");
            Validate("JePrzelicz");
            Validate("ISO");
            Validate("Aktywny");
            Validate("Status");
        }
    }
}
