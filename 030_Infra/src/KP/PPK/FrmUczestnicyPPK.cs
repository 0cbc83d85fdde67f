/*
 * Runs the PPK participants window: it loads the PPK programmes into a combo box, loads the people
 * and their events for the selected programme into the shared typed DataSet `dsPPK`, and shows
 * them in one tree grid whose columns and behaviour are rebuilt for each of four tabs. Every
 * action follows the same path. It reads the selected grid row, turns it into a `KPKOP_PPK`
 * object, opens a dialog, saves through `cntrl`, and then calls `OdswiezDane` to reload the
 * DataSet and restore the grid position. Load order matters. `formaZaladowana` stays false until
 * `FrmUczestnicyPPK_Load` finishes, so the combo-box and tab handlers ignore the selection changes
 * made during loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.IO;
using Infra.Konwersje;
using Infra.Standardy;
using Infra.Typy;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.KP.PPK.ExportImport;
using Infra.KP.PPK.Wydruki;
using Infra.KP.PPK.PlikiWymiany;

namespace Infra.KP.PPK
{
    public partial class FrmUczestnicyPPK : Form
    {
        /// <summary>
        /// Controller that performs every load and save. Each handler passes the selected row data
        /// to it, then reloads through `OdswiezDane`.
        /// </summary>
        CntrlPPK cntrl;
        /// <summary>
        /// Permissions object passed unchanged to every child dialog and report this window opens.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Stays false until the Load handler has filled the data and chosen a tab. It blocks
        /// `cbxXFirmaCechyPPK_SelectedIndexChanged` and `tabControl_SelectedIndexChanged` from
        /// running while the load sets the selected PPK and tab.
        /// </summary>
        bool formaZaladowana;

        /// <summary>
        /// Names looked up in `dgTree.Styles` when painting the status cell. `StylOdmowa` and
        /// `StylRezygnacja` are also compared with `Zdarzenie` values, in `dgTree_OwnerDrawCell`
        /// and `SprawdzCzyMozliweUsuniecie`, so each doubles as an event-type string.
        /// </summary>
        const string StylZmiana = "ZMIANA";
        const string StylOdmowa = "ODMOWA";
        const string StylRezygnacja = "REZYGNACJA";


        /// <summary>
        /// Keeps the permissions and controller for later dialogs. `infraFormExtender` is extended
        /// only after `InitializeComponent` has created it.
        /// </summary>
        public FrmUczestnicyPPK(Uprawnienia pUpr, CntrlPPK pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender.ExtendForm();

        }

        /// <summary>
        /// Id of the PPK programme chosen in the combo box, taken from its ValueMember `IdPPK`. It
        /// is null when nothing is selected or the value is not a string, and `OdswiezDane` then
        /// loads nothing.
        /// </summary>
        String WybranyIDPPK
        {
            get
            {
                return cbxXFirmaCechyPPK.SelectedValue as String;
            }
        }

        /// <summary>
        /// Builds an `XFirmaCechyPPK` from the row under `bdsPPK.Current`. The combo box is bound
        /// to `bdsPPK`, so that current row is the selected item. A negative SelectedIndex (an
        /// empty list) gives null, and every action handler checks for that null before doing any
        /// work.
        /// </summary>
        public XFirmaCechyPPK WybranaInstytucjaPPK
        {
            get
           { 
                XFirmaCechyPPK dane = null ;
               if (cbxXFirmaCechyPPK.SelectedIndex >= 0)
               {
                   dane = XFirmaCechyPPK.DataRow2XFirmaCechyPPK((bdsPPK.Current as DataRowView).Row);
               }
               return dane;
            }
        }


        /// <summary>
        /// Returns the person row under the grid cursor. It gives null on a fixed header row, on a
        /// node row, or when the row's `DataRowView` does not wrap a `KPKOP_PPK_OSOBY` row, so
        /// callers can tell a person row from an event row.
        /// </summary>
        public DSPPK.KPKOP_PPK_OSOBYRow WybranyWierszOsoba
        {
            get
            {
                DSPPK.KPKOP_PPK_OSOBYRow dane = null;
                if (dgTree.Row >= dgTree.Rows.Fixed && ! dgTree.Rows[dgTree.Row].IsNode)
                {
                    dane = (dgTree.Rows[dgTree.Row].DataSource as DataRowView).Row as DSPPK.KPKOP_PPK_OSOBYRow;                    
                }
                return dane;
            }
        }


        /// <summary>
        /// Returns the event (`KPKOP_PPK`) row selected in the grid, or null when the selection is
        /// not an event row. `UstawAktywnePrzyciski` and the edit and delete handlers check it when
        /// no person row is selected.
        /// </summary>
        DSPPK.KPKOP_PPKRow WybranyWierszZdarzenie
        {
            get
            {
                return dgTree._SelectedRow() as DSPPK.KPKOP_PPKRow;                
            }
        }


        /// <summary>
        /// Returns the person row for any grid row index, used while painting and editing cells
        /// where the cursor row is not the one that matters. For an index below `Rows.Fixed` or at
        /// least `Rows.Count` it gives null. For example, with one fixed row, row 0 gives null and
        /// row 1 gives the first data row.
        /// </summary>
        public DSPPK.KPKOP_PPK_OSOBYRow DajDaneZSiatki(Int32 row)
        {
            DSPPK.KPKOP_PPK_OSOBYRow dane = null;
            if (row >= dgTree.Rows.Fixed && row < dgTree.Rows.Count)
            {
                Object ds = dgTree.Rows[row].DataSource;

                if (ds != null)
                {
                    dane = (ds as DataRowView).Row as DSPPK.KPKOP_PPK_OSOBYRow;
                }
            }
            return dane;
        }


        /// <summary>
        /// Reloads the people, their events and their payments for the chosen programme into
        /// `dsPPK`. The grid rebinds to that data, and the cursor is then put back.
        /// </summary>
        void OdswiezDane()
        {
            // Saves the cursor's place before the reload, keyed by the `NrEwid` column name, so
            // the same person can be found again after the rows are replaced.
            var poz = dgTree._DajPozycjeSiatki(true, true, new string[] { dsPPK.KPKOP_PPK.NrEwidColumn.ColumnName }); //try to keep the position on the grid if posible, by remembering the node first

            try
            {
                if (WybranyIDPPK != null)
                {
                    // Both loads fill the shared `dsPPK`. The `null` arguments are passed to the
                    // controller as they stand, whereas the report handlers pass a date or a month
                    // in those positions.
                    cntrl.DajKPKOP_PPK_OSOBYIZdarzenia(WybranyIDPPK, null, dsPPK);
                    cntrl.DajKPKOP_PPK_Wplaty(WybranyIDPPK, null, null, dsPPK);
                }
                
            }
            finally
            {
                // Runs inside `finally`, so the saved grid position is restored even when a load
                // throws. The exception still reaches the caller's catch.
                dgTree._PrzywrocPozycjeSiatki(poz);
            }
        }


        /// <summary>
        /// Fills the `XFirmaCechyPPK` table that `bdsPPK` and the combo box are bound to. It must
        /// run before a default programme is selected.
        /// </summary>
        void OdswiezPodmiotyPPK()
        {
            cntrl.DajXFirmaCechyPPK(dsPPK);            
        }


        /// <summary>
        /// Sets up the grid and the bottom panels for the selected tab. Collapsing first closes any
        /// child lists opened under the previous tab's column layout. The header columns are then
        /// set for the new tab.
        /// </summary>
        void PrzygotujFormeWybranaZakladka()
        {
            dgTree.CollapseAll();
            UstawKolumnyNaglowek(dgTree);

            // Cases match the `TabPage.Name` values from the designer. Only IDENTYFIKATORY allows
            // editing and disables expanding, which lets `dgTree_AfterEdit` save the identifier
            // and account cells typed into person rows. Both button panels fill the same area, so
            // their visibility picks which one shows. SKLADKI and WPLATY show neither.
            switch (tabControl.SelectedTab.Name)
            {
                case "PRACOWNICY":
                    dgTree._PozwolNaRozwijanieZwijanie = true;
                    dgTree.AllowEditing = false;
                    pnlPrzyciskiUczestnicy.Visible = true;
                    pnlPrzyciskiIdentyfikatory.Visible = false;
                    break;
                case "IDENTYFIKATORY":
                    dgTree._PozwolNaRozwijanieZwijanie = false;
                    dgTree.AllowEditing = true;
                    pnlPrzyciskiUczestnicy.Visible = false;
                    pnlPrzyciskiIdentyfikatory.Visible = true;
                    break;
                case "SKLADKI":
                    dgTree._PozwolNaRozwijanieZwijanie = true;
                    dgTree.AllowEditing = false;
                    pnlPrzyciskiUczestnicy.Visible = false;
                    pnlPrzyciskiIdentyfikatory.Visible = false;
                    break;
                case "WPLATY":
                    dgTree._PozwolNaRozwijanieZwijanie = true;
                    dgTree.AllowEditing = false;
                    pnlPrzyciskiUczestnicy.Visible = false;
                    pnlPrzyciskiIdentyfikatory.Visible = false;
                    break;
            }



        }


        /// <summary>
        /// Shows or hides the bottom buttons and the items of the "Nowa zmiana" menu for the
        /// selected row. It runs on every row or column change and after loading.
        /// </summary>
        void UstawAktywnePrzyciski()
        {

            // With an event row selected, only editing and deleting are offered. New changes and
            // refusals are started from the person row.
            if (WybranyWierszZdarzenie != null)
            {
               lblInformacjaZdarzenie.Visible = false;
               dbtnNowaZmiana.Visible = false; 
               btnEdycjaDanych.Visible = true;
               btnRezygnacjaOdmowa.Visible = false;
               btnUsun.Visible = true;
            }
            else
            {
                var danePracownika = WybranyWierszOsoba;
                
                if (danePracownika != null )
                {

                    // The status is derived from the last event and its reported flag. It chooses
                    // the menu items, the caption of the refusal/resignation button and whether
                    // that button is enabled.
                    StatusPPKEnum status = cntrl.DajStatusWgZdarzenia(danePracownika.Zdarzenie, danePracownika.Zgloszono);

                    // A reported person can get a new change. An unreported one already has a
                    // pending change, which can only be edited or deleted; the label names the
                    // pending event type.
                    if (danePracownika.Zgloszono)
                    {
                        lblInformacjaZdarzenie.Visible = false;
                        dbtnNowaZmiana.Visible = true;
                        btnEdycjaDanych.Visible = false;
                        btnRezygnacjaOdmowa.Visible = true;
                        btnUsun.Visible = true;
                    }
                    else
                    {
                        lblInformacjaZdarzenie.Text = "Zmiana typu: " + danePracownika.Zdarzenie + " jest wprowadzona i oczekuje na zgłoszenie do PPK";
                        lblInformacjaZdarzenie.Visible = true;
                        dbtnNowaZmiana.Visible = false;
                        btnEdycjaDanych.Visible = true;
                        if (status == StatusPPKEnum.OczekujeNaRejestracje)
                        { btnRezygnacjaOdmowa.Visible = true; }
                        else 
                        { btnRezygnacjaOdmowa.Visible = false; }

                        btnUsun.Visible = true;
                    }

                    // The status picks which follow-up events are offered. Aktywny allows
                    // declaration and contact changes, Odmowa allows joining, Rezygnacja allows
                    // resuming payments, and any other status offers none.
                    if (status == StatusPPKEnum.Aktywny)
                    {
                        cmnuZmianaDeklaracji.Visible = true;
                        cmnuZmianaDanychKontaktowych.Visible = true;
                        cmnuPrzystapienieDoPPK.Visible = false;
                        cmnuWznowienieWplat.Visible = false;
                    }
                    else
                    {
                        cmnuZmianaDeklaracji.Visible = false;
                        cmnuZmianaDanychKontaktowych.Visible = false;
                        if (status == StatusPPKEnum.Odmowa)
                        {
                            cmnuPrzystapienieDoPPK.Visible = true;
                            cmnuWznowienieWplat.Visible = false;
                        }
                        else if (status == StatusPPKEnum.Rezygnacja)
                        {
                            cmnuPrzystapienieDoPPK.Visible = false;
                            cmnuWznowienieWplat.Visible = true;
                        }
                        else
                        {
                            cmnuPrzystapienieDoPPK.Visible = false;
                            cmnuWznowienieWplat.Visible = false;
                        }
                    }


                    // One button serves two actions. While the person waits for registration it
                    // records a refusal; otherwise it records a resignation.
                    // `btnRezygnacjaOdmowa_Click` makes the same split on the same status.
                    if (status == StatusPPKEnum.OczekujeNaRejestracje)
                    {
                        btnRezygnacjaOdmowa.Text = "Odmowa przystąpienia";
                    }
                    else
                    {
                        btnRezygnacjaOdmowa.Text = "Rezygnacja z PPK";
                    }

                    // The button is enabled only for the two states it can act on. For example, a
                    // person with status Rezygnacja sees "Rezygnacja z PPK" greyed out.
                    if (status != StatusPPKEnum.Aktywny && status != StatusPPKEnum.OczekujeNaRejestracje)
                    {
                        btnRezygnacjaOdmowa.Enabled = false;
                    }
                    else
                    {
                        btnRezygnacjaOdmowa.Enabled = true;
                    }

                }
                else
                {
                    // With nothing usable selected (a header, a node, or an empty grid), all row
                    // actions are hidden.
                    lblInformacjaZdarzenie.Visible = false;
                    btnRezygnacjaOdmowa.Visible = false;
                    btnEdycjaDanych.Visible = false;
                    dbtnNowaZmiana.Visible = false;
                    btnUsun.Visible = false;
                }

            }
        }


        /// <summary>
        /// Guard used before any new event is added for a person. It returns false after showing a
        /// message when no row is selected, or when the person already has an unreported entry.
        /// This keeps at most one pending change per person.
        /// </summary>
        bool SprawdzCzyMozliwaNowaZmiana(DSPPK.KPKOP_PPK_OSOBYRow wiersz)
        {
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return false;
            }
            else
            {
                if ( wiersz.Zgloszono == false)
                {
                    OknaDialogowe.AsteriskSzablon("Pracownik ma już zapisaną zmianę, która oczekuje na zgłoszenie do PPK. Proszę zmienić wpis lub zgłosić zmianę aby dopisać kolejną.", "Nie można zmienic wpisu", this);
                    return false;
                }
            }
           return true;
        }

        /// <summary>
        /// Asks for confirmation before a delete and returns false when the user declines or
        /// nothing is selected.
        /// </summary>
        bool SprawdzCzyMozliweUsuniecie(KPKOP_PPK dane)
        {
            if (dane == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return false;
            }

            // A reported entry gets a warning whose default button is No, so pressing Enter keeps
            // it. Reported refusals (`ODMOWA`) are exempt and get the plain question whose default
            // is Yes, as unreported entries do.
            if (dane.zgloszono.Value == true && dane.zdarzenie != StylOdmowa) // usuwanie wprowadzonej odmowy powinno być mo żliwe 
            {
                var odp = MessageBox.Show(this, "UWAGA: ten wpis został już przekazany do PPK i nie powinien być usuwany. Zamiast usunięcia powinno się zarejestrować nową zmianę lub rezygnacje z PPK." + Environment.NewLine + Environment.NewLine + "Czy mimo to nadal chcesz usunąć wpis?", "UWAGA: usuwasz zgłoszony wpis", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (odp == DialogResult.Cancel || odp == DialogResult.No)
                {
                    return false;
                }
            }
            else
            {
                var odp = MessageBox.Show(this, "Na pewno usunąć zaznaczony wpis?", "Usuwanie wpisu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (odp == DialogResult.Cancel || odp == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Chooses the column layout for the parent (person) rows by tab name. It is called from
        /// `PrzygotujFormeWybranaZakladka` and from `dgTree_SetupColumns`.
        /// </summary>
        void UstawKolumnyNaglowek(Infra.Formy.C1FlexDataTree grid)
        {
            switch (tabControl.SelectedTab.Name)
            {
                case "PRACOWNICY": UstawKolumnyNaglowekZakladkaUczestnicy(grid); break;
                case "IDENTYFIKATORY": UstawKolumnyNaglowekZakladkaIdentyfikatory(grid); break;
                case "SKLADKI": UstawKolumnyNaglowekZakladkaSkladki(grid); break;
                case "WPLATY": UstawKolumnyNaglowekZakladkaWplaty(grid); break;
            };
        }


        /// <summary>
        /// Person-row layout for the Uczestnicy tab. The relation column
        /// `KPKOP_PPK_OSOBY_KPKOP_PPK`, created in `dgTree_AfterDataRefresh`, makes each person
        /// expand into their events. All internal columns are hidden first.
        /// </summary>
        void UstawKolumnyNaglowekZakladkaUczestnicy(Infra.Formy.C1FlexDataTree grid)
        {
            grid.KolumnaRelacjiDoRozwijania = grid.Cols["KPKOP_PPK_OSOBY_KPKOP_PPK"];

            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.CzyIndywWplataColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataDodatProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.Data1NaliczeniaColumn.ColumnName].Visible = false;            
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.PrzyczynaWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.AktywnyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataZapisuKStaleColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.RachunekPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdEPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZgloszonoColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcOpisColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataCzasColumn.ColumnName].Visible = false;

            // Each shown column is moved to the next free position starting after the fixed
            // columns, so the order of the blocks below is the on-screen order. For example, with
            // one fixed column, "Nr ewid." goes to index 1, the name to 2, and the change date to
            // 3.
            var index = grid.Cols.Fixed;

            Column cNrEwid = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEwidColumn.ColumnName];
            cNrEwid.Move(index++);
            cNrEwid.Caption = "Nr ewid.";
            cNrEwid.Width = 40;
            // Each shown column is set visible again here because another tab's layout may have
            // hidden it. For example, the IDENTYFIKATORY layout hides Zdarzenie and Wiek.
            cNrEwid.Visible = true;
            cNrEwid.AllowEditing = false;

            Column cNazwiskoImie = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NazwiskoImieColumn.ColumnName];
            cNazwiskoImie.Move(index++);
            cNazwiskoImie.Caption = "Nazwisko i imiona";
            cNazwiskoImie.Width = 200;
            cNazwiskoImie.Visible = true;
            cNazwiskoImie.AllowEditing = false;

            
            Column cData = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataPrzystapieniaZmianyColumn.ColumnName];
            cData.Move(index++);
            cData.Caption = "Data zmiany";
            cData.Width = 90;
            cData.Visible = true;
            cData.AllowEditing = false;

            Column cZdarzenie = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZdarzenieColumn.ColumnName];
            cZdarzenie.Move(index++);
            cZdarzenie.Caption = "Zdarzenie";
            cZdarzenie.Width = 90;
            cZdarzenie.Visible = true;
            cZdarzenie.AllowEditing = false;

            Column cWiek = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.WiekColumn.ColumnName];
            cWiek.Move(index++);
            cWiek.Caption = "Wiek";
            cWiek.Width = 40;
            cWiek.Visible = true;
            cWiek.AllowEditing = false;

            Column cStatusPPKOpis = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.StatusPPKOpisColumn.ColumnName];
            cStatusPPKOpis.Move(index++);
            cStatusPPKOpis.Caption = "Status PPK";
            cStatusPPKOpis.Width = 120;
            cStatusPPKOpis.Visible = true;
            cStatusPPKOpis.AllowEditing = false;

            Column cDataWystapienia = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataWystapieniaColumn.ColumnName];
            cDataWystapienia.Move(index++);
            cDataWystapienia.Caption = "Data wystąpienia";
            cDataWystapienia.Width = 90;
            cDataWystapienia.Visible = true;
            cDataWystapienia.AllowEditing = false;

            Column cDataAutoWznowienia = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataAutoWznowieniaColumn.ColumnName];
            cDataAutoWznowienia.Move(index++);
            cDataAutoWznowienia.Caption = "Data autowznowienia";
            cDataAutoWznowienia.Width = 90;
            cDataAutoWznowienia.Visible = true;
            cDataAutoWznowienia.AllowEditing = false;

            Column cKontaktTelefon = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktTelefonColumn.ColumnName];
            cKontaktTelefon.Move(index++);
            cKontaktTelefon.Caption = "Telefon";
            cKontaktTelefon.Width = 90;
            cKontaktTelefon.Visible = true;
            cKontaktTelefon.AllowEditing = false;

            Column cKontaktEMail = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktEMailColumn.ColumnName];
            cKontaktEMail.Move(index++);
            cKontaktEMail.Caption = "E-Mail";
            cKontaktEMail.Width = 160;
            cKontaktEMail.Visible = true;
            cKontaktEMail.AllowEditing = false;
        }


                /// <summary>
                /// Person-row layout for the identifier tab. Everything except number, name, EPPK
                /// identifier and PPK account is hidden. Only those last two columns are editable,
                /// and `dgTree_AfterEdit` saves them.
                /// </summary>
                void UstawKolumnyNaglowekZakladkaIdentyfikatory(Infra.Formy.C1FlexDataTree grid)
        {
            grid.KolumnaRelacjiDoRozwijania = grid.Cols["KPKOP_PPK_OSOBY_KPKOP_PPK"];

            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.CzyIndywWplataColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataDodatProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.Data1NaliczeniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.PrzyczynaWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.AktywnyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataZapisuKStaleColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZgloszonoColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcOpisColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataCzasColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataPrzystapieniaZmianyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZdarzenieColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.WiekColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.StatusPPKOpisColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataAutoWznowieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktTelefonColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktEMailColumn.ColumnName].Visible = false;

            var index = grid.Cols.Fixed;

            Column cNrEwid = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEwidColumn.ColumnName];
            cNrEwid.Move(index++);
            cNrEwid.Caption = "Nr ewid.";
            cNrEwid.Width = 40;
            cNrEwid.Visible = true;
            cNrEwid.AllowEditing = false;

            Column cNazwiskoImie = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NazwiskoImieColumn.ColumnName];
            cNazwiskoImie.Move(index++);
            cNazwiskoImie.Caption = "Nazwisko i imiona";
            cNazwiskoImie.Width = 200;
            cNazwiskoImie.Visible = true;
            cNazwiskoImie.AllowEditing = false;

            Column cIdEPPK = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdEPPKColumn.ColumnName];
            cIdEPPK.Move(index++);
            cIdEPPK.Caption = "Identyfikator EPPK";
            cIdEPPK.Width = 150;
            cIdEPPK.Visible = true;
            // Editable only while the grid itself allows editing, which
            // `PrzygotujFormeWybranaZakladka` turns on for this tab alone.
            cIdEPPK.AllowEditing = true;

            Column cRachunekPPK = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.RachunekPPKColumn.ColumnName];
            cRachunekPPK.Move(index++);
            cRachunekPPK.Caption = "Rachunek PPK";
            cRachunekPPK.Width = 200;
            cRachunekPPK.Visible = true;
            cRachunekPPK.AllowEditing = true;
        }


        /// <summary>
        /// Person-row layout for the contributions tab. It shows the status, the first-calculation
        /// date and the individual and employer contribution percentages, and hides the contact,
        /// identifier and date-of-event columns.
        /// </summary>
        void UstawKolumnyNaglowekZakladkaSkladki(Infra.Formy.C1FlexDataTree grid)
        {
            grid.KolumnaRelacjiDoRozwijania = grid.Cols["KPKOP_PPK_OSOBY_KPKOP_PPK"];

            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.CzyIndywWplataColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataDodatProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.PrzyczynaWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.AktywnyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataZapisuKStaleColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZgloszonoColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcOpisColumn.ColumnName].Visible = false;            
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataCzasColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataPrzystapieniaZmianyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZdarzenieColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.WiekColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataAutoWznowieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktTelefonColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktEMailColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdEPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.RachunekPPKColumn.ColumnName].Visible = false;

            var index = grid.Cols.Fixed;

            Column cNrEwid = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEwidColumn.ColumnName];
            cNrEwid.Move(index++);
            cNrEwid.Caption = "Nr ewid.";
            cNrEwid.Width = 40;
            cNrEwid.Visible = true;
            cNrEwid.AllowEditing = false;

            Column cNazwiskoImie = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NazwiskoImieColumn.ColumnName];
            cNazwiskoImie.Move(index++);
            cNazwiskoImie.Caption = "Nazwisko i imiona";
            cNazwiskoImie.Width = 200;
            cNazwiskoImie.Visible = true;
            cNazwiskoImie.AllowEditing = false;

            Column cStatusPPZOpis = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.StatusPPKOpisColumn.ColumnName];
            cStatusPPZOpis.Move(index++);
            cStatusPPZOpis.Caption = "Status PPK";
            cStatusPPZOpis.Width = 120;
            cStatusPPZOpis.Visible = true;
            cStatusPPZOpis.AllowEditing = false;

            Column cData1Naliczenia = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.Data1NaliczeniaColumn.ColumnName];
            cData1Naliczenia.Move(index++);
            cData1Naliczenia.Caption = "Data 1-go nalcizenia";
            cData1Naliczenia.Width = 90;
            cData1Naliczenia.Visible = true;
            cData1Naliczenia.AllowEditing = false;

            Column cCzyIndywWplata = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.CzyIndywWplataColumn.ColumnName];
            cCzyIndywWplata.Move(index++);
            cCzyIndywWplata.Caption = "Indyw. wpłata";
            cCzyIndywWplata.Width = 80;
            cCzyIndywWplata.Visible = true;
            cCzyIndywWplata.AllowEditing = false;

            Column cIndywWplataProcent = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataProcentColumn.ColumnName];
            cIndywWplataProcent.Move(index++);
            cIndywWplataProcent.Caption = "% indyw. wpł. podst";
            cIndywWplataProcent.Width = 100;
            cIndywWplataProcent.Visible = true;
            cIndywWplataProcent.AllowEditing = false;

            Column cIndywWplataDodatProcent = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataDodatProcentColumn.ColumnName];
            cIndywWplataDodatProcent.Move(index++);
            cIndywWplataDodatProcent.Caption = "% wpł. dodat.";
            cIndywWplataDodatProcent.Width = 100;
            cIndywWplataDodatProcent.Visible = true;
            cIndywWplataDodatProcent.AllowEditing = false;
            
            Column cFirmaDodProcent = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcentColumn.ColumnName];
            cFirmaDodProcent.Move(index++);
            cFirmaDodProcent.Caption = "% wpł. dodat. firmy";
            cFirmaDodProcent.Width = 100;
            cFirmaDodProcent.Visible = true;
            cFirmaDodProcent.AllowEditing = false;

            Column cFirmaDodProcOpis = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcOpisColumn.ColumnName];
            cFirmaDodProcOpis.Move(index++);
            cFirmaDodProcOpis.Caption = "Opis wpłaty dodatkowej firmy";
            cFirmaDodProcOpis.Width = 200;
            cFirmaDodProcOpis.Visible = true;
            cFirmaDodProcOpis.AllowEditing = false;

            

        }

        /// <summary>
        /// Person-row layout for the payments tab. The expandable relation is
        /// `KPKOP_PPK_OSOBY_PPKWplaty`, so a person opens into payment rows instead of events, and
        /// only number, name and status stay visible.
        /// </summary>
        void UstawKolumnyNaglowekZakladkaWplaty(Infra.Formy.C1FlexDataTree grid)
        {
            grid.KolumnaRelacjiDoRozwijania = grid.Cols["KPKOP_PPK_OSOBY_PPKWplaty"];

            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.CzyIndywWplataColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataDodatProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.PrzyczynaWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.AktywnyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataZapisuKStaleColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZgloszonoColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcOpisColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataCzasColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataPrzystapieniaZmianyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.ZdarzenieColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.WiekColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.DataAutoWznowieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktTelefonColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.KontaktEMailColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IdEPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.RachunekPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.Data1NaliczeniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.CzyIndywWplataColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.IndywWplataDodatProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK_OSOBY.FirmaDodProcOpisColumn.ColumnName].Visible = false;

            // Same positioning scheme as the other tabs: the three shown columns take the first
            // three places after the fixed columns.
            var index = grid.Cols.Fixed;

            Column cNrEwid = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NrEwidColumn.ColumnName];
            cNrEwid.Move(index++);
            cNrEwid.Caption = "Nr ewid.";
            cNrEwid.Width = 40;
            cNrEwid.Visible = true;
            cNrEwid.AllowEditing = false;

            Column cNazwiskoImie = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.NazwiskoImieColumn.ColumnName];
            cNazwiskoImie.Move(index++);
            cNazwiskoImie.Caption = "Nazwisko i imiona";
            cNazwiskoImie.Width = 200;
            cNazwiskoImie.Visible = true;
            cNazwiskoImie.AllowEditing = false;

            Column cStatusPPZOpis = grid.Cols[dsPPK.KPKOP_PPK_OSOBY.StatusPPKOpisColumn.ColumnName];
            cStatusPPZOpis.Move(index++);
            cStatusPPZOpis.Caption = "Status PPK";
            cStatusPPZOpis.Width = 120;
            cStatusPPZOpis.Visible = true;
            cStatusPPZOpis.AllowEditing = false;
        }



        /// <summary>
        /// Lays out and sorts the child rows shown when a person is expanded. `dgTree_SetupColumns`
        /// calls it for any table other than the person table. Events are sorted newest first by
        /// change date, then by the hidden `ExprNotZgloszono` column. Payments are sorted by year,
        /// then by file transfer date.
        /// </summary>
        void UstawKolumnyPozycje(Infra.Formy.C1FlexDataTree grid)
        {
            switch (tabControl.SelectedTab.Name)
            {
                case "PRACOWNICY":
                    UstawKolumnyPozycjeZakladkaUczestnicy(grid);
                    grid.Sort(SortFlags.Descending, grid.Cols[dsPPK.KPKOP_PPK.DataPrzystapieniaZmianyColumn.ColumnName].Index, grid.Cols[dsPPK.KPKOP_PPK.ExprNotZgloszonoColumn.ColumnName].Index);
                    break;
                // Expanding is disabled on this tab, so only the sort is applied and the column
                // layout is left as it is.
                case "IDENTYFIKATORY":
                    grid.Sort(SortFlags.Descending, grid.Cols[dsPPK.KPKOP_PPK.DataPrzystapieniaZmianyColumn.ColumnName].Index, grid.Cols[dsPPK.KPKOP_PPK.ExprNotZgloszonoColumn.ColumnName].Index);
                    break;
                case "SKLADKI":
                    UstawKolumnyPozycjeZakladkaSkladki(grid);
                    grid.Sort(SortFlags.Descending, grid.Cols[dsPPK.KPKOP_PPK.DataPrzystapieniaZmianyColumn.ColumnName].Index, grid.Cols[dsPPK.KPKOP_PPK.ExprNotZgloszonoColumn.ColumnName].Index);
                    break;
                case "WPLATY":
                    UstawKolumnyPozycjeZakladkaWplaty(grid);
                    grid.Sort(SortFlags.Descending, grid.Cols[dsPPK.PPKWplaty.RokColumn.ColumnName].Index, grid.Cols[dsPPK.PPKWplaty.DataPrzekazaniaPlikuColumn.ColumnName].Index);
                    break;
            };
            
        }

        /// <summary>
        /// Event-row layout for the Uczestnicy tab. Person-level fields repeated in each event
        /// (number, name, export data, contribution settings) are hidden, and the event's own
        /// dates, type, reported flag and contact data are shown.
        /// </summary>
        void UstawKolumnyPozycjeZakladkaUczestnicy(Infra.Formy.C1FlexDataTree grid)
        {
            //Ukrywamy problematyczne lub niepotrzebne kolumny
            grid.Cols[dsPPK.KPKOP_PPK.NrEwidColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.IdPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.NazwiskoImieColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.NrEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.CzyIndywWplataColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.IndywWplataProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.IndywWplataDodatProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.Data1NaliczeniaColumn.ColumnName].Visible = false;            
            grid.Cols[dsPPK.KPKOP_PPK.AktywnyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataZapisuKStaleColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.RachunekPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.IdEPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.FirmaDodProcentColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.FirmaDodProcOpisColumn.ColumnName].Visible = false;            
            grid.Cols[dsPPK.KPKOP_PPK.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataCzasColumn.ColumnName].Visible = false;

            var index = grid.Cols.Fixed;

            Column cData = grid.Cols[dsPPK.KPKOP_PPK.DataPrzystapieniaZmianyColumn.ColumnName];
            cData.Move(index++);
            cData.Caption = "Data zmiany";
            cData.Width = 90;

            // Kept in the layout only as the second sort key in `UstawKolumnyPozycje`. Zero width
            // and Visible false keep it off screen.
            Column cExprOczekuje = grid.Cols[dsPPK.KPKOP_PPK.ExprNotZgloszonoColumn.ColumnName];
            cExprOczekuje.Move(index++);
            cExprOczekuje.Caption = "Oczekuje";
            cExprOczekuje.Width = 0;
            cExprOczekuje.Visible = false;

            Column cWiek = grid.Cols[dsPPK.KPKOP_PPK.WiekColumn.ColumnName];
            cWiek.Move(index++);
            cWiek.Caption = "Wiek";
            cWiek.Width = 40;

            Column cZdarzenie = grid.Cols[dsPPK.KPKOP_PPK.ZdarzenieColumn.ColumnName];
            cZdarzenie.Move(index++);
            cZdarzenie.Caption = "Zdarzenie";
            cZdarzenie.Width = 80;

            Column cZgloszono = grid.Cols[dsPPK.KPKOP_PPK.ZgloszonoColumn.ColumnName];
            cZgloszono.Move(index++);
            cZgloszono.Caption = "Zgłoszono";
            cZgloszono.Width = 40;

            Column cDataWystapienia = grid.Cols[dsPPK.KPKOP_PPK.DataWystapieniaColumn.ColumnName];
            cDataWystapienia.Move(index++);
            cDataWystapienia.Caption = "Data wystąpienia";
            cDataWystapienia.Width = 90;

            Column cDataAutoWznowienia = grid.Cols[dsPPK.KPKOP_PPK.DataAutoWznowieniaColumn.ColumnName];
            cDataAutoWznowienia.Move(index++);
            cDataAutoWznowienia.Caption = "Data autowznowienia";
            cDataAutoWznowienia.Width = 90;

            Column cPrzyczynaWystapienia = grid.Cols[dsPPK.KPKOP_PPK.PrzyczynaWystapieniaColumn.ColumnName];
            cPrzyczynaWystapienia.Move(index++);
            cPrzyczynaWystapienia.Caption = "Przyczyna wystąpienia";
            cPrzyczynaWystapienia.Width = 100;

            Column cKontaktTelefon = grid.Cols[dsPPK.KPKOP_PPK.KontaktTelefonColumn.ColumnName];
            cKontaktTelefon.Move(index++);
            cKontaktTelefon.Caption = "Telefon";
            cKontaktTelefon.Width = 90;

            Column cKontaktEMail = grid.Cols[dsPPK.KPKOP_PPK.KontaktEMailColumn.ColumnName];
            cKontaktEMail.Move(index++);
            cKontaktEMail.Caption = "E-Mail";
            cKontaktEMail.Width = 160;
        }


        /// <summary>
        /// Event-row layout for the contributions tab. Contact and exit columns are hidden, and
        /// each event shows its first-calculation date and contribution percentages, so the history
        /// of rate changes is visible.
        /// </summary>
        void UstawKolumnyPozycjeZakladkaSkladki(Infra.Formy.C1FlexDataTree grid)
        {
            //Ukrywamy problematyczne lub niepotrzebne kolumny
            grid.Cols[dsPPK.KPKOP_PPK.NrEwidColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.IdPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.NazwiskoImieColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.NrEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataEksportuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.AktywnyColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataZapisuKStaleColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.RachunekPPKColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.IdEPPKColumn.ColumnName].Visible = false;            
            grid.Cols[dsPPK.KPKOP_PPK.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataCzasColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.DataAutoWznowieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.PrzyczynaWystapieniaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.KontaktTelefonColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.KPKOP_PPK.KontaktEMailColumn.ColumnName].Visible = false;

            var index = grid.Cols.Fixed;

            Column cData = grid.Cols[dsPPK.KPKOP_PPK.DataPrzystapieniaZmianyColumn.ColumnName];
            cData.Move(index++);
            cData.Caption = "Data zmiany";
            cData.Width = 90;

            Column cExprOczekuje = grid.Cols[dsPPK.KPKOP_PPK.ExprNotZgloszonoColumn.ColumnName];
            cExprOczekuje.Move(index++);
            cExprOczekuje.Caption = "Oczekuje";
            cExprOczekuje.Width = 0;
            cExprOczekuje.Visible = false;

            Column cWiek = grid.Cols[dsPPK.KPKOP_PPK.WiekColumn.ColumnName];
            cWiek.Move(index++);
            cWiek.Caption = "Wiek";
            cWiek.Width = 40;

            Column cZdarzenie = grid.Cols[dsPPK.KPKOP_PPK.ZdarzenieColumn.ColumnName];
            cZdarzenie.Move(index++);
            cZdarzenie.Caption = "Zdarzenie";
            cZdarzenie.Width = 80;

            Column cZgloszono = grid.Cols[dsPPK.KPKOP_PPK.ZgloszonoColumn.ColumnName];
            cZgloszono.Move(index++);
            cZgloszono.Caption = "Zgłoszono";
            cZgloszono.Width = 40;

            Column cData1Naliczenia = grid.Cols[dsPPK.KPKOP_PPK.Data1NaliczeniaColumn.ColumnName];
            cData1Naliczenia.Move(index++);
            cData1Naliczenia.Caption = "Data 1-go naliczenia";
            cData1Naliczenia.Width = 90;

            Column cCzyIndywWplata = grid.Cols[dsPPK.KPKOP_PPK.CzyIndywWplataColumn.ColumnName];
            cCzyIndywWplata.Move(index++);
            cCzyIndywWplata.Caption = "Indyw. wpłata";
            cCzyIndywWplata.Width = 80;

            Column cIndywWplataProcent = grid.Cols[dsPPK.KPKOP_PPK.IndywWplataProcentColumn.ColumnName];
            cIndywWplataProcent.Move(index++);
            cIndywWplataProcent.Caption = "% indyw. wpł. podst";
            cIndywWplataProcent.Width = 100;

            Column cIndywWplataDodatProcent = grid.Cols[dsPPK.KPKOP_PPK.IndywWplataDodatProcentColumn.ColumnName];
            cIndywWplataDodatProcent.Move(index++);
            cIndywWplataDodatProcent.Caption = "% wpł. dodat.";
            cIndywWplataDodatProcent.Width = 100;

            Column cFirmaDodProcent = grid.Cols[dsPPK.KPKOP_PPK.FirmaDodProcentColumn.ColumnName];
            cFirmaDodProcent.Move(index++);
            cFirmaDodProcent.Caption = "% wpł. dodat. firmy";
            cFirmaDodProcent.Width = 100;            
            
            Column cFirmaDodProcOpis = grid.Cols[dsPPK.KPKOP_PPK.FirmaDodProcOpisColumn.ColumnName];
            cFirmaDodProcOpis.Move(index++);
            cFirmaDodProcOpis.Caption = "Opis wpłaty dodatkowej firmy";
            cFirmaDodProcOpis.Width = 200;
        }

        /// <summary>
        /// Payment-row layout for the WPLATY tab. It shows the period, the payroll register, the
        /// payment kind, the transfer date and four amounts.
        /// </summary>
        void UstawKolumnyPozycjeZakladkaWplaty(Infra.Formy.C1FlexDataTree grid)
        {
            //Ukrywamy problematyczne lub niepotrzebne kolumny
            grid.Cols[dsPPK.PPKWplaty.NrEwidColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.PPKWplaty.IdPPKColumn.ColumnName].Visible = false;            
            grid.Cols[dsPPK.PPKWplaty.PodstawaSkladekColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.PPKWplaty.PodstSkladkaObnizonaColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.PPKWplaty.DataObliczeniaPodatkuColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.PPKWplaty.OperColumn.ColumnName].Visible = false;
            grid.Cols[dsPPK.PPKWplaty.DataCzasColumn.ColumnName].Visible = false;

            var index = grid.Cols.Fixed;

            Column cRok = grid.Cols[dsPPK.PPKWplaty.RokColumn.ColumnName];
            cRok.Move(index++);
            cRok.Caption = "Rok";
            cRok.Width = 90;

            Column cmies = grid.Cols[dsPPK.PPKWplaty.miesColumn.ColumnName];
            cmies.Move(index++);
            cmies.Caption = "Miesiąc";
            cmies.Width = 90;

            Column cRejestr = grid.Cols[dsPPK.PPKWplaty.RejestrLPColumn.ColumnName];
            cRejestr.Move(index++);
            cRejestr.Caption = "Rejestr";
            cRejestr.Width = 90;

            Column cRodzajWplaty = grid.Cols[dsPPK.PPKWplaty.RodzajWplatyColumn.ColumnName];
            cRodzajWplaty.Move(index++);
            cRodzajWplaty.Caption = "Rodzaj wpłaty";
            cRodzajWplaty.Width = 90;

            Column cDataPrzekazania = grid.Cols[dsPPK.PPKWplaty.DataPrzekazaniaPlikuColumn.ColumnName];
            cDataPrzekazania.Move(index++);
            cDataPrzekazania.Caption = "Data przekazania";
            cDataPrzekazania.Width = 90;

            Column cSkladkaPodZak = grid.Cols[dsPPK.PPKWplaty.SkladkaPodZakColumn.ColumnName];
            cSkladkaPodZak.Move(index++);
            cSkladkaPodZak.Caption = "Podstawowa zakład";
            // Format "N2" shows amounts with two decimals and group separators, for example 1234.5
            // shows as 1,234.50 under an English culture.
            cSkladkaPodZak.Format = "N2";
            cSkladkaPodZak.Width = 90;

            Column cSkladkaDodZak = grid.Cols[dsPPK.PPKWplaty.SkladkaDodZakColumn.ColumnName];
            cSkladkaDodZak.Move(index++);
            cSkladkaDodZak.Caption = "Dodatkowa zakład";
            cSkladkaDodZak.Format = "N2";
            cSkladkaDodZak.Width = 90;

            Column cSkladkaPodUcz = grid.Cols[dsPPK.PPKWplaty.SkladkaPodUczColumn.ColumnName];
            cSkladkaPodUcz.Move(index++);
            cSkladkaPodUcz.Caption = "Podstawowa uczestnik";
            cSkladkaPodUcz.Format = "N2";
            cSkladkaPodUcz.Width = 90;

            Column cSkladkaDodUcz = grid.Cols[dsPPK.PPKWplaty.SkladkaDodUczColumn.ColumnName];
            cSkladkaDodUcz.Move(index++);
            cSkladkaDodUcz.Caption = "Dodatkowa uczestnik";
            cSkladkaDodUcz.Format = "N2";
            cSkladkaDodUcz.Width = 90;
            

        }








        /// <summary>
        /// Load order matters. The programme list is loaded before the default id is set in the
        /// combo box. The person table is sorted by name, then the data is loaded, the first tab
        /// chosen and the buttons set. `formaZaladowana` is set last so the change handlers skip
        /// the selection made here.
        /// </summary>
        private void FrmUczestnicyPPK_Load(object sender, EventArgs e)
        {
            try
            {
                OdswiezPodmiotyPPK();

                // When the controller returns no default programme, the combo box keeps whatever
                // item binding put first.
                String ppk = cntrl.DajDomyslneIdPPK();
                if (ppk != null)
                {
                    cbxXFirmaCechyPPK.SelectedValue = ppk;
                }

                dgTree.Sort(SortFlags.Ascending, dgTree.Cols[dsPPK.KPKOP_PPK_OSOBY.NazwiskoImieColumn.ColumnName].Index);

                OdswiezDane();
                                
                tabControl.SelectedTab = PRACOWNICY;
                
                PrzygotujFormeWybranaZakladka();
                UstawAktywnePrzyciski();
                
                formaZaladowana = true;
            }
            catch (Exception exc)
            {
                // Any load error is reported through the load-specific dialog, and
                // `formaZaladowana` then stays false, so later combo and tab changes do nothing.
                OknaDialogowe.ErrorWLoad(exc);
            }
        }



        /// <summary>
        /// Runs after the window appears, so the messages show over it. With no programmes it asks
        /// for one through the controller's dictionary and reloads. With no people it offers to run
        /// the first-time collective add.
        /// </summary>
        private void FrmUczestnicyPPK_Shown(object sender, EventArgs e)
        {
            if (dsPPK.XFirmaCechyPPK.Count == 0)
            {
                String wit = "Witaj w module PPK\r\n\r\nOkno uczestników PPK to główne okno do obsługi zgłoszeń, zmian i rezygnacji pracowników z PPK.\r\nPrzed rozpoczęciem pracy należy dodać informacje o umowie z instytucją finansową PPK.";
                MessageBox.Show(this, wit, "Rozpoczęcie pracy z modułem PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    cntrl.PokazSlownik();
                    OdswiezPodmiotyPPK();
                    OdswiezDane();
                }
                catch (Exception exc)
                {
                    OknaDialogowe.ErrorSzablon(this, exc);
                }
 
            }


            // Checked after the first block, so a programme just added through the dictionary can
            // already lead to this offer.
            if (dsPPK.KPKOP_PPK_OSOBY.Count == 0)
            {

                String witDruga = "Witaj module PPK\r\n\r\nMożemy za Ciebie wyszukać i dodać do listy wszystkich pracowników uprawnionych do przystąpienia do PPK.\r\nDla każdej osoby dodanej do listy będzie można określić między innymi:\r\n    - procent wpłaty podstawowej i dodatkowej pracownika\r\n    - procent wpłaty dodatkowej pracodawcy\r\n    - dane kontaktowe dla PPK\r\n    - zarejestrować odmowę lub rezygnację z przystąpienia do PPK\r\n\r\nCzy dopisać osoby do listy?";
                if (MessageBox.Show(this, witDruga, "Rozpoczęcie pracy z modułem PPK", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {                    
                    // Runs the same handler as the menu item. If there is still no programme, that
                    // handler only shows its "add an institution" message.
                    mnuDopiszZbiorowoWstapieniePPK.PerformClick(); 
                }              
            }


        }


        /// <summary>
        /// Choosing another programme reloads its people and reapplies the current tab's layout. It
        /// is ignored during loading, when the Load handler does the same steps itself.
        /// </summary>
        private void cbxXFirmaCechyPPK_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (! formaZaladowana)
                return;

            OdswiezDane();
            PrzygotujFormeWybranaZakladka();
        }


        /// <summary>
        /// After a full rebind (Reset) of the grid, each child relation of the person table gets a
        /// grid column named after the relation and typed `IBindingList`. The
        /// `KolumnaRelacjiDoRozwijania` settings look these columns up by name to expand a person
        /// into events or payments.
        /// </summary>
        private void dgTree_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
           
            if (e.ListChangedType == ListChangedType.Reset && sender == dgTree)
            {
                foreach (DataRelation relation in dsPPK.KPKOP_PPK_OSOBY.ChildRelations)
                {
                    // A column that exists but has no type is given the type, so a layout that
                    // looks it up by name still finds a list column.
                    if (dgTree.Cols.Contains(relation.RelationName) == false)
                    {
                        Column colRelationSet = dgTree.Cols.Add();
                        colRelationSet.Name = relation.RelationName;
                        colRelationSet.DataType = typeof(IBindingList);
                    }
                    else
                    {
                        Column colRelationSet = dgTree.Cols[relation.RelationName];
                        if (colRelationSet.DataType == null)
                            colRelationSet.DataType = typeof(IBindingList);
                    }
                }
            }
        }


        /// <summary>
        /// Called whenever the grid builds columns for a data source, for the person list and for
        /// each expanded child list. The table name chooses between the person layout and the child
        /// layout.
        /// </summary>
        private void dgTree_SetupColumns(object sender, EventArgs e)
        {
            Infra.Formy.C1FlexDataTree grid = sender as Infra.Formy.C1FlexDataTree;
            if (grid.DataSource != null)
            {
                // A `BindingSource` or `DataView` supplies an `ITypedList`; a bare `DataTable` is
                // read by its name instead.
                ITypedList itl = grid.DataSource as ITypedList;
                DataTable dt = null;
                if (itl == null)
                {
                    dt = grid.DataSource as DataTable;
                }

                String tableName = "";
                if (itl == null)
                {
                    tableName = dt.TableName;
                }
                else
                {
                    tableName = itl.GetListName(null);
                    // Mono's BindingSource names its list by the item type (DataRowView), not by the table.
                    if (itl == bdsKOPPPK) tableName = bdsKOPPPK.DataMember;
                }

                // Only the person table gets the header layout. Event and payment child lists go
                // to `UstawKolumnyPozycje`, which picks a layout by tab.
                if (tableName == dsPPK.KPKOP_PPK_OSOBY.TableName)
                {
                    UstawKolumnyNaglowek(grid);
                }
                else
                {
                    UstawKolumnyPozycje(grid);
                }
            }
        }

       


        private void bdsKOPPPK_CurrentChanged(object sender, EventArgs e)
        {
           

        }




        /// <summary>
        /// A tab switch only reapplies layout and panels, without reloading data. It is ignored
        /// until loading has finished.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!formaZaladowana)
                return;

            PrzygotujFormeWybranaZakladka();
        }


        private void dgMain_LeaveEdit(object sender, RowColEventArgs e)
        {
        }




        #region zdarzenia przycisków centralnego panelu


        /// <summary>
        /// Adds one participant. It loads people eligible on today's date, lets the user pick
        /// exactly one, opens a registration dialog for that person, then saves, reloads and moves
        /// the cursor to the new entry.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
                if (ppk == null)
                {
                    MessageBox.Show(this, "Proszę dopisać instytucję PPK aby dodać uczestników", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
 
                // A separate DataSet holds the eligible list, so the candidate rows never appear
                // in the grid's `dsPPK`.
                DSPPK dane = new DSPPK(); 
                DateTime dataNaDzien = DateTime.Today;

                //wyciągam wszystkich pracowników spełniających warunki
                cntrl.DajPracownikowDoPPK(ppk.idPPK, dataNaDzien, dane);

                string opisListy = "Lista osób uprawnionych do PPK na dzień " + dataNaDzien.ToShortDateString();
                string opisTresci = "Poniższa lista przedstawia osoby, które są uprawnione do dołączenia do PPK na dzień " + dataNaDzien.ToShortDateString() + ", to znaczy:\r\n " +
                    "- mają conajmniej 3 miesiące stażu w ciągu ostatnich 12 miesięcy od dnia " + dataNaDzien.ToShortDateString() + "\r\n " +
                    "- mają mniej niż 70 lat na dzień " + dataNaDzien.ToShortDateString() + "\r\n " +
                    "- osoby, które ukończyły 55 lat na dzień " + dataNaDzien.ToShortDateString() + " mogą przystąpic do PPK tylko, jeżeli przedłożą deklaracje przystąpienia.";               

                using(FrmListaOsobDoAkcjiPPK frm = new FrmListaOsobDoAkcjiPPK(upr, cntrl))
                {
                    frm.DaneWprowadzoneTytul = opisListy; 
                    frm.DaneWprowadzoneOpis = opisTresci; 
                    frm.DaneWprowadzoneOsoby= dane.PracDoAkcjiZbiorczej;
                    // Single-choice mode. Only the first row with `CustWybor` set is used below.
                    frm.PojedynczyWybor = true;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        DSPPK.PracDoAkcjiZbiorczejRow row = frm.DaneWprowadzoneOsoby.FirstOrDefault(o => o.CustWybor);
                        if (row != null)
                        {
                            // The new registration is dated today. The trailing null is passed to
                            // the controller as it stands.
                            KPKOP_PPK wpis = cntrl.StworzKPKOP_PPKRejestracja(row.NrEwid, ppk.idPPK, DateTime.Today,null); 
                            // The final `true` opens the dialog for a new entry, and the result is
                            // added with `DopiszWpisPPK` instead of modifying an existing one.
                            using(FrmUczestnicyPPKRejestracja frmRej = new FrmUczestnicyPPKRejestracja(upr, cntrl, wpis, true))
                            {
                                if (frmRej.ShowDialog(this) == DialogResult.OK)
                                {
                                    cntrl.DopiszWpisPPK(frmRej.DaneWprowadzone);
                                    OdswiezDane();

                                    //ustawiamy na dodanym wierszu
                                    dgTree._UstawNaWierszu(dane.KPKOP_PPK.NrEwidColumn.ColumnName, frmRej.DaneWprowadzone.nrEwid.ToString(),
                                            dane.KPKOP_PPK.DataPrzystapieniaZmianyColumn.ColumnName, frmRej.DaneWprowadzone.dataPrzystapieniaZmiany.ToString(),
                                            dane.KPKOP_PPK.ZdarzenieColumn.ColumnName, frmRej.DaneWprowadzone.zdarzenie.ToString());
                                }
                            }
                        }
                    }
                }



            }
            
          
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }

        }

        /// <summary>
        /// First-time collective add after the company joins PPK. The first dialog collects the
        /// join date and the first-payment date. Eligibility is then checked on the programme's
        /// start date (`dataUruchomienia`, which must have a value), and every person checked in
        /// the list is added in one controller call.
        /// </summary>
        private void mnuDopiszZbiorowoWstapieniePPK_Click(object sender, EventArgs e)
        {
            try
            {
                XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
                if (ppk == null)
                {
                    MessageBox.Show(this, "Proszę dopisać instytucję PPK aby dodać uczestników", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                using (FrmUczestnicyPPKDopiszWstapienie frm = new FrmUczestnicyPPKDopiszWstapienie(upr, cntrl))
                {
                    frm.InstytucjaPPK = ppk;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        DSPPK dane = new DSPPK();
                        // Eligibility is checked on the programme start date, not today. For
                        // example, someone hired after that date does not appear, however long
                        // they have worked since.
                        DateTime dataNaDzien = ppk.dataUruchomienia.Value;               
                        
                        //żeby wyliczyć rzeczywisty staż musimy wyciągnąć osoby dopuszczone do PPK na dzień uruchomienia PPK
                        cntrl.DajPracownikowDoPPK(ppk.idPPK, dataNaDzien, dane);                        
                        
                        string opisListy = "Lista osób uprawnionych do PPK na dzień przystąpienia do PPK";
                        string opisTresci = "Poniższa lista przedstawia osoby, które są uprawnione do dołączenia do PPK na dzień uruchomienia programu PPK (" + (dataNaDzien.ToShortDateString()) + "), to znaczy:\r\n " +
                            "- mają conajmniej 3 miesiące stażu w ciągu ostatnich 12 miesięcy od dnia " + dataNaDzien.ToShortDateString() + "\r\n " +
                            "- mają mniej niż 70 lat na dzień " + dataNaDzien.ToShortDateString() + "\r\n " +
                            "- osoby, które ukończyły 55 lat na dzień " + dataNaDzien.ToShortDateString() + " mogą przystąpic do PPK tylko, jeżeli przedłożą deklaracje przystąpienia.";

                        //pokazujemy wersję z zaznaczeniem bo zwykle chcemy dopisać wszystkich i dato1wpłaty, szczegóły można zmienić później
                        //uwaga - celowo w tym przypadku używamy aby zaznaczali już z UW poprzedniego PPK. Wprowadzając nowego PPK nie chcemy aby ktoś został bo dobrowolnie dopisał się do innej firmy. 
                        //Możliwe sytuacje takie, że był wcześniej zatrudniony w firmie, w firmie włącza się dopiero 2023 PPK i teraz chcemy wprowadzić wszystkich z listy.
                        using (FrmListaOsobDoAkcjiPPK frmLista = new FrmListaOsobDoAkcjiPPK(upr, cntrl))
                        {
                            frmLista.DaneWprowadzoneTytul = opisListy;
                            frmLista.DaneWprowadzoneOpis = opisTresci;
                            frmLista.DaneWprowadzoneOsoby = dane.PracDoAkcjiZbiorczej;
                            if (frmLista.ShowDialog(this) == DialogResult.OK)
                            {
                                // Reads the `CustWybor` flags from the same table instance handed
                                // to the list form, so the ticks made in that form are what is
                                // collected here.
                                int[] nrEwidy = dane.PracDoAkcjiZbiorczej.Where(o => o.CustWybor == true).Select(o => o.NrEwid).ToArray();
                                cntrl.DopiszDoPPKPoPrzystapieniu(ppk.idPPK, nrEwidy, frm.DaneWprowadzoneDataPrzystapienia, frm.DaneWprowadzoneData1Wplaty, null);
                                OdswiezDane();
                            }
                        }

                    }
                }
            }


            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }

        }

        /// <summary>
        /// Edits the selected entry. A person row stands for their latest entry, and an event row
        /// for itself. The record is fetched by its four keys: number, programme, change date and
        /// event type.
        /// </summary>
        private void btnEdycjaDanych_Click(object sender, EventArgs e)
        {



            try
            {
                KPKOP_PPK danePPK = null;
                var danePracownika = WybranyWierszOsoba;

                if (danePracownika != null)
                {
                    danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                }
                else
                {
                    var daneZdarzenia = WybranyWierszZdarzenie;
                    if (daneZdarzenia != null)
                    {
                        danePPK = KPKOP_PPK.DajObiekt(daneZdarzenia.NrEwid, daneZdarzenia.IdPPK, daneZdarzenia.DataPrzystapieniaZmiany, daneZdarzenia.Zdarzenie);
                    }
                }

                if (danePPK == null)
                {
                    OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                    return;
                }
                // A reported entry needs explicit confirmation with No as default, the same as in
                // deletion.
                if (danePPK.zgloszono.Value == true)
                {
                    var odp = MessageBox.Show(this, "UWAGA: ten wpis został już przekazany do PPK i nie powinien być zmieniany. Zamiast zmiany wpisu powinno się zarejestrować nową zmianę lub rezygnacje z PPK." + Environment.NewLine + Environment.NewLine + "Czy mimo to nadal chcesz zmienić wpis?", "UWAGA: zmieniasz zgłoszony wpis", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (odp == DialogResult.Cancel || odp == DialogResult.No)
                    {
                        return;
                    }
                }

                // The event type picks the dialog. Each is opened in edit mode (`false`), and the
                // original and edited objects are passed to `ModyfikujWpisPPK` so the stored
                // record can be matched by its original keys. Any other type, such as ODMOWA,
                // opens no dialog.
                if (danePPK.zdarzenie == "REJESTRACJA")
                {
                    using (FrmUczestnicyPPKRejestracja frm = new FrmUczestnicyPPKRejestracja(upr, cntrl, danePPK, false))
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ModyfikujWpisPPK(frm.DaneWprowadzonePoczatkowe, frm.DaneWprowadzone);
                            OdswiezDane();
                        }
                    }
                }
                else if (danePPK.zdarzenie == "ZMIANA")
                {
                    using (FrmUczestnicyPPKZmianaDeklaracji frm = new FrmUczestnicyPPKZmianaDeklaracji(upr, cntrl, danePPK, false))
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ModyfikujWpisPPK(frm.DaneWprowadzonePoczatkowe, frm.DaneWprowadzone);
                            OdswiezDane();
                        }
                    }
                }
                else if (danePPK.zdarzenie == "ZMIANAKONTAKTU")
                {
                    using (FrmUczestnicyPPKZmianaKontaktu frm = new FrmUczestnicyPPKZmianaKontaktu(upr, cntrl, danePPK, false))
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ModyfikujWpisPPK(frm.DaneWprowadzonePoczatkowe, frm.DaneWprowadzone);
                            OdswiezDane();
                        }
                    }
                }
                else if (danePPK.zdarzenie == "REZYGNACJA")
                {
                    using (FrmUczestnicyPPKRezygnacja frm = new FrmUczestnicyPPKRezygnacja(upr, cntrl, danePPK, false))
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ModyfikujWpisPPK(frm.DaneWprowadzonePoczatkowe, frm.DaneWprowadzone);
                            OdswiezDane();
                        }
                    }
                }
                else if (danePPK.zdarzenie == "WZNOWIENIE")
                {
                    using (FrmUczestnicyPPKWznowienie frm = new FrmUczestnicyPPKWznowienie(upr, cntrl, danePPK, false))
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ModyfikujWpisPPK(frm.DaneWprowadzonePoczatkowe, frm.DaneWprowadzone);
                            OdswiezDane();
                        }
                    }
                }




            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Bład", this, ex);
            }
        }

   

      

        /// <summary>
        /// Kept only as the drop-down button's command handler. The actual commands come from the
        /// context menu items' own Click handlers below.
        /// </summary>
        private void dbtnNowaZmiana_CommandClick(object sender, DropDownClickEventArgs args)
        {
          
        }


        /// <summary>
        /// Adds a declaration change. The guard blocks a second pending change. The object is
        /// copied from the person's current entry with the change date reset to today, then saved
        /// as a new entry through `DopiszWpisPPK`.
        /// </summary>
        private void cmnuZmianaDeklaracji_Click(object sender, EventArgs e)
        {
            var danePracownika = WybranyWierszOsoba;
            try
            {
                if (SprawdzCzyMozliwaNowaZmiana(danePracownika) == false)
                {
                    return;
                }

                KPKOP_PPK danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                danePPK.dataPrzystapieniaZmiany = DateTime.Today;

                using (FrmUczestnicyPPKZmianaDeklaracji frm = new FrmUczestnicyPPKZmianaDeklaracji(upr, cntrl, danePPK, true))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.DopiszWpisPPK(frm.DaneWprowadzone);
                        OdswiezDane();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }

        }

        /// <summary>
        /// Wznowienie/wstrzymaniae od 2023, jest opcjonalane wznowienie przez uczestnika wpłat niezależnie od innych.
        /// </summary>
        private void cmnuWznowienieWplat_Click(object sender, EventArgs e)
        {
            // Same flow as the declaration change, using the resume-payments dialog.
            // `UstawAktywnePrzyciski` shows this menu item only for status Rezygnacja.
            var danePracownika = WybranyWierszOsoba;
            try
            {
                if (SprawdzCzyMozliwaNowaZmiana(danePracownika) == false)
                {
                    return;
                }

                KPKOP_PPK danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                danePPK.dataPrzystapieniaZmiany = DateTime.Today;

                using (FrmUczestnicyPPKWznowienie frm = new FrmUczestnicyPPKWznowienie(upr, cntrl, danePPK, true))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.DopiszWpisPPK(frm.DaneWprowadzone);
                        OdswiezDane();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }
        }



        /// <summary>
        /// Same flow with the contact-change dialog. It is offered only for status Aktywny.
        /// </summary>
        private void cmnuZmianaDanychKontaktowych_Click(object sender, EventArgs e)
        {
            var danePracownika = WybranyWierszOsoba;
            try
            {
                if (SprawdzCzyMozliwaNowaZmiana(danePracownika) == false)
                {
                    return;
                }

                KPKOP_PPK danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                danePPK.dataPrzystapieniaZmiany = DateTime.Today;

                using (FrmUczestnicyPPKZmianaKontaktu frm = new FrmUczestnicyPPKZmianaKontaktu(upr, cntrl, danePPK, true))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.DopiszWpisPPK(frm.DaneWprowadzone);
                        OdswiezDane();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }
        }


        /// <summary>
        /// Rejoining after a refusal reuses the registration dialog in new mode, starting from the
        /// person's current entry dated today. It is offered only for status Odmowa.
        /// </summary>
        private void cmnuPrzystapienieDoPPK_Click(object sender, EventArgs e)
        {

            var danePracownika = WybranyWierszOsoba;
            try
            {
                if (SprawdzCzyMozliwaNowaZmiana(danePracownika) == false)
                {
                    return;
                }

                KPKOP_PPK danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                danePPK.dataPrzystapieniaZmiany = DateTime.Today;

                using (FrmUczestnicyPPKRejestracja frm = new FrmUczestnicyPPKRejestracja(upr, cntrl, danePPK, true))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.DopiszWpisPPK(frm.DaneWprowadzone);
                        OdswiezDane();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }
        }


        /// <summary>
        /// Deletes the selected entry, found as in editing (the person's latest entry, or the
        /// selected event). It stops when `SprawdzCzyMozliweUsuniecie` returns false, and reloads
        /// after the controller deletes the entry.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            try
            {
                KPKOP_PPK danePPK = null;
                var danePracownika = WybranyWierszOsoba;

                if (danePracownika != null)
                {
                    danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                }
                else
                {
                    var daneZdarzenia = WybranyWierszZdarzenie;
                    if (daneZdarzenia != null)
                    {
                        danePPK = KPKOP_PPK.DajObiekt(daneZdarzenia.NrEwid, daneZdarzenia.IdPPK, daneZdarzenia.DataPrzystapieniaZmiany, daneZdarzenia.Zdarzenie);
                    }
                }


                if (SprawdzCzyMozliweUsuniecie(danePPK) == false)
                {
                    return;
                }
                cntrl.UsunWpisPPK(danePPK);
                OdswiezDane();

            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }


        }

        /// <summary>
        /// Records a refusal for a person whose only entry is an unreported REJESTRACJA. The user
        /// picks the refusal date, defaulting to today, and closing the date window without a date
        /// records nothing.
        /// </summary>
        private void btnOdmowa_Click(object sender, EventArgs e)
        {
            var danePracownika = WybranyWierszOsoba;

            if (danePracownika == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (danePracownika.Zgloszono)
            {
                OknaDialogowe.AsteriskSzablon("Wybrany wpis został już zgłoszony. Proszę zarejestrować zmianę aby dokonać korekty.", "Nie można zmienic wpisu", this);
                return;
            }

            if (danePracownika.Zdarzenie != "REJESTRACJA")
            {
                OknaDialogowe.AsteriskSzablon("Odmowe można zarejestrować tylko jeżeli pracownik nie został jeszcze zarejestrowany. Proszę zarejestrować rezygnację.", "Nie można zmienic wpisu", this);
                return;
            }

            using (Infra.Formy.FrmWyborDaty frmWyb = new Infra.Formy.FrmWyborDaty("Odmowa przystąpienia do PPK", "Proszę wskazać datę przyjęcia odmowy"))
            {
                DateTime? data = frmWyb.PokazOkno("Odmowa przystąpienia do PPK", "Proszę wskazać datę przyjęcia odmowy", DateTime.Today);
                if (data != null)
                {
                    cntrl.DopiszOdmowe(danePracownika.NrEwid, WybranyIDPPK, data.Value);
                    OdswiezDane();
                }
            }
        }

        /// <summary>
        /// Splits on status. A person still waiting for registration gets a refusal with a chosen
        /// date. Anyone else gets a resignation entered through its dialog as a new entry, which
        /// still passes the one-pending-change guard.
        /// </summary>
        private void btnRezygnacjaOdmowa_Click(object sender, EventArgs e)
        {

            var danePracownika = WybranyWierszOsoba;

            try
            {
                if (danePracownika == null)
                {
                    OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                    return;
                }

                StatusPPKEnum status = cntrl.DajStatusWgZdarzenia(danePracownika.Zdarzenie, danePracownika.Zgloszono);

                if (status == StatusPPKEnum.OczekujeNaRejestracje) //nie został jeszcze zarejestrowany jako uczestnik PPK - to odmowa
                {
                    using (Infra.Formy.FrmWyborDaty frmWyb = new Infra.Formy.FrmWyborDaty("Odmowa przystąpienia do PPK", "Proszę wskazać datę przyjęcia odmowy"))
                    {
                        DateTime? data = frmWyb.PokazOkno("Odmowa przystąpienia do PPK", "Proszę wskazać datę przyjęcia odmowy", DateTime.Today);
                        if (data != null)
                        {
                            cntrl.DopiszOdmowe(danePracownika.NrEwid, WybranyIDPPK, data.Value);
                            OdswiezDane();
                        }
                    }
                }
                else  //inne statusy niż rejestracja -> rezygnacja z PPK
                {
                    if (SprawdzCzyMozliwaNowaZmiana(danePracownika) == false)
                    {
                        return;
                    }

                    KPKOP_PPK danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                    danePPK.dataPrzystapieniaZmiany = DateTime.Today;

                    using (FrmUczestnicyPPKRezygnacja frm = new FrmUczestnicyPPKRezygnacja(upr, cntrl, danePPK, true))
                    {
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.DopiszWpisPPK(frm.DaneWprowadzone);
                            OdswiezDane();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }

           
        }



        /// <summary>
        /// Marks the selected person's current entry as reported by saving a clone with `zgloszono`
        /// set. A null flag counts as not reported. An entry already reported is left unchanged and
        /// no reload happens.
        /// </summary>
        private void btnOznaczJakoWyslane_Click(object sender, EventArgs e)
        {
            var danePracownika = WybranyWierszOsoba;

            try
            {
                if (danePracownika == null)
                {
                    OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                    return;
                }

                KPKOP_PPK danePPK = KPKOP_PPK.DajObiekt(danePracownika.NrEwid, danePracownika.IdPPK, danePracownika.DataPrzystapieniaZmiany, danePracownika.Zdarzenie);
                if (danePPK.zgloszono.GetValueOrDefault(false) == false)
                {
                    KPKOP_PPK danePPKDoZapisania = (KPKOP_PPK)danePPK.Clone();
                    danePPKDoZapisania.zgloszono = true;
                    cntrl.ModyfikujWpisPPK(danePPK, danePPKDoZapisania);
                    OdswiezDane();
                }


            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, ex);
            }


        }


        #endregion

        /// <summary>
        /// Colours only the status-description cell of person rows. An unreported entry gets the
        /// ZMIANA style first, so an unreported refusal also shows as a pending change. Reported
        /// ODMOWA and REZYGNACJA get their own styles, and all other rows keep the grid's default.
        /// </summary>
        private void dgTree_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row >= dgTree.Rows.Fixed && 
                e.Col >= dgTree.Cols.Fixed &&
                dgTree.Cols[e.Col].Name == dsPPK.KPKOP_PPK_OSOBY.StatusPPKOpisColumn.ColumnName )
            {
                //data dla pracownika wprowadzonego ale nie zgloszonego
                if (dgTree.Rows[e.Row].IsNode == false)
                {                    
                    DSPPK.KPKOP_PPK_OSOBYRow dane = DajDaneZSiatki(e.Row);
                    if (dane != null)

                    {
                        if (dane.Zgloszono == false)
                        {                            
                            e.Style = dgTree.Styles[StylZmiana];
                        }
                        else if (dane.Zdarzenie == StylOdmowa)
                        {
                            e.Style = dgTree.Styles[StylOdmowa];
                        }
                        else if (dane.Zdarzenie == StylRezygnacja)
                        {
                            e.Style = dgTree.Styles[StylRezygnacja];
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the bottom buttons in step with the row under the cursor.
        /// </summary>
        private void dgTree_RowColChange(object sender, EventArgs e)
        {            
            UstawAktywnePrzyciski();
        }

        /// <summary>
        /// Remembers the cell's text before editing, so `dgTree_AfterEdit` can tell whether
        /// anything changed and can restore it. The column name indexes the person row directly. A
        /// non-string value, or a failed lookup caught by the empty catch, leaves the value null.
        /// </summary>
        private void dgTree_StartEdit(object sender, RowColEventArgs e)
        {
            wartoscPrzedEdycja = null;
            try
            {
                if (e.Row >= dgTree.Rows.Fixed)
                {
                    var dane = DajDaneZSiatki(e.Row);                    
                    wartoscPrzedEdycja = dane[dgTree.Cols[e.Col].Name] as String;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shared by the two edit handlers. It is set at the start of each edit and read once the
        /// edit ends.
        /// </summary>
        String wartoscPrzedEdycja;
        /// <summary>
        /// Saves an edited EPPK identifier or PPK account. The value is written into every
        /// REJESTRACJA event of that person under that programme whose stored value differs from
        /// the new one. Without any registration event it refuses, restores the old text and
        /// cancels the edit.
        /// </summary>
        private void dgTree_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                if (e.Row >= dgTree.Rows.Fixed)
                {
                    var dane = DajDaneZSiatki(e.Row);
                    
                    String wartoscPoZmianie = dane[dgTree.Cols[e.Col].Name] as String;

                    // When the text is unchanged (including null to null), nothing is written to
                    // the database.
                    if (wartoscPoZmianie == wartoscPrzedEdycja) //bez zmian
                        return;

                    if (dgTree.Cols[e.Col].Name == dsPPK.KPKOP_PPK_OSOBY.IdEPPKColumn.ColumnName)
                    {
                        DSPPK dane2 = new DSPPK();
                        // Fills a fresh DataSet with the person's registration events, leaving the
                        // grid's data as it is until `OdswiezDane` or the in-place assignment
                        // below.
                        KPKOP_PPK.DajWszystkoDlaOsobyZdarzenia(dane.IdPPK, dane.NrEwid, "REJESTRACJA", dane2);

                        if (dane2.KPKOP_PPK.Count > 0)
                        {
                            foreach (var zdarzenieDaneRow in dane2.KPKOP_PPK)
                            {
                                //inne niż teraz zmieniane (bo z tego poziomu wiersze rejstracji tylko mogą być zmieniane, w przyszłości jak coś będziemy zmieniać edycja edytuj
                                if (zdarzenieDaneRow.IdEPPK != dane.IdEPPK)
                                {
                                    KPKOP_PPK zdarzenieDanePoczatkowe = KPKOP_PPK.DajObiekt(zdarzenieDaneRow.NrEwid, zdarzenieDaneRow.IdPPK, zdarzenieDaneRow.DataPrzystapieniaZmiany, zdarzenieDaneRow.Zdarzenie);
                                    KPKOP_PPK zdarzenieDaneKoncowe = (KPKOP_PPK)zdarzenieDanePoczatkowe.Clone();
                                    // The new identifier goes through `Strings.LimitLength` with a
                                    // limit of 20. The result is also written back to the grid
                                    // row, so the grid shows exactly what was stored.
                                    zdarzenieDaneKoncowe.idEPPK = Strings.LimitLength(dane.IdEPPK, 20);
                                    dane.IdEPPK = zdarzenieDaneKoncowe.idEPPK; //aktualizacja w siatce
                                    cntrl.ModyfikujWpisPPK(zdarzenieDanePoczatkowe, zdarzenieDaneKoncowe);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Nie można wpisać wartości, ponieważ dla tej osoby brak zdarzenia typu \"Rejestracja\".", "Nie można zapisać: brak danych o rejestracji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            dane.IdEPPK = wartoscPrzedEdycja; //przywracamy oryginalne dane
                            e.Cancel = true;
                        }
                    }
                    else if (dgTree.Cols[e.Col].Name == dsPPK.KPKOP_PPK_OSOBY.RachunekPPKColumn.ColumnName)
                    {
                        DSPPK dane2 = new DSPPK();
                        KPKOP_PPK.DajWszystkoDlaOsobyZdarzenia(dane.IdPPK, dane.NrEwid, "REJESTRACJA", dane2);

                        if (dane2.KPKOP_PPK.Count > 0)
                        {
                            foreach (var zdarzenieDaneRow in dane2.KPKOP_PPK)
                            {
                                //inne niż teraz zmieniane (bo z tego poziomu wiersze rejstracji tylko mogą być zmieniane, w przyszłości jak coś będziemy zmieniać edycja edytuj
                                if (zdarzenieDaneRow.RachunekPPK != dane.RachunekPPK)
                                {
                                    KPKOP_PPK zdarzenieDanePoczatkowe = KPKOP_PPK.DajObiekt(zdarzenieDaneRow.NrEwid, zdarzenieDaneRow.IdPPK, zdarzenieDaneRow.DataPrzystapieniaZmiany, zdarzenieDaneRow.Zdarzenie);
                                    KPKOP_PPK zdarzenieDaneKoncowe = (KPKOP_PPK)zdarzenieDanePoczatkowe.Clone();
                                    // Same pattern as the identifier, with a limit of 50 for the
                                    // account number, and the stored value is copied back to the
                                    // grid row.
                                    zdarzenieDaneKoncowe.rachunekPPK = Strings.LimitLength(dane.RachunekPPK, 50);
                                    dane.RachunekPPK = zdarzenieDaneKoncowe.rachunekPPK; //aktualizacja w siatce
                                    cntrl.ModyfikujWpisPPK(zdarzenieDanePoczatkowe, zdarzenieDaneKoncowe);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Nie można wpisać wartości, ponieważ dla tej osoby brak zdarzenia typu \"Rejestracja\".", "Nie można zapisać: brak danych o rejestracji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            dane.RachunekPPK = wartoscPrzedEdycja; //przywracamy oryginalne dane
                            e.Cancel = true;
                        }
                    }
                
                }
                    
            }
            catch(Exception exc)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił bład przy zapisie zmiany", "Błąd", this, exc);
            }
        }

        /// <summary>
        /// Opens the event export dialog for the chosen programme. It reloads after the dialog
        /// closes whatever its result, so the grid reflects anything the export changed.
        /// </summary>
        private void mnuEksportZdarzen_Click(object sender, EventArgs e)
        {
            try
            {
                if (WybranaInstytucjaPPK == null)
                {
                    MessageBox.Show(this, "Proszę dopisać instytucję PPK", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (FrmPPKExportZdarzen frm = new FrmPPKExportZdarzen(upr, cntrl, WybranyIDPPK))
                {                    
                    frm.ShowDialog(this);
                    OdswiezDane();
                }
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon(this, exc);
            }
        }

        /// <summary>
        /// Opens the list of past exports, preset to the last 30 days: from today minus 30 days to
        /// today. It reloads afterwards as export does.
        /// </summary>
        private void mnuWykazWyeksportowanychZdarzen_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmPPKExportWykaz frm = new FrmPPKExportWykaz(upr, cntrl))
                {
                    frm.DaneWprowadzoneDataEksportuDo = DateTime.Today;
                    frm.DaneWprowadzoneDataEksportuOd = DateTime.Today.AddDays(-30);
                    frm.ShowDialog(this);
                    OdswiezDane();
                }
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon(this, exc);
            }
        }

        /// <summary>
        /// Imports PPK identifiers and accounts from a chosen file inside a non-cancellable
        /// progress dialog. The file extension picks the reader. Errors and warnings are listed,
        /// and a clean import reports the row count. The grid is reloaded whenever a file was
        /// chosen.
        /// </summary>
        private void mnuImportIDIRachPPK_Click(object sender, EventArgs e)
        {

            XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
            if (ppk == null)
            {
                MessageBox.Show(this, "Proszę dopisać instytucję PPK", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            try
            {
                if (dlgPlikCSVXML.ShowDialog() == DialogResult.OK)
                {
                    string sciezkaPliku = dlgPlikCSVXML.FileName;
                    using (RaportPostepuDialog dlg = new RaportPostepuDialog())
                    {
                        dlg.InformacjaFormat = "Importowanie danych... {1}/{2}";
                        dlg.InformacjaPoczatkowa = "Importowanie danych, proszę czekać...";
                        dlg.Text = "Importowanie danych";
                        dlg.MoznaAnulowac = false;
                        // The logic runs under the progress dialog, which stores its return value
                        // in `dlg.Wynik` and ends with OK. An exception ends it with Abort and is
                        // kept in `dlg.Blad`.
                        dlg.Logika = (reporter) =>
                        {
                            // The extension is upper-cased before the check. For example,
                            // "dane.ppk" gives ".PPK" and goes to the XML reader, while ".csv" or
                            // any other extension goes to the CSV reader.
                            var inf = new FileInfo(sciezkaPliku).Extension.ToUpper();
                            if (inf.EndsWith("XML") || inf.EndsWith("PPK"))
                            {
                                var grupa = new PlikiWymiany.GrupaPPK_XML.PlikWymiany(this.upr, this.cntrl);
                                return grupa.ImportujIDIRachunkiPPK(ppk.idPPK, dlgPlikCSVXML.FileName, reporter);
                            }
                            else
                            {
                                var grupa = new PlikiWymiany.PekaoEPPK_CSV.PlikWymiany(this.upr, this.cntrl);
                                return grupa.ImportujIDIRachunkiPPK(ppk.idPPK, dlgPlikCSVXML.FileName, reporter);
                            }
                        };


                        DialogResult wprowdzono = dlg.ShowDialog(this);
                        if (wprowdzono == DialogResult.OK)
                        {

                            // Warnings take precedence in the message. A success message is shown
                            // only when there are no warnings and every person in the file was
                            // read. `OdmienSlowoWgLiczebnika` picks the form of "wiersz" that
                            // matches the count.
                            WynikiImportuPlikow wyniki = (WynikiImportuPlikow)dlg.Wynik;
                            if (wyniki.BledyIUwagi.Length > 0)
                            {
                                MessageBox.Show(this, "Przy wyczytaniu danych wystąpiły błędy: " + Environment.NewLine + String.Join(Environment.NewLine, wyniki.BledyIUwagi), "Import danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (wyniki.NrEwidNiewczytaneOsoby.Length == 0)
                            {
                                MessageBox.Show(this, String.Format("Dane poprawnie wczytane. Zaimportowano: {0} {1}", wyniki.NrEwidWczytaneOsoby.Length, Strings.OdmienSlowoWgLiczebnika(wyniki.NrEwidWczytaneOsoby.Length, "wiersz", "", "e", "y")), "Import danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        else if (wprowdzono == DialogResult.Abort)
                        {
                            OknaDialogowe.ErrorSzablon(this, dlg.Blad);
                        }
                    }

                    OdswiezDane();
                }
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon(this, exc);
            }
        }




        private void mnuDopiszZbirowoNowiPrac_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the contribution export dialog, which needs no selected programme.
        /// </summary>
        private void eksportSkładekToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (Infra.KP.PPK.ExportImport.FrmPPKExportSkladek frm = new Infra.KP.PPK.ExportImport.FrmPPKExportSkladek(upr, cntrl))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Prints everyone entitled to PPK on a chosen date. The date is truncated to midnight,
        /// then passed as both date arguments of `DajPracownikowDoPPK`. Closing the date window
        /// without a date stops, and the report runs only if its parameter window is accepted.
        /// </summary>
        private void mnuWydrukOsobDoPPKNaDzien_Click(object sender, EventArgs e)
        {
            try
            {
                XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
                if (ppk == null)
                {
                    MessageBox.Show(this, "Proszę dopisać instytucję PPK aby utworzyć wydruk", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                DateTime dataWydruku;
                using (Infra.Formy.FrmWyborDaty frmData = new Infra.Formy.FrmWyborDaty())
                {
                    DateTime? waznoscOd = frmData.PokazOkno("Wybierz datę dla listy osób", "Proszę wybrać datę, dla której utworzyć wydurk z listą osób", DateTime.Today);
                    if (waznoscOd == null)
                    {
                        return;
                    }
                    dataWydruku = waznoscOd.Value.Date;
                }

                DSPPK dane = new DSPPK(); 
                //tutaj pokazujemy na dany dzien wszytskich do PPKna podany dzień, czyli pokazujemy osoby, które mają uprawnienia już na podany dzień (nieważne czy firma wpłacała składki
                //i w którym miesiącu 
                cntrl.DajPracownikowDoPPK(ppk.idPPK, dataWydruku, dataWydruku, dane);

                string opisListy = "Lista osób dla PPK" ; 
                string opisTresci = "Stan na dzień: " + dataWydruku.ToShortDateString();

                using(RptListaOsob rpt = new RptListaOsob(this.upr, this.cntrl))
                {
                    if (rpt.PokazWyborParametrow(this))
                    {
                        rpt.PokazWydruk(dane, opisListy, opisTresci, DateTime.Today, this);
                    }
                }

            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, exc);
            }
        }

        /// <summary>
        /// Prints the active participants on a chosen date. The people and events are loaded as of
        /// that date, and eligibility data is loaded for exactly those people over the seniority
        /// period the controller derives from the date. Rows whose status is not Aktywny are then
        /// dropped.
        /// </summary>
        private void mnuWydrukUczestnikowPPKNaDzien_Click(object sender, EventArgs e)
        {
            try
            {
                XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
                if (ppk == null)
                {
                    MessageBox.Show(this, "Proszę dopisać instytucję PPK aby utworzyć wydruk", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                DateTime dataWydruku;
                using (Infra.Formy.FrmWyborDaty frmData = new Infra.Formy.FrmWyborDaty())
                {
                    DateTime? waznoscOd = frmData.PokazOkno("Wybierz datę dla listy osób", "Proszę wybrać datę, dla której utworzyć wydurk z listą osób", DateTime.Today);
                    if (waznoscOd == null)
                    {
                        return;
                    }
                    dataWydruku = waznoscOd.Value.Date;
                }

                //muszę dociagnąć staż z każdego miesiąca - tutaj mam nieco inne założenia niz w osobach do wpłaty (wtym widoku mają być wszyscy nawet niemający stażu od roku - nie obchodzi mnie ich wynagrodzenie wyliczenia itp. Najwżniejszy jest status - rejestracja -> aktywny, rezygnacja, odmowa)

                DSPPK dane = new DSPPK(); 
                cntrl.DajKPKOP_PPK_OSOBYIZdarzenia(WybranyIDPPK, dataWydruku, dane);
                // Only people who already have PPK entries are passed on. The eligibility query is
                // limited to these numbers and never adds new candidates.
                int[] nrEwidy = dane.KPKOP_PPK_OSOBY.Select(p => p.NrEwid).ToArray();
                PrzedzialCzasu okresStazu = cntrl.DajOkresStazuDoPPK(dataWydruku);
                cntrl.DajPracownikowDoPPK(ppk.idPPK, nrEwidy, okresStazu.DataOd.Value, okresStazu.DataDo.Value, dataWydruku, dataWydruku, dane);

                //tutaj musimy odfiltrować aby zostawić tylko osoby, które przystąpiły do PPK i są dalej aktywne
                String statusAktywny = StatusPPKEnum.Aktywny.ToString();

                // Walks backwards because removing row i shifts later rows down. For example, with
                // 5 rows, removing index 3 leaves index 4's row at index 3, which has already been
                // visited.
                for (int i = dane.PracDoAkcjiZbiorczej.Count - 1; i >= 0; i--)
                {
                    var wrPrac = dane.PracDoAkcjiZbiorczej[i];
                    if (wrPrac.StatusPPK != statusAktywny)
                        dane.PracDoAkcjiZbiorczej.RemovePracDoAkcjiZbiorczejRow(wrPrac);
                    else       
                        wrPrac.CustGrupaPrac = "Uczestnicy"; //ustawiam na wszystkich to samo, pola SQL do sortowanie z poziomu wydruku - aby nie sortowac po firmach - jeżeli pracodawca byłby inny niż gł ówny to sortowalbyśz po firmie glownej
                    
                }
                // Commits the remaining rows and their `CustGrupaPrac` edits, so the report
                // receives a table with no pending changes.
                dane.PracDoAkcjiZbiorczej.AcceptChanges();

                string opisListy = "Lista uczestników PPK";
                string opisTresci = "Stan na dzień: " + dataWydruku.ToShortDateString();

                using (RptListaOsob rpt = new RptListaOsob(this.upr, this.cntrl))
                {
                    if (rpt.PokazWyborParametrow(this))
                    {
                        rpt.PokazWydruk(dane, opisListy, opisTresci, DateTime.Today, this);
                    }
                }
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, exc);
            }
        }

        /// <summary>
        /// Prints people who still need to be registered in PPK on a chosen date, grouped for the
        /// report through `CustGrupaPrac` and `CustGrupaPracSort`.
        /// </summary>
        private void mnuWydrukWymaganychZmianNaDzien_Click(object sender, EventArgs e)
        {
            try
            {
                XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
                if (ppk == null)
                {
                    MessageBox.Show(this, "Proszę dopisać instytucję PPK aby utworzyć wydruk", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                DateTime dataWydruku;
                using (Infra.Formy.FrmWyborDaty frmData = new Infra.Formy.FrmWyborDaty())
                {
                    DateTime? waznoscOd = frmData.PokazOkno("Wybierz datę dla listy nowych osób do PPK", "Proszę wybrać datę, dla której utworzyć wydurk z listą osób do zapisania do PPK", DateTime.Today);
                    if (waznoscOd == null)
                    {
                        return;
                    }
                    dataWydruku = waznoscOd.Value.Date;
                }

                DSPPK dane = new DSPPK();
                // nie ma sensu tutaj uwzględniać innych statusów niż nowe,
                cntrl.DajPracownikowDoPPK(ppk.idPPK, dataWydruku, dataWydruku, dane);
                for (int i = dane.PracDoAkcjiZbiorczej.Count - 1; i >= 0; i--)
                {
                    var wrPrac = dane.PracDoAkcjiZbiorczej[i];
                    // A row is dropped if its status is already set, if it has no entitlement
                    // date, or if that date is 30 or more days after the print date. For example,
                    // with print date D, entitlement on D+29 stays and entitlement on D+30 is
                    // removed.
                    if (wrPrac.CzyStatusPPKOkreslony || wrPrac.IsDataOtrzymaniaUprawnienDoPPKNull() || wrPrac.DataOtrzymaniaUprawnienDoPPK >= dataWydruku.AddDays(30)) { 

                        dane.PracDoAkcjiZbiorczej.RemovePracDoAkcjiZbiorczejRow(wrPrac);
                    }
                    else if (wrPrac.CzyUprawnionyDoPPK == false && wrPrac.IsDataOtrzymaniaUprawnienDoPPKNull() == false) //test, powinny być zdefiniowane grupy, żeby > 0 dac drugi tytuł ale ten sam, ale waga wyzsza
                    {
                        // Not-yet-entitled people with an entitlement date get their sort weight
                        // raised by 10 and their own group heading, so the report lists them after
                        // those already entitled.
                        wrPrac.CustGrupaPracSort = 10 + wrPrac.CustGrupaPracSort;
                        wrPrac.CustGrupaPrac = "Osoby, które wkrótce nabęda uprawnienia do PPK";
                        
                    
                    }
                    else if (wrPrac.CzyUprawnionyDoPPK == false)
                    {
                        wrPrac.CustGrupaPracSort = 20 + wrPrac.CustGrupaPracSort;
                    }
                }


                string opisListy = "Lista osób do dopisania do PPK";
                string opisTresci = "Stan na dzień: " + dataWydruku.ToShortDateString();

                using (RptListaOsob rpt = new RptListaOsob(this.upr, this.cntrl))
                {
                    // This list replaces the status column with the entitlement date, since every
                    // row left has no status yet.
                    rpt.PokazKolumneStatusPPK = false;
                    rpt.PokazKolumneDataOtrzymaniaUprawnienDoPPK = true;
                    if (rpt.PokazWyborParametrow(this))
                    {
                        rpt.PokazWydruk(dane, opisListy, opisTresci, DateTime.Today, this);
                    }
                }


            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", this, exc);
            }
           
        }

        /// <summary>
        /// Opens the participant identification data window for the chosen programme, after
        /// checking that a programme exists.
        /// </summary>
        private void mnuDaneIdentyfikacyjneUczestnikow_Click(object sender, EventArgs e)
        {
            XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
            if (ppk == null)
            {
                MessageBox.Show(this, "Proszę najpierw dopisać instytucję PPK", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                using (FrmKPKOP_PPKInfo frm = new FrmKPKOP_PPKInfo(upr, cntrl, WybranyIDPPK))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon(this, exc);
            }
        }

        /// <summary>
        /// Prints payments for a chosen month and payroll register. The payments are loaded into a
        /// fresh DataSet, and the register code sets the description line.
        /// </summary>
        private void mnuWydrukWplat_Click(object sender, EventArgs e)
        {

            XFirmaCechyPPK ppk = WybranaInstytucjaPPK;
            if (ppk == null)
            {
                MessageBox.Show(this, "Proszę najpierw dopisać instytucję PPK", "PPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                using (FrmWydrukWplatWarunki frm = new FrmWydrukWplatWarunki())
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        DSPPK dane = new DSPPK();
                        cntrl.DajKPKOP_PPK_Wplaty(WybranyIDPPK, frm.DaneWprowadzoneRejestrLP, frm.DaneWprowadzoneRokMiesiac, dane);

                        string rodzaj;
                        // The register code chooses the description: 'C' gives civil-law
                        // contracts, 'P' gives employment contracts, and any other value gives
                        // "wszystkie".
                        switch (frm.DaneWprowadzoneRejestrLP)
                        {
                            case 'C': rodzaj = "umowy cywilnoprawne"; break;
                            case 'P': rodzaj = "umowy o pracę"; break;
                            default: rodzaj = "wszystkie"; break;
                        }

                        string opisListy = "Lista wpłat przekazanych do PPK";
                        string opisTresci = "Miesiąc " + frm.DaneWprowadzoneRokMiesiac.ToString() + ", rejestr list płac: " + rodzaj;

                        using (RptWplaty rpt = new RptWplaty(this.upr, this.cntrl))
                        {
                            if (rpt.PokazWyborParametrow(this))
                            {
                                rpt.PokazWydruk(dane, opisListy, opisTresci, DateTime.Today, this);
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon(this, exc);
            }

        }







    }
}
