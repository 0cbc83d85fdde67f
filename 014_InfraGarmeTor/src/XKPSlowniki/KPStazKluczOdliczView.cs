/*
 * Links a component code (KodSkl) to one header chosen in a dictionary box and shows a grid
 * filtered to that code. Setting KodSkl looks the header up through the controller and filters the
 * binding source. Text changes after Load mark a pending change. On validation or after the lookup
 * dialog, the change is saved when auto-save is on, and then UserChangedRodzStazuDoWymiaru is
 * raised. Only the public constructor sets the controller; UstawWidokKontrolki and
 * ZapisZmianDoBazy use it without a null check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    public partial class KPStazKluczOdliczView : UserControl
    {
        /// <summary>
        /// Carries the header selected in the box to event handlers; the reference may be null when
        /// the box was cleared.
        /// </summary>
        public class UserChangedRodzStazuDoWymiaruEventArgs : EventArgs
        {
            public readonly KPStazNaglowki RefKPStazNaglowki;

            private UserChangedRodzStazuDoWymiaruEventArgs() { }

            public UserChangedRodzStazuDoWymiaruEventArgs(KPStazNaglowki refkpstaznaglowki)
            {
                RefKPStazNaglowki = refkpstaznaglowki;
            }
        }

        private readonly string nazwaObiektu = "POWIĄZANIE ABSENCJI Z RODZAJEM STAŻU";
        public delegate void UserChangedRodzStazuDoWymiaruHandler(UserChangedRodzStazuDoWymiaruEventArgs e);
        public delegate void EnableAddModifyDeleteHandler();
        public delegate void DisableAddModifyDeleteHandler();

        public event UserChangedRodzStazuDoWymiaruHandler UserChangedRodzStazuDoWymiaru;

        public int RodzStazuDoWymiaru
        {
            // The "0" prefix makes empty text parse as zero: "" becomes "0", which gives 0, and
            // "12" becomes "012", which gives 12. Text that is not digits makes Convert.ToInt32
            // throw.
            get { return Convert.ToInt32("0" + wymiarwgstazuProstySlownik.Text); }
            set { wymiarwgstazuProstySlownik.Text = value.ToString(); }
        }

        public bool ReadOnly
        {
            get
            {
                return wymiarwgstazuProstySlownik.ReadOnly;
            }
            set
            {
                wymiarwgstazuProstySlownik.ReadOnly = value;
                // Read-only also disables the button panel, which the constructor keeps hidden.
                panelButtons.Enabled = !value;
            }
        }

        bool autoZapisZmian = true;
        [DefaultValue(true)]
        public bool AutoZapisZmian
        {
            get { return autoZapisZmian; }
            set { autoZapisZmian = value; }
        }

        public bool IsOK { get { return wymiarwgstazuProstySlownik._IsOk(); } }
        public string KodSkl
        {
            get { return kodskl; }
            set
            {
                // Null becomes an empty string. Every assignment reloads the view through the
                // controller, even if the value is unchanged.
                kodskl = (value != null) ? value.Trim() : string.Empty;
                UstawWidokKontrolki();
            }
        }
        string kodskl = "";
        public string DataMember
        {
            get { return bindingsource.DataMember; }
            set { bindingsource.DataMember = value; }
        }
        public object DataSource
        {
            get { return bindingsource.DataSource; }
            set { bindingsource.DataSource = value; }
        }

        CtrlKPSlStaz refCtrl;  // referencja do ctrl
        /// <summary>
        /// The header linked before editing began. It is compared with the current value to detect
        /// a change, and on save it is unlinked first.
        /// </summary>
        KPStazNaglowki wartoscpoczKPStazNaglowki;
        /// <summary>
        /// True from construction until Load, so text set during initialisation and binding does
        /// not mark a pending change.
        /// </summary>
        bool ladowaniekontrolki;
        /// <summary>
        /// Pending-change flag. It is set by text changes and cleared only after a successful save
        /// and raise, so a failed save is retried on the next validation.
        /// </summary>
        bool runeventUserChangedRodzStazuDoWymiaru;

        public KPStazNaglowki BiezacyKPStazNaglowki
        {
            get { return wymiarwgstazuProstySlownik.Wartosc as KPStazNaglowki; }
        }

        private KPStazKluczOdliczView()
        {
            InitializeComponent();
        }

        public KPStazKluczOdliczView(CtrlKPSlStaz ctrl)
        {
            // Set before InitializeComponent so that text changes raised while the designer code
            // runs are ignored.
            ladowaniekontrolki = true;
            InitializeComponent();
            groupboxObnizaStaze.Text = "Absencja obniża staże pracy";
            refCtrl = ctrl;
            panelButtons.Visible = false;
      
            wymiarwgstazuProstySlownik.OnSzukajClick += new Szukaj(wymiarwgstazuProstySlownik_OnSzukajClick);
            wymiarwgstazuProstySlownik.OnTextChange += new TextChange(wymiarwgstazuProstySlownik_OnTextChange);
            wymiarwgstazuProstySlownik.Validated += new EventHandler(wymiarwgstazuProstySlownik_Validated);
            wymiarwgstazuProstySlownik.Enter += new EventHandler(wymiarwgstazuProstySlownik_Enter);
            Load += new EventHandler(KPStazKluczOdliczView_Load);
        }

        void wymiarwgstazuProstySlownik_Enter(object sender, EventArgs e)
        {
            // With auto-save, the value at entry becomes the baseline for the next save. Without
            // auto-save, UstawWidokKontrolki sets the baseline instead.
            if (AutoZapisZmian)
                wartoscpoczKPStazNaglowki = wymiarwgstazuProstySlownik.Wartosc as KPStazNaglowki;
        }

        void wymiarwgstazuProstySlownik_Validated(object sender, EventArgs e)
        {
            RunUserChangedRodzStazuDoWymiaru();
        }

        void wymiarwgstazuProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            if (refCtrl == null)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP001(nazwaObiektu));
                return;
            }

            // A null result leaves the box unchanged, but the pending-change check below still
            // runs.
            KPStazNaglowki kpstaznaglowki = refCtrl.WywolanieSlownikPomocZPelnaObsluga(this);

            if (kpstaznaglowki != null)
                wymiarwgstazuProstySlownik.Wartosc = kpstaznaglowki;

            RunUserChangedRodzStazuDoWymiaru();
        }

        void wymiarwgstazuProstySlownik_OnTextChange(object sender, EventArgs args)
        {
            // This is a reference comparison, so selecting the baseline object again marks
            // nothing.
            if (ladowaniekontrolki || wartoscpoczKPStazNaglowki == wymiarwgstazuProstySlownik.Wartosc) // jeszcze nie załadowana kontrolka
                return;

            if (ActiveControl != null) // zabezpieczenie w przypadku wyzerowania kontrolki w koncu kontrolki - nie uruchamiac eventu
                runeventUserChangedRodzStazuDoWymiaru = true;
        }

        void KPStazKluczOdliczView_Load(object sender, EventArgs e)
        {
            // The grid is bound to the filtered source only at Load; this also ends the loading
            // phase.
            grid.SetDataBinding(bindingsource, "");
            ladowaniekontrolki = false;
        }

        void UstawWidokKontrolki()
        {
            SuspendLayout();

            // Null means no header carries this code, and the box is cleared.
            KPStazNaglowki kpstaznaglowki = refCtrl.FindWgKodSkl(kodskl);

            if (kpstaznaglowki == null)
                wymiarwgstazuProstySlownik.Text = "";
            else
                wymiarwgstazuProstySlownik.Wartosc = kpstaznaglowki;

            // Quotes are doubled for the filter expression: code O'K becomes KodSkl='O''K'.
            bindingsource.Filter = "KodSkl='" + kodskl.Replace("'", "''") + "'";

            ResumeLayout();

            if (!AutoZapisZmian) // przy autozapisie zmian to trzeba odrazu - jak przyjdzie event od grida to ustawione trzeba
                wartoscpoczKPStazNaglowki = kpstaznaglowki;
        }

        void RunUserChangedRodzStazuDoWymiaru()
        {
            if (runeventUserChangedRodzStazuDoWymiaru)
            {
                bool isOk = true;
                // Without auto-save, the event is raised with nothing stored; the owner must call
                // ZapisZmianDoBazy itself.
                if (AutoZapisZmian)
                    isOk = ZapisZmianDoBazy();

                if (isOk)
                {
                    KPStazNaglowki kpstaznaglowki = wymiarwgstazuProstySlownik.Wartosc as KPStazNaglowki;

                    if (UserChangedRodzStazuDoWymiaru != null)
                        UserChangedRodzStazuDoWymiaru(new UserChangedRodzStazuDoWymiaruEventArgs(kpstaznaglowki));

                    runeventUserChangedRodzStazuDoWymiaru = false;
                }
            }
        }

        /// <summary>
        /// Unlinks the baseline header by saving it with an empty kodSkl, then links the current
        /// header by saving it with KodSkl. With baseline A and current B, A is saved with "", B is
        /// saved with the code, and the baseline becomes B. If saving A fails, B is not touched and
        /// the baseline stays A. When A and B are the same object, it is cleared and then relinked.
        /// </summary>
        public bool ZapisZmianDoBazy()
        {
            bool isOk = true;
            KPStazNaglowki poczpowiazanie = wartoscpoczKPStazNaglowki;
            KPStazNaglowki bieczpowiazanie = wymiarwgstazuProstySlownik.Wartosc as KPStazNaglowki;

            if (poczpowiazanie != null)
            {
                poczpowiazanie.kodSkl = string.Empty;
                isOk = refCtrl.ZapisanieDanychDoBazy(poczpowiazanie);
                if (isOk)
                    refCtrl.ZapamietanieDanychDataSet(poczpowiazanie);
            }

            if (isOk && bieczpowiazanie != null)
            {
                bieczpowiazanie.kodSkl = KodSkl;
                isOk = refCtrl.ZapisanieDanychDoBazy(bieczpowiazanie);
                if (isOk)
                    refCtrl.ZapamietanieDanychDataSet(bieczpowiazanie);
            }

            if (isOk)
                wartoscpoczKPStazNaglowki = bieczpowiazanie;

            return isOk;
        }

        public void WycofajZmiany()
        {
            // With auto-save and no pending change, the start value is first re-read from the
            // current value, as on Enter.
            if (AutoZapisZmian && !runeventUserChangedRodzStazuDoWymiaru)
                wymiarwgstazuProstySlownik_Enter(null, null);

            // The box text is restored from the baseline's rodzStazu, or emptied if there is no
            // baseline. The text change marks a pending change, and the call below saves it and
            // raises the event.
            wymiarwgstazuProstySlownik.Text = (wartoscpoczKPStazNaglowki != null) ? wartoscpoczKPStazNaglowki.rodzStazu.ToString() : "";

            RunUserChangedRodzStazuDoWymiaru();
        }
    }
}
