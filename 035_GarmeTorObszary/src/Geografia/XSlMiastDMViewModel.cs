/*
 * View model for a dialog that creates or edits one XSlMiast record. Each field's setter validates
 * it, refreshes the OK and cancel commands and notifies a paired Mod flag, and some of those flags
 * gate help commands. The host sets the optional filters, subscribes to DMResultEvent and then
 * calls SetModifiedObject. That call loads the XSlWoj, XSlGmin and XPanstwa lookup lists, then
 * copies in the record or leaves the defaults for a new one. Changing SyKraj drives the commune
 * list: only "PL" keeps a list and a value, any other country clears them. OK validates, builds a
 * fresh XSlMiast, saves it with Zmien when a record was supplied or Dodaj when not, and
 * GetNewObject then returns the saved object.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Infra.KlasyBazowe;
using Infra.Events;
using Infra.Interfejsy;
using Infra.Enums;
using Infra.Helpers;
using System.Collections.ObjectModel;
using System.Windows;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace GarmeTor.Obszary.Geografia
{
    /// <summary>
    /// Implements IDMWindow; validation errors live in the base class and are managed here through
    /// ClearErrors, AddError and HasErrors.
    /// </summary>
    public class XSlMiastDMViewModel : ObservableNotifyDataErrorObject, Infra.Interfejsy.IDMWindow
    {
        /// <summary>
        /// Optional preset country, read only at the end of SetModifiedObject, so it must be set
        /// before that call; when non-empty it overwrites SyKraj and locks it through ModSyKraj.
        /// </summary>
        private string _FiltrSyKraj = string.Empty;
        public string FiltrSyKraj
        {
            get { return _FiltrSyKraj; }
            set
            {
                SetProperty(ref _FiltrSyKraj, value, nameof(FiltrSyKraj));
            }
        }

        /// <summary>
        /// Optional preset commune number; WyznaczLpGmina prefers it over the current LpGmina on
        /// every reload, and SetModifiedObject finally writes it to LpGmina and locks that field.
        /// </summary>
        private Int16? _FiltrLpGmina = null;
        public Int16? FiltrLpGmina
        {
            get { return _FiltrLpGmina; }
            set
            {
                SetProperty(ref _FiltrLpGmina, value, nameof(FiltrLpGmina));
            }
        }

        /// <summary>
        /// Holds the NrMiasta the record had when loaded; it is set once from ModifiedObject and
        /// passed to Zmien, so editing NrMiasta in the form does not lose the loaded number.
        /// </summary>
        private Int16 _OldNrMiasta;
        public Int16 OldNrMiasta
        {
            get { return _OldNrMiasta; }
            set
            {
                SetProperty(ref _OldNrMiasta, value, nameof(OldNrMiasta));
            }
        }

        private Int16 _NrMiasta;
        public Int16 NrMiasta
        {
            get { return _NrMiasta; }
            set
            {
                // Every field setter keeps this order: store, notify the Mod flag, validate, then
                // refresh both button commands so the new error state is seen by bindings.
                SetProperty(ref _NrMiasta, value, nameof(NrMiasta));
                OnPropertyChanged(nameof(ModNrMiasta));

                Validate(nameof(NrMiasta));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Every Mod flag starts as true; the help commands for SyKraj, LpGmina and KomentarzSyWoj
        /// read their flag as their can-execute result.
        /// </summary>
        private bool _ModNrMiasta = true;
        public bool ModNrMiasta
        {
            get { return _ModNrMiasta; }
            set { SetProperty(ref _ModNrMiasta, value, nameof(ModNrMiasta)); }
        }

        private string _NMiasta = string.Empty;
        public string NMiasta
        {
            get { return _NMiasta; }
            set
            {
                SetProperty(ref _NMiasta, value, nameof(NMiasta));
                OnPropertyChanged(nameof(ModNMiasta));

                Validate(nameof(NMiasta));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModNMiasta = true;
        public bool ModNMiasta
        {
            get { return _ModNMiasta; }
            set { SetProperty(ref _ModNMiasta, value, nameof(ModNMiasta)); }
        }

        /// <summary>
        /// The Length properties pass the limits defined on XSlMiast straight through, so bindings
        /// on this view model can read them.
        /// </summary>
        public int LengthNMiasta
        {
            get { return XSlMiast.LengthNMiasta; }
        }


        private Nullable<Int16> _LpGmina;
        public Nullable<Int16> LpGmina
        {
            get { return _LpGmina; }
            set
            {
                SetProperty(ref _LpGmina, value, nameof(LpGmina));
                OnPropertyChanged(nameof(ModLpGmina));

                Validate(nameof(LpGmina));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModLpGmina = true;
        public bool ModLpGmina
        {
            get
            {
                // Derived rather than simply stored: for SyKraj "DE", empty or null the getter
                // returns false whatever _ModLpGmina holds, and only for exactly "PL" does the
                // stored flag count. This is why SyKraj and list changes raise ModLpGmina.
                if (string.IsNullOrEmpty(SyKraj) || (SyKraj != "PL"))
                    return false;

                return _ModLpGmina;
            }
            set
            {
                // LpGminaHelpCanExecute reads this flag, so the help command must be told to query
                // it again.
                SetProperty(ref _ModLpGmina, value, nameof(ModLpGmina));

                (LpGminaHelpCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Replaced as a whole on each load instead of edited in place, so the setter's
        /// notification is what refreshes bound lists; WyznaczLpGmina may set it to null.
        /// </summary>
        private ObservableCollection<XSlGmin> _LpGminaXSlGminCollection = new ObservableCollection<XSlGmin>();
        public ObservableCollection<XSlGmin> LpGminaXSlGminCollection
        {
            get
            {
                return _LpGminaXSlGminCollection;
            }
            set
            {
                SetProperty(ref _LpGminaXSlGminCollection, value, nameof(LpGminaXSlGminCollection));
                OnPropertyChanged(nameof(ModLpGmina));
            }
        }

        private XSlGmin _SelectedLpGminaXSlGmin;
        public XSlGmin SelectedLpGminaXSlGmin
        {
            get
            {
                return _SelectedLpGminaXSlGmin;
            }
            set
            {
                SetProperty(ref _SelectedLpGminaXSlGmin, value, nameof(SelectedLpGminaXSlGmin));

                // A null selection leaves LpGmina as it is; only a picked item copies its number
                // into the field, which then validates and refreshes the buttons.
                if (_SelectedLpGminaXSlGmin != null)
                {
                    LpGmina = _SelectedLpGminaXSlGmin.LpGmina;
                }
            }
        }

        /// <summary>
        /// Fetches every XSlGmin, replaces the list and then makes LpGmina equal the argument. It
        /// returns true even when the fetch fails; in that case a toast is raised, the list becomes
        /// empty and LpGmina is not touched.
        /// </summary>
        public async Task<bool> LoadLpGminaXSlGmin(Nullable<Int16> _LpGmina)
        {
            Loading = true;

            Result<IEnumerable<XSlGmin>> tryget = await XSlGmin.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                LpGminaXSlGminCollection = new ObservableCollection<XSlGmin>();
            }
            else
            {
                IEnumerable<XSlGmin> xslgmins = tryget.Value;

                LpGminaXSlGminCollection = new ObservableCollection<XSlGmin>(xslgmins);

                // Assigning only on a difference keeps the setter's validation and command refresh
                // from running for an unchanged value. Example: argument 12 with LpGmina null sets
                // 12; argument null with LpGmina 12 sets null.
                if (LpGmina != _LpGmina)
                {
                    LpGmina = _LpGmina;
                }
            }

            Loading = false;
            return true;
        }

        /// <summary>
        /// Runs on every SyKraj change. It is async void, so the setter does not wait for it. For
        /// Poland the commune list is loaded again and LpGmina keeps its value, or takes the
        /// commune filter when one is set. For any other
        /// country the selection, the list and the value are all cleared. The list becomes null
        /// here, not an empty collection.
        /// </summary>
        private async void WyznaczLpGmina()
        {
            // Any value other than exactly "PL" takes this branch, including null, which differs
            // from both string.Empty and "PL".
            if ((SyKraj == string.Empty) || (SyKraj != "PL"))
            {
                SelectedLpGminaXSlGmin = null;
                LpGminaXSlGminCollection = null;
                // LpGmina has no validation rule, so clearing it adds no error.
                LpGmina = null;
            }
            else
            {
                // The current commune is the target, unless a commune filter overrides it.
                await LoadLpGminaXSlGmin(FiltrLpGmina ?? LpGmina);
            }

            // Raised after both branches because the getter depends on SyKraj; in the "PL" branch
            // it fires only once the awaited load has finished.
            OnPropertyChanged(nameof(ModLpGmina));
        }

        private string _NazwaKlucz = string.Empty;
        public string NazwaKlucz
        {
            get { return _NazwaKlucz; }
            set
            {
                SetProperty(ref _NazwaKlucz, value, nameof(NazwaKlucz));
                OnPropertyChanged(nameof(ModNazwaKlucz));

                Validate(nameof(NazwaKlucz));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModNazwaKlucz = true;
        public bool ModNazwaKlucz
        {
            get { return _ModNazwaKlucz; }
            set { SetProperty(ref _ModNazwaKlucz, value, nameof(ModNazwaKlucz)); }
        }

        public int LengthNazwaKlucz
        {
            get { return XSlMiast.LengthNazwaKlucz; }
        }


        private string _SyKraj = string.Empty;
        public string SyKraj
        {
            get { return _SyKraj; }
            set
            {
                SetProperty(ref _SyKraj, value, nameof(SyKraj));
                OnPropertyChanged(nameof(ModSyKraj));

                Validate(nameof(SyKraj));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();

                // For a non-"PL" value the method completes before the next line, so LpGmina is
                // already null here; for "PL" control comes back at its first await and the list
                // and LpGmina arrive later.
                WyznaczLpGmina();

                (LpGminaHelpCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModSyKraj = true;
        public bool ModSyKraj
        {
            get { return _ModSyKraj; }
            set
            {
                SetProperty(ref _ModSyKraj, value, nameof(ModSyKraj));

                (SyKrajHelpCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public int LengthSyKraj
        {
            get { return XSlMiast.LengthSyKraj; }
        }

        private ObservableCollection<XPanstwa> _SyKrajXPanstwaCollection = new ObservableCollection<XPanstwa>();
        public ObservableCollection<XPanstwa> SyKrajXPanstwaCollection
        {
            get
            {
                return _SyKrajXPanstwaCollection;
            }
            set
            {
                SetProperty(ref _SyKrajXPanstwaCollection, value, nameof(SyKrajXPanstwaCollection));
                OnPropertyChanged(nameof(ModSyKraj));
            }
        }

        private XPanstwa _SelectedSyKrajXPanstwa;
        public XPanstwa SelectedSyKrajXPanstwa
        {
            get
            {
                return _SelectedSyKrajXPanstwa;
            }
            set
            {
                SetProperty(ref _SelectedSyKrajXPanstwa, value, nameof(SelectedSyKrajXPanstwa));

                // As with communes, a null selection keeps SyKraj; a picked country goes through
                // the SyKraj setter and so also starts the commune reload.
                if (_SelectedSyKrajXPanstwa != null)
                {
                    SyKraj = _SelectedSyKrajXPanstwa.SyKraj;
                }
            }
        }

        /// <summary>
        /// Same load pattern as LoadLpGminaXSlGmin, for the country list; because the final
        /// assignment uses the SyKraj setter, a changed value also starts WyznaczLpGmina.
        /// </summary>
        public async Task<bool> LoadSyKrajXPanstwa(string _SyKraj)
        {
            Loading = true;

            Result<IEnumerable<XPanstwa>> tryget = await XPanstwa.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                SyKrajXPanstwaCollection = new ObservableCollection<XPanstwa>();
            }
            else
            {
                IEnumerable<XPanstwa> xpanstwas = tryget.Value;

                SyKrajXPanstwaCollection = new ObservableCollection<XPanstwa>(xpanstwas);

                // SetModifiedObject passes null while SyKraj is still the initial empty string, so
                // the values differ and SyKraj becomes null; that adds the required-field error
                // and clears the commune list until a record or filter supplies a country.
                if (SyKraj != _SyKraj)
                {
                    SyKraj = _SyKraj;
                }
            }

            Loading = false;
            return true;
        }

        private string _KomentarzKodPoczt = string.Empty;
        public string KomentarzKodPoczt
        {
            get { return _KomentarzKodPoczt; }
            set
            {
                SetProperty(ref _KomentarzKodPoczt, value, nameof(KomentarzKodPoczt));
                OnPropertyChanged(nameof(ModKomentarzKodPoczt));

                Validate(nameof(KomentarzKodPoczt));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModKomentarzKodPoczt = true;
        public bool ModKomentarzKodPoczt
        {
            get { return _ModKomentarzKodPoczt; }
            set { SetProperty(ref _ModKomentarzKodPoczt, value, nameof(ModKomentarzKodPoczt)); }
        }

        public int LengthKomentarzKodPoczt
        {
            get { return XSlMiast.LengthKomentarzKodPoczt; }
        }

        private string _KomentarzSyWoj = string.Empty;
        public string KomentarzSyWoj
        {
            get { return _KomentarzSyWoj; }
            set
            {
                SetProperty(ref _KomentarzSyWoj, value, nameof(KomentarzSyWoj));
                OnPropertyChanged(nameof(ModKomentarzSyWoj));

                Validate(nameof(KomentarzSyWoj));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModKomentarzSyWoj = true;
        public bool ModKomentarzSyWoj
        {
            get { return _ModKomentarzSyWoj; }
            set
            {
                SetProperty(ref _ModKomentarzSyWoj, value, nameof(ModKomentarzSyWoj));

                (KomentarzSyWojHelpCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        public int LengthKomentarzSyWoj
        {
            get { return XSlMiast.LengthKomentarzSyWoj; }
        }

        private ObservableCollection<XSlWoj> _KomentarzSyWojXSlWojCollection = new ObservableCollection<XSlWoj>();
        public ObservableCollection<XSlWoj> KomentarzSyWojXSlWojCollection
        {
            get
            {
                return _KomentarzSyWojXSlWojCollection;
            }
            set
            {
                SetProperty(ref _KomentarzSyWojXSlWojCollection, value, nameof(KomentarzSyWojXSlWojCollection));
                OnPropertyChanged(nameof(ModKomentarzSyWoj));
            }
        }

        private XSlWoj _SelectedKomentarzSyWojXSlWoj;
        public XSlWoj SelectedKomentarzSyWojXSlWoj
        {
            get
            {
                return _SelectedKomentarzSyWojXSlWoj;
            }
            set
            {
                SetProperty(ref _SelectedKomentarzSyWojXSlWoj, value, nameof(SelectedKomentarzSyWojXSlWoj));

                if (_SelectedKomentarzSyWojXSlWoj != null)
                {
                    // The item's SyWoj is what lands in KomentarzSyWoj.
                    KomentarzSyWoj = _SelectedKomentarzSyWojXSlWoj.SyWoj;
                }
            }
        }

        /// <summary>
        /// Same load pattern for the XSlWoj list. Called with null while KomentarzSyWoj is still
        /// empty, it sets KomentarzSyWoj to null; no rule in Validate covers that field, so only
        /// the buttons are refreshed.
        /// </summary>
        public async Task<bool> LoadKomentarzSyWojXSlWoj(string _KomentarzSyWoj)
        {
            Loading = true;

            Result<IEnumerable<XSlWoj>> tryget = await XSlWoj.DajWszystko();
            if (tryget.HasErrors)
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(tryget.CombinedErrorMessage));
                KomentarzSyWojXSlWojCollection = new ObservableCollection<XSlWoj>();
            }
            else
            {
                IEnumerable<XSlWoj> xslwojs = tryget.Value;

                KomentarzSyWojXSlWojCollection = new ObservableCollection<XSlWoj>(xslwojs);

                if (KomentarzSyWoj != _KomentarzSyWoj)
                {
                    KomentarzSyWoj = _KomentarzSyWoj;
                }
            }

            Loading = false;
            return true;
        }

        /// <summary>
        /// String pairs supplied by XSlMiast as the choices for MiastoWies; nothing in this class
        /// checks MiastoWies against them.
        /// </summary>
        public Tuple<string, string>[] MiastoWiesWartosci
        {
            get { return XSlMiast.MiastoWiesWartosci; }
        }


        /// <summary>
        /// Starts as 'M' so a new record already has a value; Validate adds no error for any char.
        /// </summary>
        private char _MiastoWies = 'M';
        public char MiastoWies
        {
            get { return _MiastoWies; }
            set
            {
                SetProperty(ref _MiastoWies, value, nameof(MiastoWies));
                OnPropertyChanged(nameof(ModMiastoWies));

                Validate(nameof(MiastoWies));

                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
                (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }

        private bool _ModMiastoWies = true;
        public bool ModMiastoWies
        {
            get { return _ModMiastoWies; }
            set { SetProperty(ref _ModMiastoWies, value, nameof(ModMiastoWies)); }
        }

        /// <summary>
        /// A counter, not a flag: each true increments and each false decrements, so overlapping
        /// loads keep Loading true until all end. Example: SetModifiedObject raises it to 1, each
        /// awaited load goes to 2 and back to 1, and its final false gives 0 unless an unawaited
        /// commune reload still holds it above 0. Interlocked keeps the count exact if
        /// continuations run on different threads.
        /// </summary>
        private int _Loading = 0;
        public bool Loading
        {
            get { return _Loading > 0; }
            set
            {
                if (value)
                    Interlocked.Increment(ref _Loading);
                else
                    Interlocked.Decrement(ref _Loading);

                OnPropertyChanged(nameof(Loading));
            }
        }

        public event DMFormResultDelegate DMResultEvent;
        public void ShowMessage(DMFormResultEventArgs args)
        {
            // Copying the delegate to a local means a handler removed between the check and the
            // call cannot cause a null dereference; with no subscriber every message is silently
            // dropped.
            var handler = DMResultEvent;
            handler?.Invoke(args);
        }

        /// <summary>
        /// A non-null value is the record being edited and makes OK call Zmien instead of Dodaj;
        /// assigning null only stores null and leaves every field as it was.
        /// </summary>
        private XSlMiast _ModifiedObject;
        public XSlMiast ModifiedObject
        {
            get
            {
                return _ModifiedObject;
            }
            set
            {
                SetProperty(ref _ModifiedObject, value, nameof(ModifiedObject));

                if (value != null)
                {
                    OldNrMiasta = ModifiedObject.NrMiasta;
                    NrMiasta = ModifiedObject.NrMiasta;
                    ModNrMiasta = true;
                    NMiasta = ModifiedObject.NMiasta;
                    ModNMiasta = true;
                    LpGmina = ModifiedObject.LpGmina;
                    // Stored as true, yet the getter still reports false unless SyKraj, assigned
                    // below, is "PL".
                    ModLpGmina = true;
                    NazwaKlucz = ModifiedObject.NazwaKlucz;
                    // For an existing record NazwaKlucz, KomentarzKodPoczt and KomentarzSyWoj are
                    // marked false, while the other flags stay true.
                    ModNazwaKlucz = false;
                    // Assigning the country triggers the commune reload, which keeps the LpGmina
                    // set just above unless a commune filter applies.
                    SyKraj = ModifiedObject.SyKraj;
                    ModSyKraj = true;
                    KomentarzKodPoczt = ModifiedObject.KomentarzKodPoczt;
                    ModKomentarzKodPoczt = false;
                    KomentarzSyWoj = ModifiedObject.KomentarzSyWoj;
                    ModKomentarzSyWoj = false;
                    MiastoWies = ModifiedObject.MiastoWies;
                    ModMiastoWies = true;
                }
            }
        }

        /// <summary>
        /// Setters cast these to CommandBase to raise CanExecuteChanged; they are created in the
        /// constructor, and field initializers never go through setters, so no setter runs before
        /// they exist.
        /// </summary>
        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }
        public ICommand KomentarzSyWojHelpCommand { get; protected set; }
        public ICommand LpGminaHelpCommand { get; protected set; }
        public ICommand SyKrajHelpCommand { get; protected set; }


        /// <summary>
        /// OK and cancel get execute and can-execute methods; each of the three help commands gets
        /// only a can-execute check that reads its Mod flag.
        /// </summary>
        public XSlMiastDMViewModel()
        {
            BtnOKCommand = new ButtonCommandNoParams(btnOKExecute, btnOKCanExecute);
            BtnAnulujCommand = new ButtonCommandNoParams(btnAnulujExecute, btnAnulujCanExecute);
            KomentarzSyWojHelpCommand = new NavigationCommand(KomentarzSyWojHelpCanExecute);
            LpGminaHelpCommand = new NavigationCommand(LpGminaHelpCanExecute);
            SyKrajHelpCommand = new NavigationCommand(SyKrajHelpCanExecute);
        }

        /// <summary>
        /// obj is cast with as, so anything that is not an XSlMiast, null included, opens the form
        /// for a new record with default values. Being async void, it cannot be awaited; the caller
        /// can follow progress only through Loading.
        /// </summary>
        public async void SetModifiedObject(object obj)
        {
            Loading = true;

            // The lookup lists are loaded before the record is applied, so bound selectors already
            // hold their items when the values arrive.
            await LoadKomentarzSyWojXSlWoj(null);
            // With a null target the commune load leaves LpGmina unchanged, since it is still null
            // at this point.
            Nullable<Int16> _FiltrLpGmina = null;
            await LoadLpGminaXSlGmin(_FiltrLpGmina);
            await LoadSyKrajXPanstwa(null);

            // Setting SyKraj inside this assignment starts WyznaczLpGmina, which reloads the
            // communes without being awaited. That reload keeps the LpGmina value copied from the
            // record, or the commune filter when one is set.
            ModifiedObject = (obj as XSlMiast);

            // The filters are applied after the record, so they win over the record's own values,
            // and each one also locks its field.
            if (FiltrSyKraj != string.Empty)
            {
                // This goes through the SyKraj setter and so starts another commune reload, which
                // takes FiltrLpGmina when it is set.
                SyKraj = FiltrSyKraj;
                ModSyKraj = false;
            }

            if (FiltrLpGmina.HasValue)
            {
                // LpGmina ends as the filter value for either country: a non-"PL" reload clears it
                // synchronously before this line, and a "PL" reload later sets it to FiltrLpGmina
                // again.
                LpGmina = FiltrLpGmina;
                ModLpGmina = false;
            }

            Loading = false;
        }

        /// <summary>
        /// Null until a save succeeds, reset to null when OK finds form errors, and left unchanged
        /// when the save itself fails or throws.
        /// </summary>
        private XSlMiast newObject;
        public object GetNewObject()
        {
            return (object)newObject;
        }

        /// <summary>
        /// OK and cancel are always enabled; form errors are checked inside btnOKExecute.
        /// </summary>
        public bool btnOKCanExecute()
        {
            return true;
        }

        public bool btnAnulujCanExecute()
        {
            return true;
        }

        public bool KomentarzSyWojHelpCanExecute()
        {
            return ModKomentarzSyWoj;
        }

        public bool LpGminaHelpCanExecute()
        {
            return ModLpGmina;
        }

        public bool SyKrajHelpCanExecute()
        {
            return ModSyKraj;
        }

        /// <summary>
        /// Only with no errors is a new XSlMiast filled from the form and saved. A failed result or
        /// an exception from Dodaj or Zmien is shown as a message box, and success as a toast
        /// carrying the returned object.
        /// </summary>
        public async void btnOKExecute()
        {
            ValidateWindow();

            if (!HasErrors)
            {
                string confirmationMsg = "";

                if (confirmationMsg != "")
                {
                    ShowMessage(DMFormResultEventArgs.GeneralErrorToast(confirmationMsg));
                    return;
                }

                var _XSlMiast = new XSlMiast();
                Result<XSlMiast> result = null;

                _XSlMiast.NrMiasta = NrMiasta;
                _XSlMiast.NMiasta = NMiasta;
                _XSlMiast.LpGmina = LpGmina;
                _XSlMiast.NazwaKlucz = NazwaKlucz;
                _XSlMiast.SyKraj = SyKraj;
                _XSlMiast.KomentarzKodPoczt = KomentarzKodPoczt;
                _XSlMiast.KomentarzSyWoj = KomentarzSyWoj;
                _XSlMiast.MiastoWies = MiastoWies;
                // Oper and DataCzas are not form fields; every save stamps them from the logged-in
                // user and the local clock.
                _XSlMiast.Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
                _XSlMiast.DataCzas = DateTime.Now;

                if (ModifiedObject != null)
                {
                    try
                    {
                        // Zmien receives the number loaded with the record, while the object
                        // carries the possibly edited NrMiasta.
                        result = await _XSlMiast.Zmien(_OldNrMiasta);

                        if (!result.HasErrors)
                        {
                            // The returned object, not the one built here, becomes newObject, so
                            // values set during the save reach the host.
                            _XSlMiast = result.Value;
                            newObject = _XSlMiast;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(_XSlMiast)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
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
                        result = await _XSlMiast.Dodaj();

                        if (!result.HasErrors)
                        {
                            _XSlMiast = result.Value;
                            newObject = _XSlMiast;
                            ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(_XSlMiast)));
                        }
                        else
                        {
                            ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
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
                // Clearing newObject here means GetNewObject cannot return an object from an
                // earlier save after a failed validation.
                newObject = null;
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
            }
        }

        /// <summary>
        /// Cancel does not touch newObject or validation; it sends a Cancel result with an empty
        /// message straight to the event subscribers.
        /// </summary>
        public void btnAnulujExecute()
        {
            string confirmationMsg = "";

            if (confirmationMsg != "")
            {
                ShowMessage(DMFormResultEventArgs.GeneralErrorToast(confirmationMsg));
                return;
            }

            var handler = DMResultEvent;
            handler?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Cancel, MessageBoxTypeEnum.Default, MessageTypeEnum.Neutral, ""));
        }

        /// <summary>
        /// Errors for the property are cleared first, so repeated calls never duplicate messages.
        /// NrMiasta must be above 0 (1 to 32767 for Int16), and NMiasta and SyKraj must be non-null
        /// and non-empty. LpGmina and MiastoWies add nothing, any other name such as NazwaKlucz
        /// only has its errors cleared, and without an argument the caller's member name is used.
        /// </summary>
        public void Validate([CallerMemberName]string propertyName = "")
        {
            ClearErrors(propertyName);

            string validateString = "";

            switch (propertyName)
            {
                case nameof(NrMiasta):
                    if (NrMiasta <= 0)
                        AddError(nameof(NrMiasta), "Proszę wypełnić pole");

                    validateString = "";

                    if (validateString != "")
                        AddError(nameof(NrMiasta), validateString);

                    break;

                case nameof(NMiasta):
                    if (NMiasta == null || NMiasta == "")
                        AddError(nameof(NMiasta), "Proszę wypełnić pole");

                    validateString = "";

                    if (validateString != "")
                        AddError(nameof(NMiasta), validateString);

                    break;

                case nameof(LpGmina):
                    validateString = "";

                    if (validateString != "")
                        AddError(nameof(LpGmina), validateString);

                    break;

                case nameof(SyKraj):
                    if (SyKraj == null || SyKraj == "")
                        AddError(nameof(SyKraj), "Proszę wypełnić pole");

                    validateString = "";

                    if (validateString != "")
                        AddError(nameof(SyKraj), validateString);

                    break;

                case nameof(MiastoWies):
                    validateString = "";

                    if (validateString != "")
                        AddError(nameof(MiastoWies), validateString);

                    break;
            }
        }

        /// <summary>
        /// Checks only the five fields that have a case in Validate, so OK is blocked by an empty
        /// NMiasta or SyKraj or a NrMiasta of 0 or below, but never by LpGmina or MiastoWies.
        /// </summary>
        public void ValidateWindow()
        {
            Validate(nameof(NrMiasta));
            Validate(nameof(NMiasta));
            Validate(nameof(LpGmina));
            Validate(nameof(SyKraj));
            Validate(nameof(MiastoWies));
        }
    }
}
