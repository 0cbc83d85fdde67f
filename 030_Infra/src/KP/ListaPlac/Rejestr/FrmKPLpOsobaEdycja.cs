/*
 * Edits one person's entries on a single payroll list. The form loads that person's pay components
 * and transfers into the typed DataSet through the controller, shows totals, and lets the user
 * add, change, delete, clear, compute, generate, move and print. Load builds the currency list,
 * sets formaZaladowana and calls ZmianaOsoby. ZmianaOsoby fills the header fields and contract
 * panel, then calls OdswiezSkladniki, which reloads ds, restyles rows, restores the grid position,
 * recomputes totals and sets visibility and buttons. Almost every action ends by calling
 * OdswiezSkladniki. The pobieranieDanych guard stops refreshes from nesting, and
 * czyPokazacLiniePoZmianieGrupySkladnikow follows the current sort.
 */
#region Using directives

using System;
using Infra.Formy;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;

using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid;

using Infra.Standardy;
using Infra.KP.ListaPlac.Wydruki;
using Infra.KP.ListaPlac.Raport;
using Infra.Bezpieczenstwo;
using Infra.KP.Wspolne.Model;
using Infra.KP.Wspolne.Widok;
using Infra.Standardy.Sugestie;
using Infra.Typy;

#endregion

namespace Infra.KP.ListaPlac.Rejestr
{
    public partial class FrmKPLpOsobaEdycja : FrmDaneWKontekscie
    {
        /// <summary>
        /// Controller built from the context's permissions in the main constructor. Most loads and
        /// writes on this form go through it. The parameterless constructor leaves it, upr and
        /// listaPlac null.
        /// </summary>
        CntrlListaPlac cntrl;
        Uprawnienia upr;

        /// <summary>
        /// Header of the payroll list being edited. Its period, register, year, month and list
        /// number key almost every query here. Their nullable parts are read with .Value, so they
        /// must be set.
        /// </summary>
        KPWyplatyRejestr listaPlac;
        /// <summary>
        /// Built once in Load and compared by reference in WybranaWalutaKod, so the combo must hold
        /// this exact instance and not an equal copy.
        /// </summary>
        KodOpis walutaWyplaty;
        KodOpis walutaBilansowa;

        /// <summary>
        /// Created in the Shown handler and not in the constructor, so it is null until the form is
        /// first shown.
        /// </summary>
        CellNoteManager cnmOkresAbsencji;
        /// <summary>
        /// True while OdswiezSkladniki reloads data. It makes a nested OdswiezSkladniki call return
        /// at once and makes bds_CurrentChanged skip the events raised while ds is being refilled.
        /// </summary>
        bool pobieranieDanych;
        /// <summary>
        /// Bold row style for the three special component codes, reapplied after each reload and
        /// each grid sort.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle stylWierszySkladnikiX;
        /// <summary>
        /// Says whether OwnerDrawCell draws the separator line under the last CustCzyPasek row. It
        /// is true only while the default sort, which starts with that column, is in force.
        /// </summary>
        private bool czyPokazacLiniePoZmianieGrupySkladnikow = true;
        /// <summary>
        /// Set by ZmianaOsoby when the contract ended before the pay month. WlaczWylaczPrzyciski
        /// reads it so btnGeneruj stays disabled.
        /// </summary>
        private bool umowaZakonczona;

