/*
 * Drives the add/edit form for one XSlGmin record with the fields NGmina, Status, LpGmina, LpPow
 * and KodGus. SetModifiedObject starts the form: it loads the XSlPow pick list, copies the given
 * record into the fields (or leaves them empty for a new record), and can lock LpPow to
 * FiltrLpPow. Each field setter revalidates the field and re-queries both buttons. btnOKExecute
 * validates every field and sends a new XSlGmin built from the form to Zmien or Dodaj. It keeps
 * the saved row for GetNewObject and reports every outcome, cancel included, through
 * DMResultEvent.
 */
using System;
using System.Runtime.CompilerServices;
using Infra.KlasyBazowe;
using System.Windows.Input;
using Infra.Interfejsy;
using Infra.Events;
using Infra.Walidatory;
using Infra.Helpers;
using Infra.Enums;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace GarmeTor.Obszary.Geografia
{
    public class XSlGminDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        /// <summary>
        /// A nonzero value makes SetModifiedObject force LpPow to this value and lock that field; 0
        /// leaves LpPow editable.
        /// </summary>
        private short _FiltrLpPow;
        public short FiltrLpPow
        {
            get { return _FiltrLpPow; }
            set { SetProperty(ref _FiltrLpPow, value); }
        }

        private string _NGmina = "";
        public string NGmina
        {
            get { return _NGmina; }
            set 
            { 
                // Every editable field uses this same setter sequence: store the value, notify the
                // matching Mod flag so bindings on it re-read, revalidate, then re-query both
                // buttons.
                SetProperty(ref _NGmina, value);
                OnPropertyChanged(nameof(ModNGmina));
                // Validate clears the field's old errors before checking, so a corrected value
                // drops its error straight away.
                Validate("NGmina");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModNGmina = true;
        public bool ModNGmina
        {
            get { return _ModNGmina; }
            set { SetProperty(ref _ModNGmina, value); }
        }

        public int LengthNGmina
        {
            // Passes through a static length value declared on XSlGmin; LengthStatus and
            // LengthKodGus do the same.
            get { return XSlGmin.LengthNGmina; }
        }

        private string _Status = "";
        public string Status
        {
            get { return _Status; }
            set 
            { 
                SetProperty(ref _Status, value);
                OnPropertyChanged(nameof(ModStatus));
                Validate("Status");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModStatus = true;
        public bool ModStatus
        {
            get { return _ModStatus; }
            set { SetProperty(ref _ModStatus, value); }
        }

        public int LengthStatus
        {
            get { return XSlGmin.LengthStatus; }
        }

        /// <summary>
        /// Holds the LpGmina the record had when it was loaded. btnOKExecute passes it to Zmien
        /// next to the row of new values, so LpGmina itself can be edited.
        /// </summary>
        private short _OldLpGmina;
        public short OldLpGmina
        {
            get { return _OldLpGmina; }
            set { SetProperty(ref _OldLpGmina, value); }
        }

        private short _LpGmina;
        public short LpGmina
        {
            get { return _LpGmina; }
            set
            {
                SetProperty(ref _LpGmina, value);
                OnPropertyChanged(nameof(ModLpGmina));
                Validate("LpGmina");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModLpGmina = true;
        public bool ModLpGmina
        {
            get { return _ModLpGmina; }
            set { SetProperty(ref _ModLpGmina, value); }
        }

        private short _LpPow;
        public short LpPow
        {
            get { return _LpPow; }
            set
            {
                SetProperty(ref _LpPow, value);
                OnPropertyChanged(nameof(ModLpPow));
                Validate("LpPow");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModLpPow = true;
        public bool ModLpPow
        {
            get { return _ModLpPow; }
            set 
            { 
                // LpPowHelpCanExecute returns ModLpPow, so the help command must be re-queried
                // whenever this flag changes; setting it false disables the help.
                SetProperty(ref _ModLpPow, value);
                (LpPowHelpCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private ObservableCollection<XSlPow> _LpPowXSlPowCollection = new ObservableCollection<XSlPow>();
        public ObservableCollection<XSlPow> LpPowXSlPowCollection
        {
            get { return _LpPowXSlPowCollection; }
            set 
            { 
                SetProperty(ref _LpPowXSlPowCollection, value);
                OnPropertyChanged(nameof(ModLpPow));
            }
        }

        private XSlPow _SelectedLpPowXSlPow;

        public XSlPow SelectedLpPowXSlPow
        {
            get { return _SelectedLpPowXSlPow; }
            set 
            { 
                SetProperty(ref _SelectedLpPowXSlPow, value);

                // Picking an XSlPow copies its LpPow into the field, which runs validation; a null
                // selection keeps the current LpPow.
                if (_SelectedLpPowXSlPow != null) LpPow = _SelectedLpPowXSlPow.LpPow;
            }
        }

        /// <summary>
        /// Loads every XSlPow into the pick list. On an error it shows a toast and leaves an empty
        /// list. A non-null argument that differs from the current LpPow is then applied to the
        /// field. It returns true whenever it finishes, error case included.
        /// </summary>
        public async Task<bool> LoadLpPowXSlPow(short? _LpPow)
        {
            Loading = true;

            var ret = await XSlPow.DajWszystko();
            if (ret.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(ret.CombinedErrorMessage));
                LpPowXSlPowCollection = new ObservableCollection<XSlPow>();
            }
            else
            {
                var pageItems = ret.Value;
                LpPowXSlPowCollection = new ObservableCollection<XSlPow>(pageItems);

                if (_LpPow.HasValue && LpPow != _LpPow.Value)
                {
                    LpPow = _LpPow.Value;
                }
            }

            Loading = false;

            return true;
        }

        private string _KodGus = "";
        public string KodGus
        {
            get { return _KodGus; }
            set
            {
                SetProperty(ref _KodGus, value);
                OnPropertyChanged(nameof(ModKodGus));
                Validate("KodGus");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModKodGus = true;
        public bool ModKodGus
        {
            get { return _ModKodGus; }
            set { SetProperty(ref _ModKodGus, value); }
        }

        public int LengthKodGus
        {
            get { return XSlGmin.LengthKodGus; }
        }

        /// <summary>
        /// Counts nested busy sections instead of storing a flag: true adds one, false removes one,
        /// and the getter reports busy while the count is above 0. Example: SetModifiedObject sets
        /// it (1), LoadLpPowXSlPow sets (2) and clears (1), SetModifiedObject clears (0), so the
        /// form reads busy during the whole start-up.
        /// </summary>
        private int _Loading;
        public bool Loading
        {
            get { return _Loading > 0; }
            set
            {
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);
                OnPropertyChanged();
            }
        }

        #region DMResultEvent
        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }
        #endregion

        private XSlGmin _ModifiedObject;

        public XSlGmin ModifiedObject
        {
            get { return _ModifiedObject; }
            set 
            { 
                SetProperty(ref _ModifiedObject, value);

                // The values go through the public setters, so each field is validated and the
                // buttons re-queried as the record loads. OldLpGmina is taken first from the
                // record. A null value leaves the fields unchanged, which is the add case.
                if (value != null)
                {
                    OldLpGmina = _ModifiedObject.LpGmina;
                    NGmina = _ModifiedObject.NGmina;
                    ModNGmina = true;
                    Status = _ModifiedObject.Status;
                    ModStatus = true;
                    LpGmina = _ModifiedObject.LpGmina;
                    ModLpGmina = true;
                    LpPow = _ModifiedObject.LpPow;
                    ModLpPow = true;
                    KodGus = _ModifiedObject.KodGus;
                    ModKodGus = true;
                }
            }
        }

        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }
        public ICommand LpPowHelpCommand { get; protected set; }

        public XSlGminDMViewModel() : base()
        {
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
            LpPowHelpCommand = new NavigationCommand(LpPowHelpCanExecute);
        }

        /// <summary>
        /// The order matters: the pick list is loaded before the record is copied in, and the
        /// filter is applied last so it overrides the record's LpPow. Example: FiltrLpPow 5 with a
        /// record holding LpPow 3 gives LpPow 5 and a disabled help command. Being async void, it
        /// cannot be awaited by callers.
        /// </summary>
        public async void SetModifiedObject(object obj)
        {
            Loading = true;

            await LoadLpPowXSlPow(null);

            ModifiedObject = obj as XSlGmin;

            if (FiltrLpPow != 0)
            {
                LpPow = FiltrLpPow;
                ModLpPow = false;
            }

            Loading = false;
        }

        /// <summary>
        /// Set to the row returned by a successful save and cleared when validation fails; after a
        /// failed save or an exception it keeps its previous value.
        /// </summary>
        private XSlGmin newObject;
        public object GetNewObject()
        {
            return newObject;
        }
        #region Buttons
        public bool btnOKCanExecute()
        {
            // The buttons stay enabled; errors are checked when OK runs, inside btnOKExecute.
            return true;
        }
        public bool btnAnulujCanExecute()
        {
            return true;
        }
        public bool LpPowHelpCanExecute()
        {
            return ModLpPow;
        }
        public async void btnOKExecute()
        {
            // Validating all five fields here also reports errors on fields the user never
            // touched.
            ValidateWindow();
            if (!HasErrors)
            {
                // A fresh row is built from the form values instead of editing ModifiedObject, and
                // it is stamped with the current login and time.
                var row = new XSlGmin();
                Result<XSlGmin> ret = null;

                row.NGmina = NGmina;
                row.Status = Status;
                row.LpGmina = LpGmina;
                row.LpPow = LpPow;
                row.KodGus = KodGus;

                row.Oper = Aplikacja.App.Login;
                row.DataCzas = DateTime.Now;

                // A loaded record means an update keyed by the old LpGmina; no record means an
                // insert.
                if (ModifiedObject != null)
                {
                    try
                    {
                        ret = await row.Zmien(_OldLpGmina);

                        if (!ret.HasErrors)
                        {
                            // The row returned by Zmien replaces the local one, so newObject holds
                            // whatever the save produced.
                            row = ret.Value;
                            newObject = row;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(row)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ret.CombinedErrorMessage));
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
                        ret = await row.Dodaj();

                        if (!ret.HasErrors)
                        {
                            row = ret.Value;
                            newObject = row;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(row)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ret.CombinedErrorMessage));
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
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
            }
        }
        public void btnAnulujExecute()
        {
            // Cancel reports the Anulowano result with empty text and leaves newObject unchanged.
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Anulowano, MessageBoxTypeEnum.Ok, MessageTypeEnum.Wykonano, ""));
        }

        #endregion
        /// <summary>
        /// The property name defaults to the caller's name. Only NGmina, LpGmina and LpPow have
        /// rules; for Status and KodGus this only clears errors. Each rule adds a single error and
        /// stops.
        /// </summary>
        public void Validate([CallerMemberName] string propertyName = "")
        {
            ClearErrors(propertyName);

            switch (propertyName)
            {
                case "NGmina":
                    {
                        if (this.NGmina == null || this.NGmina == "")
                        {
                            AddError(nameof(NGmina), "Proszę wypełnić pole");
                            return;
                        }
                    }
                    break;
                case "LpGmina":
                    {
                        // LpGmina is a short that starts at 0, so a new record fails until the
                        // user enters a positive number; LpPow works the same way.
                        if (this.LpGmina <= 0)
                        {
                            AddError(nameof(LpGmina), "Proszę wypełnić pole");
                            return;
                        }
                    }
                    break;
                case "LpPow":
                    {
                        if (this.LpPow <= 0)
                        {
                            AddError(nameof(LpPow), "Proszę wypełnić pole");
                            return;
                        }
                    }
                    break;
            }
        }
        public void ValidateWindow()
        {
            Validate("NGmina");
            Validate("Status");
            Validate("LpGmina");
            Validate("LpPow");
            Validate("KodGus");
        }
    }
}
