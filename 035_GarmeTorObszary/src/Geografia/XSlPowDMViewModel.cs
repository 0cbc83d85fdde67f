/*
 * Backs an add-or-edit dialog for an XSlPow record: bound fields for NPowiat, SyWoj, LpPow, Status
 * and KodGus, each with a Mod flag and validation, plus a list of XSlWoj entries to choose SyWoj
 * from. SetModifiedObject has to run first. It loads that list, copies the passed record into the
 * fields and, when FiltrSyWoj is set, fixes SyWoj to that value and locks it. The OK command
 * validates every field, builds a fresh XSlPow, and calls Zmien when a record was passed in or
 * Dodaj otherwise; the saved value is kept for GetNewObject. The host learns of every outcome,
 * including cancel, only through DMResultEvent.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
namespace GarmeTor.Obszary.Geografia
{
    public class XSlPowDMViewModel : ObservableNotifyDataErrorObject, Infra.Interfejsy.IDMWindow
    {
        /* FIltr SyWoj */
        private string _FiltrSyWoj = string.Empty;
        /// <summary>
        /// When not empty, SetModifiedObject writes this value into SyWoj and clears ModSyWoj, so
        /// it must be set before that call to take effect.
        /// </summary>
        public string FiltrSyWoj
        {
            get { return _FiltrSyWoj; }
            set { SetProperty(ref _FiltrSyWoj, value); }
        }

        /* Constructor */
        public XSlPowDMViewModel()
        {
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
            SyWojHelpCommand = new NavigationCommand(SyWojHelpCanExecute);
        }

        /* Set and Get Newobject */
        public async void SetModifiedObject(object obj)
        {

            // Loading is a counter, so this raise nests with the one inside LoadSyWojXSlWoj: the
            // count goes 1, 2, back to 1, and only the final false here brings it to 0.
            Loading = true;

            // The list is loaded before ModifiedObject is assigned because a successful load with
            // a null argument resets SyWoj to null. Assigning the record afterwards restores its
            // SyWoj, and for a new record the field simply stays cleared.
            await LoadSyWojXSlWoj(null);
            // A null or non-XSlPow argument yields null, which leaves the fields at their current
            // values and makes OK add rather than change.
            ModifiedObject = obj as XSlPow;

            // Runs after the record is copied, so the filter value wins over the record's SyWoj.
            // It also turns off the ModSyWoj=true set by the ModifiedObject setter, which disables
            // SyWojHelpCommand.
            if (FiltrSyWoj != string.Empty)
            {
                SyWoj = FiltrSyWoj;
                ModSyWoj = false;
            }

            Loading = false;
        }
        private XSlPow newObject;
        /// <summary>
        /// Returns the record stored by the last successful OK. It is null before any save or after
        /// OK failed validation, and it keeps its previous value after a failed save.
        /// </summary>
        public object GetNewObject()
        {
            return newObject;
        }

        /*Commands */
        public ICommand BtnOKCommand { get; protected set; }

        public ICommand BtnAnulujCommand { get; protected set; }

        public ICommand SyWojHelpCommand { get; protected set; }
        public bool btnOKCanExecute()
        {
            return true;
        }
        public bool btnAnulujCanExecute()
        {
            return true;
        }
        /// <summary>
        /// The help command that picks SyWoj follows ModSyWoj, so it is disabled once a filter
        /// fixes SyWoj.
        /// </summary>
        public bool SyWojHelpCanExecute()
        {
            return ModSyWoj;
        }

        /* Button OK execute*/
        public async void btnOKExecute()
        {
            // Checks every field, not only the ones already edited, so required fields left
            // untouched and empty also count toward HasErrors.
            ValidateWindow();
            if (!HasErrors)
            {
                var item = new XSlPow();
                Result<XSlPow> result = null;

                item.NPowiat = NPowiat;
                item.SyWoj = SyWoj;
                item.LpPow = LpPow;
                item.Status = Status;
                item.KodGus = KodGus;
                // The operator and timestamp are stamped on each save rather than copied from the
                // edited record.
                item.Oper = App.Login;
                item.DataCzas = DateTime.Now;

                if (ModifiedObject != null)
                {
                    try
                    {
                        // Passes _OldLpPow, which was captured from the record when it was loaded,
                        // while the item itself carries the possibly edited LpPow.
                        result = await item.Zmien(_OldLpPow);
                        if (!result.HasErrors)
                        {
                            // On success the value returned by the store replaces the local item,
                            // and the early return skips the error message below.
                            item = result.Value;
                            newObject = item;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(item)));
                            return;
                        }
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
                    }
                    catch (Exception ex)
                    {
                        // A thrown exception is reported the same way as a failed Result, and
                        // newObject is left unchanged.
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(ex.Message));
                    }
                }
                else
                {
                    try
                    {
                        result = await item.Dodaj();
                        if (!result.HasErrors)
                        {
                            item = result.Value;
                            newObject = item;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(item)));
                            return;
                        }
                        ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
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


        /* Button Anulluj execute */
        public void btnAnulujExecute()
        {
            // Cancel does not touch newObject; the host learns of the cancel only through this
            // event.
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Cancel, MessageBoxTypeEnum.OK, MessageTypeEnum.Exclamation, ""));
        }
        /* Events */
        public event DMFormResultDelegate DMResultEvent;

        public void ShowMessage(DMFormResultEventArgs args)
        {
            // Raises the event synchronously; with no subscriber the message is dropped.
            DMResultEvent?.Invoke(args);
        }



        /* Properties and Validate*/
        /* NPowiat */
        public string NPowiat
        {
            set
            {
                // Each field setter follows the same order: store the value, notify the Mod flag,
                // and validate under the property's own name, which CallerMemberName supplies from
                // the setter. Only then does it refresh the enabled state of both buttons.
                SetProperty(ref _NPowiat, value);
                OnPropertyChanged("ModNPowiat");
                Validate();
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _NPowiat; }
        }
        private string _NPowiat = string.Empty;
        public bool ModNPowiat
        {
            set { SetProperty(ref _ModNPowiat, value); }
            get { return _ModNPowiat; }
        }
        private bool _ModNPowiat = true;
        public int LengthNPowiat
        {
            get { return XSlPow.LengthNPowiat; }
        }

        /* SyWoj */
        public string SyWoj
        {
            set
            {
                SetProperty(ref _SyWoj, value);
                OnPropertyChanged("ModSyWoj");
                Validate();
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _SyWoj; }
        }
        private string _SyWoj = string.Empty;
        /// <summary>
        /// Also refreshes SyWojHelpCommand, whose CanExecute returns this flag.
        /// </summary>
        public bool ModSyWoj
        {
            set
            {
                SetProperty(ref _ModSyWoj, value);
                (SyWojHelpCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _ModSyWoj; }
        }
        private bool _ModSyWoj = true;
        public int LengthSyWoj
        {
            get { return XSlPow.LengthSyWoj; }
        }

        /* Kolekcja SyWoj.*/
        public ObservableCollection<XSlWoj> SyWojXSlWojCollection
        {
            set
            {
                SetProperty(ref _SyWojXSlWojCollection, value);
                OnPropertyChanged("ModSyWoj");
            }
            get { return _SyWojXSlWojCollection; }
        }
        private ObservableCollection<XSlWoj> _SyWojXSlWojCollection = new ObservableCollection<XSlWoj>();
        private XSlWoj _SelectedSyWojXSlWoj;
        public XSlWoj SelectedSyWojXSlWoj
        {
            set
            {
                SetProperty(ref _SelectedSyWojXSlWoj, value);
                // A null selection leaves SyWoj as it was. Otherwise the chosen entry's SyWoj code
                // is copied in, which runs SyWoj's validation.
                if (_SelectedSyWojXSlWoj != null)
                {
                    SyWoj = _SelectedSyWojXSlWoj.SyWoj;
                }
            }
            get { return _SelectedSyWojXSlWoj; }
        }

        /* Metoda ładująca listę województw */
        public async Task<bool> LoadSyWojXSlWoj(string _SyWoj)
        {
            Loading = true;

            var result = await XSlWoj.DajWszystko();

            // On failure the list is emptied and SyWoj is left unchanged. The method returns true
            // either way, so its result carries no success information.
            if (result.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(result.CombinedErrorMessage));
                SyWojXSlWojCollection = new ObservableCollection<XSlWoj>();
            }
            else
            {
                var datalist = result.Value;
                SyWojXSlWojCollection = new ObservableCollection<XSlWoj>(datalist);
                // Assigns only when the value differs, which avoids a redundant validation pass.
                // With a null argument the field becomes null and fails the required check.
                if (SyWoj != _SyWoj) SyWoj = _SyWoj;

            }
            Loading = false;
            return true;
        }

        /* LpPow konst */
        private short _OldLpPow = 0;
        /// <summary>
        /// Set only by the ModifiedObject setter; btnOKExecute reads the backing field when
        /// changing a record.
        /// </summary>
        public short OldLpPow
        {
            set
            {
                SetProperty(ref _OldLpPow, value);
            }
            get { return _OldLpPow; }
        }

        public short LpPow
        {
            set
            {
                SetProperty(ref _LpPow, value);
                this.OnPropertyChanged("ModLpPow");
                Validate();
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _LpPow; }
        }
        private short _LpPow = 0;
        public bool ModLpPow
        {
            set
            {
                SetProperty(ref this._ModLpPow, value);
            }
            get { return this._ModLpPow; }
        }
        private bool _ModLpPow = true;

        /* Status */
        public string Status
        {
            set
            {
                SetProperty(ref _Status, value);
                OnPropertyChanged("ModStatus");
                Validate();
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _Status; }
        }
        private string _Status = string.Empty;
        public bool ModStatus
        {
            set { SetProperty(ref _ModStatus, value); }
            get { return _ModStatus; }
        }
        private bool _ModStatus = true;
        public int LengthStatus
        {
            get { return XSlPow.LengthStatus; }
        }
        /* KodGus */
        public string KodGus
        {
            set
            {
                SetProperty(ref _KodGus, value);
                OnPropertyChanged("ModKodGus");
                Validate();
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
            get { return _KodGus; }
        }
        private string _KodGus = string.Empty;
        public bool ModKodGus
        {
            set { SetProperty(ref _ModKodGus, value); }
            get { return _ModKodGus; }
        }
        private bool _ModKodGus = true;
        public int LengthKodGus
        {
            get { return XSlPow.LengthKodGus; }
        }


        /* Loading i progress bar */
        private int _Loading;
        /// <summary>
        /// A counter rather than a flag, so overlapping loads keep it true until each one has
        /// ended. Interlocked keeps the count exact across threads; for example, two trues and one
        /// false leave 1, which still reads as loading.
        /// </summary>
        public bool Loading
        {
            get { return _Loading > 0; }
            set
            {
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);

                OnPropertyChanged("Loading");
            }
        }




        /* Field Model lub do edycji itd.*/
        private XSlPow _ModifiedObject;
        public XSlPow ModifiedObject
        {

            set
            {

                SetProperty(ref _ModifiedObject, value);
                // A null value is stored but leaves the fields as they were.
                if (value != null)
                {
                    // OldLpPow is taken before LpPow is assigned, so the original LpPow survives
                    // any later edit of the LpPow field.
                    OldLpPow = ModifiedObject.LpPow;
                    NPowiat = ModifiedObject.NPowiat;
                    ModNPowiat = true;

                    SyWoj = ModifiedObject.SyWoj;
                    ModSyWoj = true;

                    LpPow = ModifiedObject.LpPow;
                    ModLpPow = true;

                    Status = ModifiedObject.Status;
                    ModStatus = true;

                    KodGus = ModifiedObject.KodGus;
                    ModKodGus = true;
                }
            }
            get { return _ModifiedObject; }
        }



        /* Validuje okno */
        public void Validate([CallerMemberName] string propertyName = "")
        {
            // Errors for the named property are always cleared first, so a field that becomes
            // valid loses its old message.
            ClearErrors(propertyName);
            // Status and KodGus have no case, so they are cleared but never flagged;
            // ValidateWindow's calls for them only remove old errors.
            switch (propertyName)
            {
                /* NPowiat */
                case "NPowiat":
                    if (String.IsNullOrEmpty(NPowiat))
                    {
                        AddError(nameof(NPowiat), "Proszę wypełnić pole");
                    }
                    break;

                /* SyWoj */
                case "SyWoj":
                    if (String.IsNullOrEmpty(SyWoj))
                    {
                        AddError(nameof(SyWoj), "Proszę wypełnić pole");
                    }
                    break;

                /* LpPow */
                case "LpPow":
                    // An LpPow of 0 (the default) or a negative value counts as empty; for
                    // example, a new record left at 0 blocks OK.
                    if (LpPow <= 0)
                    {
                        AddError(nameof(LpPow), "Proszę wypełnić pole");
                    }
                    break;
            }
        }
        public void ValidateWindow()
        {
            Validate(nameof(NPowiat));
            Validate(nameof(SyWoj));
            Validate(nameof(LpPow));
            Validate(nameof(Status));
            Validate(nameof(KodGus));
        }
    }
}