        /// <summary>
        /// Constructor for the designer and for tools. No context, controller or list is assigned,
        /// so the data methods cannot run on an instance made this way.
        /// </summary>
        public FrmKPLpOsobaEdycja()
        {
            InitializeComponent();
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Main constructor. It takes permissions from the context, creates the controller, keeps
        /// the list header, prepares the bold style and adds the person selection button to the
        /// navigator.
        /// </summary>
        public FrmKPLpOsobaEdycja(KontekstWybranychOsob kontekst, KPWyplatyRejestr listaPlac)
            : base(kontekst)
        {
            InitializeComponent();
            upr = kontekst.Uprawnienia;
            cntrl = new CntrlListaPlac(kontekst.Uprawnienia);
            this.listaPlac = listaPlac;
            // The new style is derived from Normal, so only the font changes and colours and
            // borders follow the grid's default style.
            stylWierszySkladnikiX = dg.Styles.Add("WierszeX", dg.Styles.Normal);
            stylWierszySkladnikiX.Font = new Font(stylWierszySkladnikiX.Font, FontStyle.Bold);
            // A separator and then the "Wybór osób" button are appended after the navigator's
            // existing items.
            bindingNavigator.Items.Add(new ToolStripSeparator());
            var btnWybOsoby = new ToolStripButton("Wybór osób", Properties.Resources.Osoby_16);
            btnWybOsoby.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnWybOsoby.Click += btnWyborOsob_Click;
            bindingNavigator.Items.Add(btnWybOsoby);
            // The default sort is set before any data arrives, so the separator flag already
            // matches the sort when the first load draws.
            UstawDomyslnySort();
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Reacts to a change of the selected person. It resets the ended-contract state, fills the
        /// header fields, points the contract panel at the person's contract and reloads the
        /// components. Last, it compares the contract end with the pay month.
        /// </summary>
        public override void ZmianaOsoby()
        {
            // Until Load has finished, the call is ignored. Load sets formaZaladowana and then
            // calls this method itself.
            if (!formaZaladowana) return;
            base.ZmianaOsoby();

            DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;

            // State is reset for each person first, so an earlier person's ended contract does not
            // carry over.
            umowaZakonczonaLabel.Visible = false;
            umowaZakonczona = false;
            btnGeneruj.Enabled = true;

            if (osoba != null)
            {

                txtKomorka.Text = osoba.IsKomorkaNull() ? string.Empty : osoba.Komorka;
                // The position field joins the code and the name with one space. Without a
                // position code the field is left empty.
                txtStanowisko.Text = osoba.IsStanowPrNull() ? string.Empty : osoba.StanowPr + " " + osoba.NzStanowPr;
                txtEtat.Text = osoba.IsEtatNull() ? string.Empty : osoba.Etat;

                if (!osoba.IsNrUmowyNull())
                {
                    // The contract key is the person's number, the first character of TypUmowy and
                    // the contract number. Assigning it lets the panel load the contract that
                    // WybranaUmowa returns below.
                    UmowaIdentyfikator umowaId = new UmowaIdentyfikator(osoba.NrEwid, osoba.TypUmowy[0], osoba.NrUmowy);
                    ucWarunkiUmowyPanel1.WybranaUmowaId = umowaId;
                    // Components are reloaded only when the person has a contract number.
                    OdswiezSkladniki();
                }
                else {
                    ucWarunkiUmowyPanel1.WybranaUmowaId = null;
                }

                // The end date is checked against the first day of the list's month. A contract
                // ending on the last day of the previous month counts as ended, while one ending
                // on the 1st of the pay month does not.
                var krotkieDaneUmowy = ucWarunkiUmowyPanel1.WybranaUmowa;
                if (krotkieDaneUmowy.DataZakoncz.HasValue)
                {
                    if (krotkieDaneUmowy.DataZakoncz.Value < new DateTime(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, 1))
                    {
                        umowaZakonczonaLabel.Visible = true;
                        umowaZakonczona = true;
                        btnGeneruj.Enabled = false;
                        // Leaves the method once the label is shown and generation is blocked. The
                        // flag makes later WlaczWylaczPrzyciski calls keep btnGeneruj disabled.
                        return;

                    }
                }
            }
            else
            {
                txtKomorka.Text = string.Empty;
                txtStanowisko.Text = string.Empty;
                txtEtat.Text = string.Empty;
                ucWarunkiUmowyPanel1.WybranaUmowaId = null;
            }
        }

        /// <summary>
        /// Reloads after the person's data changed elsewhere, passing the current row's IdPozycjiLP
        /// so the same component stays selected.
        /// </summary>
        public override void ZmianaDanychOsoby()
        {
            DSKPLpOsobaEdycja.KPWyplatySkladnikiRow wybranyWiersz = WybranySkladnikWiersz;
            OdswiezSkladniki(wybranyWiersz == null ? null : (int?)wybranyWiersz.IdPozycjiLP);
        }


        /// <summary>
        /// Reloads the person's components and transfers into ds in the chosen currency, then
        /// restores the scroll position and selection. It recomputes totals, decides what the panel
        /// shows and enables buttons. An id passed in wins; without one the currently selected
        /// row's id is kept.
        /// </summary>
        private void OdswiezSkladniki(int? idPozycjiDoZaznaczenia = null)
        {
            // Before Load finishes, or while a reload is already running, the call is dropped.
            // This stops re-entry from binding events raised while ds is refilled.
            if (!formaZaladowana) return;
            if (pobieranieDanych) return;

            pobieranieDanych = true;

            if (!idPozycjiDoZaznaczenia.HasValue)
            {
                var wybranyWiersz = WybranySkladnikWiersz;
                if (wybranyWiersz != null)
                    idPozycjiDoZaznaczenia = wybranyWiersz.IdPozycjiLP;
            }

            // Drawing is suspended for the reload, and the grid position is saved keyed by the
            // IdPozycjiLP column so it can be restored once the rows are rebuilt.
            var redraw = dg.Redraw;
            dg.Redraw = false;
            var czastkaPozycji = dg._DajPozycjeSiatki(ds.KPWyplatySkladniki.IdPozycjiLPColumn.ColumnName);
            try
            {
                DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
                // Looks up the person's entry on this list. A null result means the person is not
                // on the list, which selects the message branch below.
                KPWyplatyOsoby listaPlacOsoby = KPWyplatyOsoby.DajObiekt(
                                                    listaPlac.okresO,
                                                    listaPlac.rejestrLP,
                                                    listaPlac.rokObrach,
                                                    listaPlac.mcObrach,
                                                    listaPlac.nrListy,
                                                    osoba.NrEwid,
                                                    osoba.NrUmowy,
                                                    osoba.TypUmowy[0]
                                                );

                // Refills ds from the database for this person's contract. WybranaWalutaKod passes
                // 'W' or 'B' according to the currency selected in the combo.
                cntrl.DajDaneAktualizacjaPaskaListyPlac(
                    listaPlac.rejestrLP.Value,
                    new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value),
                    listaPlac.nrListy.Value,
                    osoba.NrEwid,
                    osoba.NrUmowy,
                    osoba.TypUmowy[0],
                    WybranaWalutaKod, ds);

                // Rows are rebuilt by the reload, so the bold style must be applied again.
                UstawStylWierszySkladnikowX();
                dg._PrzywrocPozycjeSiatki(czastkaPozycji);
                // The selection is restored by value in the IdPozycjiLP column. If that id is
                // gone, for example after a delete, the neighbour chosen by the caller is used.
                if (idPozycjiDoZaznaczenia.HasValue)
                {
                    dg._UstawNaWierszu(ds.KPWyplatySkladniki.IdPozycjiLPColumn.ColumnName, idPozycjiDoZaznaczenia.Value.ToString());
                }
                WyliczSumy();

                // Four outcomes: no entry and no right to the person hides the grid and the
                // buttons; no entry with rights hides the grid but keeps the buttons so a
                // component can be added. An entry without rights hides both, and an entry with
                // rights shows everything.
                if (listaPlacOsoby == null)
                {
                    // With no list entry, the rights check uses the pay month and the person's
                    // Komorka, with an empty string when Komorka is null.
                    if (!cntrl.CzyOperatorUprawnionyDoOsoby(
                        new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value),
                        osoba.IsKomorkaNull() ? "" : osoba.Komorka))
                    {
                        lblKomunikat.Visible = true;
                        lblKomunikat.Text = "Brak uprawnień do osoby";
                        pnlSkladniki.Visible = false;
                        // A height of 0 on the first table row collapses the grid's row, so the
                        // message label in the second row fills the table.
                        tblSkladniki.RowStyles[0].Height = 0;
                        pnlPrzyciski.Visible = false;
                    }
                    else
                    {
                        lblKomunikat.Visible = true;
                        lblKomunikat.Text = "Osoba nie wypstępuje na liście płac";
                        pnlSkladniki.Visible = false;
                        tblSkladniki.RowStyles[0].Height = 0;
                        pnlPrzyciski.Visible = true;
                    }
                }
                else
                {
                    if (!cntrl.CzyOperatorUprawnionyDoOsoby(listaPlacOsoby))
                    {
                        lblKomunikat.Visible = true;
                        lblKomunikat.Text = "Brak uprawnień do osoby";
                        pnlSkladniki.Visible = false;
                        tblSkladniki.RowStyles[0].Height = 0;
                        pnlPrzyciski.Visible = false;
                    }
                    else
                    {
                        lblKomunikat.Visible = false;
                        pnlSkladniki.Visible = true;
                        // Setting the percent row back to 100 gives the grid all spare height
                        // again.
                        tblSkladniki.RowStyles[0].Height = 100;
                        pnlPrzyciski.Visible = true;
                    }
                }

                WlaczWylaczPrzyciski();

            }
            finally
            {
                // The finally block restores drawing and clears the guard even when loading
                // throws, so later refreshes are not blocked.
                dg.Redraw = redraw;
                pobieranieDanych = false;
            }
            pobieranieDanych = false;
            // The CurrentChanged events raised during the reload were skipped by the guard, so the
            // handler is run once by hand to update the buttons and the operator and time display.
            bds_CurrentChanged(bds, EventArgs.Empty);
        }

        /// <summary>
        /// Walks the data rows, skipping the fixed header rows. It applies the bold style to rows
        /// whose KodSkPl is X1N, X2G or X3P and clears the style on all others, so a reused row
        /// does not keep bold text.
        /// </summary>
        private void UstawStylWierszySkladnikowX()
        {
            for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
            {
                var row = dg.Rows[i];
                DSKPLpOsobaEdycja.KPWyplatySkladnikiRow sk = DajWierszSkladnikaZBds(row.DataSource);
                if (sk.KodSkPl == "X1N" || sk.KodSkPl == "X2G" || sk.KodSkPl == "X3P")
                {
                    row.Style = stylWierszySkladnikiX;
                }
                else
                {
                    row.Style = null;
                }
            }
        }

