/*
 * Lets a user edit, for one payroll list, the pay components entered for a chosen person and
 * contract, or browse all components of one document, in a grid bound through bds to the
 * KPWyplatySkladniki table of ds. Changing the person or the view mode reloads that table through
 * CntrlListaPlac. Cell edits are handled by the grid's unbound-value events, and each change is
 * saved at once through ZapiszZmianySkladnika. AfterEdit then reloads the table and reselects the
 * saved position. The navigator buttons are re-wired so that an open cell edit is committed before
 * the record moves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Komponent;
using Infra.KP.Wspolne;
using Infra.KP.Wspolne.Model;
using Infra.KP.Wspolne.Widok;
using Infra.Narzedzia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;


namespace Infra.KP.ListaPlac.Rejestr
{
    public partial class FrmKPLpSzablonEdycja : FrmDaneWKontekscie
    {
        /// <summary>
        /// Built from the context's permissions and used for every load, sum, insert, update and
        /// delete of components.
        /// </summary>
        private CntrlListaPlac cntrl;
        private Uprawnienia upr;

        /// <summary>
        /// The payroll list being edited; its period, register and list number take part in every
        /// load and save.
        /// </summary>
        private KPWyplatyRejestr listaPlac;

        /// <summary>
        /// Re-entry guard for OdswiezSkladniki, so grid events raised while the table is being
        /// refilled do not start a second reload.
        /// </summary>
        private bool odswiezanieDanych = false;

        /// <summary>
        /// True between SetupEditor and LeaveEdit; bindingNavigatorMoveItem_Click reads it to
        /// decide whether a pending cell edit must be finished first.
        /// </summary>
        private bool trybEdycji = false;

        /// <summary>
        /// Grid columns looked up once in the constructor and shown, hidden or locked per mode by
        /// PrzygotujFormePrzegladanieEdycja.
        /// </summary>
        private readonly Column KolumnaNrEwid;
        private readonly Column KolumnaNazwiskoImie;
        private readonly Column KolumnaSumaNarast;
        private readonly Column KolumnaWartoscUnbound;
        private readonly Column KolumnaIndeksKUnbound;
        private readonly Column KolumnaDodajSkladnikUnbound;
        /// <summary>
        /// Icon drawn in the add column on rows where another working row can still be added.
        /// </summary>
        private readonly Bitmap imgDopisz;

        /// <summary>
        /// Builds only the designer layout and extends the form; it sets none of cntrl, upr,
        /// listaPlac or the column fields that the other methods use.
        /// </summary>
        public FrmKPLpSzablonEdycja()
        {
            InitializeComponent();
            infraFormExtender.ExtendForm();
        }

        public FrmKPLpSzablonEdycja(KontekstWybranychOsob kontekst, KPWyplatyRejestr listaPlac)
            : base(kontekst)
        {
            InitializeComponent();

            upr = kontekst.Uprawnienia;
            cntrl = new CntrlListaPlac(kontekst.Uprawnienia);
            this.listaPlac = listaPlac;

            // zastapienie przycisku Next, zeby najpierw wylapac zmiany
            ((BindingNavigator)this.bindingNavigator).MoveFirstItem.Click += bindingNavigatorMoveItem_Click;
            ((BindingNavigator)this.bindingNavigator).MovePreviousItem.Click += bindingNavigatorMoveItem_Click;
            ((BindingNavigator)this.bindingNavigator).MoveNextItem.Click += bindingNavigatorMoveItem_Click;
            ((BindingNavigator)this.bindingNavigator).MoveLastItem.Click += bindingNavigatorMoveItem_Click;
            
            // Setting each navigator item property to a spare button and back detaches the
            // navigator's own click handler and attaches it again, now after the handler added
            // above, so the pending edit is finished before the position changes.
            ToolStripButton butonPusty = new ToolStripButton();
            ToolStripItem przycisk = ((BindingNavigator)this.bindingNavigator).MoveFirstItem;
            ((BindingNavigator)this.bindingNavigator).MoveFirstItem = butonPusty;
            ((BindingNavigator)this.bindingNavigator).MoveFirstItem = przycisk;
            przycisk = ((BindingNavigator)this.bindingNavigator).MovePreviousItem;
            ((BindingNavigator)this.bindingNavigator).MovePreviousItem = butonPusty;
            ((BindingNavigator)this.bindingNavigator).MovePreviousItem = przycisk;
            przycisk = ((BindingNavigator)this.bindingNavigator).MoveNextItem;
            ((BindingNavigator)this.bindingNavigator).MoveNextItem = butonPusty;
            ((BindingNavigator)this.bindingNavigator).MoveNextItem = przycisk;
            przycisk = ((BindingNavigator)this.bindingNavigator).MoveNextItem;
            ((BindingNavigator)this.bindingNavigator).MoveNextItem = butonPusty;
            ((BindingNavigator)this.bindingNavigator).MoveNextItem = przycisk;
            przycisk = ((BindingNavigator)this.bindingNavigator).MoveLastItem;
            ((BindingNavigator)this.bindingNavigator).MoveLastItem = butonPusty;
            ((BindingNavigator)this.bindingNavigator).MoveLastItem = przycisk;

            this.bindingNavigator.Items.Add(new ToolStripSeparator());

            ToolStripButton btnWyborOsob = new ToolStripButton("Wybór osób", Infra.KP.Properties.Resources.Osoby_16);
            btnWyborOsob.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnWyborOsob.Click += new EventHandler(this.btnWyborOsob_Click);
            this.bindingNavigator.Items.Add(btnWyborOsob);
            
            // Unbound columns are named after the dataset column plus "Unbound", so WartoscLP
            // gives the grid column "WartoscLPUnbound".
            this.KolumnaNrEwid = this.dgSkladniki.Cols[this.ds.KPWyplatySkladniki.NrEwidColumn.ColumnName];
            this.KolumnaNazwiskoImie = this.dgSkladniki.Cols[this.ds.KPWyplatySkladniki.XKOPNazwiskoImieColumn.ColumnName];
            this.KolumnaSumaNarast = this.dgSkladniki.Cols[this.ds.KPWyplatySkladniki.SumaNarastColumn.ColumnName];
            this.KolumnaWartoscUnbound = this.dgSkladniki.Cols[this.ds.KPWyplatySkladniki.WartoscLPColumn.ColumnName + "Unbound"];
            this.KolumnaIndeksKUnbound = this.dgSkladniki.Cols[this.ds.KPWyplatySkladniki.IndeksKRozwColumn.ColumnName + "Unbound"];
            this.KolumnaDodajSkladnikUnbound = this.dgSkladniki.Cols["DodajSkladnikUnbound"];

            // The value and cost-index cells use the hidden helper panels from the designer as
            // their editors, and the grid moves those panels over the cell being edited.
            this.KolumnaWartoscUnbound.Editor = this.txtWartoscHelper;
            this.KolumnaIndeksKUnbound.Editor = this.indeksKHelper;
            // Keeps the designed width of the cost-index column so that person mode can restore it
            // after document mode narrows the column.
            this.KolumnaIndeksKUnbound.UserData = this.KolumnaIndeksKUnbound.Width;

            this.imgDopisz = Properties.Resources.Dopisywanie;

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Must be assigned before the form loads, because Load, OdswiezSkladniki,
        /// ZapiszZmianySkladnika and the person-selection button all read it without a null check.
        /// </summary>
        public KPLpSzablonEdycjaParametry Parametry
        {
            get;
            set;
        }


        /// <summary>
        /// Does nothing until Load sets formaZaladowana, and Load then calls this method itself.
        /// The person row comes from yo.WybranaOsoba, cast to WyborOsobRow.
        /// </summary>
        public override void ZmianaOsoby()
        {
            if (!formaZaladowana) return;

            base.ZmianaOsoby();

            DSKPLpWyborOsob.WyborOsobRow wo = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
            if (wo != null)
            {
                this.txtKomorka.Text = wo.IsKomorkaNull() ? string.Empty : wo.Komorka;
                // The position code and its name are joined with one space, so codes "12" and
                // "Kierownik" show as "12 Kierownik".
                this.txtStanowisko.Text = wo.IsStanowPrNull() ? string.Empty : wo.StanowPr + " " + wo.NzStanowPr; ;
                this.txtEtat.Text = wo.IsEtatNull() ? string.Empty : wo.Etat;

                // The contract id is built from NrEwid, the first character of TypUmowy and
                // NrUmowy. The grid is reloaded only when a contract number exists; without one
                // the panel is cleared and the grid keeps its rows.
                if (!wo.IsNrUmowyNull())
                {
                    UmowaIdentyfikator umowaId = new UmowaIdentyfikator(wo.NrEwid, wo.TypUmowy[0], wo.NrUmowy);
                    this.ucWarunkiUmowyPanel1.WybranaUmowaId = umowaId;

                    OdswiezSkladniki();
                }
                else
                {
                    this.ucWarunkiUmowyPanel1.WybranaUmowaId = null;
                }

                // jesli mozemy edytowac zmodyfikowane wartosci
                if (this.dgSkladniki.Focused &&
                    this.dgSkladniki.Row >= this.dgSkladniki.Rows.Fixed &&
                    this.dgSkladniki.Col > this.dgSkladniki.Cols.Fixed &&
                    this.dgSkladniki.Cols[this.dgSkladniki.Col] == this.KolumnaWartoscUnbound)
                {
                    this.dgSkladniki.StartEditing();
                }
                
            }
            else
            {
                this.txtKomorka.Text = string.Empty;
                this.txtStanowisko.Text = string.Empty;
                this.txtEtat.Text = string.Empty;

                this.ucWarunkiUmowyPanel1.WybranaUmowaId = null;
            }

        }

        /// <summary>
        /// Reloads the component table for the current mode and puts the cursor back. It reselects
        /// the given position id, or else the current row's id, or else the same row index limited
        /// to the last row.
        /// </summary>
        private void OdswiezSkladniki(int? idPozycjiDoZaznaczenia = null)
        {
            if (!formaZaladowana || this.odswiezanieDanych) return;

            this.odswiezanieDanych = true;
            this.dgSkladniki._EdycjaPoWejsciu = false; // zeby nie poszlo pomiedzy zapisywanie danych aktualnego rekordu

            try
            {

            // The id is read before the reload, because refilling the table replaces the current
            // row.
            if (!idPozycjiDoZaznaczenia.HasValue)
            {
                var wiersz = WybranySkladnikWiersz;
                if (wiersz != null && !wiersz.IsIdPozycjiLPNull())
                    idPozycjiDoZaznaczenia = wiersz.IdPozycjiLP;
            }
            
            int wierszZaznaczony = this.dgSkladniki.Row;

            DSKPLpWyborOsob.WyborOsobRow wo = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;

            // In person mode the load covers the chosen contract and also gets the NrEwid of every
            // person in the list. With no person chosen the table is only cleared. Document mode
            // loads every row of the template and document number in Parametry.
            if (rbAktualizacjaOsoby.Checked)
            {
                if (wo == null)
                    this.ds.KPWyplatySkladniki.Clear();
                else
                cntrl.DajDaneWprowadzanieWgDokumentowListyPlac(
                    listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value,
                    wo.NrEwid, wo.NrUmowy, wo.TypUmowy[0], Parametry.Skladniki,
                    this.yo.ListaWybranychOsob.Select(o => o.NrEwid).ToArray(),
                    this.ds
                    );
            }
            else
            {
                cntrl.DajDaneCalyDokumentListyPlac(
                    listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value,
                    Parametry.Szablon, Parametry.NrDokumentu, this.ds
                    );
            }

            // Totals are shown only for a non-blank document number. Each entry is written as key,
            // space, value with four decimals, so a key K with value 1234.5 gives "K 1234.5000",
            // one entry per line. Load hides the panel only for a null or empty number, so a
            // number of spaces shows the panel without totals.
            if (!string.IsNullOrWhiteSpace(Parametry.NrDokumentu))
            {
                var sumyOgolem = cntrl.DajSumeOgolemDokumentuListyPlac(
                    listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value,
                    Parametry.Szablon, Parametry.NrDokumentu)
                    .Select(sw => sw.Key + " " + sw.Value.ToString("0.0000")).ToArray();

                this.txtKwotaDokumentuOgolem.Text = string.Join(Environment.NewLine, sumyOgolem);
            }

            // The position is searched by its IdPozycjiLP text. If no row is found, the old index
            // is limited to the grid: with 10 rows (last index 9) and a previous row 12, the
            // cursor goes to row 9.
            if (idPozycjiDoZaznaczenia.HasValue)
            {
                int szukanyWiersz = this.dgSkladniki._SzukajWiersza(this.ds.KPWyplatySkladniki.IdPozycjiLPColumn.ColumnName, idPozycjiDoZaznaczenia.Value.ToString());

                if (szukanyWiersz > 0)
                    this.dgSkladniki.Row = szukanyWiersz;
                else
                    this.dgSkladniki.Row = Math.Min(this.dgSkladniki.Rows.Count - 1, wierszZaznaczony);
            }
            else
            {
                this.dgSkladniki.Row = Math.Min(this.dgSkladniki.Rows.Count - 1, wierszZaznaczony);
            }

            }
            finally
            {
                this.dgSkladniki._EdycjaPoWejsciu = true;
                this.odswiezanieDanych = false;
            }
        }

        /// <summary>
        /// Null when the binding source has no current item, for example when the table is empty.
        /// </summary>
        private DSKPLpSzablonEdycja.KPWyplatySkladnikiRow WybranySkladnikWiersz
        {
            get
            {
                DSKPLpSzablonEdycja.KPWyplatySkladnikiRow wiersz = null;

                if (this.bds.Current != null)
                {
                    wiersz = (DSKPLpSzablonEdycja.KPWyplatySkladnikiRow)((DataRowView)this.bds.Current).Row;
                }

                return wiersz;
            }
        }

        /// <summary>
        /// Saves one edited grid row. The component's cycle picks the accrual period: for 'K' the
        /// year and quarter come from RokKwartalNal, for 'R' only RokNal, and for other cycles the
        /// year and month from RokMiesiacNal. Fields that are not filled stay 0. The case is
        /// ignored, so 'k' works like 'K'.
        /// </summary>
        private void ZapiszZmianySkladnika(DSKPLpSzablonEdycja.KPWyplatySkladnikiRow kolumnaRow)
        {
            DSKPLpWyborOsob.WyborOsobRow wo = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;

            XSlSkPl skladnik = XSlSkPl.DajObiekt(kolumnaRow.KodSkPl);

            int rok = 0;
            int kwartal = 0;
            int miesiac = 0;

            if (skladnik != null)
            {
                switch (char.ToUpper(skladnik.cykl))
                {
                    case 'K':
                        if (Parametry.RokKwartalNal.HasValue)
                        {
                            rok = Parametry.RokKwartalNal.Value.Rok;
                            kwartal = Parametry.RokKwartalNal.Value.Kwartal;
                        }
                        break;

                    case 'R':
                        rok = Parametry.RokNal;
                        break;

                    default:
                        if (Parametry.RokMiesiacNal.HasValue)
                        {
                            rok = Parametry.RokMiesiacNal.Value.Rok;
                            miesiac = Parametry.RokMiesiacNal.Value.Miesiac;
                        }
                        break;
                }
            }
            
            // A row with no position id but with a value is inserted as a new position whose id is
            // the current maximum plus one, so a maximum of 41 gives 42. Template and document are
            // empty strings when Parametry has no document number.
            if (kolumnaRow.IsIdPozycjiLPNull() && !kolumnaRow.IsWartoscLPNull())
            {
                string szablon = Parametry.NrDokumentu != null ? Parametry.Szablon : string.Empty;
                string nrDokumentu = Parametry.NrDokumentu != null ? Parametry.NrDokumentu : string.Empty;

                var lpSklad = new KPWyplatySkladniki(
                    listaPlac.okresO, listaPlac.rejestrLP, listaPlac.rokObrach, listaPlac.mcObrach, listaPlac.nrListy, KPWyplatySkladniki.DajMaxIdPozycjiLP(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value) + 1,
                    wo.NrEwid, wo.NrUmowy, wo.TypUmowy[0], wo.NrUmowy, wo.PodstDodat[0], kolumnaRow.KodSkPl, "", kolumnaRow.WartoscLP, null, null, null, null,
                    rok, miesiac, kwartal, skladnik.syWaluty, 0, 0, 0, 0, szablon, nrDokumentu, "0", skladnik.kolejnoscOblicz, skladnik.kolejnoscPotrac, 0, 0, 0,
                    kolumnaRow.IsIndeksKNull() ? 0 : kolumnaRow.IndeksK, upr.Login, DateTime.Now
                    );
                // Writing the new id back moves the next edit of this row into the update branch,
                // and it lets AfterEdit reselect the row after the reload.
                kolumnaRow.IdPozycjiLP = lpSklad.idPozycjiLP.Value;

                // The currency amounts are worked out with the period's balance currency before
                // the position is handed to the controller. The update branch below does the same.
                string walutaBilansowa = XFirmaCechy.DajWaluteBilansowa(listaPlac.okresO.Value);
                cntrl.KPLPOblicz_WyplatyWaluty(walutaBilansowa, lpSklad, listaPlac);

                cntrl.DopiszNowySkladnikWprowadzony(lpSklad);
            }
            else if (!kolumnaRow.IsIdPozycjiLPNull() && !kolumnaRow.IsWartoscLPNull())
            {
                var lpSklad = KPWyplatySkladniki.DajObiekt(kolumnaRow.OkresO, kolumnaRow.RejestrLP[0], kolumnaRow.RokObrach, kolumnaRow.McObrach, kolumnaRow.NrListy, kolumnaRow.IdPozycjiLP);

                lpSklad.wartoscLP = kolumnaRow.WartoscLP;
                lpSklad.indeksK = kolumnaRow.IsIndeksKNull() ? 0 : kolumnaRow.IndeksK;

                string walutaBilansowa = XFirmaCechy.DajWaluteBilansowa(listaPlac.okresO.Value);
                cntrl.KPLPOblicz_WyplatyWaluty(walutaBilansowa, lpSklad, listaPlac);
                cntrl.ZmienSkladnikWprowadzony(lpSklad);
            }
            else if (!kolumnaRow.IsIdPozycjiLPNull() && kolumnaRow.IsWartoscLPNull())
            {
                var lpSklad = KPWyplatySkladniki.DajObiekt(kolumnaRow.OkresO, kolumnaRow.RejestrLP[0], kolumnaRow.RokObrach, kolumnaRow.McObrach, kolumnaRow.NrListy, kolumnaRow.IdPozycjiLP);

                cntrl.KPWyplatyUsunSkl(lpSklad);
            }
        }

        /// <summary>
        /// Turns a binding-source item or a grid row's DataSource into a typed row, and returns
        /// null for null input. Any other item must be a DataRowView.
        /// </summary>
        private DSKPLpSzablonEdycja.KPWyplatySkladnikiRow DajSkladnikZObiektuBds(object obiektBds)
        {
            DSKPLpSzablonEdycja.KPWyplatySkladnikiRow kolumnaRow = null;
            if (obiektBds != null)
                kolumnaRow = (DSKPLpSzablonEdycja.KPWyplatySkladnikiRow)((DataRowView)obiektBds).Row;
            return kolumnaRow;
        }
        
        /// <summary>
        /// Person mode hides the person columns, because all rows belong to one person. It shows
        /// the add and running-sum columns and allows editing. Document mode does the reverse and
        /// locks both editable columns. The table is then reloaded, because the load call depends
        /// on the mode.
        /// </summary>
        private void PrzygotujFormePrzegladanieEdycja()
        {
            if (this.rbAktualizacjaOsoby.Checked)
            {
                this.KolumnaNrEwid.Visible = false;
                this.KolumnaNazwiskoImie.Visible = false;
                this.KolumnaDodajSkladnikUnbound.Visible = true;
                this.KolumnaSumaNarast.Visible = true;
                this.KolumnaIndeksKUnbound.Width = (int)this.KolumnaIndeksKUnbound.UserData;

                this.KolumnaWartoscUnbound.AllowEditing = true;
                this.KolumnaIndeksKUnbound.AllowEditing = true;
            }
            else
            {
                this.KolumnaNrEwid.Visible = true;
                this.KolumnaNazwiskoImie.Visible = true;
                this.KolumnaDodajSkladnikUnbound.Visible = false;
                this.KolumnaSumaNarast.Visible = false;
                // The width is 80 multiplied by the grid scale factor.
                this.KolumnaIndeksKUnbound.Width = (int)(80 * dgSkladniki.WspolczynnikSkalowania.Width);

                this.KolumnaWartoscUnbound.AllowEditing = false;
                this.KolumnaIndeksKUnbound.AllowEditing = false;
            }

            OdswiezSkladniki();
        }

        /// <summary>
        /// Allows at most one empty working row per component code. For example, rows with value
        /// 100 and with no value for the same code give false.
        /// </summary>
        private bool CzyMoznaDopisacSkladnikRoboczy(DSKPLpSzablonEdycja.KPWyplatySkladnikiRow skladnik)
        {
            return this.ds.KPWyplatySkladniki.Where(s => s.KodSkPl == skladnik.KodSkPl).Where(s => s.IsWartoscLPNull()).Count() == 0;
        }

        /// <summary>
        /// The new row has only the code and short name, with no position id and no value. It is
        /// saved only once a value is typed, through the insert branch of ZapiszZmianySkladnika.
        /// </summary>
        private void DopiszSkladnikRoboczy(DSKPLpSzablonEdycja.KPWyplatySkladnikiRow skladnik)
        {
            if (CzyMoznaDopisacSkladnikRoboczy(skladnik))
            {
                var nowyRobocza = this.ds.KPWyplatySkladniki.NewKPWyplatySkladnikiRow();

                nowyRobocza.KodSkPl = skladnik.KodSkPl;
                nowyRobocza.XSlSkPlNazwaSkr = skladnik.XSlSkPlNazwaSkr;

                this.ds.KPWyplatySkladniki.AddKPWyplatySkladnikiRow(nowyRobocza);
            }

        }


        /// <summary>
        /// The order matters: formaZaladowana stays false while the layout is set up, so the reload
        /// inside PrzygotujFormePrzegladanieEdycja returns early. Only ZmianaOsoby at the end does
        /// the first real load.
        /// </summary>
        private void FrmKPLpSzablonEdycja_Load(object sender, System.EventArgs e)
        {
            // zapobieganie wielokrotnemu ladowania formy
            this.formaZaladowana = false;

            // The month is padded to two digits, so month 3 of list 7 adds "/03/7" after the year.
            this.Text += String.Format(" - lista płac {0}/{1:00}/{2}", listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);

            grbWczytajKontoZlecenie.OkresO = CntrlXOkresy.okresFirmy.okresO;

            // The document panel is hidden when no document number is given; otherwise it shows
            // the template and number.
            if (String.IsNullOrEmpty(Parametry.NrDokumentu))
            {
                pnlCechyDokumentu.Visible = false;
            }
            else
            {
                this.txtSymbolDokumentu.Text = Parametry.Szablon;
                this.txtNrDokumentu.Text = Parametry.NrDokumentu;
            }

            PrzygotujFormePrzegladanieEdycja();

            // dopiero po zaladowaniu metoda moze przetwarzac dane na formatke
            this.formaZaladowana = true;

            ZmianaOsoby();
        }

        /// <summary>
        /// For data cells, except the non-current cells of the current row, it picks the Normal
        /// style when TestujMozliwoscEdycjiDlaTabulacji allows editing and the Frozen style when it
        /// does not. This way editability is visible, while the current row keeps its own look.
        /// </summary>
        private void dgSkladniki_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed && e.Col >= dgSkladniki.Cols.Fixed)
            {
                if (!(e.Row == dgSkladniki.Row && e.Col != dgSkladniki.Col))
                {
                    RowColEventArgs tmp = new RowColEventArgs(e.Row, e.Col);
                    this.dgSkladniki_TestujMozliwoscEdycjiDlaTabulacji(this.dgSkladniki, tmp);
                    if (!tmp.Cancel)
                        e.Style = this.dgSkladniki.Styles[CellStyleEnum.Normal];
                    else
                        e.Style = this.dgSkladniki.Styles[CellStyleEnum.Frozen];
                }

                // The add icon is shown only while CzyMoznaDopisacSkladnikRoboczy allows a new
                // working row for that row's code.
                if (e.Col == this.KolumnaDodajSkladnikUnbound.Index)
                {
                    var skladnik = DajSkladnikZObiektuBds(this.dgSkladniki.Rows[e.Row].DataSource);
                    if (skladnik != null && CzyMoznaDopisacSkladnikRoboczy(skladnik))
                    {
                        e.Image = this.imgDopisz;
                    }
                    else
                    {
                        e.Image = null;
                    }
                }
            }
        }




        /// <summary>
        /// Shows who last changed the current row and when. Working rows and rows with no operator
        /// show the empty state.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            var wiersz = WybranySkladnikWiersz;
            if (wiersz != null && !wiersz.IsOperNull())
            {
                PokazOperDataCzas(wiersz.Oper, wiersz.DataCzas);
            }
            else
            {
                PokazOperDataCzasBrak();
            }
        }

        /// <summary>
        /// Opens person selection limited to the cell filter in Parametry, and replaces the
        /// selected-person list only when the dialog returns OK.
        /// </summary>
        private void btnWyborOsob_Click(object sender, EventArgs e)
        {
            var wyborOsob = new FrmKPLpWyborOsob(upr, cntrl, listaPlac);
            wyborOsob.KomorkaFiltr = this.Parametry.Komorka;

            if (wyborOsob.ShowDialog(this) == DialogResult.OK)
            {
                this.yo.ListaWybranychOsob = wyborOsob.WybraneOsobyKontekst.ListaWybranychOsob;
            }
        }

        /// <summary>
        /// Runs when the value or cost-index cell of a data row starts editing. It locks the
        /// navigator's position box and sets trybEdycji until LeaveEdit, then fills the editor from
        /// the row.
        /// </summary>
        private void dgSkladniki_SetupEditor(object sender, RowColEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed)
            if (e.Col == this.KolumnaWartoscUnbound.Index ||
                    e.Col == this.KolumnaIndeksKUnbound.Index)
            {
                // zablokowanie przechodzenia po rekordach
                this.bindingNavigator.PositionItem.Enabled = false;

                // dzieki temu dokonczxone zostaje edytowanie pozycji
                this.trybEdycji = true;

                var kolumnaRow = DajSkladnikZObiektuBds(this.dgSkladniki.Rows[e.Row].DataSource);

                if (e.Col == this.KolumnaWartoscUnbound.Index)
                {
                    // A null value opens the editor empty instead of showing 0.
                    if (kolumnaRow.IsWartoscLPNull())
                    {
                        this.txtWartosc.ValueIsDbNull = true;
                    }
                    else
                    {
                        this.txtWartosc.Value = kolumnaRow.WartoscLP;
                    }
                }
                else if (e.Col == this.KolumnaIndeksKUnbound.Index)
                {
                    var wo = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;

                    grbWczytajKontoZlecenie.Komorka = wo.Komorka;

                    // An index of 0 or null means the contract's default. The editor is then
                    // filled from the cost record that KPKUPiCStKosz returns for the contract up
                    // to the end of the list's month; a stored index fills it from that index's
                    // own record.
                    if (kolumnaRow.IsIndeksKNull() || kolumnaRow.IndeksK == 0)
                    {
                        var rokMies = new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value);
                        var kosztyPlacowe = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(wo.NrEwid, wo.TypUmowy[0], wo.NrUmowy, rokMies.KoniecMiesiaca);

                        if (kosztyPlacowe != null)
                        {
                            grbWczytajKontoZlecenie.SyZak = kosztyPlacowe.syZak;
                            grbWczytajKontoZlecenie.SyStan = kosztyPlacowe.syStan;
                            grbWczytajKontoZlecenie.Zlecenie = kosztyPlacowe.syZlec;
                            grbWczytajKontoZlecenie.Konto = kosztyPlacowe.kontoKosztow;
                        }
                    }
                    else
                    {
                        var indeksK = XIndeksKosztow.DajObiekt(kolumnaRow.IndeksK);

                        if (indeksK != null)
                        {
                            grbWczytajKontoZlecenie.SyZak = indeksK.syZak;
                            grbWczytajKontoZlecenie.SyStan = indeksK.syStan;
                            grbWczytajKontoZlecenie.Zlecenie = indeksK.syZlec;
                            grbWczytajKontoZlecenie.Konto = indeksK.kontoKosztow;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Gives the grid the values for the unbound columns from the bound row. The cost-index
        /// column shows IndeksKRozw, not the numeric IndeksK that is edited, and it shows DBNull
        /// when that field is null.
        /// </summary>
        private void dgSkladniki_GetUnboundValue(object sender, UnboundValueEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed)
                if (e.Col == this.KolumnaWartoscUnbound.Index ||
                    e.Col == this.KolumnaIndeksKUnbound.Index)
                {
                    var kolumnaRow = DajSkladnikZObiektuBds(this.dgSkladniki.Rows[e.Row].DataSource);

                    if (e.Col == this.KolumnaWartoscUnbound.Index)
                    {
                        e.Value = kolumnaRow.IsWartoscLPNull() ? DBNull.Value : (object)kolumnaRow.WartoscLP;
                    }
                    else if (e.Col == this.KolumnaIndeksKUnbound.Index)
                    {
                        e.Value = kolumnaRow.IsIndeksKRozwNull() ? DBNull.Value : (object)kolumnaRow.IndeksKRozw;
                    }
                }
        }

        /// <summary>
        /// Writes the edited cell back into the bound row and marks the grid row's UserData only
        /// when the value really changes. A marked row is saved at once and then reloaded by
        /// AfterEdit.
        /// </summary>
        private void dgSkladniki_SetUnboundValue(object sender, UnboundValueEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed)
                if (e.Col == this.KolumnaWartoscUnbound.Index ||
                    e.Col == this.KolumnaIndeksKUnbound.Index)
                {
                    Row wiersz = this.dgSkladniki.Rows[e.Row];
                    DSKPLpSzablonEdycja.KPWyplatySkladnikiRow kolumnaRow = DajSkladnikZObiektuBds(wiersz.DataSource);

                    if (e.Col == this.KolumnaWartoscUnbound.Index)
                    {
                        // An empty editor clears the value. On a saved row this sends the row to
                        // the delete branch of ZapiszZmianySkladnika.
                        if (this.txtWartosc.ValueIsDbNull)
                        {
                            if (!kolumnaRow.IsWartoscLPNull())
                            {
                                kolumnaRow.SetWartoscLPNull();
                                wiersz.UserData = true;
                            }
                        }
                        else
                        {
                            if (kolumnaRow.IsWartoscLPNull() || kolumnaRow.WartoscLP != (decimal)this.txtWartosc.Value)
                            {
                                kolumnaRow.WartoscLP = (decimal)this.txtWartosc.Value;
                                wiersz.UserData = true;
                            }
                        }
                    }
                    else if (e.Col == this.KolumnaIndeksKUnbound.Index)
                    {
                        // The four fields chosen in the editor are resolved to a cost-index id.
                        var wybranyIndeksK = XIndeksKosztow.DajObiekt(
                            grbWczytajKontoZlecenie.SyZak,
                            grbWczytajKontoZlecenie.SyStan,
                            grbWczytajKontoZlecenie.Konto,
                            grbWczytajKontoZlecenie.Zlecenie);

                        int idInd = wybranyIndeksK.indeksK.Value;

                        // jezeli mamy domyslny hasz na zatrudnienie pustym
                        var wo = (DSKPLpWyborOsob.WyborOsobRow)yo.WybranaOsoba;
                        var rokMies = new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value);
                        var domyslnyHaszKosz = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(wo.NrEwid, wo.TypUmowy[0], wo.NrUmowy, rokMies.KoniecMiesiaca);

                        // A choice equal to the contract's default cost record is stored as 0, the
                        // same value SetupEditor reads as "use the default". The default is thus
                        // never stored as an explicit id.
                        if (domyslnyHaszKosz != null &&
                            domyslnyHaszKosz.syZak == wybranyIndeksK.syZak &&
                            domyslnyHaszKosz.syStan == wybranyIndeksK.syStan &&
                            domyslnyHaszKosz.syZlec == wybranyIndeksK.syZlec &&
                            domyslnyHaszKosz.kontoKosztow == wybranyIndeksK.kontoKosztow)
                        {
                            idInd = 0;
                        }

                        if (kolumnaRow.IsIndeksKNull() || kolumnaRow.IndeksK != idInd)
                        {
                            kolumnaRow.IndeksK = idInd;
                            wiersz.UserData = true;
                        }
                    }

                    if (wiersz.UserData != null)
                    {
                        ZapiszZmianySkladnika(kolumnaRow);
                    }
                }
        }

        /// <summary>
        /// Ends the lock set in SetupEditor, so the navigator can change position again.
        /// </summary>
        private void dgSkladniki_LeaveEdit(object sender, RowColEventArgs e)
        {
            this.bindingNavigator.PositionItem.Enabled = true;
            this.trybEdycji = false;
        }

        /// <summary>
        /// Reloads only when SetUnboundValue marked the row. The reload reselects the row by its
        /// position id, which a new row already has once ZapiszZmianySkladnika has run.
        /// </summary>
        private void dgSkladniki_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed)
            {
                Row wiersz = this.dgSkladniki.Rows[e.Row];
                if (wiersz.UserData != null)
                {
                    DSKPLpSzablonEdycja.KPWyplatySkladnikiRow kolumnaRow = DajSkladnikZObiektuBds(wiersz.DataSource);
                    int? idPozycji = !kolumnaRow.IsIdPozycjiLPNull() ? kolumnaRow.IdPozycjiLP : (int?)null;

                    OdswiezSkladniki(idPozycji);
                }
            }
        }

        /// <summary>
        /// Cancel set to true means the cell can't be edited. The same answer drives both tabbing
        /// and the cell styles in OwnerDrawCell. In document mode nothing is editable. In person
        /// mode the value is always editable, and the cost index only on rows already saved with a
        /// position id.
        /// </summary>
        private void dgSkladniki_TestujMozliwoscEdycjiDlaTabulacji(object sender, RowColEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed && !rbCalyDokument.Checked)
            {
                if (e.Col == this.KolumnaWartoscUnbound.Index)
                {
                    e.Cancel = false;
                }
                else if (e.Col == this.KolumnaIndeksKUnbound.Index)
                {
                    var wiersz = this.dgSkladniki.Rows[e.Row];
                    var kolumnaRow = DajSkladnikZObiektuBds(wiersz.DataSource);

                    e.Cancel = kolumnaRow.IsIdPozycjiLPNull();
                }
                else
                {
                    // tylko pola na formatce
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A click on the add column of a data cell adds a working row for that row's component
        /// code, if CzyMoznaDopisacSkladnikRoboczy allows it.
        /// </summary>
        private void dgSkladniki_Click(object sender, EventArgs e)
        {
            var hit = this.dgSkladniki.HitTest();
            if (hit.Type == HitTestTypeEnum.Cell)
            {
                if (hit.Column == this.KolumnaDodajSkladnikUnbound.Index)
                {
                    var wiersz = DajSkladnikZObiektuBds(this.dgSkladniki.Rows[hit.Row].DataSource);

                    if (wiersz != null)
                        DopiszSkladnikRoboczy(wiersz);
                }
            }
        }

        private void rbAktualizacjaOsoby_CheckedChanged(object sender, EventArgs e)
        {
            PrzygotujFormePrzegladanieEdycja();
        }

        private void rbCalyDokument_CheckedChanged(object sender, EventArgs e)
        {
            PrzygotujFormePrzegladanieEdycja();
        }

        /// <summary>
        /// Runs before the navigator's own handler, so a cell still being edited is committed and
        /// saved for the current person before the record moves.
        /// </summary>
        private void bindingNavigatorMoveItem_Click(object sender, EventArgs e)
        {
            if (this.trybEdycji)
            {
                this.dgSkladniki.FinishEditing();
            }
        }

        /// <summary>
        /// Up and Down commit the value and move one row, so values can be typed down a column. At
        /// the first data row (Row equal to Rows.Fixed) or the last row, the key is only marked
        /// handled and nothing moves.
        /// </summary>
        private void txtWartosc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (this.dgSkladniki.Row > dgSkladniki.Rows.Fixed && this.dgSkladniki.FinishEditing())
                {
                    this.dgSkladniki.Row -= 1;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.dgSkladniki.Row < this.dgSkladniki.Rows.Count - 1 && this.dgSkladniki.FinishEditing())
                {
                    this.dgSkladniki.Row += 1;
                }
                e.Handled = true;
            }
        }
        
    }
}
