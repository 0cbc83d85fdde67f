/*
 * Runs a modal dialog that adds or edits one CZDoplaty record: a monthly amount over a run of
 * months for a tenant's unit. Dodaj or Modyfikuj fills the inputs, locks the recipient when it is
 * already known, and blocks in ShowDialog. btnOK_Click then validates through Sprawdz and writes
 * the record before closing. Picking a dictionary entry filters cbxSyNaj, and picking a contractor
 * there resolves czLokator through the controller, which gates the OK button. Przelicz keeps the
 * read-only end year and month in step with the start and installment count whenever any of those
 * three inputs changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Standardy.KatalogKth;
using Infra.Bezpieczenstwo;
using Infra.Bazy;

namespace Infra.Czynsze
{
    public partial class FrmCZDoplatyDM : Form
    {
        /// <summary>
        /// Security context passed in; used to build the contractor search and to obtain database
        /// access for the modify transaction.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Supplies the contractor list, the tenant lookup and, when set, a preselected tenant.
        /// </summary>
        CtrlCZDoplaty cntrl;
        /// <summary>
        /// Result returned by Dodaj and Modyfikuj; in add mode it is assigned only in btnOK_Click,
        /// so a fresh form that is cancelled returns null.
        /// </summary>
        CZDoplaty czDoplata;
        /// <summary>
        /// Tenant whose unit and tenant keys go into a new record and into the overlap check; set
        /// by cbxSyNaj_ValueChanged or taken from the controller.
        /// </summary>
        CZLokatorzy czLokator;
        /// <summary>
        /// True after Modyfikuj; switches btnOK_Click to delete-and-reinsert and makes Sprawdz skip
        /// the overlap check.
        /// </summary>
        bool modyfikacja;

        internal FrmCZDoplatyDM(Uprawnienia pUpr, CtrlCZDoplaty pCntrl)
        {
            InitializeComponent();
                        
            upr = pUpr;
            cntrl = pCntrl;

            this.infraFormExtender1.ExtendForm();
            DajDaneStartowe();
        }

        private void DajDaneStartowe()
        {
            cntrl.DajKontrahentow(dsNajemcy);
            // Clearing the selection raises SelectedValueChanged with no value, which disables
            // cbxSyNaj until a dictionary entry is picked.
            cbxSySlowNajemca.SelectedIndex = -1;
        }

        internal CZDoplaty Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";

            // Setting the start fields raises TextChanged and so Przelicz; with zero installments
            // the end equals the start, so both show the current year and month.
            tbxIleRat.Value = 0;
            tbxOdRoku.Value = DateTime.Today.Year;
            tbxOdMc.Value = DateTime.Today.Month;
            tbxDoRok.Value = tbxOdRoku.Value;
            tbxDoMc.Value = tbxOdMc.Value;
            tbxKwotaMc.Value = 0;

            // When the controller already holds a tenant, the recipient is fixed to that tenant
            // and OK is enabled without going through cbxSyNaj_ValueChanged, so czLokator is
            // taken from the controller here.
            if (cntrl.czLokator != null)
            {
                cbxSySlowNajemca.SelectedValue = cntrl.czLokator.najemcaSySlow;
                cbxSySlowNajemca.Enabled = false;
                cbxSyNaj.WybierzKth(cntrl.czLokator.najemcaSySlow, cntrl.czLokator.najemcaSyKth);
                cbxSyNaj.Enabled = false;
                czLokator = cntrl.czLokator;
                btnOK.Enabled = true;
            }

            ShowDialog(oknoRodzica);
            return czDoplata;
        }

        internal CZDoplaty Modyfikuj(CZDoplaty pEnt, IWin32Window oknoRodzica)
        {
            // The caller's own object is edited and returned, so on cancel it comes back untouched
            // and on OK it carries the new values; the nullable fields read below through .Value
            // must hold values.
            czDoplata = pEnt;
            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;

            // Mono binds the list only when the form's BindingContext is first read, at showing (.NET when the combo is added
            // to the form): bound here, so the recipient is chosen, and its choice and the locks below stay.
            cbxSySlowNajemca.BindingContext = BindingContext;
            cbxSySlowNajemca.SelectedValue = czDoplata.sySlowLokatora;
            cbxSyNaj.WybierzKth(czDoplata.sySlowLokatora, czDoplata.syKthLokatora);
            cbxSySlowNajemca.Enabled = false;
            cbxSyNaj.Enabled = false;
            // OK is enabled although czLokator stays null; modify mode never reads it, because the
            // overlap check is skipped and only the six period and amount fields of czDoplata
            // change.
            btnOK.Enabled = true;

            tbxIleRat.Value = czDoplata.iloscMcy.Value;
            tbxOdRoku.Value = czDoplata.rokOd.Value;
            tbxOdMc.Value = czDoplata.mcOd.Value;
            tbxDoRok.Value = czDoplata.rokDo.Value;
            tbxDoMc.Value = czDoplata.mcDo.Value;
            tbxKwotaMc.Value = czDoplata.kwotaMc.Value;

            this.tbxOdRoku.Select();
            ShowDialog(oknoRodzica);
            return czDoplata;
        }

        private void Przelicz()
        {
            // Any unparsable field, such as empty text while typing, or an impossible date such as
            // month 13, falls into the empty catch and leaves the end fields as they were.
            try
            {
                int rok = int.Parse(tbxOdRoku.Text);
                int mc = int.Parse(tbxOdMc.Text);
                int rat = int.Parse(tbxIleRat.Text);
                
                // The start month counts as the first installment, so the end is start plus count
                // minus one months: 2024/11 with 3 installments gives 2025/1; a count of 0 gives
                // the same end as 1.
                if(rat > 0)
                    rat--;

                DateTime dt = new DateTime(rok, mc, 1);

                dt = dt.AddMonths(rat);

                tbxDoRok.Value = dt.Year;
                tbxDoMc.Value = dt.Month;
            }
            catch { }
        }

        private void cbxSyNaj_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSlKth cXSlKth = new CntrlXSlKth(upr);
            XSlKth XSlKthKontr = null;
            Kontrahent kontr = cbxSyNaj.Value as Kontrahent;

            // With no contractor chosen the search is narrowed only by the dictionary value;
            // otherwise the current contractor's SyKth is passed too.
            if (kontr == null)
            {
                XSlKthKontr = cXSlKth.Szukaj(new string[1] { cbxSySlowNajemca.SelectedValue.ToString() }, this);
            }
            else
            {
                XSlKthKontr = cXSlKth.Szukaj(cbxSySlowNajemca.SelectedValue.ToString(), kontr.SyKth, this);
            }

            // The combo's data is reloaded whether or not the search returned anything; a null
            // result keeps the current value.
            cbxSyNaj.PobierzDane();
            if (XSlKthKontr != null)
                cbxSyNaj.WybierzKth(XSlKthKontr.sySlow, XSlKthKontr.syKth);
        }

        private void cbxSyNaj_ValueChanged(object sender, EventArgs e)
        {
            // OK starts disabled and is enabled only at the end, after the contractor turns out to
            // be a tenant with a unit.
            btnOK.Enabled = false;
            Kontrahent kontr = cbxSyNaj.Value as Kontrahent;
            if (kontr == null)
            {
                tbxNaNajemca.Text = "";
                czLokator = null;
                return;
            }

            tbxNaNajemca.Text = kontr.NazwaSkr;
            czLokator = cntrl.CzyLokatorMaLokal(kontr);
            if (czLokator == null)
            {
                // czLokator is null on this path, so OK stays disabled and the address field is
                // not updated.
                MessageBox.Show("Wybrano kontrahenta który nie jest lokatorem", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            tbxLokal.Text = czLokator.DajAdresLokalu();
            btnOK.Enabled = true;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbxSySlowNajemca_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbxSySlowNajemca.SelectedValue != null &&
                !String.IsNullOrWhiteSpace(cbxSySlowNajemca.SelectedValue.ToString()))
            {
                cbxSyNaj.Enabled = true;
                cbxSyNaj._FiltrSySlow = cbxSySlowNajemca.SelectedValue.ToString();
            }
            else
            {
                // When a contractor was chosen, clearing Value raises ValueChanged, which drops
                // czLokator and disables OK.
                cbxSyNaj._FiltrSySlow = " ";
                cbxSyNaj.Value = null;
                cbxSyNaj.Enabled = false;
            }
        }

        private void tbxOdRoku_TextChanged(object sender, EventArgs e)
        {
            this.Przelicz();
        }

        private void tbxOdMc_TextChanged(object sender, EventArgs e)
        {
            this.Przelicz();
        }

        private void tbxIleRat_TextChanged(object sender, EventArgs e)
        {
            this.Przelicz();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failed validation the dialog stays open with the inputs as entered.
            if (!this.Sprawdz()) return;

            // Recomputes the end year and month so the stored end always follows from the start
            // and count just validated.
            this.Przelicz();

            if (!modyfikacja)
            {
                #region Dopisanie doplaty
                // New records get type "D", empty account and operator fields and no payer; the
                // unit and tenant keys come from czLokator.
                czDoplata = new CZDoplaty()
                {
                    dataCzas = DateTime.Now,
                    iloscMcy = int.Parse(tbxIleRat.Text),
                    kodBudynku = czLokator.kodBudynku,
                    kontoMA = "",
                    kontoWN = "",
                    kwotaMc = decimal.Parse(tbxKwotaMc.Text),
                    mcDo = int.Parse(tbxDoMc.Text),
                    mcOd = int.Parse(tbxOdMc.Text),
                    nrDomu = czLokator.nrDomu,
                    nrLokalu = czLokator.nrLokalu,
                    oper = "",
                    rodzajDoplaty = "D",
                    rokDo = int.Parse(tbxDoRok.Text),
                    rokOd = int.Parse(tbxOdRoku.Text),
                    syKthLokatora = czLokator.najemcaSyKth,
                    syKthPlatnika = null,
                    sySlowLokatora = czLokator.najemcaSySlow,
                    sySlowPlatnika = null
                };
                czDoplata.Dopisz();
                #endregion
            }
            else
            {
                #region Modyfikacja doplaty
                // The edit is done as a delete followed by a re-insert, between opening a
                // transaction and closing it with commit or rollback.
                DostepBd dd = upr.DajDostepBd();
                dd.OtworzPolaczenie();
                dd.OtworzTransakcje();
                // The six edited values are saved so the in-memory object can be restored if any
                // step fails.
                var stIloscMcy = czDoplata.iloscMcy;
                var stKwotaMc = czDoplata.kwotaMc;
                var stMcDo = czDoplata.mcDo;
                var stMcOd = czDoplata.mcOd;
                var stRokDo = czDoplata.rokDo;
                var stRokOd = czDoplata.rokOd;
                try
                {
                    czDoplata.Usun();
                    czDoplata.iloscMcy = int.Parse(tbxIleRat.Text);
                    czDoplata.kwotaMc = decimal.Parse(tbxKwotaMc.Text);
                    czDoplata.mcDo = int.Parse(tbxDoMc.Text);
                    czDoplata.mcOd = int.Parse(tbxOdMc.Text);
                    czDoplata.rokDo = int.Parse(tbxDoRok.Text);
                    czDoplata.rokOd = int.Parse(tbxOdRoku.Text);
                    czDoplata.Dopisz();
                    dd.ZamknijTransakcje(true);
                    dd.ZamknijPolaczenie();
                }
                catch(Exception ex)
                {
                    czDoplata.iloscMcy = stIloscMcy;
                    czDoplata.kwotaMc = stKwotaMc;
                    czDoplata.mcDo = stMcDo;
                    czDoplata.mcOd = stMcOd;
                    czDoplata.rokDo = stRokDo;
                    czDoplata.rokOd = stRokOd;
                    dd.ZamknijTransakcje(false);
                    dd.ZamknijPolaczenie();
                    // After restoring and rolling back the exception is rethrown, so the form does
                    // not close.
                    throw ex;
                }
                #endregion
            }

            // Reached only after a successful add or modify.
            this.Close();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message; non-numeric text
        /// counts as a failure through the catches.
        /// </summary>
        private bool Sprawdz()
        {
            try
            {
                if (int.Parse(tbxOdRoku.Text) < 2000)
                {
                    MessageBox.Show("Błędny rok OD", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("Błędny rok OD", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                int r = int.Parse(tbxOdMc.Text);
                if (r < 1 || r > 12)
                {
                    MessageBox.Show("Błędny miesiąc OD", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("Błędny miesiąc OD", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                // At least one installment is required, while an amount of zero passes the next
                // check and only negatives are rejected.
                if (int.Parse(tbxIleRat.Text) < 1)
                {
                    MessageBox.Show("Błędna ilość rat", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("Błędna ilość rat", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                if (decimal.Parse(tbxKwotaMc.Text) < 0)
                {
                    MessageBox.Show("Błędna kwota raty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("Błędna kwota raty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            #region Sprawdzenie konfliktow
            // Only new records are checked for an overlapping period for the same tenant and unit;
            // an edited range is not tested against other records.
            if (!modyfikacja)
            {
                if (CZDoplaty.CzySaDoplatyWOkresie(czLokator.najemcaSySlow, czLokator.najemcaSyKth, czLokator.kodBudynku, czLokator.nrDomu, czLokator.nrLokalu, int.Parse(tbxOdRoku.Text), int.Parse(tbxOdMc.Text),
                                                    int.Parse(tbxDoRok.Text), int.Parse(tbxDoMc.Text)))
                {
                    MessageBox.Show("W podanym okresie lokator ma już inną dotację", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            #endregion

            return true;
        }
    }
}