        /// <summary>
        /// Default order: CustCzyPasek descending, so the true rows come first, then
        /// CustNrKluczaZal and KodSkPl ascending. The separator is turned on because
        /// bds_ListChanged recognises this sort by its first column name.
        /// </summary>
        private void UstawDomyslnySort()
        {
            bds.Sort = ds.KPWyplatySkladniki.CustCzyPasekColumn.ColumnName + " DESC, " +
                ds.KPWyplatySkladniki.CustNrKluczaZalColumn.ColumnName + " ASC, " +
                ds.KPWyplatySkladniki.KodSkPlColumn.ColumnName + " ASC";
            czyPokazacLiniePoZmianieGrupySkladnikow = true;
        }

        /// <summary>
        /// Adds up two sets of amounts over all rows in ds. The Sql* columns, in the presentation
        /// currency, give the three totals and "Do wypłaty". The *Wyplaty columns, in the payout
        /// currency, give the cash amount. Null cells are skipped and not treated as errors.
        /// </summary>
        private void WyliczSumy()
        {
            decimal razemBrutto = 0;
            decimal razemPotracenia = 0;
            decimal razemDodatki = 0;
            decimal razemBruttoWyplaty = 0;
            decimal razemPotraceniaWyplaty = 0;
            decimal razemDodatkiWyplaty = 0;
            foreach (var wiersz in ds.KPWyplatySkladniki)
            {
                if (!wiersz.IsSqlBruttoNull()) razemBrutto += wiersz.SqlBrutto;
                if (!wiersz.IsSqlPotraceniaNull()) razemPotracenia += wiersz.SqlPotracenia;
                if (!wiersz.IsSqlDodatkiNull()) razemDodatki += wiersz.SqlDodatki;

                if (!wiersz.IsSqlBruttoWyplatyNull()) razemBruttoWyplaty += wiersz.SqlBruttoWyplaty;
                if (!wiersz.IsSqlPotraceniaWyplatyNull()) razemPotraceniaWyplaty += wiersz.SqlPotraceniaWyplaty;
                if (!wiersz.IsSqlDodatkiWyplatyNull()) razemDodatkiWyplaty += wiersz.SqlDodatkiWyplaty;
            }
            var waluta = WybranaWaluta;

            // Net is gross plus additions minus deductions. For example, gross 5000.00, additions
            // 200.00 and deductions 1200.00 give 4000.00.
            decimal doWyplaty = razemBrutto + razemDodatki - razemPotracenia;
            txtRazemBrutto.Value = razemBrutto;
            txtRazemPotracenia.Value = razemPotracenia;
            txtRazemDodatki.Value = razemDodatki;
            txtDoWyplaty.Value = doWyplaty;
            // The currency code is added as a quoted literal, so 4000 in a currency coded PLN
            // shows as "4000.00 PLN". Only this box follows the combo; the cash box always shows
            // the payout currency.
            txtDoWyplaty.CustomFormat = "0.00 '" + waluta.Kod + "'";

            // Cash is the payout-currency net minus transfers that have no component code. A net
            // of 4000.00 with 3000.00 of such transfers leaves 1000.00.
            decimal gotowka = razemBruttoWyplaty + razemDodatkiWyplaty - razemPotraceniaWyplaty;
            // Transfers tied to a component code are left out of this sum; only rows whose
            // KodSkladnika is null or whitespace are subtracted.
            decimal przelewy = ds.KPWyplatyPrzelewy.Where
                (
                    p => p.IsKodSkladnikaNull() || string.IsNullOrWhiteSpace(p.KodSkladnika)
                ).Select(p => p.Kwota).Sum();
            decimal dofizyczna = gotowka - przelewy;
            txtGotowka.CustomFormat = "0.00 '" + walutaWyplaty.Kod + "'";
            txtGotowka.Value = dofizyczna;
        }

        /// <summary>
        /// Currency object selected in the combo. It is null when bdsWaluty has no current item.
        /// </summary>
        private KodOpis WybranaWaluta
        {
            get
            {
                return bdsWaluty.Current as KodOpis;
            }
        }
        /// <summary>
        /// Returns 'W' only when the selected object is the same instance as walutaWyplaty. Any
        /// other selection, including none, gives 'B'.
        /// </summary>
        private char WybranaWalutaKod
        {
            get
            {
                if (WybranaWaluta == walutaWyplaty) return 'W';
                return 'B';
            }
        }

        /// <summary>
        /// Attaches cell notes to the grid that link the absence period description column to the
        /// SqlInne column. Notes with no text are not shown.
        /// </summary>
        private void DodajCellNoteManagery()
        {
            cnmOkresAbsencji = new CellNoteManager(dg,
                 ds.KPWyplatySkladniki.CustOpisOkresAbsencjiColumn.ColumnName,
                 ds.KPWyplatySkladniki.SqlInneColumn.ColumnName);
            cnmOkresAbsencji.PokazPusteNotatki = false;
        }

        /// <summary>
        /// Maps a grid or binding item to its typed row through DataRowView. A null item gives
        /// null.
        /// </summary>
        private DSKPLpOsobaEdycja.KPWyplatySkladnikiRow DajWierszSkladnikaZBds(object obiekt)
        {
            DSKPLpOsobaEdycja.KPWyplatySkladnikiRow row = null;
            if (obiekt != null)
            {
                row = (DSKPLpOsobaEdycja.KPWyplatySkladnikiRow)((DataRowView)obiekt).Row;
            }
            return row;
        }

        private DSKPLpOsobaEdycja.KPWyplatySkladnikiRow WybranySkladnikWiersz
        {
            get { return DajWierszSkladnikaZBds(bds.Current); }
        }

        /// <summary>
        /// Row after the current one, clamped to the last index. On the last row it returns the
        /// current row itself, and with no position it returns null.
        /// </summary>
        private DSKPLpOsobaEdycja.KPWyplatySkladnikiRow NastepnySkladnikWiersz
        {
            get
            {
                DSKPLpOsobaEdycja.KPWyplatySkladnikiRow row = null;
                if (bds.Position >= 0 && bds.Count > 0)
                {
                    var pos = Math.Min(bds.Count - 1, bds.Position + 1);
                    row = (DSKPLpOsobaEdycja.KPWyplatySkladnikiRow)((DataRowView)bds[pos]).Row;
                }
                return row;
            }
        }

        /// <summary>
        /// Row before the current one. It returns null when the current row is the first, because
        /// Position must be at least 1.
        /// </summary>
        private DSKPLpOsobaEdycja.KPWyplatySkladnikiRow PoprzedniSkladnikWiersz
        {
            get
            {
                DSKPLpOsobaEdycja.KPWyplatySkladnikiRow row = null;
                if (bds.Position >= 1 && bds.Count > 0)
                {
                    var pos = Math.Max(0, bds.Position - 1);
                    row = (DSKPLpOsobaEdycja.KPWyplatySkladnikiRow)((DataRowView)bds[pos]).Row;
                }
                return row;
            }
        }

        /// <summary>
        /// Enables the actions from the list state and the selection. A list number of 0 counts as
        /// a correction list. The highest stage of the list's person entries is parsed as an
        /// integer, and a value that cannot be parsed counts as 0. Most editing actions need an
        /// open list and a stage below 41.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            bool czyKorekta = listaPlac.nrListy.Value == 0;
            bool zQuerySaSkladniki = WybranySkladnikWiersz != null;
            bool sa = ds.KPWyplatySkladniki.Count > 0;
            bool czyZamknieta = listaPlac.dataZamkniecia.HasValue;
            string max = cntrl.DajMaksymalnyEtapKPWyplatyOsoby(listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value);
            int etap = 0;
            int.TryParse(max, out etap);

