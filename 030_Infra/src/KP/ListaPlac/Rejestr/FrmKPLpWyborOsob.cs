/*
 * Dialog for choosing people and contracts for a payroll list, filled from the controller into the
 * shared dataset ds and shown in dgOsoby through bds. Load fills the read-only header from
 * listaPlac, sets up the filter controls for the register type, then sets formaZaladowana and runs
 * the first query. Each later change to the checkbox or combos calls OdswiezDane again, which
 * re-queries and keeps earlier ticks. OK copies the ticked rows, or the grid's current row if none
 * are ticked, into a new dataset. It then exposes them with a sort description through
 * WybraneOsobyKontekst and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Model;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.ListaPlac.Rejestr
{
    using Narzedzia = Infra.Bazy.Narzedzia;
    public partial class FrmKPLpWyborOsob : Form
    {
        private Uprawnienia upr;
        private CntrlListaPlac cntrl;
        private KPWyplatyRejestr listaPlac;

        /// <summary>
        /// Guards OdswiezDane while Load is still setting the checkbox and combos. Those
        /// assignments fire the change handlers, and without this flag a query would run before
        /// both combos have items, once per handler.
        /// </summary>
        private bool formaZaladowana = false;

        public FrmKPLpWyborOsob(Uprawnienia upr, CntrlListaPlac cntrl, KPWyplatyRejestr listaPlac)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.listaPlac = listaPlac;

            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Set only in btnOK_Click, so it stays null when the dialog is cancelled or closed
        /// otherwise.
        /// </summary>
        public KontekstWybranychOsob WybraneOsobyKontekst { get; private set; }

        /// <summary>
        /// Must be assigned before the form is shown. Load uses it to show or hide the Komórka
        /// fields, and the queries in the first two branches of OdswiezDane receive it.
        /// </summary>
        public string KomorkaFiltr { get; set; }

        private void OdswiezDane()
        {
            if (!formaZaladowana)
                return;

            // Snapshot of the ticked rows keyed by (NrEwid, TypUmowy, NrUmowy), taken before the
            // controller reloads ds, so that ticks survive a filter change. Rows with any null key
            // part are left out.
            bt<int, string, string>[] zaznaczone = ds.WyborOsob.Where(o => !o.IsCustCzyWybranaNull() && o.CustCzyWybrana && !o.IsNrEwidNull() && !o.IsNrUmowyNull() && !o.IsTypUmowyNull())
                                                     .Select(o => new bt<int, string, string>(o.NrEwid, o.TypUmowy, o.NrUmowy))
                                                     .ToArray();

            // Operators with the KP/REJLP/ADMIN right pass null here, and all others pass their
            // own login.
            string loginOperator = this.upr.CzyUprawniony("KP", "REJLP", "ADMIN") ? null : this.upr.Login;

            var cntrlSlow = new CntrlXSlowOperator(upr);
            // Loads every org unit and asks which of their codes the operator may use under
            // XSK/Wybor. Only the first two queries below receive this list.
            KPSlKOrg[] wszystkieKomorki = Narzedzia.DataTable2Obiekt(KPSlKOrg.DajWszystko(new DataSet()), KPSlKOrg.DataRow2KPSlKOrg);
            var uprawnioneSymboleOperatora = cntrlSlow.DajUprawnioneSymboleOperatora("XSK", upr.Login, "Wybor", wszystkieKomorki.Select(k => k.kod).ToArray());

            // The source depends on the checkbox first, then on register 'P' or a null ("W…")
            // status; the last branch gets neither the filters nor the permitted codes.
            if (chkTylkoOsobyZLP.Checked)
            {
                cntrl.DajOsobyDoWyboruDoListyPlacWgListyPlac(listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value, WybranaGrupaUmow, WybranyStatusOsob, loginOperator, uprawnioneSymboleOperatora, KomorkaFiltr, ds);
            }
            else if (listaPlac.rejestrLP.Value == 'P' || WybranyStatusOsob == null)
            {
                cntrl.DajOsobyDoWyboruDoListyPlacWgKupic(listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), WybranaGrupaUmow, WybranyStatusOsob, loginOperator, uprawnioneSymboleOperatora, KomorkaFiltr, listaPlac.okresO.Value, listaPlac.nrListy.Value, ds);
            }
            else
            {
                cntrl.DajOsobyDoWyboruDoListyPlacBezUmowyCywil(new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), loginOperator, ds);
            }

            // Re-applies the snapshot after the reload. Rows absent from the snapshot keep
            // whatever the controller set, and rows with null key parts are never matched.
            foreach (DSKPLpWyborOsob.WyborOsobRow osobaRow in ds.WyborOsob)
            {
                if (osobaRow.IsNrEwidNull() || osobaRow.IsTypUmowyNull() || osobaRow.IsNrUmowyNull())
                    continue;

                var umowaLPistnieje = zaznaczone.Any(o => o.NrEwid == osobaRow.NrEwid && o.TypUmowy == osobaRow.TypUmowy && o.NrUmowy == osobaRow.NrUmowy);

                if (umowaLPistnieje)
                    osobaRow.CustCzyWybrana = true;
            }
        }

        private void ZaznaczOdznaczWszystko()
        {
            // Ticks all rows unless every row is already ticked, in which case it unticks all.
            // With 3 rows and 2 ticked, All is false, so zaznz is true and all 3 become ticked. On
            // an empty table nothing changes.
            bool zaznz = !ds.WyborOsob.All(o => !o.IsCustCzyWybranaNull() && o.CustCzyWybrana);

            foreach (DSKPLpWyborOsob.WyborOsobRow osobaR in ds.WyborOsob)
            {
                osobaR.CustCzyWybrana = zaznz;
            }
        }

        /// <summary>
        /// The code is the first character of the item text, and items starting with 'W' mean no
        /// filter. "Pracownicy" gives 'P', "Tymczasowi" gives 'T' and "Wszyscy zatrudnieni" gives
        /// null.
        /// </summary>
        private char? WybranyStatusOsob
        {
            get
            {
                char? wybrSt = null;
                if (cmbStatusOsob.SelectedItem != null)
                {
                    wybrSt = cmbStatusOsob.SelectedItem.ToString()[0];
                    if (wybrSt == 'W')
                        wybrSt = null;
                }

                return wybrSt;
            }
        }

        /// <summary>
        /// Same rule for contract groups: "Wszystkie" gives null, "Podstawowe" gives 'P' and
        /// "Dodatkowe" gives 'D'.
        /// </summary>
        private char? WybranaGrupaUmow
        {
            get
            {
                char? wybrStGrUm = null;
                if (cmbGrupaUmow.SelectedItem != null)
                {
                    wybrStGrUm = cmbGrupaUmow.SelectedItem.ToString()[0];
                    if (wybrStGrUm == 'W')
                        wybrStGrUm = null;
                }
                return wybrStGrUm;
            }
        }

        private void FrmKPLpWyborOsob_Load(object sender, EventArgs e)
        {
            txtRejestrLP.Text = listaPlac.rejestrLP.Value == 'P' ? "P - Umowy o pracę" : "C - umowy cywilnoprawne";
            // The month is padded to two digits, so month 5 on list 3 shows as year/05/3.
            txtNrListy.Text = string.Format("{0}/{1:00}/{2}", listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
            txtNazwaListy.Text = listaPlac.tytulListy;
            if (String.IsNullOrWhiteSpace(KomorkaFiltr))
            {
                lblKomorkaFiltr.Visible = false;
                txtKomorkaFiltr.Visible = false;
            }
            else
            {
                lblKomorkaFiltr.Visible = true;
                txtKomorkaFiltr.Visible = true;
                txtKomorkaFiltr.Text = KomorkaFiltr;
            }
            // A set closing date locks the checkbox on. Otherwise it starts ticked only when the
            // list already has people.
            if (listaPlac.dataZamkniecia != null)
            {
                chkTylkoOsobyZLP.Checked = true;
                chkTylkoOsobyZLP.Enabled = false;
            }
            else
            {
                chkTylkoOsobyZLP.Checked = KPWyplatyOsoby.CzyIstniejaOsoby(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value);
            }

            if (listaPlac.rejestrLP.Value == 'P')
            {
                cmbStatusOsob.Items.AddRange(new object[] { "Wszyscy zatrudnieni", "Pracownicy", "Tymczasowi", "Stażyści", "Uczniowie" });
                cmbGrupaUmow.Items.AddRange(new object[] { "Wszystkie", "Podstawowe", "Dodatkowe" });
            }
            else
            {
                cmbStatusOsob.Items.AddRange(new object[] { "Wszyscy z zawartą umową cywilnoprawną" });
                cmbGrupaUmow.Items.AddRange(new object[] { "Dodatkowe" });
                cmbGrupaUmow.Enabled = false;
                cmbStatusOsob.Enabled = false;
            }
            // These assignments fire the combo handlers, but formaZaladowana is still false, so
            // the single query runs at the end of Load.
            cmbStatusOsob.SelectedIndex = 0;
            cmbGrupaUmow.SelectedIndex = 0;


            formaZaladowana = true;
            OdswiezDane();
        }

        private void chkTylkoOsobyZLP_CheckedChanged(object sender, EventArgs e)
        {
            OdswiezDane();
        }

        private void cmbStatusOsob_SelectedIndexChanged(object sender, EventArgs e)
        {
            OdswiezDane();
        }

        private void cmbGrupaUmow_SelectedIndexChanged(object sender, EventArgs e)
        {
            OdswiezDane();
        }

        private void btnZaznaczOdzancz_Click(object sender, EventArgs e)
        {
            ZaznaczOdznaczWszystko();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var wybraneOsoby = new DSKPLpWyborOsob();
            // Walks the binding source rather than the table, so ticked rows hidden by its current
            // filter are not taken.
            foreach (DataRowView dv in bds)
            {
                var wOsobaR = (DSKPLpWyborOsob.WyborOsobRow)dv.Row;
                if (!wOsobaR.IsCustCzyWybranaNull() && wOsobaR.CustCzyWybrana)
                {
                    // ImportRow copies the row, so the new dataset is independent of ds and later
                    // reloads.
                    wybraneOsoby.WyborOsob.ImportRow(wOsobaR);
                }
            }

            if (wybraneOsoby.WyborOsob.Count == 0)
            {
                // jezeli nie ma zaznaczonych, ale w gredzie jest kursor w poprawnym wierszu
                // to weź ten wiersz
                if (dgOsoby.Row >= dgOsoby.Rows.Fixed && dgOsoby.Row < dgOsoby.Rows.Count)
                {
                    DSKPLpWyborOsob.WyborOsobRow wOsobaR = (DSKPLpWyborOsob.WyborOsobRow)((DataRowView)dgOsoby.Rows[dgOsoby.Row].DataSource).Row;
                    wybraneOsoby.WyborOsob.ImportRow(wOsobaR);
                }
                else
                {
                    MessageBox.Show("Proszę wybrać przynajmniej jedną osobę", "Wybór osób", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            string sortowanie;
            // Built from the grid's sort column caption and direction, for example "X - malejąco"
            // for caption X sorted descending. With no sort column it defaults to name ascending.
            C1.Win.C1FlexGrid.Column sortColVeryFirst = dgOsoby.SortColumn;
            if(sortColVeryFirst == null)
                sortowanie = "Nazwisko i imię - rosnąco";
            else
                sortowanie = sortColVeryFirst.Caption + " - " + (sortColVeryFirst.Sort == C1.Win.C1FlexGrid.SortFlags.Ascending ? "rosnąco" : "malejąco");

            WybraneOsobyKontekst = new KontekstWybranychOsob(upr, wybraneOsoby.WyborOsob.ToArray<IKluczXKOP>(), sortowanie, (Form)null);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
