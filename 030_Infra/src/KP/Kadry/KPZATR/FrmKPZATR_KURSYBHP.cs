/*
 * Shows a person's BHP course rows in a grid and lets the user add, change, delete and print them
 * through the controller cntrlKursBHP. Data flows from the controller's ZATRDataSet into bdsXKOP,
 * then through the relation XKOP_KPKOPKursBHP into bdsKursBHP and the grid. The radio buttons
 * choose between a filter for the selected contract and one for all of the person's rows. Contract
 * changes come from the panel, which sets the controller's WybranaUmowa, and from the controller's
 * ZmianaUmowy event, which reloads the data, reapplies the filter and rebuilds the cell-note
 * managers. The flag zatrzymajZdarzenieZmUm silences that event while person data loads, and the
 * form then calls the handler once itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Xbase;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Testy;
using Infra.KP.Wspolne.Logika;
using Infra.GarmeTor.XKP;
using Infra.KP.Wspolne.Model;

namespace Infra.KP.Kadry.KPZATR
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    /// <summary>
    /// Okno z kursami BHP
    /// </summary>
    public partial class FrmKPZATR_KURSYBHP : Infra.GarmeTor.XKP.OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Controller given to the constructor and also passed to the base form. It holds the
        /// dataset, the chosen person and contract, and the add, change, delete and print
        /// operations.
        /// </summary>
        CtrlKPZATR_KURSYBHP cntrlKursBHP;

        /// <summary>
        /// Stays true while WczytanieDanychWybranejOsoby runs, so any ZmianaUmowy raised during
        /// loading is ignored. The method clears it and then calls the handler once itself.
        /// </summary>
        private bool zatrzymajZdarzenieZmUm;

        //managery notatek w kursach BHP
        private Formy.CellNoteManager cnmKodKursu;
        /// <summary>
        /// Both managers are attached to infraFlexGrid1. They are released before the data or
        /// filter changes and created again afterwards. ZwolnijCellNoteManagery sets them to null,
        /// so releasing them twice is harmless.
        /// </summary>
        private Formy.CellNoteManager cnmKodNastKursu;

        WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();

        #region Inicjacja

        /// <summary>
        /// Konstruktor z parametrem
        /// </summary>
        /// <param name="cntrlKursBHP">Cntrl</param>
        public FrmKPZATR_KURSYBHP(CtrlKPZATR_KURSYBHP cntrlKursBHP)
            : base(cntrlKursBHP)
        {
            // Must run first, because the lines below use the binding sources and the grid it
            // creates.
            InitializeComponent();
            // rozszerzenie formularza
            infraFormExtender.ExtendForm();

            // Stored before binding, because the next lines read the dataset through it.
            this.cntrlKursBHP = cntrlKursBHP;

            // Replaces the designer's own empty KPZATRDataSet with the controller's dataset, so
            // the grid shows the rows the controller loads.
            bdsXKOP.DataSource = cntrlKursBHP.CntrlKPZATR.ZATRDataSet;
            // Mono's BindingSource drops a relation DataMember set before its DataSource (the designer's order): set again, grid bound anew.
            bdsKursBHP.DataMember = "XKOP_KPKOPKursBHP";
            infraFlexGrid1.SetDataBinding(bdsKursBHP, "");

            // The handler is removed again in Dispose. It only acts while the form is visible and
            // the flag is false.
            cntrlKursBHP.CntrlKPZATR.ZmianaUmowy
                += CntrlKPZATR_ZmianaUmowy;
        }

        /// <summary>
        /// Metoda wykorzystywana do otwarcia okna do edycji.
        /// </summary>
        /// <param name="oknowywolujace">Referencja do okna wo³ajacego to okno</param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // Domyœlnie jest tryb standardowy
            OtworzOknoDoEdycji(oknowywolujace, false, false, false);
        }

        /// <summary>
        /// Metoda wykorzystywana do otwarcia okna do edycji.
        /// </summary>
        /// <param name="oknowywolujace">Obiekt okna wołaj¹cego okno do edycji</param>
        /// <param name="showInTaskbar">Czy okno pojawi siê na pasku zada</param>
        /// <param name="dialog">Czy uruchomić okno jako dialog</param>
        /// <param name="ukryjMenu">Czy wy³¹czyæ pasek menu</param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace, Boolean showInTaskbar, Boolean dialog, Boolean ukryjMenu)
        {
            // Both public overloads end in the private overload in Edycja mode. The one-argument
            // overload passes false for taskbar, dialog and hidden menu.
            OtworzOknoDoEdycji(oknowywolujace, StrukturyDanychKP.TrybPracyOknaEnum.Edycja, showInTaskbar, dialog, ukryjMenu);
        }

        #endregion Inicjacja

        /// <summary>
        /// Turns the current row of bdsKursBHP into a KPKOPKursBHP object. Returns null when there
        /// is no current row, for example when the filter "0 = 1" leaves the list empty. The status
        /// bar, Zmień and Usuń all read it.
        /// </summary>
        public KPKOPKursBHP WybranyKPKOPKursBHP
        {
            get
            {
                KPKOPKursBHP kursBHP = null;
                if (bdsKursBHP.Current != null)
                {
                    kursBHP = KPKOPKursBHP.DataRow2KPKOPKursBHP(
                        ((KPZATRDataSet.KPKOPKursBHPRow)(((DataRowView)bdsKursBHP.Current).Row)));
                }
                return kursBHP;
            }
        }

        /// <summary>
        /// Metoda wykorzystywana do otwarcia okna do edycji.
        /// </summary>
        /// <param name="oknowywolujace">Referencja do okna wo³ajacego to okno</param>
        /// <param name="showInTaskbar">Okna pojawia siê na pasku zada</param>
        /// <param name="dialog">Czy uruchomic okno jako dialog</param>
        /// <param name="ukryjMenu">Czy wy³¹czyæ pasek menu</param>
        private void OtworzOknoDoEdycji(Form oknowywolujace, StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna, Boolean showInTaskbar, Boolean dialog, Boolean ukryjMenu)
        {
            // Ustawienie trybu pracy okna formularza
            TrybPracyOkna = trybpracyokna;

            // Loads the person before the window appears, so the header and contract panel are
            // already filled when it is shown.
            WczytanieDanychWybranejOsoby();

            // Merge menu
            if (MainMenuStrip != null)
            {
                // Merges the calling window's menu into this form's menu. AllowMerge is then
                // cleared, so opening the form again does not merge a second time.
                if (MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                }
                MainMenuStrip.AllowMerge = false;
            }

            // An already visible form is only activated. Otherwise it opens modally, where
            // ShowDialog blocks until the form closes, or modelessly.
            if (!this.Visible)
            {
                MainMenuStrip.Enabled = !ukryjMenu;

                if (dialog)
                {
                    this.ShowDialog(oknowywolujace);
                    return;
                }
                else
                {
                    this.Show(oknowywolujace);
                }
            }
            else
                this.Activate();
        }

        /// <summary>
        /// Disposes both managers and nulls the fields. Later calls then pass null and
        /// ZwolnijCellNoteManagera skips them.
        /// </summary>
        private void ZwolnijCellNoteManagery()
        {
            ZwolnijCellNoteManagera(cnmKodKursu);
            cnmKodKursu = null;
            ZwolnijCellNoteManagera(cnmKodNastKursu);
            cnmKodNastKursu = null;
        }

        private void ZwolnijCellNoteManagera(Formy.CellNoteManager manager)
        {
            if (manager != null)
            {
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        /// <summary>
        /// Creates one manager for the course code and one for the next-course code. Each pairs a
        /// description column of KPKOPKursBHP with a code-and-name expression column, with
        /// PokazPusteNotatki off.
        /// </summary>
        private void DodajCellNoteManagery()
        {
            KPZATRDataSet dataSet = cntrlKursBHP.CntrlKPZATR.ZATRDataSet;

            cnmKodKursu = new Formy.CellNoteManager(
                infraFlexGrid1,
                dataSet.KPKOPKursBHP.KPSlRozneOpisKodKursuColumn.ColumnName,
                dataSet.KPKOPKursBHP.ExprKodINazwaKursuColumn.ColumnName);
            cnmKodKursu.PokazPusteNotatki = false;

            cnmKodNastKursu = new Formy.CellNoteManager(
                infraFlexGrid1,
                dataSet.KPKOPKursBHP.KPSlRozneOpisKodNastKursuColumn.ColumnName,
                dataSet.KPKOPKursBHP.ExprKodINazwaNastKursuColumn.ColumnName);
            cnmKodNastKursu.PokazPusteNotatki = false;
        }

        /// <summary>
        /// Wczytuje dane wybranej osoby wraz z kursami BHP jeœli ta osoba jest jakiegoœ typu z kontraktem.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            // Blocks the ZmianaUmowy handler until loading ends. It is reset below and the handler
            // is called once.
            zatrzymajZdarzenieZmUm = true;

            // The managers are tied to the grid, so they are released before the controller
            // refills the dataset beneath it.
            ZwolnijCellNoteManagery();

            // The controller refills ZATRDataSet for the chosen person.
            cntrlKursBHP.WczytanieDanychWybranejOsobyDataSet();

            // Ustawienie filtra nawet jeœli nie ma pracownika os¹z
            for (int i = 0; i < bdsXKOP.Count; ++i)
            {
                // Moves bdsXKOP to the XKOP row whose NrEwid equals the chosen person's. Because
                // bdsKursBHP is bound through the relation, this decides whose courses it lists.
                // Example: rows with NrEwid 7 and 12 and person 12 give Position 1. With no match,
                // the position stays as it was.
                if (((KPZATRDataSet.XKOPRow)((DataRowView)bdsXKOP[i]).Row).NrEwid == WybranaOsoba.NrEwid)
                {
                    bdsXKOP.Position = i;
                    break;
                }
            }

            // With no XKOP from the controller, the header text boxes and the contract panel are
            // left unchanged.
            XKOP wybranyXKOP = cntrlKursBHP.WybranyXKOP;
            if (wybranyXKOP != null)
            {
                nrewidTextBox.Text = wybranyXKOP.nrEwid.ToString();
                imie1TextBox.Text = wybranyXKOP.imie1;
                imie2TextBox.Text = wybranyXKOP.imie2;
                nazwiskoTextBox.Text = wybranyXKOP.nazwisko;

                // Asks the shared KP service for a proposed contract for this person. When there
                // is none, the panel shows its no-contract message instead.
                KrotkieDaneUmowy umowa = IoC.DajObiekt<ICntrlKPWspolne>().DajPropozycjeUmowy(
                    new WarunkiPropozycjiUmowy { NrEwid = wybranyXKOP.nrEwid });
                ucWarunkiUmowyPanel.WybranaOsoba = wybranyXKOP.nrEwid;
                if (umowa != null)
                {
                    ucWarunkiUmowyPanel.WybranaUmowa = umowa;
                }
                else
                {
                    //jesli nie ma umów,datadoEwid bêdzie null wiêc trzeba ustawic na do panel z komunikatem
                    ucWarunkiUmowyPanel.PokazKomunikatBrakUmowy();
                }
            }

            zatrzymajZdarzenieZmUm = false;
            // Called explicitly because events were silenced above. It does nothing before the
            // form is visible, so on first opening the Shown handler does the load.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
        }

        /// <summary>
        /// Order matters: the managers are released, the controller loads the contract rows, the
        /// filter is set, and the managers are created again on the filtered grid. Finally the
        /// panel gets the identifier of the contract.
        /// </summary>
        private void WczytanieDanychWybranejUmowy()
        {
            ZwolnijCellNoteManagery();

            cntrlKursBHP.WczytanieDanychWybranejUmowy();

            UstawFiltrDanych();
            DodajCellNoteManagery();

            OdswiezPanelUmow();
        }

        /// <summary>Odœwierza kurs BHP w wybranej osobie v w kontrolerze.</summary>
        private void OdswiezKursBHPWybranejOsoby()
        {
            // Clears the cached course rows of the current contract with WyczyscDaneUmowy and then
            // reloads them, so added, changed or removed rows are read again. It relies on
            // WybranaUmowa being set. The handler below disables the button panel when it is null.
            KPKUPiC umowa = cntrlKursBHP.CntrlKPZATR.WybranaUmowa;

            cntrlKursBHP.CntrlKPZATR.ZATRDataSet.KPKOPKursBHP.WyczyscDaneUmowy(
                umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy);

            WczytanieDanychWybranejUmowy();
        }

        /// <summary>Odświeża dane panelu umów.</summary>
        private void OdswiezPanelUmow()
        {
            // Builds the panel's UmowaIdentyfikator from the contract's NrEwid, its type parsed
            // from the string form by KPEnumParser, and its number. A null contract clears it.
            KPKUPiC umowa = cntrlKursBHP.CntrlKPZATR.WybranaUmowa;
            XKOP xkop = cntrlKursBHP.WybranyXKOP;

            if (umowa != null)
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(
                    umowa.nrEwid,
                    KPEnumParser.DajTypUmowy(umowa.typUmowy.ToString()),
                    umowa.nrUmowy);
            }
            else
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
            }
        }

        /// <summary>
        /// The resulting filter is also copied to the grid's OriginalFilter, so the filter checkbox
        /// keeps it as its base.
        /// </summary>
        private void UstawFiltrDanych()
        {
            KPZATRDataSet dataSet = cntrlKursBHP.CntrlKPZATR.ZATRDataSet;
            KPKUPiC umowa = cntrlKursBHP.CntrlKPZATR.WybranaUmowa;

            // In contract mode the rows are narrowed to one contract. In all-data mode only the
            // person's NrEwid is used, which mixes rows from all of that person's contracts.
            if (rbDaneUmowy.Checked)
            {
                // With no contract the filter "0 = 1" matches no row, so the grid is empty.
                if (umowa != null)
                {
                    // Example: nrUmowy "A1", typUmowy 2 and nrEwid 15 give "<NrUmowy col>='A1' AND
                    // <TypUmowy col>=2 AND <NrEwid col>=15". The column names come from the
                    // dataset. Only the contract number is quoted.
                    bdsKursBHP.Filter = dataSet.KPKOPKursBHP.NrUmowyColumn.ColumnName + "='" +
                        umowa.nrUmowy + "' AND " +
                        dataSet.KPKOPKursBHP.TypUmowyColumn.ColumnName + "=" +
                        umowa.typUmowy.ToString() + " AND " +
                        dataSet.KPKOPKursBHP.NrEwidColumn.ColumnName + "=" +
                        umowa.nrEwid.ToString();
                }
                else
                    bdsKursBHP.Filter = "0 = 1";
            }
            else
                bdsKursBHP.Filter = dataSet.KPKOPKursBHP.NrEwidColumn.ColumnName + "=" +
                    cntrlKursBHP.WybranaOsoba.NrEwid.ToString();

            //Nadpisanie filtra dla checkboxa filtra
            infraFlexGrid1.OriginalFilter = bdsKursBHP.Filter;
        }

        /// <summary>
        /// The contract number column is shown only in all-data mode, where rows from several
        /// contracts appear together.
        /// </summary>
        private void PokazUkryjNrUmowy()
        {
            C1.Win.C1FlexGrid.Column column =
                infraFlexGrid1.Cols[cntrlKursBHP.CntrlKPZATR.ZATRDataSet.KPKOPKursBHP.NrUmowyColumn.ColumnName];
            column.Visible = rbWszystkieDane.Checked;
        }

        /// <summary>
        /// Add, change and delete are enabled only in single-contract mode, and print stays
        /// enabled. This only toggles Enabled. Visibility depends on the rights checked in Load.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            if (rbDaneUmowy.Checked)
            {
                infraForm5Buttons1.BtnDopisz.Enabled = true;
                infraForm5Buttons1.BtnZmien.Enabled = true;
                infraForm5Buttons1.BtnUsun.Enabled = true;
            }
            else
            {
                infraForm5Buttons1.BtnDopisz.Enabled = false;
                infraForm5Buttons1.BtnZmien.Enabled = false;
                infraForm5Buttons1.BtnUsun.Enabled = false;
            }
        }

        #region Zdarzenia

        /// <summary>
        /// Zdarzenie wywolywane podczas ³adowania formularza.
        /// </summary>
        private void FrmKPZATR_KURSYBHP_Load(object sender, EventArgs e)
        {
            // The EDYCJA right keeps all three edit buttons. Without it, each button is hidden
            // unless its own right is granted: NOWY, ZMIANA or USUN. DRUK is checked separately in
            // both cases.
            Uprawnienia uprawnienia = cntrlKursBHP.CntrlKPZATR.UprawnieniaOperatora;
            if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "EDYCJA"))
            {
                if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "NOWY"))
                {
                    infraForm5Buttons1.BtnDopisz.Visible = false;
                }
                if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "ZMIANA"))
                {
                    infraForm5Buttons1.BtnZmien.Visible = false;
                }
                if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "USUN"))
                {
                    infraForm5Buttons1.BtnUsun.Visible = false;
                }
            }
            if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "DRUK"))
            {
                infraForm5Buttons1.BtnDrukuj.Visible = false;
            }
        }

        /// <summary>
        /// Zdarzenie wywolywane podczas wyswietlenia formularza.
        /// </summary>
        private void FrmKPZATR_KURSYBHP_Shown(object sender, EventArgs e)
        {
            // The form is now visible, so this call really loads the contract data. The managers
            // are then rebuilt once more on the loaded grid.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);

            ZwolnijCellNoteManagery();
            DodajCellNoteManagery();
        }

        /// <summary>
        /// Metoda wywoływana przy zmianie wybranej pozycji umowy przez użytkownika. 
        /// Ustawia w kontrolerze wybraną umowę w zależności od wybranej pozycji.
        /// </summary>
        private void warunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {
            // Maps the panel's chosen contract to a full contract through
            // ICntrlZatrudnienie.DajUmowe and stores it in the controller. With no selection it
            // stores null.
            KrotkieDaneUmowy krotkiaDaneUmowy = ucWarunkiUmowyPanel.WybranaUmowa;
            if (krotkiaDaneUmowy != null)
            {
                //ustawia wybraną umowę w kontrolerze
                ICntrlZatrudnienie cntrlZatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();
                cntrlKursBHP.CntrlKPZATR.WybranaUmowa = cntrlZatrudnienie.DajUmowe((StrukturyDanychKP.UmowaIdentyfikator)krotkiaDaneUmowy);
            }
            else
            {
                cntrlKursBHP.CntrlKPZATR.WybranaUmowa = null;
            }
        }

        //Zdarzenie wystêpuje po zmianie umowy. Odœwie¿a dane i wczytuje dane wybranej umowy
        private void CntrlKPZATR_ZmianaUmowy(object sender, System.EventArgs e)
        {
            // Without a contract, the grid and the button panel are disabled, but the data is
            // still reloaded, and the "0 = 1" filter then empties the grid.
            if (this.Visible && !zatrzymajZdarzenieZmUm)
            {//bez tego czasami kod w tym miejscu wykonuje siê dwa razy co powoduje, ¿e pojawia siê okno z informacj¹ o d³ugotrwa³ym zapytaniu
                if (cntrlKursBHP.CntrlKPZATR.WybranaUmowa != null)
                {
                    infraFlexGrid1.Enabled = true;
                    pnlPanelPrzyciskow.Enabled = true;
                }
                else
                {
                    infraFlexGrid1.Enabled = false;
                    pnlPanelPrzyciskow.Enabled = false;
                }

                WczytanieDanychWybranejUmowy();
            }
        }

        //Zdarzenie wystêpuje po wybraniu innego wiersza w  gridzie
        private void bdsKursBHP_CurrentChanged(object sender, EventArgs e)
        {
            // The status bar shows the modification time and operator description of the current
            // row, or "(brak)" when there is no row.
            KPKOPKursBHP kursBHP = WybranyKPKOPKursBHP;
            if (kursBHP != null)
            {
                lblKontaktyDataCzas.Text = kursBHP.dataCzas.Value.ToString();
                lblKontaktyOper.Text = cntrlKursBHP.CntrlKPZATR.UprawnieniaOperatora.DajOpisUzytkownika(kursBHP.oper);
            }
            else
            {
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }

        /// <summary>
        /// Only rbDaneUmowy subscribes, but CheckedChanged fires both on checking and unchecking,
        /// so switching either button lands here. The managers are released before refiltering and
        /// recreated afterwards.
        /// </summary>
        private void rbDane_CheckedChanged(object sender, EventArgs e)
        {
            ZwolnijCellNoteManagery();
            UstawFiltrDanych();
            PokazUkryjNrUmowy();
            DodajCellNoteManagery();

            // Aby wyszarzyæ przyciski
            WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// Zdarzenie wywołuje funkcję dodającą rekord i ustawia grid na dodanym wierszu.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // A null result from the controller skips the refresh. BrakUprawnienException
                // shows the no-rights message, and any other exception shows the add-failed
                // dialog.
                KPKOPKursBHP kursBHP = cntrlKursBHP.Dopisz(this);
                if (kursBHP != null)
                {
                    OdswiezKursBHPWybranejOsoby();

                    KPZATRDataSet dataSet = cntrlKursBHP.CntrlKPZATR.ZATRDataSet;
                    // Name and value pairs: the grid moves to the row with the same NrEwid,
                    // TypUmowy, NrUmowy and DataKursu after the reload.
                    infraFlexGrid1._UstawNaWierszu(new string[] {
                dataSet.KPKOPKursBHP.NrEwidColumn.ColumnName,
                kursBHP.nrEwid.Value.ToString(),
                dataSet.KPKOPKursBHP.TypUmowyColumn.ColumnName,
                kursBHP.typUmowy.Value.ToString(),
                dataSet.KPKOPKursBHP.NrUmowyColumn.ColumnName,
                kursBHP.nrUmowy,
                dataSet.KPKOPKursBHP.DataKursuColumn.ColumnName,
                kursBHP.dataKursu.Value.ToString()});
                }
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(FindForm(), ex);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            // Needs a selected row; otherwise only a message is shown. After a successful change
            // the data is reloaded and the grid returns to the edited row by the same four key
            // columns.
            KPKOPKursBHP kursBHP = WybranyKPKOPKursBHP;
            if (kursBHP != null)
            {
                try
                {
                    kursBHP = cntrlKursBHP.Modyfikuj(kursBHP, this);
                    if (kursBHP != null)
                    {
                        OdswiezKursBHPWybranejOsoby();

                        KPZATRDataSet dataSet = cntrlKursBHP.CntrlKPZATR.ZATRDataSet;
                        infraFlexGrid1._UstawNaWierszu(new string[] {
                    dataSet.KPKOPKursBHP.NrEwidColumn.ColumnName,
                    kursBHP.nrEwid.Value.ToString(),
                    dataSet.KPKOPKursBHP.TypUmowyColumn.ColumnName,
                    kursBHP.typUmowy.Value.ToString(),
                    dataSet.KPKOPKursBHP.NrUmowyColumn.ColumnName,
                    kursBHP.nrUmowy,
                    dataSet.KPKOPKursBHP.DataKursuColumn.ColumnName,
                    kursBHP.dataKursu.Value.ToString()});
                    }
                }
                catch (BrakUprawnienException)
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(FindForm(), ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
                return;
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPKursBHP kursBHP = WybranyKPKOPKursBHP;
            if (kursBHP != null)
            {
                // Deletes only after the user confirms with Yes. After deletion the contract's
                // rows are reloaded, but no row is selected explicitly.
                if (OknaDialogowe.Usunac(FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlKursBHP.UsunInt(kursBHP);

                        OdswiezKursBHPWybranejOsoby();
                    }
                    catch (BrakUprawnienException)
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(FindForm(), ex);
                    }
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
                return;
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                // The mode flag tells the controller whether the one-contract filter is in force.
                // Only the rights exception is caught here.
                cntrlKursBHP.Drukuj(infraFlexGrid1, bdsKursBHP, rbDaneUmowy.Checked, this);
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        #endregion Zdarzenia
    }
}