            // Change and move stay available on a correction list, while add, delete, clear and
            // compute do not. Print ignores closure and stage but needs rows and a non-correction
            // list.
            btnNowy.Enabled = !czyKorekta && !czyZamknieta && etap < 41;
            btnZmien.Enabled = zQuerySaSkladniki && !czyZamknieta && etap < 41;
            btnUsun.Enabled = !czyKorekta && zQuerySaSkladniki && !czyZamknieta && etap < 41;
            btnWyczysc.Enabled = !czyKorekta && sa && !czyZamknieta && etap < 41;
            btnOblicz.Enabled = !czyKorekta && !czyZamknieta && etap < 41;
            btnPrzeniesK.Enabled = sa && !czyZamknieta && etap < 41;
            btnDrukuj.Enabled = !czyKorekta && sa;
            // Generation depends on the list being closed and keeps the disabling done in
            // ZmianaOsoby for an ended contract.
            btnGeneruj.Enabled = !czyZamknieta && !umowaZakonczona;

        }

        /// <summary>
        /// Sets the title and fills the currency combo. formaZaladowana is false while the combo is
        /// filled, so its CurrentChanged event does not reload. Once the flag is set, the first
        /// person is loaded.
        /// </summary>
        private void FrmKPLpOsobaEdycja_Load(object sender, EventArgs e)
        {
            formaZaladowana = false;

            // The month is padded to two digits, so list 2 of month 3 shows as ".../03/2" after
            // the year.
            this.Text += String.Format(" - lista płac {0}/{1:00}/{2}", listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);

            string dwb = XFirmaCechy.DajWaluteBilansowa(listaPlac.okresO.Value);
            string dwp = listaPlac.syWaluty;
            walutaWyplaty = new KodOpis(dwp, "Wypłaty - " + dwp);
            walutaBilansowa = new KodOpis(dwb, "Bilansowa - " + dwb);

            KodOpis[] waluty;
            // When the balance currency differs from the payout currency, both are offered.
            // Otherwise one entry is shown and the combo is locked.
            if (dwb != dwp)
            {
                waluty = new KodOpis[] { walutaWyplaty, walutaBilansowa };
            }
            else
            {
                waluty = new KodOpis[] { walutaWyplaty };
                cmbWaluta.Enabled = false;
            }
            bdsWaluty.DataSource = new ObjectBindingList<KodOpis>(waluty);
            // Index 0 is always the payout currency, so the form starts with the 'W' code.
            cmbWaluta.SelectedIndex = 0;

            formaZaladowana = true;
            ZmianaOsoby();
        }

        /// <summary>
        /// Runs after Load, so the grid has already been filled once when the note manager is
        /// attached.
        /// </summary>
        private void FrmKPLpOsobaEdycja_Shown(object sender, EventArgs e)
        {
            DodajCellNoteManagery();
        }

        /// <summary>
        /// A refresh from the toolbar first puts back the default sort, which also turns the group
        /// separator back on.
        /// </summary>
        protected override void infraWordExcelToolStrip_RefreshClick(EventArgs args, object sender)
        {
            UstawDomyslnySort();
            base.infraWordExcelToolStrip_RefreshClick(args, sender);
        }

        /// <summary>
        /// A currency change reloads ds in the newly chosen currency. During Load the reload is
        /// blocked by formaZaladowana.
        /// </summary>
        private void bdsWaluty_CurrentChanged(object sender, EventArgs e)
        {
            OdswiezSkladniki();
        }

