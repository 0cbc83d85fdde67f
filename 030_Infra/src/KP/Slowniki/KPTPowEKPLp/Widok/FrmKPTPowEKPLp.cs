/*
 * Edits four default links between kinds of working hours and payroll components, one record per
 * tab: normal time, paid overtime, unpaid overtime and standby time. OdswiezDane asks logika for
 * one record per RodzajGodzinPracyEnum value and puts it behind the matching tab's BindingSource,
 * so each lookup control edits a field of that record. Each control's Tag holds a component type
 * code, which both the search dialog and the custom validation read. Saving validates the form,
 * writes all four records inside one transaction and reloads them.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPTPowEKPLp.Logika;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki.KPTPowEKPLp.Widok
{
    public partial class FrmKPTPowEKPLp : Form
    {
        readonly private Uprawnienia upr;
        readonly private CntrlKPTPowEKPLp logika;

        public FrmKPTPowEKPLp(Uprawnienia upr)
        {
            InitializeComponent();
            // Called after InitializeComponent so the designer-created controls exist when the
            // extender is applied to the form.
            infraFormExtender1.ExtendForm();

            this.upr = upr;
            logika = new CntrlKPTPowEKPLp(upr);
        }

        private void WylaczPrzyciskiBezUprawnien()
        {
            // Without edit permission only the save button is disabled; the fields stay editable
            // but nothing can be written.
            if (!upr.CzyUprawniony("KP", "EKP", "PLACE", "EDYCJA"))
            {
                btnZapisz.Enabled = false;
            }
        }

        private void OdswiezDane()
        {
            Dziedzinowa.KPTPowEKPLp KodGodzWolne = logika.DajKPTPowEKPLp(RodzajGodzinPracyEnum.NormalneGodziny);
            Dziedzinowa.KPTPowEKPLp KodGodzWolneZaNad = logika.DajKPTPowEKPLp(RodzajGodzinPracyEnum.NadliczbowePlatne);
            Dziedzinowa.KPTPowEKPLp KodGodzWolneZaPozanor = logika.DajKPTPowEKPLp(RodzajGodzinPracyEnum.NadliczbowePozanormatywne);
            Dziedzinowa.KPTPowEKPLp KodGodzWolneZaGotowosc = logika.DajKPTPowEKPLp(RodzajGodzinPracyEnum.GodzinyGotowości);

            // Binding is suspended while DataSource is replaced, so the bound controls pick up the
            // new record once binding resumes.
            bdsCzasNormowany.SuspendBinding();
            bdsCzasNormowany.DataSource = KodGodzWolne;
            bdsCzasNormowany.ResumeBinding();

            bdsCzasNadliczbowyPlatny.SuspendBinding();
            bdsCzasNadliczbowyPlatny.DataSource = KodGodzWolneZaNad;
            bdsCzasNadliczbowyPlatny.ResumeBinding();

            bdsCzasNadliczbowyNieplatny.SuspendBinding();
            bdsCzasNadliczbowyNieplatny.DataSource = KodGodzWolneZaPozanor;
            bdsCzasNadliczbowyNieplatny.ResumeBinding();

            bdsCzasGotowosci.SuspendBinding();
            bdsCzasGotowosci.DataSource = KodGodzWolneZaGotowosc;
            bdsCzasGotowosci.ResumeBinding();
        }

        private void FrmKPTPowEKPLP_Load(object sender, EventArgs e)
        {
            // Validation controls are registered before data is loaded, so that btnZapisz_Click
            // can validate them later.
            GroupBoxAutomation.WszystkieKotnrolkiDoWalidacjiRejestruj(this);
            OdswiezDane();

            tabCzasGotowosci.Show();
            tabCzasNadliczbowyNieplatny.Show();
            tabCzasNadliczbowyPlatny.Show();
            tabCzasNormowany.Show();

            WylaczPrzyciskiBezUprawnien();
        }

        void pskKodSkl_OnSzukajClick(object sender, EventArgs args)
        {
            // The search is scoped to the year of the company's current period.
            int rok = CntrlXOkresy.okresFirmy.okresO;

            var kontrolka = (ProstySlownikKontrolka) sender;
            XSlSkPl obiekt = kontrolka.Wartosc as XSlSkPl;
            string typSlownika = TypSlownikaSklPlac.EwidCzasuPracy.Symbol;
            // The Tag sets the component type the picker offers. For example, psk1KodGodz1_50 has
            // Tag "E1", so its picker asks for type "E1" in the time-records dictionary. A null
            // result, as from a cancelled dialog, leaves the current value unchanged.
            string typSkladnika = (string) kontrolka.Tag;
            TypSkladnikaPlacy typ = new TypSkladnikaPlacy(typSlownika, typSkladnika);

            var wynik = CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPomocZPelnaObsluga(rok, typ, obiekt, this);

            if (wynik != null)
            {
                kontrolka.Wartosc = wynik;
            }
        }

        /// <summary>
        /// Only psk0KodGodz0 (Tag "E0") is wired to this handler. An empty Tag, empty text or an
        /// unknown code passes. A known code whose typSkPl is "Z" fails with a critical error that
        /// names "E0" as the allowed type and "Z" as the actual one.
        /// </summary>
        void pskKodSkl__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            var kontrolka = (ProstySlownikKontrolka)sender;

            string typWymagany = (string)kontrolka.Tag;
            if (string.IsNullOrEmpty(typWymagany))
                return;

            if (string.IsNullOrEmpty(kontrolka.Text))
                return;

            XSlSkPl skladnik = logika.DajSkladnikPlac(kontrolka.Text);
            if (skladnik == null)
                return;

            if (skladnik.typSkPl != typWymagany)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wprowadzony składnik ma niewłaściwy typ. Dopuszczalny typ: " +
                    typWymagany + ", typ składnika: " + skladnik.typSkPl + ".";
                return;
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Save stops here if any registered control reports an error.
            if (!InfraFormExtender.Validate(this, true))
                return;

            // These are the records OdswiezDane placed in the binding sources, now holding the
            // user's edits.
            Dziedzinowa.KPTPowEKPLp KodGodzWolne = (Dziedzinowa.KPTPowEKPLp)bdsCzasNormowany.DataSource;
            Dziedzinowa.KPTPowEKPLp KodGodzWolneZaNad = (Dziedzinowa.KPTPowEKPLp)bdsCzasNadliczbowyPlatny.DataSource;
            Dziedzinowa.KPTPowEKPLp KodGodzWolneZaPozanor = (Dziedzinowa.KPTPowEKPLp)bdsCzasNadliczbowyNieplatny.DataSource;
            Dziedzinowa.KPTPowEKPLp KodGodzWolneZaGotowosc = (Dziedzinowa.KPTPowEKPLp)bdsCzasGotowosci.DataSource;

            try
            {
                using (ITransakcjaBD transakcja = IoC.DajObiekt<ITransakcjaBD>())
                {
                    logika.ZapiszKPTPowEKPLp(KodGodzWolne);
                    logika.ZapiszKPTPowEKPLp(KodGodzWolneZaNad);
                    logika.ZapiszKPTPowEKPLp(KodGodzWolneZaPozanor);
                    logika.ZapiszKPTPowEKPLp(KodGodzWolneZaGotowosc);
                    // Commit is requested only after all four saves return. An exception from any
                    // save skips this call and goes to the error dialog.
                    transakcja.ZatwierdzPrzyDispose();
                }

                MessageBox.Show("Zmiany zostały wprowadzone", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Reloading replaces the edited objects with freshly read records.
                OdswiezDane();
            }
            catch (Exception err)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy zapisie danych. Zmiany nie zostały wprowadzone.", "Zapis danych", err);
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
