/*
 * Shows the planned leave periods (KPPlanUrlopu rows in ds) for one employee number, contract type
 * and optional year, and marks every day of those periods in bold on the calendar. Assigning
 * NrEwid, TypUmowyOPrace or Rok raises its change event and, while AutoodswiezanieDanych is true,
 * calls OdswiezDane, which reloads the table through CntrlHarmonogramy, redraws the bolded dates
 * and raises OdswiezenieDanych. Moving the grid's current row moves the calendar selection to that
 * row's period. The add, delete and register buttons each reload the data after they succeed, and
 * the print button previews the grid. Uprawnienia must be assigned before the control loads,
 * because the load handler checks rights through it outside design mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.C1Preview;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.ForInfo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.Wydruki;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public partial class UCPlanUrlopu : UserControl
    {
        // pola
        private int nrEwid;
        private TypUmowyOPraceEnum typUmowyOPrace;
        /// <summary>
        /// Passed unchanged to DajPlanyUrlopow, so null reaches the loader as null.
        /// </summary>
        private int? rok;
        /// <summary>
        /// When false, the three filter setters only store the value and raise their event, so the
        /// caller must call OdswiezDane itself.
        /// </summary>
        private bool autoodswiezanieDanych = true;
        /// <summary>
        /// Starts true to match the buttons, which are all enabled when they are created.
        /// </summary>
        private bool mozliwaEdycja = true;
        private Uprawnienia upr;

        // konstruktory
        public UCPlanUrlopu()
        {
            InitializeComponent();
        }

        // eventy
        [Category("Infra")]
        public event EventHandler NrEwidChanged;
        [Category("Infra")]
        public event EventHandler TypUmowyOPraceChanged;
        [Category("Infra")]
        public event EventHandler RokChanged;
        [Category("Infra")]
        public event EventHandler OdswiezenieDanych;
        [Category("Infra")]
        public event EventHandler MozliwaEdycjaChanged;

        // wlasciwosci
        [Category("Infra")]
        [Description("Numer ewidencyjny pracownika dla ktorego pokazac plan urlopu")]
        [DefaultValue(0)]
        public int NrEwid
        {
            get { return nrEwid; }
            set
            {
                // Assigning the current value does nothing, so there is no repeated event and no
                // repeated reload.
                if (nrEwid != value)
                {
                    nrEwid = value;
                    this.OnNrEwidChanged();
                    // The change event fires before the reload, so its handlers see the new number
                    // while the table still holds the previous data.
                    if (AutoodswiezanieDanych)
                        OdswiezDane();
                }
            }
        }
        [Category("Infra")]
        [DefaultValue(TypUmowyOPraceEnum.Podstawowa)]
        [Description("Typ omowy o prace dla ktorej pokazac plan urlopu")]
        public TypUmowyOPraceEnum TypUmowyOPrace
        {
            get { return typUmowyOPrace; }
            set
            {
                // Reads through the property, which returns the same field, so this works like the
                // NrEwid check.
                if (this.TypUmowyOPrace != value)
                {
                    typUmowyOPrace = value;
                    OnTypUmowyOPreceChanged();
                    if (AutoodswiezanieDanych)
                        OdswiezDane();
                }
            }
        }
        [Category("Infra")]
        [DefaultValue(null)]
        [Description("Rok dla ktorego pokazac plan urlopu. Moze byc null, wtedy pokazane sa plany ze wszystkich lat.")]
        public int? Rok
        {
            get { return rok; }
            set
            {
                // The first clause catches null to a value and the second catches a value to
                // anything different, including null. For example 5 to null or null to 5 counts as
                // a change, while null to null or 5 to 5 does not.
                if (((!rok.HasValue) && (value.HasValue)) ||
                    ((rok.HasValue) && (!rok.Equals(value))))
                {
                    rok = value;
                    OnRokChanged();
                    if (AutoodswiezanieDanych)
                        OdswiezDane();
                }
            }
        }
        [Category("Infra")]
        [DefaultValue(true)]
        [Description("Czy automatycznie odswiezac dane przy zmienie wlasciwosci filtrujacych.")]
        public bool AutoodswiezanieDanych
        {
            get { return autoodswiezanieDanych; }
            set { autoodswiezanieDanych = value; }
        }
        [Category("Infra")]
        [DefaultValue(true)]
        [Description("Czy możliwa jest edycja danych (dodawanie / usuwanie / rejestrowane absencji/ drukowanie")]
        public bool MozliwaEdycja
        {
            get { return mozliwaEdycja; }
            set
            {
                // All four buttons follow the flag first, and then the rights check may turn some
                // off again. So setting this to true cannot enable Dopisz, Usuń or Zarejestruj for
                // a user without the right, while Drukuj depends only on this flag.
                if (value != mozliwaEdycja)
                {
                    mozliwaEdycja = value;
                    btnDopisz.Enabled = mozliwaEdycja;
                    btnUsun.Enabled = mozliwaEdycja;
                    btnZarejestrujUrlop.Enabled = mozliwaEdycja;
                    btnDrukuj.Enabled = mozliwaEdycja;
                    WylaczPrzyciskiBezUprawnien();
                    OnMozliwaEdycjaChanged();
                }
            }
        }
        /// <summary>
        /// Hidden from the designer; it must be set in code before the control loads.
        /// </summary>
        [Browsable(false)]
        public Uprawnienia Uprawnienia
        {
            get { return upr; }
            set { upr = value; }
        }

        // publiczne metody
        public void OdswiezDane()
        {
            // A new controller is built on each call with the current rights. The bolding and the
            // event below then work on whatever rows the table holds after loading.
            CntrlHarmonogramy cntrl = new CntrlHarmonogramy(upr);
            cntrl.DajPlanyUrlopow(ds.KPPlanUrlopu, NrEwid, TypUmowyOPrace, Rok);
            ZaznaczDatyZUrlopow();
            OnOdswiezenieDanych();
        }

        // eventy wywolujace
        protected virtual void OnNrEwidChanged()
        {
            if (NrEwidChanged != null)
                NrEwidChanged(this, EventArgs.Empty);
        }
        protected virtual void OnTypUmowyOPreceChanged()
        {
            if (TypUmowyOPraceChanged != null)
                TypUmowyOPraceChanged(this, EventArgs.Empty);
        }
        protected virtual void OnRokChanged()
        {
            if (RokChanged != null)
                RokChanged(this, EventArgs.Empty);
        }
        protected virtual void OnOdswiezenieDanych()
        {
            if (OdswiezenieDanych != null)
                OdswiezenieDanych(this, EventArgs.Empty);
        }
        protected virtual void OnMozliwaEdycjaChanged()
        {
            if (MozliwaEdycjaChanged != null)
                MozliwaEdycjaChanged(this, EventArgs.Empty);
        }

        // prywatne metody
        private DSHarmonogramy.KPPlanUrlopuRow WybranyWiersz
        {
            get
            {
                // Null when the binding source has no current item. The cast relies on bds being
                // bound to the KPPlanUrlopu table.
                DSHarmonogramy.KPPlanUrlopuRow row = null;
                if (bds.Current != null)
                    row = (DSHarmonogramy.KPPlanUrlopuRow)((DataRowView)bds.Current).Row;
                return row;
            }
        }
        private void ZaznaczDatyZUrlopow()
        {
            // Clearing first stops days from a previous employee, contract or year from staying
            // bold.
            calKalendarz.RemoveAllBoldedDates();
            // Each day from OkresOd to OkresDo is added, both ends included. For example, a period
            // from the 3rd to the 5th bolds the 3rd, 4th and 5th. A row whose OkresDo comes before
            // OkresOd adds nothing.
            foreach (DSHarmonogramy.KPPlanUrlopuRow _row in ds.KPPlanUrlopu)
                for (DateTime d = _row.OkresOd; d <= _row.OkresDo; d = d.AddDays(1))
                    calKalendarz.AddBoldedDate(d);
            calKalendarz.UpdateBoldedDates();
        }
        private void WylaczPrzyciskiBezUprawnien()
        {
            // The designer has no Uprawnienia instance, so the rights check is skipped there.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || this.DesignMode)
                return;
            else
            {
                // The EDYCJA right covers everything. Only without it are NOWY (add and register)
                // and USUN (delete) checked one by one. For example, a user without EDYCJA who has
                // NOWY but lacks USUN loses only the delete button.
                if (!upr.CzyUprawniony("KP", "EKP", "UPABS", "EDYCJA"))
                {
                    if (!upr.CzyUprawniony("KP", "EKP", "UPABS", "NOWY"))
                    {
                        btnDopisz.Enabled = false;
                        btnZarejestrujUrlop.Enabled = false;
                    }
                    if (!upr.CzyUprawniony("KP", "EKP", "UPABS", "USUN"))
                    {
                        btnUsun.Enabled = false;
                    }
                }
            }
        }

        // zdarzenia controlki
        private void UCPlanUrlopu_Load(object sender, EventArgs e)
        {
            dgPlanUrlopu.Tree.Column = 1;
            // Runs the rights check once at load, after the designer has left every button
            // enabled.
            this.WylaczPrzyciskiBezUprawnien();
        }
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            DSHarmonogramy.KPPlanUrlopuRow urlop = this.WybranyWiersz;
            // With no current row, the selection collapses to today.
            if (urlop != null)
                calKalendarz.SetSelectionRange(urlop.OkresOd, urlop.OkresDo);
            else
                calKalendarz.SetSelectionRange(DateTime.Now.Date, DateTime.Now.Date);
        }
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                PrzedzialCzasu urlop = null;
                using (FrmPlanUrlopowDopisz frm = new FrmPlanUrlopowDopisz(upr, NrEwid, TypUmowyOPrace, urlop))
                {
                    // The plan is saved and the data reloaded only on OK. Errors from the form,
                    // the save or the reload are all reported as a failed addition.
                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        CntrlHarmonogramy cntrl = new CntrlHarmonogramy(upr);
                        cntrl.DopiszPlanUrlopu(frm.Wartosc);
                        OdswiezDane();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
            }
        }
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
            {
                // The controller is created only after the user confirms the deletion.
                CntrlHarmonogramy cntrl = new CntrlHarmonogramy(upr);

                try
                {
                    DSHarmonogramy.KPPlanUrlopuRow urlop = this.WybranyWiersz;
                    // The key is the employee number and start date from the row plus this
                    // control's contract type. With no current row, the member access throws and
                    // the catch reports a failed deletion.
                    cntrl.UsunPlanUrlopu(urlop.NrEwid, this.TypUmowyOPrace, urlop.OkresOd);
                    this.OdswiezDane();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), ex);
                }
            }
        }
        private void btnZarejestrujUrlop_Click(object sender, EventArgs e)
        {
            DSHarmonogramy.KPPlanUrlopuRow urlop = this.WybranyWiersz;

            if (urlop == null)
            {
                OknaDialogowe.WarningSzablon("Nie zaznaczono pozycji.");
                return;
            }

            DialogResult dlr = OknaDialogowe.QuestionSzablon(
                "Czy zarejestrować urlop dla wybranego okresu?",
                "Rejestrajca absencji",
                this);
            // Both Yes and OK count as consent.
            if ((dlr != DialogResult.Yes) && (dlr != DialogResult.OK))
                return;

            try
            {
                IoC.DajObiekt<ICntrlAbsencje>();
                ICntrlHarmonogramy cntrlUrl = IoC.DajObiekt<ICntrlHarmonogramy>();
                // The stored plan is read again using the row's own PodstDodat, employee number
                // and start date.
                KPPlanUrlopu urlDlaAbsencji = cntrlUrl.DajPlanUrlopu(urlop.NrEwid, urlop.PodstDodat, urlop.OkresOd);

                // Failures in realising the plan or in the reload show only the exception message.
                // The outer catch handles errors in getting the controllers or reading the plan.
                try { cntrlUrl.ZrealizujPlanUrlopu(urlDlaAbsencji); this.OdswiezDane(); }
                catch (Exception ex) { OknaDialogowe.ErrorSzablon("Wystąpił błąd przy rejestrowaniu absencji:" + Environment.NewLine + ex.Message); }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas rejestracji urlopu. Urlop nie został zarejestrowany.", "Rejestracja urlopu", this, ex);
            }
        }
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                // Looks up the name for this single employee number and takes the first returned
                // row.
                DSXKOPNazwiskoImiona.XKOPRow rowWybrany =
                    XKOP.DajNazwiskoImiona(XKPConst.SymbolXNagObEw, new int[] { NrEwid }).XKOP[0];

                StringBuilder sbTytul = new StringBuilder();
                sbTytul.Append("Plan urlopów");
                // With Rok unset the title is just "Plan urlopów", because the plans shown are not
                // limited to one year.
                if (Rok.HasValue)
                    sbTytul.Append(" na rok: ").Append(Rok.Value);
                StringBuilder sbOpis = new StringBuilder();
                // Any contract type other than Podstawowa prints as "dodatkowej".
                sbOpis.Append("Pracownik: ").Append(rowWybrany.NazwiskoIImiona).AppendLine()
                      .Append("do umowy: ").Append(TypUmowyOPrace == TypUmowyOPraceEnum.Podstawowa ? "podstawowej" : "dodatkowej");
                // Prints from the grid and its binding source, so the printout follows the rows
                // and columns currently shown.
                DrukowanieGrida drk = new DrukowanieGrida(dgPlanUrlopu, bds);
                drk.Tytul = sbTytul.ToString();
                drk.Podtytul = sbOpis.ToString();
                drk.NazwaFirmy = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy().naSkrFirmy;
                drk.PokazPodgladWydruku(this.FindForm());
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Nie można wydrukować planu urlopów.", "Błąd", ex);
            }
        }

    }
}