        /// <summary>
        /// Updates the buttons and the operator and time display when the selected component
        /// changes. It is skipped while a reload runs.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (pobieranieDanych) return;
            WlaczWylaczPrzyciski();
            DSKPLpOsobaEdycja.KPWyplatySkladnikiRow wybranySkladnik = WybranySkladnikWiersz;
            if (wybranySkladnik != null) PokazOperDataCzas(wybranySkladnik.Oper, wybranySkladnik.DataCzas, null, null);
            else PokazOperDataCzasBrak();
        }

        /// <summary>
        /// Opens person selection for this list and replaces the context's person list only when
        /// the dialog closes with OK.
        /// </summary>
        private void btnWyborOsob_Click(object sender, EventArgs e)
        {
            FrmKPLpWyborOsob frmWyborOsob = new FrmKPLpWyborOsob(upr, cntrl, listaPlac);
            if (frmWyborOsob.ShowDialog(this) == DialogResult.OK)
            {
                yo.ListaWybranychOsob = frmWyborOsob.WybraneOsobyKontekst.ListaWybranychOsob;
            }
        }

        /// <summary>
        /// Adds a component. The edit dialog's cost fields are prefilled from the KPKUPiCStKosz
        /// record returned for the contract and the month's last day. With no record they stay
        /// empty. On OK the controller writes the component and the reload selects the new row by
        /// its id. Any exception is shown in an error dialog.
        /// </summary>
        private void btnNowy_Click(object sender, EventArgs e)
        {
            RokMiesiac okres = new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value);
            DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
            try
            {
                KPKUPiCStKosz kupick = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(osoba.NrEwid, osoba.TypUmowy[0], osoba.NrUmowy, okres.KoniecMiesiaca);

                FrmKPLpOsobaEdycjaDM frmEdycjaSkladnika = new FrmKPLpOsobaEdycjaDM(upr, cntrl, listaPlac, osoba);
                frmEdycjaSkladnika.WprowadzonaKomorka = osoba.Komorka;
                if (kupick != null)
                {
                    frmEdycjaSkladnika.WprowadzoneKonto = kupick.kontoKosztow;
                    frmEdycjaSkladnika.WprowadzoneSyStan = kupick.syStan;
                    frmEdycjaSkladnika.WprowadzoneZlecenie = kupick.syZlec;
                    frmEdycjaSkladnika.WprowadzonyZaklad = kupick.syZak;
                }
                if (frmEdycjaSkladnika.ShowDialog(this) == DialogResult.OK)
                {
                    cntrl.DopiszNowySkladnikWprowadzony(frmEdycjaSkladnika.WprowadzonySkladnikListyPlac, frmEdycjaSkladnika.WprowadzonyZaklad, frmEdycjaSkladnika.WprowadzoneSyStan, frmEdycjaSkladnika.WprowadzoneKonto, frmEdycjaSkladnika.WprowadzoneZlecenie);
                    OdswiezSkladniki(frmEdycjaSkladnika.WprowadzonySkladnikListyPlac.idPozycjiLP.Value);
                }
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji dopisywania składnika płac", "Błąd", ex);
            }
        }

        /// <summary>
        /// Changes the selected component. The stored entity is reloaded by key, and its cost data
        /// is taken from XIndeksKosztow through indeksK to prefill the dialog. After a saved change
        /// of an X3P row, transfers are recomputed through option 1 of btnOblicz before the grid
        /// reloads.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            DSKPLpOsobaEdycja.KPWyplatySkladnikiRow skladnik = WybranySkladnikWiersz;
            if (skladnik == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Zmiana danych");
                return;
            }

            try
            {

                // The key is the period, the first character of RejestrLP, the year, month, list
                // number and IdPozycjiLP. The same key shape is used for every component lookup in
                // this form.
                var wybranySkladnik = KPWyplatySkladniki.DajObiekt
                                                    (
                                                        skladnik.OkresO,
                                                        skladnik.RejestrLP[0],
                                                        skladnik.RokObrach,
                                                        skladnik.McObrach,
                                                        skladnik.NrListy,
                                                        skladnik.IdPozycjiLP
                                                    );
                RokMiesiac okres = new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value);

                DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
                FrmKPLpOsobaEdycjaDM frmEdycjaSkladnika = new FrmKPLpOsobaEdycjaDM(upr, cntrl, listaPlac, osoba);

                var idPozycjiKoszt = XIndeksKosztow.DajObiekt(wybranySkladnik.indeksK);
                if (idPozycjiKoszt != null)
                {
                    frmEdycjaSkladnika.WprowadzoneKonto = idPozycjiKoszt.kontoKosztow;
                    frmEdycjaSkladnika.WprowadzoneSyStan = idPozycjiKoszt.syStan;
                    frmEdycjaSkladnika.WprowadzoneZlecenie = idPozycjiKoszt.syZlec;
                    frmEdycjaSkladnika.WprowadzonyZaklad = idPozycjiKoszt.syZak;
                }
                frmEdycjaSkladnika.WprowadzonaKomorka = osoba.Komorka;
                frmEdycjaSkladnika.WprowadzonySkladnikListyPlac = wybranySkladnik;

                if (frmEdycjaSkladnika.ShowDialog(this) == DialogResult.OK)
                {
                    cntrl.ZmienSkladnikWprowadzony(
                        frmEdycjaSkladnika.WprowadzonySkladnikListyPlac,
                        frmEdycjaSkladnika.WprowadzonyZaklad,
                        frmEdycjaSkladnika.WprowadzoneSyStan,
                        frmEdycjaSkladnika.WprowadzoneKonto,
                        frmEdycjaSkladnika.WprowadzoneZlecenie);
                    if (wybranySkladnik.kodSkPl == "X3P")
                    {
                        btnOblicz_CommandClick(null, new DropDownClickEventArgs(1));
                    }
                    OdswiezSkladniki(frmEdycjaSkladnika.WprowadzonySkladnikListyPlac.idPozycjiLP.Value);
                }
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zmiany składnika płac", "Błąd", ex);
            }
        }

        /// <summary>
        /// Deletes the selected component after a confirmation. X2G is not deleted but recomputed
        /// through AktualizujSkladnikX2GOsoby. X3P is refused when any transfer on the whole list,
        /// not only this person's, counts as admitted to HB.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            DSKPLpOsobaEdycja.KPWyplatySkladnikiRow skladnik = WybranySkladnikWiersz;
            if (skladnik == null)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano składnika", "Usuwanie danych", this);
                return;
            }
            KPWyplatySkladniki wybranySkladnik
                = KPWyplatySkladniki.DajObiekt
                                    (
                                        skladnik.OkresO,
                                        skladnik.RejestrLP[0],
                                        skladnik.RokObrach,
                                        skladnik.McObrach,
                                        skladnik.NrListy,
                                        skladnik.IdPozycjiLP
                                    );
            DialogResult rc;

            if (String.Equals(wybranySkladnik.kodSkPl, "X2G"))
            {
                rc = MessageBox.Show
                    (
                        "Usunięcie składnika X2G spowoduje wyliczenie jego wartości na nowo. Wykonać?",
                        "Usuwanie składnika",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question
                    );
            }
            else
            {
                if (String.Equals(wybranySkladnik.kodSkPl, "X3P"))
                {
                    int ile, kiloPrzelewySaHB, kilePrzelewyZosta3zablokowane;
                    RokMiesiac okres = new RokMiesiac(wybranySkladnik.rokObrach.Value, wybranySkladnik.mcObrach.Value);
                    KPWyplatyPrzelewy.DajInformacjeOPrzelewachDlaListy(wybranySkladnik.okresO.Value,
                      wybranySkladnik.rejestrLP.Value, okres, wybranySkladnik.nrListy.Value,
                      out ile, out kiloPrzelewySaHB, out kilePrzelewyZosta3zablokowane);
                    if (kiloPrzelewySaHB > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Nie można usunąć składnika, gdyż przelew został dopuszczony do HB", "Usuwanie składnika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }

                // The amount shows at least two and at most four decimals: 12.5 shows as "12.50"
                // and 12.34567 as "12.3457".
                rc = MessageBox.Show
                    (
                        "Czy usunąć składnik " + wybranySkladnik.kodSkPl + " o wartości: " + wybranySkladnik.wartoscLP.Value.ToString("###########0.00##") + "?",
                        "Usuwanie składnika",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question
                    );
            }

            if (rc != DialogResult.Yes) return;
            // Picks the row to select after the delete. With three rows and the third deleted, the
            // next row clamps to the third itself, so the second is chosen. With a single row the
            // previous row is null, so nothing is selected.
            DSKPLpOsobaEdycja.KPWyplatySkladnikiRow wiersz = NastepnySkladnikWiersz;
            if (wiersz == skladnik) wiersz = PoprzedniSkladnikWiersz;
            if (wiersz == skladnik) wiersz = null;
            int? idPozycji = (wiersz == null ? null : (int?)wiersz.IdPozycjiLP);
            try
            {
                if (String.Equals(wybranySkladnik.kodSkPl, "X2G"))
                {
                    cntrl.AktualizujSkladnikX2GOsoby(
                        wybranySkladnik.okresO.Value,
                        wybranySkladnik.rejestrLP.Value,
                        new RokMiesiac(wybranySkladnik.rokObrach.Value, wybranySkladnik.mcObrach.Value),
                        wybranySkladnik.nrListy.Value,
                        wybranySkladnik.nrEwid.Value,
                        wybranySkladnik.nrUmowy
                        );
                }
                else
                {
                    cntrl.KPWyplatyUsunSkl(wybranySkladnik);
                }
                OdswiezSkladniki(idPozycji);
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }

        /// <summary>
        /// Deletes all of the person's components after confirmation. When the person has no list
        /// entry, nothing is deleted and no error is shown.
        /// </summary>
        private void btnWyczysc_Click(object sender, EventArgs e)
        {
            DialogResult rc = MessageBox.Show
                        (
                            "Czy usunąć wszystkie składniki wypłaty?",
                            "Czyszczenie składników",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question
                        );
            if (rc == DialogResult.Yes)
            {
                try
                {
                    DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
                    KPWyplatyOsoby listaPlacOsoby = KPWyplatyOsoby.DajObiekt(
                                                        listaPlac.okresO,
                                                        listaPlac.rejestrLP,
                                                        listaPlac.rokObrach,
                                                        listaPlac.mcObrach,
                                                        listaPlac.nrListy,
                                                        osoba.NrEwid,
                                                        osoba.NrUmowy,
                                                        osoba.TypUmowy[0]
                                                    );
                    //KPZATR_UC_UMOWA
                    if (listaPlacOsoby != null && listaPlacOsoby.rejestrLP.Value == 'C')
                    {
                        // For lists with register 'C', each component whose symbDokPlac is "UCR"
                        // has its bill loaded and passed to ZListy of the contract controller.
                        // This happens before the components are deleted, while they can still be
                        // read.
                        var cntrlUmowy = new Infra.KP.Kadry.KPZATR_UC_UMOWA.CntrlKPZATR_UC_UMOWA(upr);
                        foreach (DataRow dr in KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyTypUmowyNrUmowu(
                            listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value, listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value,
                            listaPlacOsoby.nrEwid.Value, listaPlacOsoby.nrListy.Value, listaPlacOsoby.typUmowy.Value,
                            listaPlacOsoby.nrUmowyWyplaty).Rows)
                        {
                            var wyplaty = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(dr);
                            if (wyplaty.symbDokPlac == "UCR")
                            {
                                //pobierz ucrachunki
                                var ucR = KPUCRachunki.DajObiekt(osoba.NrEwid, osoba.TypUmowy[0], osoba.NrUmowy, wyplaty.nrDokumZrodlo);
                                cntrlUmowy.ZListy(ucR);

                            }
                        }
                    }

                    if (listaPlacOsoby != null)
                    {
                        cntrl.KPWyplatyUsunWszystkieSkl(listaPlacOsoby);
                        OdswiezSkladniki();
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }

        /// <summary>
        /// Option 0 runs the full computation for the selected contract in a progress dialog that
        /// cannot be cancelled. Option 1 computes the transfers. The dialog's Logika builds the
        /// steps that run while the dialog is open.
        /// </summary>
        private void btnOblicz_CommandClick(object sender, DropDownClickEventArgs args)
        {
            if (args.Akcja == 0) //Wypłata
            {
                RaportPostepuDialog dlg = new RaportPostepuDialog();
                dlg.InformacjaFormat = "Obliczanie wypłat (wykonano kroków: {1} z {2})";
                dlg.Text = "Obliczanie wypłat";
                dlg.InformacjaPoczatkowa = "Obliczanie wypłat, proszę czekać...";
                dlg.MoznaAnulowac = false;
                dlg.StylPaskaPostepu = ProgressBarStyle.Marquee;

                dlg.Logika = (reporter) =>
                {
                    bool czySa = false;
                    KPWyplatyRejestr listaPlacDoWyliczenia = KPWyplatyRejestr.DajObiekt(listaPlac.okresO.Value,
                        listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
                    // The exchange rate date comes from the list's rate record for its currency.
                    // With no record, null is passed on to the computation.
                    KPWyplatyKursyWalut lpKW = KPWyplatyKursyWalut.DajObiekt(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value, listaPlacDoWyliczenia.syWaluty);
                    DateTime? dataKursu = null;
                    if (lpKW != null)
                        dataKursu = lpKW.dataKursu;


                    // Checks for unsettled annual tax settlement amounts. When there are some, the
                    // user decides whether to include them, and a No answer turns czySa false so
                    // the later generation step is skipped.
                    czySa = cntrl.KPLP_Sprawdz_RR(listaPlac.okresO.Value, listaPlac.rejestrLP.Value,
                     listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value,
                     ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid);
                    if (czySa)
                    {
                        czySa = MessageBox.Show("Występują kwoty rocznego rozliczenia podatku pozostałe do pobrania lub wypłaty. Czy chcesz je uwzględnić w tej liście płac?",
                         "Zdecyduj:", MessageBoxButtons.YesNo) == DialogResult.Yes;
                    }

                    // Adds the contract to the list first, so the computation has a person entry
                    // to work on even if none existed.
                    cntrl.KPWyplaty_Osoby_Dopisz(listaPlacDoWyliczenia.rejestrLP.Value, listaPlacDoWyliczenia.okresO.Value, listaPlacDoWyliczenia.rokObrach.Value, listaPlacDoWyliczenia.mcObrach.Value,
                                                 listaPlacDoWyliczenia.nrListy.Value, ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid,
                                                 ucWarunkiUmowyPanel1.WybranaUmowa.TypUmowy, ucWarunkiUmowyPanel1.WybranaUmowa.NrUmowy,
                                                 ucWarunkiUmowyPanel1.WybranaUmowa.PodstDodat, "");
                    bool czyCofnac = true;
                    cntrl.KPLPOblicz_NrEwid(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value,
                         listaPlac.mcObrach.Value, listaPlac.nrListy.Value,
                         ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid, ucWarunkiUmowyPanel1.WybranaUmowa.TypUmowy, ucWarunkiUmowyPanel1.WybranaUmowa.NrUmowy, "20", dataKursu, ucWarunkiUmowyPanel1.WybranaUmowa.PodstDodat, ref czyCofnac);

                    if (czySa)
                    {
                        cntrl.KPLPGeneruj_RR(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value,
                            listaPlac.mcObrach.Value, listaPlac.nrListy.Value, "20",
                            ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid);
                    }

                    return null;
                };

                // The count of error records for this list and operator is taken before the run
                // and again after it. Any difference means the run logged errors, and the report
                // form is opened.
                int il = KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora(listaPlac.rejestrLP.Value,
                listaPlac.rokObrach.Value, listaPlac.mcObrach.Value,
                listaPlac.nrListy.Value, upr.Login);

                var r = dlg.ShowDialog(this);

                int dx = KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora(listaPlac.rejestrLP.Value,
                listaPlac.rokObrach.Value, listaPlac.mcObrach.Value,
                listaPlac.nrListy.Value, upr.Login);
                // Abort means the dialog's logic threw. The stored error is shown and the grid is
                // not reloaded.
                if (r == DialogResult.Abort)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił bład podczas obliczania wypłat.", "Obliczanie wypłat", dlg.Blad);
                    return;
                }

                OdswiezSkladniki();
                if (il != dx)
                {
                    MessageBox.Show("Wystąpiły błędy, sprawdź raport.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    FrmKPWyplatyRaport frm = new FrmKPWyplatyRaport(upr, cntrl, listaPlac.rejestrLP.Value,
                        new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value);
                    frm.ShowDialog(this);

                }
            }
            else if (args.Akcja == 1)
            {
                // Option 1 reloads only when KPLP_Etap40 returns true.
                if (cntrl.KPLP_Etap40(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value),
                    listaPlac.nrListy.Value, ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid, ucWarunkiUmowyPanel1.WybranaUmowa.TypUmowy,
                    ucWarunkiUmowyPanel1.WybranaUmowa.NrUmowy, ucWarunkiUmowyPanel1.WybranaUmowa.PodstDodat))
                {
                    OdswiezSkladniki();
                }
            }
        }


        /// <summary>
        /// Prints the slip of the selected person's entry on this list.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
            KPWyplatyOsoby listaPlacOsoby = KPWyplatyOsoby.DajObiekt(
                                                listaPlac.okresO,
                                                listaPlac.rejestrLP,
                                                listaPlac.rokObrach,
                                                listaPlac.mcObrach,
                                                listaPlac.nrListy,
                                                osoba.NrEwid,
                                                osoba.NrUmowy,
                                                osoba.TypUmowy[0]
                                            );

            RptPasekJednejOsoby rpt = new RptPasekJednejOsoby(upr, cntrl);
            rpt.PokazRaport(listaPlacOsoby, this);
        }

        /// <summary>
        /// Generates components from a chosen template for the selected person. An empty selection,
        /// from cancelling or choosing nothing, stops here. A missing person entry is added and
        /// read again before generation. Error records are counted before and after, as in
        /// btnOblicz.
        /// </summary>
        private void btnGeneruj_Click(object sender, EventArgs e)
        {
            string wybranyWzorzec = "";
            using (FrmPodajWzorzecLP frm = new FrmPodajWzorzecLP(listaPlac.rejestrLP.Value, listaPlac.wzorzec))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    wybranyWzorzec = frm.wybranyWzorzec;
                }
            }
            if (wybranyWzorzec.Length == 0)
            {
                OknaDialogowe.AsteriskSzablon("Nie został wybrany żaden wzorzec");
                return;
            }
            DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;

            var wpisOsoby = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrUmowyNrListy(listaPlac.rejestrLP, listaPlac.rokObrach,
                listaPlac.mcObrach, yo.WybranaOsoba.NrEwid, osoba.NrUmowy, listaPlac.nrListy.Value);
            if (wpisOsoby == null || wpisOsoby.Rows.Count == 0)
            {
                cntrl.KPWyplaty_Osoby_Dopisz(listaPlac.rejestrLP.Value, listaPlac.okresO.Value, listaPlac.rokObrach.Value, listaPlac.mcObrach.Value,
                                                 listaPlac.nrListy.Value, yo.WybranaOsoba.NrEwid,
                                                  osoba.TypUmowy[0], osoba.NrUmowy, osoba.PodstDodat[0], "");
                wpisOsoby = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrUmowyNrListy(listaPlac.rejestrLP, listaPlac.rokObrach,
                    listaPlac.mcObrach, yo.WybranaOsoba.NrEwid, osoba.NrUmowy, listaPlac.nrListy.Value);
            }
            // The range runs from the first day of the month to the day before the next month's
            // first day, so it ends on the month's last day whatever its length.
            DateTime dataod = new DateTime(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, 1);
            DateTime datado = dataod.AddMonths(1).AddDays(-1);

            int il = KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora(listaPlac.rejestrLP.Value,
               listaPlac.rokObrach.Value, listaPlac.mcObrach.Value,
               listaPlac.nrListy.Value, upr.Login);

            cntrl.KPLPEtap10Petla(wpisOsoby, dataod, datado, wybranyWzorzec.ToString(), listaPlac.rejestrLP.Value,
            listaPlac.rokObrach.Value, listaPlac.mcObrach.Value,
            listaPlac.nrListy.Value, listaPlac.okresO.Value, listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, ucWarunkiUmowyPanel1.WybranaUmowa.PodstDodat, null);

            int dx = KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora(listaPlac.rejestrLP.Value,
            listaPlac.rokObrach.Value, listaPlac.mcObrach.Value,
            listaPlac.nrListy.Value, upr.Login);


            OdswiezSkladniki();
            if (il != dx)
            {
                MessageBox.Show("Wystąpiły błędy, sprawdź raport.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FrmKPWyplatyRaport frm = new FrmKPWyplatyRaport(upr, cntrl, listaPlac.rejestrLP.Value,
                    new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value);
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Moves components to another list in the same month. Option 0 moves all; option 1 moves
        /// only the selected one. The move is refused when the person has an X3P component and any
        /// transfer on the list counts as admitted to HB.
        /// </summary>
        private void btnPrzeniesK_CommandClick(object sender, DropDownClickEventArgs args)
        {
            bool przenosic = args.Akcja == 0;
            DSKPLpWyborOsob.WyborOsobRow osoba = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
            KPWyplatyOsoby listaPlacOsoby = KPWyplatyOsoby.DajObiekt(
                                                listaPlac.okresO,
                                                listaPlac.rejestrLP,
                                                listaPlac.rokObrach,
                                                listaPlac.mcObrach,
                                                listaPlac.nrListy,
                                                osoba.NrEwid,
                                                osoba.NrUmowy,
                                                osoba.TypUmowy[0]
                                            );
            KPWyplatySkladniki wybranySkladnik = null;

            if (listaPlacOsoby != null && KPWyplatySkladniki.CzyIstnieje(listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value, listaPlacOsoby.rokObrach.Value,
             listaPlacOsoby.mcObrach.Value, listaPlacOsoby.nrListy.Value, listaPlacOsoby.nrEwid.Value, listaPlacOsoby.nrUmowyWyplaty, "X3P"))
            {
                int ile, kiloPrzelewySaHB, kilePrzelewyZosta3zablokowane;
                RokMiesiac okres = new RokMiesiac(listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value);
                KPWyplatyPrzelewy.DajInformacjeOPrzelewachDlaListy(listaPlacOsoby.okresO.Value,
                  listaPlacOsoby.rejestrLP.Value, okres, listaPlacOsoby.nrListy.Value,
                  out ile, out kiloPrzelewySaHB, out kilePrzelewyZosta3zablokowane);
                if (kiloPrzelewySaHB > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Nie można przenieść osoby która posiada przelew a lista jest dopuszczona do HB", "Przenoszenie osoby", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }

            // In single mode, the selected component is reloaded as an entity. In all mode it
            // stays null, which the controller receives in place of a single component.
            if (!przenosic)
            {
                DSKPLpOsobaEdycja.KPWyplatySkladnikiRow skladnik = WybranySkladnikWiersz;
                if (skladnik == null)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano składnika", "Usuwanie danych", this);
                    return;
                }
                wybranySkladnik = KPWyplatySkladniki.DajObiekt
                                    (
                                        skladnik.OkresO,
                                        skladnik.RejestrLP[0],
                                        skladnik.RokObrach,
                                        skladnik.McObrach,
                                        skladnik.NrListy,
                                        skladnik.IdPozycjiLP
                                    );

            }

            FrmKPLpWyborListy frmPrzenoszenie = new FrmKPLpWyborListy(upr, cntrl, listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value));
            frmPrzenoszenie.Komentarz = "W wyniku operacji wszystkie składniki z wybranej listy płac zostaną przeniesione na inną listę płac. Przenoszenie dotyczy tego samego miesiąca obrachunkowego.";
            if (!przenosic) frmPrzenoszenie.Komentarz = "W wyniku operacji bieżący składnik z wybranej listy płac zostanie przeniesiony na inną listę płac. Przenoszenie dotyczy tego samego miesiąca obrachunkowego.";
            frmPrzenoszenie.Text = "Przenoszenie składników do innej listy płac";
            frmPrzenoszenie.TrescEtykiety = "Lista płac docelowa:";
            // The target picker rejects the current list number and closed lists, so a move cannot
            // go to the source list or to a closed one.
            frmPrzenoszenie.NumerListyDoOdrzucenia = listaPlac.nrListy.Value;
            frmPrzenoszenie.OdrzucZamknieteListy = true;
            frmPrzenoszenie.KomentarzGdyNumerDoOdrzucenia = "Lista docelowa musi być inna niż lista źródłowa";
            if (frmPrzenoszenie.ShowDialog(this) == DialogResult.OK)
            {

                RaportPostepuDialog dlg = new RaportPostepuDialog();
                dlg.InformacjaFormat = "Przenoszenie składników, proszę czekać...";
                dlg.Text = "Przenoszenie składników";
                dlg.InformacjaPoczatkowa = "Przenoszenie składników, proszę czekać...";
                dlg.StylPaskaPostepu = ProgressBarStyle.Marquee;
                dlg.MoznaAnulowac = false;
                dlg.Logika = (reporter) =>
                {
                    // With no person entry the dialog runs without moving anything, and the grid
                    // still reloads afterwards.
                    if (listaPlacOsoby != null)
                    {
                        cntrl.KPWyplatyPrzeniesSkladniki(listaPlacOsoby, frmPrzenoszenie.WprowadzonyNumerListyPlac.Value,
                            wybranySkladnik);

                    }
                    return null;
                };
                if (dlg.ShowDialog(this) == DialogResult.Abort)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił bład podczas przenoszenia składników listy płac.", "Przenoszenie składników listy płac", dlg.Blad);
                    return;
                }

                OdswiezSkladniki();
            }
        }

        /// <summary>
        /// Draws a black line under each data row whose CustCzyPasek is true when the next row's is
        /// false, marking the end of that group. It works only under the default sort, and skips
        /// fixed rows and columns and the last row, which has no next row.
        /// </summary>
        private void dg_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (czyPokazacLiniePoZmianieGrupySkladnikow)
            {
                if (e.Row >= dg.Rows.Fixed && e.Col >= dg.Cols.Fixed && e.Row < dg.Rows.Count - 1)
                {
                    //porównanie wiersza i kolejnego pod katem "czyPasek"
                    var zrodlowyWiersz = DajWierszSkladnikaZBds(dg.Rows[e.Row].DataSource);
                    var sasiadujacyWiersz = DajWierszSkladnikaZBds(dg.Rows[e.Row + 1].DataSource);
                    //jeśli obecny czyPasek to trzeba wstawić dodatkową linię
                    if (zrodlowyWiersz.CustCzyPasek && !sasiadujacyWiersz.CustCzyPasek)
                    {
                        // The cell is drawn normally first and the line painted over it. Handled
                        // stops the grid from drawing the cell a second time over the line.
                        e.DrawCell();
                        Rectangle rect = new Rectangle();
                        // Line thickness is twice the Normal border width, at least 1: a border of
                        // 1 gives 2 pixels and a border of 0 gives 1.
                        int file = Math.Max(1, dg.Styles.Normal.Border.Width * 2);
                        rect.X = e.Bounds.X;
                        rect.Y = e.Bounds.Bottom - file;
                        rect.Width = e.Bounds.Width;
                        rect.Height = file;
                        e.Graphics.FillRectangle(Brushes.Black, rect);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the separator on only when no grid column is sorted and bds.Sort begins with the
        /// CustCzyPasek column name, which is how the default sort is recognised.
        /// </summary>
        private void bds_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (dg.SortColumn == null)
            {
                if (!String.IsNullOrEmpty(bds.Sort))
                {
                    czyPokazacLiniePoZmianieGrupySkladnikow = bds.Sort.StartsWith(ds.KPWyplatySkladniki.CustCzyPasekColumn.ColumnName);
                }
                else
                {
                    czyPokazacLiniePoZmianieGrupySkladnikow = false;
                }
            }
            else
            {
                czyPokazacLiniePoZmianieGrupySkladnikow = false;
            }
        }

        /// <summary>
        /// A user sort by column breaks the CustCzyPasek grouping, so the separator is turned off
        /// and the bold styles are applied again to the reordered rows.
        /// </summary>
        private void dg_AfterSort(object sender, SortColEventArgs e)
        {
            czyPokazacLiniePoZmianieGrupySkladnikow = false;
            UstawStylWierszySkladnikowX();
        }

        /// <summary>
        /// Replaces the cost index in every component of the binding source's view. The dialog is
        /// prefilled from the current row's cost data and from the Komorka of the last KPKHP record
        /// before the month's end, which may be null. All updates run in one transaction.
        /// </summary>
        private void btnZmienWeWszystkich_Click(object sender, EventArgs e)
        {
            if (bds.Current != null)
            {
                DSKPLpOsobaEdycja.KPWyplatySkladnikiRow skladnik = (DSKPLpOsobaEdycja.KPWyplatySkladnikiRow)((DataRowView)bds.Current).Row;

                var wiersz = KPWyplatySkladniki.DajObiekt(
                    skladnik.OkresO, skladnik.RejestrLP[0], skladnik.RokObrach, skladnik.McObrach, skladnik.NrListy, skladnik.IdPozycjiLP
                    );

                XIndeksKosztow DaneObecneKoszty = XIndeksKosztow.DajObiekt(wiersz.indeksK);

                int nrEwid = wiersz.nrEwid.Value;
                char typUmowy = wiersz.typUmowy.Value;
                string nrUmowy = wiersz.nrUmowy;
                KPKHP koszty = KPKHP.DajObiektOstatniPrzedData(nrEwid, typUmowy, nrUmowy, (new DateTime(skladnik.RokObrach, skladnik.McObrach, 1)).AddMonths(1).AddDays(-1));
                using (var okno = new Kadry.KP_FK_Obiekty_Dekretacji.FrmWczytajKontoZlecenie(upr, "Zamień konto we wszystkich składnikach", DaneObecneKoszty.syZak, DaneObecneKoszty.syStan, DaneObecneKoszty.syZlec, DaneObecneKoszty.kontoKosztow, DaneObecneKoszty.okresO.Value, koszty != null ? koszty.komorka : null))
                {
                    okno.ShowDialog(this);
                    if (okno.DaneWczytaneXIndeksKosztow != null)
                    {
                        try
                        {
                            // The connection and transaction are opened before the loop, so every
                            // Modyfikuj call joins the same transaction and a failure in any row
                            // undoes all of them.
                            upr.DajDostepBd().OtworzPolaczenie();
                            upr.DajDostepBd().OtworzTransakcje();

                            //aktualizuj koszty na liście
                            foreach (DataRowView widok in bds)
                            {
                                var row = (DSKPLpOsobaEdycja.KPWyplatySkladnikiRow)widok.Row;
                                var wpis = KPWyplatySkladniki.DajObiekt(
                                    row.OkresO, row.RejestrLP[0], row.RokObrach, row.McObrach, row.NrListy, row.IdPozycjiLP
                                    );

                                wpis.indeksK = okno.DaneWczytaneXIndeksKosztow.indeksK;
                                wpis.Modyfikuj();
                            }
                            // Commits and closes only after every row is updated. The success
                            // notice and reload run only on this path.
                            upr.DajDostepBd().ZamknijTransakcje(true);
                            upr.DajDostepBd().ZamknijPolaczenie();
                            Infra.Automaty.InfraToastNotifier.Sukces("Pomyślnie zmieniono konto w składnikach", "");
                            OdswiezSkladniki();
                        }
                        catch (Exception ex)
                        {
                            // On any error the transaction is rolled back and the connection
                            // closed before the failure is reported, so no row keeps a
                            // half-applied change.
                            upr.DajDostepBd().ZamknijTransakcje(false);
                            upr.DajDostepBd().ZamknijPolaczenie();
                            OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        }

                    }
                }

            }
        }
    }
}
