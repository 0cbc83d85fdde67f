/*
 * Lists the WZ documents returned by the controller and turns the ones the user ticks into invoice
 * positions, or into CRM order positions when the controller's CRM flag is set. The constructor
 * keeps the CntrlTT instance, which every method below shares: it loads the WZ list, holds the
 * invoice header and positions, and receives the CRM rows. On Shown the list is loaded and, if it
 * is empty, a new WZ may be created at once; the form closes if there is still nothing to show.
 * Creating or changing a WZ opens a modal dialog and reloads the list afterwards. On O.K. the
 * ticked documents are checked again, then their positions are priced, written and marked as
 * invoiced.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Infra.Standardy;
using Kmp;
using Infra.GarmeTor;
using Infra.Ceny;
using Kasa;
using Infra;
using Faktura.RoboczySQL;

namespace Faktura
{
    /// <summary>
    /// Formularz listujący dokumenty WZ celem pobrania danych na fakturę
    /// </summary>
    public partial class FrmPobraniePozycjiWZ : Form
    {

        CntrlTT cntrlTT = null;



        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="pCntrlTT"></param>
        public FrmPobraniePozycjiWZ(CntrlTT pCntrlTT)
        {
            //inicjalizacja zmiennych
            this.cntrlTT = pCntrlTT;
            //tworzenie okna
            InitializeComponent();
            //rozszerzenie okna
            ifeExtender.ExtendForm();
        }


        /// <summary>
        /// Pobranie i wyświetlenie danych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPobraniePozycjiWZ_Shown(object sender, EventArgs e)
        {
            //pobranie danych
            this.DajDane();
            // An empty list with parTworzNoweWZ set opens the new-WZ dialog straight away, and
            // UtworzEdytujWZ reloads the list when that dialog closes.
            if(this.dsMelvonia.DokOper.Rows.Count == 0 && this.cntrlTT.parTworzNoweWZ)
            {
                this.UtworzEdytujWZ(true, null);
            }
            // This check runs after the optional creation, so the form stays open only if at least
            // one WZ exists, either found at once or just created.
            if (this.dsMelvonia.DokOper.Rows.Count <= 0)
            {
                // Closing from Shown ends the dialog with no selection and no invoice positions
                // added.
                this.Close();
                return;
            }
        }


        /// <summary>
        /// Pobranie danych
        /// </summary>
        private void DajDane()
        {
            // The table is emptied first so that reloading after each dialog replaces the rows
            // instead of adding them to the old ones.
            this.dsMelvonia.DokOper.Clear();
            //pobranie doków celem wyświetlenia
            this.cntrlTT.DajDokumentyWZKth(this.dsMelvonia);
        }

        /// <summary>
        /// Tworzenie edycja WZ
        /// </summary>
        /// <param name="pNowa"></param>
        /// <param name="dokOper"></param>
        private void UtworzEdytujWZ(bool pNowa, DokOper dokOper)
        {
            // The edit dialog is modal and is disposed by the using block as soon as it returns.
            using (var cEtsd = new FrmNowaEdytujWZ(this.cntrlTT, pNowa, dokOper))
                cEtsd.ShowDialog(this);
            // The list is reloaded whatever the dialog's result, so a new or changed WZ shows up
            // in the grid.
            DajDane();
        }


        /// <summary>
        /// Utworzenie nowego WZ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNowy_Click(object sender, EventArgs e)
        {
            //utworzenie nowego WZ
            this.UtworzEdytujWZ(true, null);
        }


        /// <summary>
        /// Modyfikacja wybranego WZ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            //jeśli nie zaznaczono nic
            if (this.grid._BiezacyRekordIndeks == -1)
            {
                // An index of -1 means the grid has no current row, so there is no document to
                // open.
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            //zmiana WZ
            var dokOper = DokOper.DajObiekt(int.Parse(this.grid._BiezacyRekord["SyZak"].ToString()), int.Parse(this.grid._BiezacyRekord["SyMag"].ToString()), this.grid._BiezacyRekord["SyDok"].ToString(), long.Parse(this.grid._BiezacyRekord["NrDok"].ToString()), int.Parse(this.grid._BiezacyRekord["Rok"].ToString()), int.Parse(this.grid._BiezacyRekord["Mies"].ToString()));
            // The controller's year and month are set to the chosen document's period before the
            // edit dialog, which gets the same controller, is opened.
            cntrlTT.MELVONIARok = dokOper.rok.Value;
            cntrlTT.MELVONIAMies = dokOper.mies.Value;
            this.UtworzEdytujWZ(false, dokOper);
        }

        /// <summary>
        /// Przyłączenie danych do faktury
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // l is the exchange rate that stands for PLN and is also the fallback rate when the
            // header has none.
            int l = 1;  //stała na 1
            // wyb records whether at least one row is ticked.
            bool wyb = false;
            int i;
            decimal prMarzy;
            //sprawdzenie czy nie wybrano już fakturowanego wz-ta gdyby ktoś grzebał w sql i przydzieli doki ręcznie
            for (int j = 0; j < this.bds.Count; j++)
            {
                // Rows are read through the binding source, so they follow its Lp sort order.
                DSMelvoniaFakt.DokOperRow doka = (DSMelvoniaFakt.DokOperRow)((DataRowView)this.bds[j]).Row;
                if (doka.Zaznacz)
                {
                    wyb = true;
                    // Each ticked WZ is read again through DokOper; if any is already marked as
                    // invoiced, the whole operation stops here, before any position has been
                    // written.
                    if(DokOper.DajObiekt(doka.SyZak, doka.SyMag, doka.SyDok, doka.NrDok, doka.Rok, doka.Mies).bylaFaktura.Value)
                    {
                        System.Windows.Forms.MessageBox.Show("Dokument WZ nr " + doka.NrDok.ToString() + " został w międzyczasie pobrany  na inną fakturę","Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            if(!wyb)
            {
                // Nothing was ticked, so the form stays open for the user to choose.
                System.Windows.Forms.MessageBox.Show("Brak zaznaczonych dokumentów WZ", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if(this.cntrlTT.CRM)
            {
                // In CRM mode the ticked positions go into the CRM order table instead of the
                // invoice, and the form closes.
                UtworzDTDlaZleceniaCRM();
                this.Close();
                return;
            }

            // Without a positions table there is nothing to append to, so the form closes without
            // writing.
            if (this.cntrlTT.faPozFakt == null)
            {
                this.Close();
                return;
            }
            
            // i starts at the current position count, so new positions continue the numbering
            // after those already on the invoice.
            i = this.cntrlTT.faPozFakt.Rows.Count;
            // A zero exchange rate becomes 1, which keeps every division by walutaPrzelwZl below
            // defined.
            this.cntrlTT.faFaktNag.walutaPrzelwZl = this.cntrlTT.faFaktNag.walutaPrzelwZl == 0 ? l : this.cntrlTT.faFaktNag.walutaPrzelwZl; //jeżeli pusta waluta to ustaswiam 1;
            // An empty currency symbol defaults to PLN, matching the rate of 1 set above.
            this.cntrlTT.faFaktNag.walutaSymbol = this.cntrlTT.faFaktNag.walutaSymbol.Length == 0 ? "PLN" : this.cntrlTT.faFaktNag.walutaSymbol; //j.w.
            // A factor of 1 means no margin is applied.
            prMarzy = 1;
            if(!this.cntrlTT.parTworzNoweWZ)
            {
                try
                {
                    // The margin percent becomes a multiplier, for example 20 gives (100 + 20) /
                    // 100 = 1.2.
                    prMarzy = (100 + this.cntrlTT.parProcMarzyWZ) / 100;//procent marży
                }
                catch
                { }
            }
            for (int j = 0; j < this.bds.Count; j++)
            {
                DSMelvoniaFakt.DokOperRow doka = (DSMelvoniaFakt.DokOperRow)((DataRowView)this.bds[j]).Row;
                if (doka.Zaznacz)
                {
                    // The positions table is cleared for each document, so the inner loop sees
                    // only that WZ's positions.
                    this.dsMelvonia.Tran.Clear();
                    Tran.DajPozycjeDokumentu(doka.SyZak, doka.SyMag, doka.SyDok, doka.NrDok, doka.Rok, doka.Mies, this.dsMelvonia);// wpozycje dotyczące WZ-ta
                    foreach (DSMelvoniaFakt.TranRow tran in this.dsMelvonia.Tran)
                    {
                        // The material record supplies the VAT rate, name, unit of measure and sWW
                        // for the position.
                        KaIM kaIM = KaIM.DajObiekt(tran.SyMat, tran.WyrCen);//towar
                        // The unit price is taken first from CenaPrzedUp, divided by the exchange
                        // rate; CenaSp is used only when that gives 0.
                        decimal cenaJedn = tran.CenaPrzedUp / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value;
                        if (cenaJedn == 0)                                  //priorytet jest sterowany tutaj
                            cenaJedn = tran.CenaSp / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value;
                        // Falls back to the purchase price CenaEw times the margin. A factor other
                        // than 1 always reprices, even when a stored price exists. The unconverted
                        // result is written back into tran.CenaSp, so the price after discount
                        // below picks it up.
                        if (cenaJedn == 0 || prMarzy != 1)    //jeżeli cena jedn 0 lub grzebie przez update
                        {
                            // With CenaEw 10, a factor of 1.2 and a rate of 1, the unit price
                            // becomes 12 and CenaSp becomes 12.
                            cenaJedn = (tran.CenaEw * prMarzy) / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value;
                            tran.CenaSp = tran.CenaEw * prMarzy;
                        }
                        decimal vatProc = kaIM.stoVAT.Value;
                        // The price after discount is CenaSp converted by the rate, or the unit
                        // price when CenaSp is 0, rounded half away from zero to two places.
                        decimal upustWart = Math.Round(tran.CenaSp == 0 ? cenaJedn : tran.CenaSp / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value, 2, MidpointRounding.AwayFromZero);
                        // A stored WarVAT is used as is; otherwise VAT is rate times quantity
                        // times price over 100, for example 23 * 3 * 12 / 100 = 8.28.
                        decimal vatWart = Math.Round(tran.WarVAT != 0 ? tran.WarVAT : kaIM.stoVAT.Value * tran.Ilo * upustWart / 100, 2, MidpointRounding.AwayFromZero);
                        // Net value is quantity times the price after discount, for example 3 * 12
                        // = 36.00.
                        decimal nettoWart = Math.Round(tran.Ilo * upustWart, 2, MidpointRounding.AwayFromZero);
                        // Any rate other than 1 counts as a foreign currency, and the position is
                        // then written with a VAT rate and VAT value of 0.
                        if (this.cntrlTT.faFaktNag.walutaPrzelwZl != l)
                        {
                            vatWart = 0;
                            vatProc = 0;//wartość vat ma być równa 0 jeżeli nie waluta nie jest zł
                        }
                        
                        // The VAT position is looked up by the company's period and the VAT rate,
                        // so a zeroed rate selects the entry for 0.
                        XTabVat xTabVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, (float)vatProc); 
                        FAFaktPoz faFaktPoz = new FAFaktPoz();
                        // The header fields tie the position to the invoice held by the
                        // controller.
                        faFaktPoz.rejestrFaktur = this.cntrlTT.faFaktNag.rejestrFaktur;
                        faFaktPoz.nrFaktury = this.cntrlTT.faFaktNag.nrFaktury.Value;
                        faFaktPoz.rokSprzedazy = this.cntrlTT.faFaktNag.rokSprzedazy;
                        faFaktPoz.miesiacSprzedazy = this.cntrlTT.faFaktNag.miesiacSprzedazy;
                        // The pre-increment gives the first new position the number count + 1, for
                        // example 5 when four positions already exist.
                        faFaktPoz.lp = ++i;
                        faFaktPoz.kodCennika = "MELVONIA";
                        faFaktPoz.nazwaCennika = FAWykCen.DajObiekt("MELVONIA").nazwa;
                        // The code is SyDok padded to three characters, NrDok as five digits, a
                        // space, the four-digit year, a slash and the two-digit month, for example
                        // document WZ number 42 of month 3 starts with "WZ 00042" and ends with
                        // "/03".
                        faFaktPoz.kodPozycjiCennikowej = doka.SyDok.PadRight(3, ' ') + doka.NrDok.ToString("00000") + " " + tran.Rok.ToString("0000") + "/" + tran.Mies.ToString("00");
                        //wpisanie składowych nazwy produktu
                        faFaktPoz.nazwaPozycji1 = tran.SyMat;
                        // The material symbol and its name from the material record make up the
                        // position's name; the remaining name lines stay empty.
                        faFaktPoz.nazwaPozycji2 = kaIM.naMat;
                        faFaktPoz.nazwaPozycji3 = "";
                        faFaktPoz.nazwaPozycji4 = "";
                        faFaktPoz.nazwaPozycji5 = "";
                        faFaktPoz.jednostkaMiary = kaIM.jemi1;
                        //                                                              wylicza sww na podstawie settingu-> jesli sww w MELVONIA =0             jeżeli sww jest w MELVONIA
                        faFaktPoz.sWW = this.cntrlTT.parMelvonia.sWW.Value == 0 ? kaIM.sWW : kaIM.syMat.Substring(this.cntrlTT.parMelvonia.sWW.Value - 1);
                        faFaktPoz.dataCzas = DateTime.Now;
                        faFaktPoz.syZak = tran.SyZak;
                        faFaktPoz.syMag = tran.SyMag;
                        faFaktPoz.syMat = tran.SyMat;
                        faFaktPoz.wyrCen = tran.WyrCen;
                        faFaktPoz.ilosc = tran.Ilo;
                        faFaktPoz.cenaJednostkowa = cenaJedn;
                        faFaktPoz.cenaPoUpuscie = upustWart;
                        faFaktPoz.nettoWartosc = nettoWart;
                        faFaktPoz.vatProcent = vatProc;
                        faFaktPoz.vatWartosc = vatWart;
                        faFaktPoz.cenIleMiejscDzies = 2;
                        faFaktPoz.nrLinii = 0;
                        faFaktPoz.oper = "";
                        faFaktPoz.pozycjaZaliczkowa = false;
                        faFaktPoz.tekst = "";
                        // The discount percent and discount value are copied from the WZ position
                        // as they are.
                        faFaktPoz.upustProcent = tran.ProRab;
                        faFaktPoz.upustWartosc = tran.WarRab;
                        faFaktPoz.pozVat = xTabVat.pozVat;
                        //wykonanie
                        faFaktPoz.Dopisz();


                        //dokoper bylaFaktura=true
                        DokOper dokOper = DokOper.DajObiekt(doka.SyZak, doka.SyMag, doka.SyDok, doka.NrDok, doka.Rok, doka.Mies);
                        // Marking the WZ as invoiced lets the check at the start of this handler
                        // reject it if it is chosen again.
                        dokOper.bylaFaktura = true;
                        dokOper.Modyfikuj();
                    }
                }
            }
            // The form closes after every ticked document has been written.
            this.Close();
        }

        /// <summary>
        /// Builds CRM order positions from the ticked WZ documents instead of invoice positions,
        /// without marking the WZ documents as invoiced.
        /// </summary>
        private void UtworzDTDlaZleceniaCRM()
        {
            int l = 1;  //stała na 1
            // Rows from an earlier call are removed, so the table holds only the current
            // selection.
            this.cntrlTT.dSCRMZLeceniaMELVONIA.CRMZlecPoz.Clear();
            // The header is set to PLN with a rate of 1, so the divisions below leave prices
            // unchanged and VAT is kept.
            this.cntrlTT.faFaktNag.walutaPrzelwZl = l;
            this.cntrlTT.faFaktNag.walutaSymbol = "PLN";

            for (int j = 0; j < this.bds.Count; j++)
            {
                DSMelvoniaFakt.DokOperRow doka = (DSMelvoniaFakt.DokOperRow)((DataRowView)this.bds[j]).Row;
                if (doka.Zaznacz)
                {
                    this.dsMelvonia.Tran.Clear();
                    Tran.DajPozycjeDokumentu(doka.SyZak, doka.SyMag, doka.SyDok, doka.NrDok, doka.Rok, doka.Mies, this.dsMelvonia);// wpozycje dotyczące WZ-ta
                    foreach (DSMelvoniaFakt.TranRow tran in this.dsMelvonia.Tran)
                    {
                        // The material is looked up with 0 in place of the position's WyrCen.
                        KaIM kaIM = KaIM.DajObiekt(tran.SyMat, 0);//towar
                        decimal cenaJedn = tran.CenaPrzedUp / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value;
                        if (cenaJedn == 0)                                  //priorytet jest sterowany tutaj
                            cenaJedn = tran.CenaSp / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value;
                        // The price falls back through CenaPrzedUp, CenaSp and then CenaEw, with
                        // no margin applied on this path.
                        if (cenaJedn == 0)
                            cenaJedn = tran.CenaEw / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value;
                        decimal vatProc = kaIM.stoVAT.Value;
                        decimal upustWart = Math.Round(tran.CenaSp == 0 ? cenaJedn : tran.CenaSp / this.cntrlTT.faFaktNag.walutaPrzelwZl.Value, 2, MidpointRounding.AwayFromZero);
                        // VAT is computed as on the invoice path, but it is not stored in the row;
                        // only the price, the VAT period and the VAT position are kept.
                        decimal vatWart = Math.Round(tran.WarVAT != 0 ? tran.WarVAT : kaIM.stoVAT.Value * tran.Ilo * upustWart / 100, 2, MidpointRounding.AwayFromZero);
                        decimal nettoWart = Math.Round(tran.Ilo * upustWart, 2, MidpointRounding.AwayFromZero);

                        XTabVat xTabVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, (float)vatProc);
                        // Each WZ position becomes one new row with the order number, Lp and
                        // product codes left empty or 0.
                        DSCRMZleceniaMELVONIA.CRMZlecPozRow cRMZlecPozRow = this.cntrlTT.dSCRMZLeceniaMELVONIA.CRMZlecPoz.NewCRMZlecPozRow();
                        cRMZlecPozRow.NrZlec = "";
                        cRMZlecPozRow.Lp = 0;
                        cRMZlecPozRow.KodGrupyProduktow = "";
                        cRMZlecPozRow.KodProduktu = "";
                        cRMZlecPozRow.Ilosc = tran.Ilo;
                        cRMZlecPozRow.Cena = upustWart;
                        cRMZlecPozRow.CzyCenaBrutto = false;
                        // The VAT period is converted to short through its string form.
                        cRMZlecPozRow.OkresOVat = short.Parse(xTabVat.okresO.ToString());
                        cRMZlecPozRow.PozVat = xTabVat.pozVat;
                        cRMZlecPozRow.Uwagi = "";
                        cRMZlecPozRow.Nazwa1 = tran.NaMat;
                        cRMZlecPozRow.Nazwa2 = "";
                        cRMZlecPozRow.Nazwa3 = "";
                        cRMZlecPozRow.Nazwa4 = "";
                        cRMZlecPozRow.Nazwa5 = "";
                        cRMZlecPozRow.JednostkaMiary = kaIM.jemi1;
                        cRMZlecPozRow.SyZak = tran.SyZak;
                        cRMZlecPozRow.SyMag = tran.SyMag;
                        cRMZlecPozRow.SyMat = tran.SyMat;
                        cRMZlecPozRow.WyrCen = tran.WyrCen;
                        cRMZlecPozRow.SyDok = tran.SyDok;
                        // The document number is converted to int through its string form.
                        cRMZlecPozRow.NrDok = int.Parse(tran.NrDok.ToString());
                        // LpDow, SyDok and the year and month keep the link from the CRM row back
                        // to its WZ position.
                        cRMZlecPozRow.LpDow = tran.LpDow;
                        cRMZlecPozRow.RokMELVONIA = tran.Rok;
                        cRMZlecPozRow.MiesMELVONIA = tran.Mies;
                        cRMZlecPozRow.Oper = "";
                        cRMZlecPozRow.DataCzas = DateTime.Now;
                        this.cntrlTT.dSCRMZLeceniaMELVONIA.CRMZlecPoz.AddCRMZlecPozRow(cRMZlecPozRow);
                    }
                }
            }
        }
    }
}
