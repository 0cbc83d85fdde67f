/*
 * Runs the rent module's workflows. It works out a tenant's rent measure, meaning the quantity,
 * unit price and net and gross value of each rent component. It recalculates that measure after
 * price or occupancy changes, and turns it into monthly charges with a sales invoice and a subsidy
 * document. Most public entry points check the CZYNSZE/SLOWNIKI/WIDOK permission and open a modal
 * form that is given this controller and calls back into it. Measure methods work on the unit row
 * stored in czLokaleRow, so that field must be set before they run. Database writes are grouped in
 * transactions from the connection returned by upr.DajDostepBd().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Raporty;
using Infra.Formy;
using Infra.Drukowanie;
using Infra.Instalacja;
using Infra.SqlParser;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;
using Faktura;

namespace Infra.Czynsze
{
    /// <summary>
    /// The attributes register the class under the module code and mark the database version it
    /// expects. The class holds no database connection of its own; each write opens one through
    /// upr.
    /// </summary>
    [InfraExecutable("CZM", "Czynsze")]
    [DbVersion(4, 61)]
    class CntrlUstalenieWymiaruCzynszu
    {
        /// <summary>
        /// Permissions object used for every permission check and every database connection. The
        /// field is static, so constructing any instance replaces the value seen by all instances,
        /// including the static ObliczWgFaktury path through its own parameter only.
        /// </summary>
        static Uprawnienia upr;
        /// <summary>
        /// Unit and tenant row the measure methods work on. It is null until WymiarLokatora stores
        /// one, and DopiszWymiary, DajWymiary, DajWymiaryLokatoraDaty, DajZmianyLokatoraDaty and
        /// LokatorZmianyWpiszDoWymiary read its key fields (building, house, unit, tenant number)
        /// without checking.
        /// </summary>
        public RentMeasureDataSet.CZLokaleRow czLokaleRow = null;
        /// <summary>
        /// Default measure change date: the first day of the month current when the controller is
        /// created, e.g. created on the 17th of a month it holds the 1st of that month.
        /// </summary>
        public DateTime vDataZmianyWymiaru = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);


        public CntrlUstalenieWymiaruCzynszu(Uprawnienia pUpr) { upr = pUpr; }
        /// <summary>
        /// Factory used by callers that need a controller; it differs from the constructor only in
        /// being static.
        /// </summary>
        public static CntrlUstalenieWymiaruCzynszu DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlUstalenieWymiaruCzynszu(pUpr);
        }
        // Implementacja funkcji
        // obliczanie należności za miesiąc
        [InfraExecutable("CZM", "Czynsze: Obliczenie opłat za miesiąc")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void ObliczMcNaleznosc()
        {
            // The same permission triple appears in the attribute above; the runtime check is what
            // actually blocks the dialog.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // The form receives this controller so its buttons can call back into the
                // calculation methods below.
                FrmObliczMcNaleznosci fm = new FrmObliczMcNaleznosci(upr, this);
                fm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        // przechodzenie do list wystawionych faktur czynszowych
        [InfraExecutable("CZM", "Czynsze: Lista wystawionych dokumentów sprzedaży")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void CzynszeListaFaktur()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // Reuses the invoice module's list controller, restricted below to the registers
                // this module issues documents in.
                global::Faktura.CntrlListaFaktur cFaktury = new global::Faktura.CntrlListaFaktur(upr);
                string dopuszczalneRejestry = "";
                try
                {
                    // Joins three register symbols (individuals, subsidies, companies) with '|'
                    // into one filter string for the invoice list. Any failure while reading them,
                    // such as a parameter that cannot be found, lands in the catch and stops
                    // before the list opens.
                    dopuszczalneRejestry = CZParGlob.FindByKey("FAREJNIEFIRMA").wartoscParam + "|" + CZParGlob.FindByKey("FAREJDOTAC").wartoscParam + "|" + CZParGlob.FindByKey("FAREJFIRMA").wartoscParam;
                }
                catch
                {
                    MessageBox.Show("Brak definicji rejestrów sprzedaży w parametrach modułu CZYNSZE", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                cFaktury.dopuszczalneRejestry = dopuszczalneRejestry;
                // Marks the list as opened from the rent module before it is shown.
                cFaktury.czynsze = true;
                cFaktury.PokazSlownik();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        // przechodzenie do kartoteki Lokator
        [InfraExecutable("CZM", "Czynsze: Lista lokatorów i użytkowników lokali")]
        public void CzynszeListaLokatorów()
        {
            // Opens the tenant browser from the invoice module. Unlike the neighbouring entry
            // points, this one performs no permission check of its own here.
            global::Faktura.CntrlFakturaPrzegladarki cFinf = new global::Faktura.CntrlFakturaPrzegladarki(upr);
            cFinf.PrzegladanieLokatorow();
        }

        // przechodzenie do okna informacji o lokatorze czynszowym - ustalenie wymiaru
        [InfraExecutable("CZM", "Czynsze: Ustalenie wymiaru czynszu")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // Start form for choosing a unit; it is expected to call WymiarLokatora, which
                // fills czLokaleRow.
                FrmCZWymiarLokatora_Start frm = new FrmCZWymiarLokatora_Start(upr, this);
                frm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }
        // drukowanie aneksów
        [InfraExecutable("CZM", "Czynsze: Drukowanie aneksów")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void Aneksy()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                FrmAneksy frm = new FrmAneksy(upr, this);
                frm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        #region Funkcje owner - Ustalenie wymiaru czynszu (okno modalne)

        /// <summary>
        /// Stores the chosen unit row in czLokaleRow and shows the measure form modally over the
        /// caller's window. Every measure method the form calls uses this stored row until the next
        /// call replaces it.
        /// </summary>
        public void WymiarLokatora(RentMeasureDataSet.CZLokaleRow pCZLokaleRow, IWin32Window oknoRodzica)
        {
            czLokaleRow = pCZLokaleRow;
            FrmWymiarLokatora frmfalo = new FrmWymiarLokatora(upr, this);
            frmfalo.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Clears both the date list and any loaded measure rows, then fills DatyLokatora with the
        /// dates on which this tenant's measure changed. Returns false when the tenant has no
        /// measure yet, so the caller can offer to create the first one.
        /// </summary>
        public bool DajWymiaryLokatoraDaty(RentMeasureDataSet ds)
        {
            ds.DatyLokatora.Clear();
            ds.CZWymiary.Clear();
            CZWymiary.DajDatyZmiany(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, ds, "DatyLokatora");
            return ds.DatyLokatora.Rows.Count > 0;
        }
        /// <summary>
        /// Same pattern as DajWymiaryLokatoraDaty, but the dates come from the tenant's change
        /// records (persons, norms) rather than from stored measures, written into the same
        /// DatyLokatora table.
        /// </summary>
        public bool DajZmianyLokatoraDaty(RentMeasureDataSet ds)
        {
            ds.DatyLokatora.Clear();
            ds.CZWymiary.Clear();
            CZLokatorzyZmiany.DajDatyZmiany(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, ds, "DatyLokatora");
            return ds.DatyLokatora.Rows.Count > 0;
        }

        #region Funkcje do górnego menu okna - Ustalenie wymiaru czynszu (okno modalne)
        /// <summary>
        /// Adds every component of type "B" for the given date; DopiszWymiary treats the letters
        /// "B" and "G" as component types and any other string as a single component code.
        /// </summary>
        public void DopiszPierwszeWymiary(DateTime pDataZmiany, RentMeasureDataSet ds)
        {
            DopiszWymiary("B", pDataZmiany, ds);
        }
        /// <summary>
        /// Adds every component of type "G" for the given date, skipping those already in the
        /// measure.
        /// </summary>
        public void DopiszGlobalneWymiary(DateTime pDataZmiany, RentMeasureDataSet ds)
        {
            DopiszWymiary("G", pDataZmiany, ds);
        }
        /// <summary>
        /// Lets the user pick individual components in a dialog, which returns through
        /// DajSkladnikiIndywidualne and PrzepiszIndywidualne.
        /// </summary>
        public void DopiszIndywidualnyWymiar(DateTime pDataZmiany, RentMeasureDataSet ds, IWin32Window oknoRodzica)
        {
            FrmWczytajSkladnikIndywidualny frnd = new FrmWczytajSkladnikIndywidualny(pDataZmiany, ds, upr, this);
            frnd.ShowDialog(oknoRodzica);
        }
        /// <summary>
        /// Adds one component by its code; a code equal to "B" or "G" would be read as a type
        /// instead.
        /// </summary>
        public void DopiszWymiaryDlaSkladnika(string pKodSkladnika, DateTime pDataZmiany, RentMeasureDataSet ds)
        {
            DopiszWymiary(pKodSkladnika, pDataZmiany, ds);
        }
        #endregion

        /// <summary>
        /// Builds measure rows in ds for the stored unit and date. It loads candidate components,
        /// drops those already present, and prices each applicable one from the building's price
        /// list. It computes quantity and values, then recalculates area-based rows from the base
        /// component.
        /// </summary>
        private void DopiszWymiary(string pTypSkladnika, DateTime pDataZmiany, RentMeasureDataSet ds)
        {
            // Candidate components are loaded into a separate DataSet so they can be filtered
            // without touching ds.
            DataSet dScz = new DataSet();
            if (pTypSkladnika == "B" || pTypSkladnika == "G")
                CZSkladniki.DajWszystkoTypSkladnika(pTypSkladnika, dScz);
            else
                CZSkladniki.DajWszystkoKodSkladnika(pTypSkladnika, dScz);

            // usuń składniki juz dopisane w wymiarze
            for (int i = dScz.Tables["CZSkladniki"].Rows.Count - 1; i >= 0; i--)
            {
                CZSkladniki czSkladnik = CZSkladniki.DataRow2CZSkladniki(dScz.Tables["CZSkladniki"].Rows[i]);

                // A component counts as already present when a row with the same unit, tenant,
                // date, type and code exists, so repeated calls add nothing twice.
                if (ds.CZWymiary.FindByKodBudynkuNrDomuNrLokaluLpLokatoraDataZmianyWymiaruTypSkladnikaKodSkladnika(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, pDataZmiany, czSkladnik.typSkladnika.ToString(), czSkladnik.kodSkladnika) != null)
                    dScz.Tables["CZSkladniki"].Rows.Remove(dScz.Tables["CZSkladniki"].Rows[i]);
            }
            // Module switches: the first makes area-based prices scale by the unit's Standard
            // factor, the second rounds that scaled price to 2 decimals before multiplying by
            // quantity.
            bool przeliczacStandardy = (CZParGlob.FindByKey("CZYWSPSTBAZOWEJTOSTANDARD").wartoscParam == "1");
            bool zaokraglacPrzCzynszKoryg = (CZParGlob.FindByKey("ZAOKRSTBAZOWEJPOWSPKOR").wartoscParam == "1");

            foreach (DataRow row in dScz.Tables["CZSkladniki"].Rows)
            {
                CZSkladniki czSkladnik = CZSkladniki.DataRow2CZSkladniki(row);

                // Building and tenant change are looked up per component although they depend only
                // on the unit and date.
                BuildingRecord czBudynek = BuildingRecord.DajObiekt(czLokaleRow.KodBudynku);
                // The latest person and norm record in force on the change date; when there is
                // none, a zero record is used so person-based quantities become 0 instead of
                // failing.
                CZLokatorzyZmiany czLokatorZmiany = CZLokatorzyZmiany.DajObiektDoDaty(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, pDataZmiany);
                if (czLokatorZmiany == null)
                    czLokatorZmiany = new CZLokatorzyZmiany() { dataCzas = DateTime.Today, dataObowOd = pDataZmiany, iloscOsob = 0, kodBudynku = czLokaleRow.KodBudynku, lpLokatora = czLokaleRow.LpLokatora, normaCO = 0, normaCW = 0, normaZW = 0, nrDomu = czLokaleRow.NrDomu, nrLokalu = czLokaleRow.NrLokalu, oper = "", rodzajWpisu = "" };

                // Price lookup falls back from the building's own entry to the general entry with
                // an empty building code, and then to an all-zero price so the row is still
                // created.
                CZCennikiBudynki czBudCennik = CZCennikiBudynki.DajObiektData(czSkladnik.nrCennika.Value, czLokaleRow.KodBudynku, czSkladnik.kodSkladnika, pDataZmiany);
                if (czBudCennik == null)
                {
                    czBudCennik = CZCennikiBudynki.DajObiektData(czSkladnik.nrCennika.Value, "", czSkladnik.kodSkladnika, pDataZmiany);
                    if (czBudCennik == null)
                        czBudCennik = new CZCennikiBudynki() { cenaBrutto = 0, cenaNetto = 0, dataCeny = pDataZmiany, dataCzas = DateTime.Today, jM = "", kodBudynku = "", kodSkladnika = czSkladnik.kodSkladnika, nrCennika = 0, oper = "", procVat = 0, stawkaVat = "" };
                }

                // A component is added only if it allows the unit's type, the building's zone and
                // the building itself; components failing any test are skipped silently.
                if (czSkladnik.CzyTypLokalu(czLokaleRow.TypZasobu) && czSkladnik.CzyStrefa(czBudynek.strefa) && czSkladnik.CzyKodBudynku(czLokaleRow.KodBudynku))
                {
                    // Quantity defaults to 1, which is also what algorithm 11 and any number
                    // outside the listed ones leave in place.
                    decimal ilosc = 1;
                    if (czSkladnik.nrAlgorytmu.HasValue)
                    {
                        if (czSkladnik.nrAlgorytmu.Value == 1) ilosc = czLokaleRow.PowOgolem;// ogolna
                        if (czSkladnik.nrAlgorytmu.Value == 2) ilosc = czLokaleRow.PowUzyt;// uzytkowa
                        if (czSkladnik.nrAlgorytmu.Value == 3) ilosc = czLokaleRow.PowMieszkalna;// mieszkalna
                        if (czSkladnik.nrAlgorytmu.Value == 4) ilosc = czLokaleRow.PowDodatkowa;// dodatkowa
                        if (czSkladnik.nrAlgorytmu.Value == 5) ilosc = czLokaleRow.PowOgolem;// ogólna wg standardu
                        if (czSkladnik.nrAlgorytmu.Value == 6) ilosc = czLokaleRow.PowUzyt;// uzytkowa wg standardu
                        if (czSkladnik.nrAlgorytmu.Value == 7) ilosc = czLokaleRow.PowMieszkalna;// mieszkalna wg standardu
                        if (czSkladnik.nrAlgorytmu.Value == 8) ilosc = czLokaleRow.PowGrzewcza;// grzewcza
                        if (czSkladnik.nrAlgorytmu.Value == 9) ilosc = czLokaleRow.PowDodatkowa;
                        if (czSkladnik.nrAlgorytmu.Value == 10) ilosc = czLokaleRow.PowKomorek;
                        if (czSkladnik.nrAlgorytmu.Value == 12) ilosc = czLokaleRow.PowGarazy;
                        // Per-person algorithms read the tenant change record; with the default
                        // record above they give 0.
                        if (czSkladnik.nrAlgorytmu.Value == 13) ilosc = czLokatorZmiany.iloscOsob.Value;// ilość osób osób(doplaty za osobę)
                        // Example: 3 persons with a cold water norm of 4.2 give a quantity of
                        // 12.6.
                        if (czSkladnik.nrAlgorytmu.Value == 14) ilosc = czLokatorZmiany.iloscOsob.Value * czLokatorZmiany.normaZW.Value;// ilosc za wode podlaczone
                        if (czSkladnik.nrAlgorytmu.Value == 15) ilosc = czLokatorZmiany.iloscOsob.Value * czLokatorZmiany.normaCW.Value;// ilosc za ciepłą wodę
                        if (czSkladnik.nrAlgorytmu.Value == 16) ilosc = 1;// stała kwota lub stawka

                    }
                    // VAT rate for the component's VAT position in the company's current period.
                    XTabVat vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, czSkladnik.pozVat);


                    RentMeasureDataSet.CZWymiaryRow czWymRow = ds.CZWymiary.NewCZWymiaryRow();

                    czWymRow.CenaBrutto = (czBudCennik == null) ? 0 : czBudCennik.cenaBrutto.Value;
                    czWymRow.CenaNetto = (czBudCennik == null) ? 0 : czBudCennik.cenaNetto.Value;

                    decimal cenaNetto = czWymRow.CenaNetto;
                    decimal cenaBrutto = czWymRow.CenaBrutto;
                    // Only algorithms 1 to 4 are scaled by the unit's Standard here, and only when
                    // the switch is on. Example: net price 10.00 with Standard 0.85 gives 8.50.
                    // Algorithms 5 to 7 keep the list price in this step.
                    if ( czSkladnik.nrAlgorytmu.HasValue && czSkladnik.nrAlgorytmu.Value > 0 && czSkladnik.nrAlgorytmu.Value < 5 && przeliczacStandardy)
                    {
                        cenaNetto = cenaNetto * czLokaleRow.Standard;
                        cenaBrutto = cenaBrutto * czLokaleRow.Standard;
                        if( zaokraglacPrzCzynszKoryg )
                        {
                            cenaNetto = Math.Round(cenaNetto, 2, MidpointRounding.AwayFromZero);
                            cenaBrutto = Math.Round(cenaBrutto, 2, MidpointRounding.AwayFromZero);
                        }
                    } 

                    // Both values are rounded to 2 decimals away from zero, e.g. 52.35 m² at 8.50
                    // gives 444.975, stored as 444.98.
                    decimal WartoscNetto = Math.Round( ilosc * cenaNetto, 2, MidpointRounding.AwayFromZero);
                    decimal WartoscBrutto = Math.Round( ilosc * cenaBrutto, 2, MidpointRounding.AwayFromZero);
                    // Provisional VAT as the difference; one of the branches below replaces it.
                    decimal VAT = WartoscBrutto - WartoscNetto;
                    // Round-trips the rate through text to convert it to decimal, with negative
                    // rates treated as 0.
                    decimal wartoscVat = decimal.Parse((vat.procVat < 0.0) ? (0.0).ToString() : vat.procVat.ToString());

                    // 'N' means VAT is computed from net: at 23%, net 500.00 gives VAT 115.00 and
                    // gross 615.00. Otherwise gross is authoritative and net is derived: 615.00 ×
                    // 100 / 123 = 500.00.
                    if (czSkladnik.jakLiczycVat.Value == 'N')
                    {
                        VAT = Math.Round(WartoscNetto * wartoscVat / 100, 2, MidpointRounding.AwayFromZero);
                        WartoscBrutto = WartoscNetto + VAT;
                    }
                    else
                    {
                        WartoscNetto = Math.Round(WartoscBrutto * 100 / (100 + wartoscVat), 2, MidpointRounding.AwayFromZero);
                        VAT = WartoscBrutto - WartoscNetto;
                    }

                    // New rows start selected; PrzeliczWgStawkiBazowej zeroes rows whose CzyJest
                    // is false.
                    czWymRow.CzyJest = true;
                    czWymRow.DataCzas = DateTime.Today;
                    czWymRow.DataZmianyWymiaru = pDataZmiany;
                    czWymRow.DzienPlatnosci = 0;
                    czWymRow.IlMcySplaty = 0;
                    // For type "B" the stored quantity is 1 and ProcCeny carries the unit's
                    // Standard factor; other types keep the computed quantity and a factor of 1.
                    czWymRow.Ilosc = (czSkladnik.typSkladnika.Value == 'B') ? 1 : ilosc;
                    czWymRow.KodBudynku = czLokaleRow.KodBudynku;
                    czWymRow.KodSkladnika = czSkladnik.kodSkladnika;
                    czWymRow.KwotaUmowyOgolem = 0;
                    czWymRow.LpLokatora = czLokaleRow.LpLokatora;
                    czWymRow.Nazwa = czSkladnik.nazwaSkladnika;
                    czWymRow.NrDomu = czLokaleRow.NrDomu;
                    czWymRow.NrLokalu = czLokaleRow.NrLokalu;
                    czWymRow.NrUmowyDecyzji = "";
                    czWymRow.Oper = "";
                    czWymRow.ProcCeny = (czSkladnik.typSkladnika.Value == 'B') ? czLokaleRow.Standard : 1;
                    czWymRow.PozVAT = czSkladnik.pozVat;
                    czWymRow.TypSkladnika = czSkladnik.typSkladnika.Value.ToString();
                    czWymRow.VAT = VAT;
                    czWymRow.WartoscBrutto = WartoscBrutto;
                    czWymRow.WartoscNetto = WartoscNetto;

                    // The row only joins ds here; nothing is written to the database by this
                    // method.
                    ds.CZWymiary.AddCZWymiaryRow(czWymRow);
                }
            }
            // Runs after all rows are added because area-based rows take their price from the base
            // component, which may have been added in this same call.
            PrzeliczWgStawkiBazowej(pDataZmiany, ds);
        }

        /// <summary>
        /// Reprices area-based rows (algorithms 1 to 4) from the base component's price list entry
        /// and zeroes unselected rows. It works in two passes. The first finds the base component
        /// price and factor. The second applies them, so the base row must be present and selected
        /// for area-based rows to get a nonzero price.
        /// </summary>
        public void PrzeliczWgStawkiBazowej(DateTime pDataZmiany, RentMeasureDataSet ds)
        {
            decimal bCenaNetto=0;
            decimal bCenaBrutto=0;
            decimal bStawkaZalezna = 1;
            string bKodSkladnika = "";
            bool przeliczacStandardy = (CZParGlob.FindByKey("CZYWSPSTBAZOWEJTOSTANDARD").wartoscParam == "1");
            bool zaokraglacPrzCzynszKoryg = (CZParGlob.FindByKey("ZAOKRSTBAZOWEJPOWSPKOR").wartoscParam == "1");

            // If several selected "B" rows exist, each overwrites the variables, so the last one
            // in row order decides the base price and factor.
            foreach (RentMeasureDataSet.CZWymiaryRow wr in ds.CZWymiary.Rows)
            {
                if (wr.TypSkladnika == "B" && wr.CzyJest)
                {
                    CZSkladniki czSkladnik = CZSkladniki.DajObiekt(wr.KodSkladnika);
                    // Same building-then-general price fallback as in DopiszWymiary, but with no
                    // zero default, so a base component without any price entry makes the next
                    // lines fail.
                    CZCennikiBudynki czBudCennik = CZCennikiBudynki.DajObiektData(czSkladnik.nrCennika.Value, wr.KodBudynku, wr.KodSkladnika, pDataZmiany);
                    if (czBudCennik == null)
                        czBudCennik = CZCennikiBudynki.DajObiektData(czSkladnik.nrCennika.Value, "", wr.KodSkladnika, pDataZmiany);
                    CZLokale zlokale = CZLokale.GetObject(wr.KodBudynku, wr.NrDomu, wr.NrLokalu);
                    bCenaNetto = czBudCennik.cenaNetto.Value;
                    bCenaBrutto = czBudCennik.cenaBrutto.Value;
                    bKodSkladnika = wr.KodSkladnika;
                    // When standards are recalculated and the change date is not earlier than the
                    // tenant's last stored measure date, the current Standard of the unit record
                    // is used. Otherwise the factor already stored on the row is kept, so older
                    // measures keep their historical factor.
                    DateTime oostdata = CZWymiary.DajOstatniaDate(wr.KodBudynku, wr.NrDomu, wr.NrLokalu, wr.LpLokatora);
                    if (przeliczacStandardy && pDataZmiany >= oostdata)
                        bStawkaZalezna = zlokale.standard.Value;
                    else
                        bStawkaZalezna = wr.ProcCeny;
                }
            }
            // Without a selected base component the area-based rows are priced at 0 with factor 1,
            // so their values become 0.
            if (string.IsNullOrWhiteSpace(bKodSkladnika))
            {
                bStawkaZalezna = 1;
                bCenaBrutto = 0;
                bCenaNetto = 0;
            }

            foreach (RentMeasureDataSet.CZWymiaryRow wr in ds.CZWymiary.Rows)
            {
                CZSkladniki czSkladnik = CZSkladniki.DajObiekt(wr.KodSkladnika);
                // An unselected row is kept but contributes nothing: quantity and both values
                // become 0.
                if (!wr.CzyJest)
                {
                    wr.Ilosc = 0;
                    wr.WartoscBrutto = 0;
                    wr.WartoscNetto = 0;
                }
                else if (czSkladnik.nrAlgorytmu.HasValue && czSkladnik.nrAlgorytmu.Value > 0 && czSkladnik.nrAlgorytmu.Value < 5)
                {
                    XTabVat vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, czSkladnik.pozVat);
                    // Area-based rows take the base component's prices, not their own price list
                    // entries.
                    wr.CenaBrutto = bCenaBrutto;
                    wr.CenaNetto = bCenaNetto;
                    if (przeliczacStandardy)
                        wr.ProcCeny = bStawkaZalezna;
                    // Example: base net price 10.00, factor 0.85, and rounding on gives 8.50; with
                    // quantity 52.35 the net value is 444.98.
                    decimal cenaNetto = wr.ProcCeny * wr.CenaNetto;
                    decimal cenaBrutto = wr.ProcCeny * wr.CenaBrutto;
                    if (zaokraglacPrzCzynszKoryg)
                    {
                        cenaNetto = Math.Round(cenaNetto, 2, MidpointRounding.AwayFromZero);
                        cenaBrutto = Math.Round(cenaBrutto, 2, MidpointRounding.AwayFromZero);
                    }
                    decimal WartoscNetto = Math.Round(wr.Ilosc * cenaNetto, 2, MidpointRounding.AwayFromZero);
                    decimal WartoscBrutto = Math.Round(wr.Ilosc * cenaBrutto, 2, MidpointRounding.AwayFromZero);
                    decimal wartoscVAT = WartoscBrutto - WartoscNetto;
                    decimal wartoscVat = decimal.Parse((vat.procVat < 0.0) ? (0.0).ToString() : vat.procVat.ToString());

                    // Same net-based or gross-based VAT rule as in DopiszWymiary; here VAT itself
                    // is not stored, only the two values.
                    if (czSkladnik.jakLiczycVat.Value == 'N')
                    {
                        wr.WartoscNetto = WartoscNetto;
                        wartoscVAT = Math.Round(WartoscNetto * wartoscVat / 100, 2, MidpointRounding.AwayFromZero);
                        wr.WartoscBrutto = WartoscNetto + wartoscVAT;
                    }
                    else
                    {
                        wr.WartoscBrutto = WartoscBrutto;
                        wr.WartoscNetto = Math.Round(WartoscBrutto * 100 / (100 + wartoscVat), 2, MidpointRounding.AwayFromZero);
                    }

                }

            }
        }

        /// <summary>
        /// Loads the stored measure rows of the current tenant for the given date into ds, adding
        /// them to rows already there, and returns the same object for chaining.
        /// </summary>
        public RentMeasureDataSet DajWymiary(DateTime pDataZmiany, RentMeasureDataSet ds)
        {
            CZWymiary.DajDlaLokatoraDaty(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, pDataZmiany, ds);
            return ds;
        }

        /// <summary>
        /// Opens the edit form for one measure row; changes go into the row in the caller's
        /// dataset.
        /// </summary>
        public void ModyfikujWymiar(RentMeasureDataSet.CZWymiaryRow wymiar, IWin32Window oknoRodzica)
        {
            FrmWymiarLokatoraModyfikujWymiar frm = new FrmWymiarLokatoraModyfikujWymiar(wymiar, upr, this);
            frm.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Fills the list with individual (type "I") components that are not yet in the measure.
        /// Each item reads as the code padded to 12 characters, a dash, then the name;
        /// PrzepiszIndywidualne depends on this layout.
        /// </summary>
        public CheckedListBox DajSkladnikiIndywidualne(CheckedListBox lbx, RentMeasureDataSet ds)
        {
            DataSet dScz = new DataSet();
            CZSkladniki.DajWszystkoTypSkladnika("I", dScz);
            lbx.Items.Clear();
            foreach (DataRow row in dScz.Tables[0].Rows)
            {
                CZSkladniki czSkladnik = CZSkladniki.DataRow2CZSkladniki(row);
                bool czy = false;
                // A component is hidden if any measure row has the same code, whatever its date or
                // type.
                for (int i = 0; i < ds.CZWymiary.Rows.Count && !czy; i++)
                    czy = ((RentMeasureDataSet.CZWymiaryRow)ds.CZWymiary.Rows[i]).KodSkladnika == czSkladnik.kodSkladnika;
                if (!czy)
                    lbx.Items.Add(czSkladnik.kodSkladnika.PadRight(12) + "-" + czSkladnik.nazwaSkladnika, false);
            }
            return lbx;
        }

        /// <summary>
        /// Adds each checked component by taking the first 12 characters of its list text as the
        /// code. This round trip returns the full code only when the code fits in 12 characters.
        /// </summary>
        public void PrzepiszIndywidualne(DateTime pDataZmiany, CheckedListBox lbx, RentMeasureDataSet ds)
        {
            string KodSkladnika = "";
            for (int i = 0; i < lbx.CheckedItems.Count; i++)
            {
                KodSkladnika = lbx.CheckedItems[i].ToString().Substring(0, 12).Trim();
                DopiszWymiary(KodSkladnika, pDataZmiany, ds);
            }

        }

        /// <summary>
        /// Replaces the dictionary table in ds with the entries of the LOKATORZYRODZAJWPISU
        /// dictionary, used to list the kinds of tenant change records.
        /// </summary>
        public void PobierzLokatorzyRodzajeWpisu(RentMeasureDataSet ds)
        {
            ds.CZSlowniki.Clear();
            CZSlowniki.DajWszystkoTyp("LOKATORZYRODZAJWPISU", ds);
        }

        /// <summary>
        /// Carries a change in persons or norms into the measure. It takes the latest measure dated
        /// on or before pData and recalculates its per-person rows (algorithms 13 to 15). It then
        /// stores the result under pData, replacing the measure when one already exists on exactly
        /// that date. All writes share one transaction.
        /// </summary>
        public void LokatorZmianyWpiszDoWymiary(CZLokatorzyZmiany pLokatorZmiany, DateTime pData, Form oknoRodzica)
        {
            RentMeasureDataSet ds = new RentMeasureDataSet();

            DateTime dataOd = CZWymiary.DajOstDateNieWiekszaNizData(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, pData);
            // Without any earlier measure there is nothing to carry forward, so the change is not
            // reflected in any measure.
            if (dataOd == DateTime.MinValue) return;

            // When the measure already starts on the change date it is rewritten in place;
            // otherwise a new measure dated pData is created as a copy.
            var czyDataZmianyToDataOd = dataOd == pData;

            ds.CZWymiary.Clear();
            CZWymiary.DajDlaLokatoraDaty(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, dataOd, ds);

            var dostep = upr.DajDostepBd();
            dostep.OtworzPolaczenie();
            dostep.OtworzTransakcje();
            try
            {
                // Deletion happens inside the transaction before re-insertion, so a failure later
                // restores the old rows.
                if (czyDataZmianyToDataOd)
                    CZWymiary.UsunDlaLokatoraDaty(czLokaleRow.KodBudynku, czLokaleRow.NrDomu, czLokaleRow.NrLokalu, czLokaleRow.LpLokatora, dataOd);

                foreach (RentMeasureDataSet.CZWymiaryRow wr in ds.CZWymiary.Rows)
                {
                    CZSkladniki czSkladnik = CZSkladniki.DajObiekt(wr.KodSkladnika);
                    CZWymiary cz = CZWymiary.DataRow2CZWymiary(wr);
                    // Only per-person algorithms depend on the tenant change; other rows are
                    // copied unchanged.
                    if (czSkladnik.nrAlgorytmu.HasValue && czSkladnik.nrAlgorytmu.Value >= 13 && czSkladnik.nrAlgorytmu.Value <= 15)
                    {
                        decimal ilosc = 0;
                        if (czSkladnik.nrAlgorytmu.Value == 13) ilosc = pLokatorZmiany.iloscOsob.Value;// ilość osób osób(doplaty za osobę)
                        if (czSkladnik.nrAlgorytmu.Value == 14) ilosc = pLokatorZmiany.iloscOsob.Value * pLokatorZmiany.normaZW.Value;// ilosc za wode podlaczone
                        if (czSkladnik.nrAlgorytmu.Value == 15) ilosc = pLokatorZmiany.iloscOsob.Value * pLokatorZmiany.normaCW.Value;// ilosc za ciepłą wodę

                        XTabVat vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, czSkladnik.pozVat);

                        // Unlike DopiszWymiary, the stored factor ProcCeny is applied here.
                        // Example: 4 persons × 1 × 12.00 gives net 48.00.
                        decimal WartoscNetto = Math.Round(ilosc * wr.ProcCeny * wr.CenaNetto, 2, MidpointRounding.AwayFromZero);
                        decimal WartoscBrutto = Math.Round(ilosc * wr.ProcCeny * wr.CenaBrutto, 2, MidpointRounding.AwayFromZero);
                        decimal VAT = WartoscBrutto - WartoscNetto;
                        decimal wartoscVat = decimal.Parse((vat.procVat < 0.0) ? (0.0).ToString() : vat.procVat.ToString());

                        if (czSkladnik.jakLiczycVat.Value == 'N')
                        {
                            VAT = Math.Round(WartoscNetto * wartoscVat / 100, 2, MidpointRounding.AwayFromZero);
                            WartoscBrutto = WartoscNetto + VAT;
                        }
                        else
                        {
                            WartoscNetto = Math.Round(WartoscBrutto * 100 / (100 + wartoscVat), 2, MidpointRounding.AwayFromZero);
                            VAT = WartoscBrutto - WartoscNetto;
                        }

                        cz.ilosc = ilosc;
                        cz.wartoscNetto = WartoscNetto;
                        cz.wartoscBrutto = WartoscBrutto;
                    }
                    // Copies to the new date; when the dates match, the rows keep their date and
                    // replace the deleted ones.
                    if (!czyDataZmianyToDataOd)
                        cz.dataZmianyWymiaru = pData;
                    cz.Dopisz();
                }
                dostep.ZamknijTransakcje(true);
                dostep.ZamknijPolaczenie();
            }
            catch(Exception e)
            {
                dostep.ZamknijTransakcje(false);
                dostep.ZamknijPolaczenie();
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(oknoRodzica, e);
            }
        }

        /// <summary>
        /// Returns true as soon as any component code in the price table also appears in the
        /// measure rows; both loops stop on the first match. Empty tables give false.
        /// </summary>
        public bool SprawdzCzyMaSkładnikDoPrzeliczenia(CZLokatorzy lok, DataTable dtCZCennikiBudynki, RentMeasureDataSet dsWCz)
        {
            var czyMa = false;
            for (int i = 0; i < dtCZCennikiBudynki.Rows.Count && !czyMa; i++)
            {
                CZCennikiBudynki cennikBud = CZCennikiBudynki.DataRow2CZCennikiBudynki(dtCZCennikiBudynki.Rows[i]);
                for (int j = 0; j < dsWCz.CZWymiary.Rows.Count && !czyMa; j++)
                    czyMa = CZWymiary.DataRow2CZWymiary(dsWCz.CZWymiary.Rows[j]).kodSkladnika == cennikBud.kodSkladnika;
            }
            return czyMa;
        }

        /// <summary>
        /// Reprices the given measure for a price change effective pDataZmianyCeny. The repriced
        /// measure is saved under that date. If no row's component had a price for that date it
        /// returns true without writing anything. It returns false only when saving fails.
        /// </summary>
        public bool PrzeliczPoZmianieCeny(DateTime pDataZmianyCeny, DSCZCennikiBudynki dsCZCen, RentMeasureDataSet dsWCzWe)
        {
            var czyDoPrzeliczenia = false;

            foreach(RentMeasureDataSet.CZWymiaryRow wr in dsWCzWe.CZWymiary.Rows)
            {
                foreach(DSCZCennikiBudynki.CZCennikiBudynkiRow crow in dsCZCen.CZCennikiBudynki.Rows)
                {
                    // A row is repriced once for each matching price table row, so duplicate codes
                    // in the price table repeat the same work without changing the result.
                    if(wr.KodSkladnika == crow.KodSkladnika)
                    {
                        CZSkladniki czSkladnik = CZSkladniki.DajObiekt(wr.KodSkladnika);
                        // Building-specific price first, then the general entry; a component
                        // without either is left as it was and does not trigger saving.
                        CZCennikiBudynki czBudCennik = CZCennikiBudynki.DajObiektData(czSkladnik.nrCennika.Value, wr.KodBudynku, wr.KodSkladnika, pDataZmianyCeny);
                        if (czBudCennik == null)
                            czBudCennik = CZCennikiBudynki.DajObiektData(czSkladnik.nrCennika.Value, "", wr.KodSkladnika, pDataZmianyCeny);
                        if (czBudCennik != null)
                        {
                            czyDoPrzeliczenia = true;
                            wr.CenaNetto = czBudCennik.cenaNetto.Value;
                            wr.CenaBrutto = czBudCennik.cenaBrutto.Value;

                            XTabVat vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, czSkladnik.pozVat);
                            // Here the stored factor ProcCeny multiplies the value, e.g. quantity
                            // 2 × 30.00 × 1 gives 60.00 net.
                            wr.WartoscNetto = Math.Round(wr.Ilosc * wr.CenaNetto * wr.ProcCeny, 2, MidpointRounding.AwayFromZero);
                            wr.WartoscBrutto = Math.Round(wr.Ilosc * wr.CenaBrutto * wr.ProcCeny, 2, MidpointRounding.AwayFromZero);
                            decimal WartoscVAT = wr.WartoscBrutto - wr.WartoscNetto;
                            decimal wartoscVat = decimal.Parse((vat.procVat < 0.0) ? (0.0).ToString() : vat.procVat.ToString());
                            if (wartoscVat < 0) wartoscVat = 0;
                            // Net-based VAT recomputes gross from net; otherwise net is derived
                            // from gross, as elsewhere in this class.
                            if (czSkladnik.jakLiczycVat == 'N')
                            {
                                WartoscVAT = Math.Round(wr.WartoscNetto * wartoscVat / 100, 2, MidpointRounding.AwayFromZero);
                                wr.WartoscBrutto = wr.WartoscNetto + WartoscVAT;
                            }
                            else
                                wr.WartoscNetto = Math.Round(wr.WartoscBrutto * 100 / (100 + wartoscVat), 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }

            if (!czyDoPrzeliczenia)
                return true;

            // Every row, repriced or not, moves to the new date so the whole measure is saved as a
            // new version dated from the price change.
            foreach (RentMeasureDataSet.CZWymiaryRow r in dsWCzWe.CZWymiary.Rows)
                r.DataZmianyWymiaru = pDataZmianyCeny;
            // Area-based rows are then repriced from the base component for the same date.
            PrzeliczWgStawkiBazowej(pDataZmianyCeny, dsWCzWe);


            var dostep = upr.DajDostepBd();
            dostep.OtworzPolaczenie();
            dostep.OtworzTransakcje();
            try
            {
                CZWymiary cz;
                for (int i = 0; i < dsWCzWe.CZWymiary.Rows.Count; i++)
                {
                    cz = CZWymiary.DataRow2CZWymiary(dsWCzWe.CZWymiary.Rows[i]);

                    // A row already stored under this key is updated and skips creating any change
                    // record.
                    if (CZWymiary.CzyIstnieje(cz.kodBudynku, cz.nrDomu, cz.nrLokalu, cz.lpLokatora, cz.dataZmianyWymiaru, cz.typSkladnika, cz.kodSkladnika))
                    {
                        cz.Modyfikuj();
                        continue;
                    }

                    // A new measure date needs a tenant change record on the same date. One is
                    // created from the last record before that date (persons and norms, or zeros
                    // when there is none) with entry kind "14".
                    if (!CZLokatorzyZmiany.CzyIstnieje(cz.kodBudynku, cz.nrDomu, cz.nrLokalu, cz.lpLokatora, pDataZmianyCeny))
                    {
                        CZLokatorzyZmiany czli = CZLokatorzyZmiany.DajObiektDoDaty(cz.kodBudynku, cz.nrDomu, cz.nrLokalu, cz.lpLokatora.Value, pDataZmianyCeny);
                        new CZLokatorzyZmiany()
                        {
                            dataCzas = DateTime.Now,
                            dataObowOd = pDataZmianyCeny,
                            iloscOsob = (czli == null) ? 0 : czli.iloscOsob.Value,
                            kodBudynku = cz.kodBudynku,
                            lpLokatora = cz.lpLokatora.Value,
                            normaCO = (czli == null) ? 0 : czli.normaCO.Value,
                            normaCW = (czli == null) ? 0 : czli.normaCW.Value,
                            normaZW = (czli == null) ? 0 : czli.normaZW.Value,
                            nrDomu = cz.nrDomu,
                            nrLokalu = cz.nrLokalu,
                            oper = "",
                            rodzajWpisu = "14"
                        }.Dopisz();
                    }
                    // Reaching here means the row did not exist, so it is inserted.
                    cz.Dopisz();
                }
            }
            catch (Exception e)
            {
                dostep.ZamknijTransakcje(false);
                dostep.ZamknijPolaczenie();
                // All rows are rolled back together; the user sees the message and the method
                // reports false.
                MessageBox.Show("Przeliczenie nie udało się."+Environment.NewLine+Environment.NewLine+e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            dostep.ZamknijTransakcje(true);
            dostep.ZamknijPolaczenie();
            return true;
        }
        #endregion


        // naliczanie czynszu za miesiąc

        public bool CzySaFakturyZaksiegowane(int pRok, int pMies, CZLokatorzy lokator)
        {
            return CZNaliczeniaMc.CzySaZaksiegowaneNaliczenia(pRok,pMies,lokator.kodBudynku,lokator.nrDomu,lokator.nrLokalu,lokator.lpLokatora.Value);
        }
        public bool CzyNaliczenieZaksiegowane(CZNaliczeniaMc pNaliczenie)
        {
            // A charge with no document number has no invoice and so counts as not posted;
            // otherwise the number is parsed as an integer and the invoice module decides.
            if (String.IsNullOrWhiteSpace(pNaliczenie.nrDowodu)) return false;
            return global::Faktura.FAFaktNag.CzyFakturaZaksiegowana(pNaliczenie.syRejestru, pNaliczenie.rok.Value, pNaliczenie.mc.Value, int.Parse(pNaliczenie.nrDowodu));
        }

        /// <summary>
        /// Replaces the tenant's monthly snapshot of persons, norms and unit areas. Any existing
        /// record for that month is deleted first, so only one exists per tenant and month. It runs
        /// inside the caller's transaction.
        /// </summary>
        private void AktualizujCZIlosciMc(int pRok, int pMies, DateTime pDataOd, DateTime pDataDo,CZLokatorzyZmiany pLokatorZmiany, CZLokatorzy pLokator, CZLokale pLokal)
        {
            CZIlosciMc czilosc = CZIlosciMc.DajObiekt(pRok, pMies, pLokator.kodBudynku, pLokator.nrDomu, pLokator.nrLokalu, pLokator.lpLokatora.Value);
            if (czilosc != null)
                czilosc.Usun();

            czilosc = new CZIlosciMc()
            {
                dataCzas = DateTime.Now,
                dataUzytkowaniaDo = pDataDo,
                dataUzytkowaniaOd = pDataOd,
                ilOsob = pLokatorZmiany.iloscOsob.Value,
                kodBudynku = pLokator.kodBudynku,
                lpLokatora = pLokator.lpLokatora.Value,
                mc = pMies,
                normaCO = pLokatorZmiany.normaCO.Value,
                normaCW = pLokatorZmiany.normaCW.Value,
                normaZW = pLokatorZmiany.normaZW.Value,
                nrDomu = pLokator.nrDomu,
                nrLokalu = pLokator.nrLokalu,
                oper = "",
                powDodatkowa = pLokal.powDodatkowa.Value,
                powGarazu = pLokal.powGarazy.Value,
                powGrzewcza = pLokal.powGrzewcza.Value,
                powKomorki = pLokal.powKomorek.Value,
                powMieszkalna = pLokal.powMieszkalna.Value,
                powOgolem = pLokal.powOgolem.Value,
                powPiwnicy = pLokal.powPiwnic.Value,
                powReklamy = pLokal.powReklamy.Value,
                powUzyt = pLokal.powUzyt.Value,
                rok = pRok
            };

            czilosc.Dopisz();
        }
        /// <summary>
        /// Prepares the measure for a monthly run. It removes the tenant's charges for the month
        /// that have no invoice or whose invoice is not posted. It then drops from ds every
        /// component that still has a charge for the month and every base-type row. The returned
        /// document number is passed on as the preferred invoice number.
        /// </summary>
        private int ObliczLokatorZaMc_UsunWymiaryZaksiegowaneIBazowe(int pRok,int pMc,string pKodBudynku,string pNrDomu,string pNrLokalu,int pLpLokatora,RentMeasureDataSet ds)
        {
            int nrDowod =CZNaliczeniaMc.UsunNaliczeniaLokatoraZaMiesBezFakturyLubNiezaksiegowane(pRok, pMc, pKodBudynku, pNrDomu, pNrLokalu, short.Parse(pLpLokatora.ToString()));

            // usuń naliczenia, które znajdują się jeszcze w wymiarze
            for(int i = ds.CZWymiary.Rows.Count-1;i>=0;i--)
            {
                RentMeasureDataSet.CZWymiaryRow wr = (RentMeasureDataSet.CZWymiaryRow)ds.CZWymiary.Rows[i];
                // A component that still has a charge after the deletion above is not charged
                // again this month.
                if (CZNaliczeniaMc.CzyIstniejeNiezaleznieOdNrDowodu(pRok, pMc, pKodBudynku, pNrDomu, pNrLokalu, pLpLokatora, wr.KodSkladnika,0,0))
                    ds.CZWymiary.RemoveCZWymiaryRow(wr);
                else if(wr.TypSkladnika=="B")
                    ds.CZWymiary.RemoveCZWymiaryRow(wr);
            }
            return nrDowod;
        }
        /// <summary>
        /// Writes charges, the invoice header, lines and extra header information for one tenant
        /// and month from the rows in ds. The header is inserted only when the first line is
        /// written, so a run with no matching rows stores no invoice. The header is still returned
        /// to the caller and reused for subsidies.
        /// </summary>
        private FAFaktNag ObliczLokatorZaMc_DopiszNaliczenieIFakture(int pNrFaktOld, string pRejFakt, string pSposobZaplaty, DateTime pDataWystawienia, DateTime pTerminZaplaty,int pMies,int pRok, XSlKth kth, bool pOsobyFizyczne,string pGrupaSkladnikow,DateTime pDataOd,DateTime pDataDo,RentMeasureDataSet ds)
        {
            // The value 100 is passed only as maxUpust of the price list records created below.
            int ileCyfrNrFakt = 100;
            FARejFakt rejFakt = FARejFakt.DajObiekt(pRejFakt);
            XSposobyZaplaty xspz = XSposobyZaplaty.DajObiekt(pSposobZaplaty);
            string temp = "";
            // City names are looked up only for nonzero ids; zero leaves them empty.
            if (kth.idMiejscowosc != 0)
                temp = XSlMiast.DajObiekt(kth.idMiejscowosc).nMiasta;
            string platnikSymbolMiasta = temp;
            temp = "";
            if (kth.idPocztaMiejsc != 0)
                temp = XSlMiast.DajObiekt(kth.idPocztaMiejsc).nMiasta;
            string platnikSymbolPoczty = temp;

            // Inclusive length of the charge period in days, e.g. the 10th to the 31st gives 22.
            int czyBylyPelneDni = (pDataDo - pDataOd).Days + 1;// dlugość wymiaru jako ilośc dni
            // Last day of the month, so its day number is the month's length, e.g. 28 or 29 for
            // February.
            DateTime ostatniDzienMc = new DateTime(pRok, pMies,1).AddMonths(1).AddDays(-1);// dlugość wymiaru jako ostatni dzień miesiąca
            int ileDniMc = ostatniDzienMc.Day;

            int nrFakt = pNrFaktOld;
            // The suggested number is reused only when positive and not already taken in this
            // register and month; otherwise the next number is taken, by month or continuous
            // depending on the register's numbering mode.
            if (nrFakt <= 0 || FAFaktNag.CzyIstnieje(pRejFakt, nrFakt, pRok, pMies)) nrFakt = FAFaktNag.DajKolejnyNrFakt(rejFakt.rejestrFaktur, rejFakt.sposobNumeracji == "M", pMies, pRok);
            FAFaktNag fn = new FAFaktNag()
            {
                dataCzas = DateTime.Now,
                dataSprzedazy = pDataWystawienia,
                dataWystawienia = pDataWystawienia,
                formatNumeruFaktury = rejFakt.formatNumeruFaktury,
                miejsceWystawienia = FAParGlob.DajObiekt("MIEJSCEFAK").wartoscParam,
                miesiacSprzedazy = pMies,
                nazwaSposobuZaplaty = xspz.nazwa,
                nrFaktury = nrFakt,
                nrKasyFis = "",
                nrParag = 0,
                nrTabeliKursow = "",
                odbiorcaKodPoczt = "",
                odbiorcaMiejscowosc = "",
                odbiorcaNaKth1 = "",
                odbiorcaNaKth2 = "",
                odbiorcaNaKth3 = "",
                odbiorcaNaKth4 = "",
                odbiorcaNaKth5 = "",
                odbiorcaNaKth6 = "",
                odbiorcaNaSkrKth = "",
                odbiorcaNIP = "",
                odbiorcaNrDomu = "",
                odbiorcaNrLokalu = "",
                odbiorcaPoczta = "",
                odbiorcaSyKraj = "",
                odbiorcaSyKth = "",
                odbiorcaSySlow = "",
                odbiorcaTypKth = ' ',
                odbiorcaUlica = "",
                oper = "",
                platnikKodPoczt = kth.kodPoczt,
                platnikMiejscowosc = platnikSymbolMiasta,
                platnikNaKth1 = kth.naKth1,
                platnikNaKth2 = kth.naKth2,
                platnikNaKth3 = kth.naKth3,
                platnikNaKth4 = kth.naKth4,
                platnikNaKth5 = kth.naKth5,
                platnikNaKth6 = kth.naKth6,
                platnikNaSkrKth = kth.naSkrKth,
                platnikNIP = kth.nIP,
                platnikNrDomu = kth.nrDomu,
                platnikNrLokalu = kth.nrLokalu,
                platnikPoczta = platnikSymbolPoczty,
                platnikSyKraj = kth.syKraj,
                platnikSyKth = kth.syKth,
                platnikSySlow = kth.sySlow,
                platnikTypKth = kth.typKth,
                platnikUlica = kth.ulica,
                pole30 = "Wygenerowane w module CZYNSZ",
                przetranDoFK = false,
                rejestrFaktur = pRejFakt,
                rokSprzedazy = pRok,
                sposobZaplaty = xspz.symbolZaplaty,
                srodekTransportu = "",
                tekstDodatkowy = "",
                terminZaplaty = pTerminZaplaty,
                typZaplaty = "",
                walutaKwota = 0,
                walutaPrzelwZl = 0,
                walutaSymbol = "PLN",
                wydrukowano = false,
                wystawilUpowazniony = "",
                zamowienieOferta = "",
                znakRozdzielajacy = rejFakt.znakRozdzielenia
            };
            string klucz = "";
            int ilePoz = 0;
            BuildingRecord czBudynek = null;
            CZLokale czLokal = null;

            // Partial month mode: 1 (also the default when the value does not parse) rounds to
            // half or full month, 3 charges the full month, any other value uses the exact day
            // ratio.
            CZParGlob czp = CZParGlob.FindByKey("FAJAKLICZNIEPMC");
            int czyWedlugIlosciDni = 1; try { czyWedlugIlosciDni = int.Parse(czp.wartoscParam); }catch { }

            foreach (RentMeasureDataSet.CZWymiaryRow wr in ds.CZWymiary.Rows)
            {
                CZSkladniki czSkladnik = CZSkladniki.DajObiekt(wr.KodSkladnika);
                XTabVat vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, wr.PozVAT);

                // Example: 10 days of a 30-day month give 0.3333; mode 1 turns it into 0.5, and 20
                // days (0.6667) into 1.
                decimal wspolczynnik = (decimal)czyBylyPelneDni / (decimal)ileDniMc;
                if (czyWedlugIlosciDni == 1)
                {
                    if (wspolczynnik <= 0.5m) wspolczynnik = 0.5m;
                    else wspolczynnik = 1;
                }
                else if (czyWedlugIlosciDni == 3) wspolczynnik = 1m;
                // The factor applies only when the period is shorter than the month, and only to
                // components with no algorithm, algorithms 1 to 4, or 14 and 15.
                if (czyBylyPelneDni < ileDniMc)
                {
                    if ((czSkladnik.nrAlgorytmu.HasValue == false) || // wspolczynnik stosujemy dla algorytmów <= 4 oraz 14 i 15
                        (czSkladnik.nrAlgorytmu.Value <= 4) ||
                        (czSkladnik.nrAlgorytmu.Value == 14) ||
                        (czSkladnik.nrAlgorytmu.Value == 15))
                    {
                        wr.WartoscBrutto = Math.Round(wr.WartoscBrutto * wspolczynnik, 2, MidpointRounding.AwayFromZero);
                        wr.WartoscNetto = Math.Round(wr.WartoscNetto * wspolczynnik, 2, MidpointRounding.AwayFromZero);
                        // Quantity is rederived from the reduced net value, e.g. 222.49 / 8.50 =
                        // 26.17529. A zero price throws on division and sets the quantity to 0.
                        try { wr.Ilosc = Math.Round(wr.WartoscNetto / wr.CenaNetto, 5, MidpointRounding.AwayFromZero); }
                        catch { wr.Ilosc = 0; }
                    }
                }
                // A zero or negative VAT rate makes gross equal net.
                if (vat.procVat <= 0.0)
                    wr.WartoscBrutto = wr.WartoscNetto;

                // With no group filter every row is charged. Otherwise individuals are matched on
                // GrupaOplatDoZawiad and companies on GrupaOplatDoFaktury.
                if (String.IsNullOrEmpty(pGrupaSkladnikow) || (pOsobyFizyczne && wr.GrupaOplatDoZawiad == pGrupaSkladnikow || !pOsobyFizyczne && wr.GrupaOplatDoFaktury == pGrupaSkladnikow))
                {
                    CZNaliczeniaMc czLn = new CZNaliczeniaMc()
                    {
                        cenaBrutto = wr.CenaBrutto,
                        cenaNetto = wr.CenaNetto,
                        czyDokumentKorekty = false,
                        czyPozKorygowana = false,
                        dataCzas = DateTime.Now,
                        dataWystawienia = pDataWystawienia,
                        doDnia = pDataDo,
                        ilosc = wr.Ilosc,
                        kodBudynku = wr.KodBudynku,
                        kodSkladnika = wr.KodSkladnika,
                        lpLokatora = wr.LpLokatora,
                        mc = pMies,
                        mcKorygowany = 0,
                        nrDomu = wr.NrDomu,
                        nrDowKoryg = "",
                        nrDowodu = fn.nrFaktury.Value.ToString(),
                        nrLokalu = wr.NrLokalu,
                        odDnia = pDataOd,
                        oper = "",
                        pozVat = wr.PozVAT,
                        procVat = int.Parse(vat.procVat.ToString()),
                        rodzajDokumentu = pOsobyFizyczne ? "Z" : "F",
                        rodzajNaleznosci = "",
                        rodzajPoboru = "",
                        rok = pRok,
                        rokKorygowany = 0,
                        syKthPlatnika = kth.syKth,
                        syRejestru = pRejFakt,
                        sySlowPlatnika = kth.sySlow,
                        terminZap = pTerminZaplaty,
                        wartoscBrutto = wr.WartoscBrutto,
                        wartoscNetto = wr.WartoscNetto,
                        wartoscVat = wr.WartoscBrutto - wr.WartoscNetto
                    };
                    // Each charge carries the invoice number chosen above, linking it to the
                    // invoice written next.
                    czLn.Dopisz();
                    // The building and unit of the first charged row are kept for the address on
                    // the extra header information.
                    if (czBudynek == null) czBudynek = BuildingRecord.DajObiekt(wr.KodBudynku);
                    if (czLokal == null) czLokal = CZLokale.GetObject(wr.KodBudynku, wr.NrDomu, wr.NrLokalu);

                    // Header inserted once, just before its first line, so invoices are never
                    // stored empty.
                    if (ilePoz == 0)
                        fn.Dopisz();

                    ilePoz++;
                    FAFaktPoz fp = new FAFaktPoz()
                    {
                        cenIleMiejscDzies = 2,
                        dataCzas = DateTime.Now,
                        ilosc = czLn.ilosc.Value,
                        jednostkaMiary = wr.JMiary,
                        kodCennika = "CZYNSZ",
                        kodPozycjiCennikowej = czLn.kodSkladnika,
                        lp = ilePoz,
                        miesiacSprzedazy = pMies,
                        nazwaCennika = "Moduł CZYNSZ",
                        nazwaPozycji1 = wr.Nazwa,
                        nazwaPozycji2 = "",
                        nazwaPozycji3 = "",
                        nazwaPozycji4 = "",
                        nazwaPozycji5 = "",
                        nettoWartosc = wr.WartoscNetto,
                        nrFaktury = fn.nrFaktury,
                        nrLinii = 0,
                        oper = "",
                        pozVat = wr.PozVAT,
                        pozycjaZaliczkowa = false,
                        rejestrFaktur = fn.rejestrFaktur,
                        rokSprzedazy = pRok,
                        sWW = "",
                        syMag = 0,
                        syMat = "",
                        syZak = 0,
                        tekst = wr.KodBudynku + "|" + wr.NrDomu + "|" + wr.NrLokalu + "|" + wr.LpLokatora.ToString() + "|" + wr.KodSkladnika,
                        upustProcent = 0,
                        upustWartosc = 0,
                        vatProcent = czLn.procVat.Value,
                        vatWartosc = czLn.wartoscVat,
                        wyrCen = 0
                    };
                    try
                    {
                        // Unit price is net value over quantity; a zero quantity throws and leaves
                        // both prices 0.
                        fp.cenaJednostkowa = Math.Round(czLn.wartoscNetto.Value / czLn.ilosc.Value, 2, MidpointRounding.AwayFromZero);
                        fp.cenaPoUpuscie = Math.Round(czLn.wartoscNetto.Value / czLn.ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    }
                    catch
                    {
                        fp.cenaJednostkowa = 0;
                        fp.cenaPoUpuscie = 0;
                    }

                    fp.Dopisz();

                    // The "CZYNSZ" price list and an entry per component are created on first use
                    // so invoice lines always refer to existing price list items.
                    if (!FAWykCen.CzyIstnieje("CZYNSZ"))
                    {
                        FAWykCen faWykCen = new FAWykCen()
                        {
                            dataCzas = DateTime.Today,
                            kodCennika = "CZYNSZ",
                            maxUpust = ileCyfrNrFakt,
                            nazwa = "Czynsz",
                            oper = upr.Login
                        };
                        faWykCen.Dopisz();

                    }
                    if (!FAPozCen.CzyIstnieje("CZYNSZ", fp.kodPozycjiCennikowej))
                    {
                        CZSkladniki czSkl = CZSkladniki.DajObiekt(fp.kodPozycjiCennikowej);
                        FAPozCen fpc = new FAPozCen()
                        {
                            cena1 = 0,
                            oper = upr.Login,
                            maxUpust = ileCyfrNrFakt,
                            cena2 = 0,
                            cena3 = 0,
                            cena4 = 0,
                            cena5 = 0,
                            dataCzas = DateTime.Today,
                            jednostkaMiary = czSkl.jMiary,
                            kodCennika = "CZYNSZ",
                            kodPozycjiCennikowej = czSkl.kodSkladnika,
                            nazwaPozycji1 = czSkl.nazwaSkladnika,
                            nazwaPozycji2 = "",
                            nazwaPozycji3 = "",
                            nazwaPozycji4 = "",
                            nazwaPozycji5 = "",
                            sWW = czSkl.pKWiU,
                            vATProcent = decimal.Parse(vat.procVat.ToString())
                        };
                        fpc.Dopisz();
                    }

                    // The header total grows by net plus VAT per line and is saved after each
                    // line, so the stored total matches the lines written so far.
                    fn.walutaKwota = fn.walutaKwota.Value + fp.nettoWartosc.Value + fp.vatWartosc.Value;
                    fn.Modyfikuj();

                    // Key "building|house|unit|tenant" of the last charged row; ObliczWgFaktury
                    // splits it to find the charges again.
                    klucz = wr.KodBudynku + "|" + wr.NrDomu + "|" + wr.NrLokalu + "|" + wr.LpLokatora.ToString();
                }
            }

            if (ilePoz > 0)
            {
                string nBudynku="";
                string nUlicy="";
                // Failure to resolve the city or street leaves them empty instead of stopping the
                // run.
                try
                {
                    nBudynku = XSlMiast.DajObiekt(czBudynek.kodMiasta.Value).nMiasta;
                    nUlicy = CZSlUlic.DajObiekt(czBudynek.kodMiasta.Value, czBudynek.kodUlicy.Value).ulica;
                }
                catch { }
                FAFaktNagDodInfo dodinfo = new FAFaktNagDodInfo()
                {
                    bankNasz = "",
                    czynszAdres = nBudynku + ", " + nUlicy + " " + czLokal.nrDomu + (string.IsNullOrWhiteSpace(czLokal.nrLokalu) ? "" : "/" + czLokal.nrLokalu),
                    czynszKlucz = klucz,
                    dataCzas = DateTime.Now,
                    kontoNasze = "",
                    miesiacSprzedazy = fn.miesiacSprzedazy.Value,
                    nrFaktury = fn.nrFaktury.Value,
                    oper = "",
                    przedpZaliczkaKwota = 0,
                    rejestrFaktur = fn.rejestrFaktur,
                    rokSprzedazy = fn.rokSprzedazy.Value,
                    rozliczonaZaliczka = false,
                    sporzadzil = "",
                    sprzedawca = "",
                    uzytyWzorzec = ""
                };
                dodinfo.Dopisz();
            }
            return fn;
        }
        /// <summary>
        /// Adds the tenant's monthly subsidies as a separate document. It reuses the header object
        /// from the invoice step, whose register the caller has already switched. A new number is
        /// taken and the total is reset before any subsidy line.
        /// </summary>
        private void ObliczLokatorZaMc_DopiszDotacje(FAFaktNag fn, CZLokale lokal, CZLokatorzy lokator,  bool pOsobyFizyczne,DateTime pDataOd,DateTime pDataDo)
        {
            // The value 1 becomes the quantity of every subsidy line.
            int ileCyfrNrFakt = 1;

            FARejFakt rejFakt = FARejFakt.DajObiekt(fn.rejestrFaktur);
            // Taking a new number here keeps the subsidy document from colliding with the rent
            // invoice even when both registers share numbering.
            fn.nrFaktury =  FAFaktNag.DajKolejnyNrFakt(fn.rejestrFaktur, rejFakt.sposobNumeracji == "M", fn.miesiacSprzedazy.Value, fn.rokSprzedazy.Value);
            
             fn.walutaKwota = 0;

            RentMeasureDataSet ds = new RentMeasureDataSet();
            ds.CZDoplaty.Clear();
            // Subsidies are loaded for the payer, unit, year and month of the header.
            CZDoplaty.DajWszystkoLokalRokMies(fn.platnikSySlow, fn.platnikSyKth, lokal.kodBudynku,lokal.nrDomu,lokal.nrLokalu, fn.rokSprzedazy.Value, fn.miesiacSprzedazy.Value, ds);

            int ilePoz = 0;
            foreach (RentMeasureDataSet.CZDoplatyRow r in ds.CZDoplaty.Rows)
            {
                // Subsidies are stored as negative amounts with component code "DOT", VAT position
                // "NO-S", zero VAT and rate -2. Example: a monthly subsidy of 120.00 gives net and
                // gross of -120.00.
                CZNaliczeniaMc czLn = new CZNaliczeniaMc()
                {
                    cenaBrutto = -r.KwotaMc,
                    cenaNetto = -r.KwotaMc,
                    czyDokumentKorekty = false,
                    czyPozKorygowana = false,
                    dataCzas = DateTime.Now,
                    dataWystawienia = fn.dataWystawienia.Value,
                    doDnia = pDataDo,
                    ilosc = ileCyfrNrFakt,
                    kodBudynku = r.KodBudynku,
                    kodSkladnika = "DOT",
                    lpLokatora = lokator.lpLokatora.Value,
                    mc = fn.miesiacSprzedazy.Value,
                    mcKorygowany = 0,
                    nrDomu = r.NrDomu,
                    nrDowKoryg = "",
                    nrDowodu = fn.nrFaktury.Value.ToString(),
                    nrLokalu = r.NrLokalu,
                    odDnia = pDataOd,
                    oper = "",
                    pozVat = "NO-S",
                    procVat = -2,
                    rodzajDokumentu = pOsobyFizyczne ? "Z" : "F",
                    rodzajNaleznosci = "",
                    rodzajPoboru = "",
                    rok = fn.rokSprzedazy.Value,
                    rokKorygowany = 0,
                    syKthPlatnika = fn.platnikSyKth,
                    syRejestru = fn.rejestrFaktur,
                    sySlowPlatnika = fn.platnikSySlow,
                    terminZap = fn.terminZaplaty.Value,
                    wartoscBrutto = -r.KwotaMc,
                    wartoscNetto = -r.KwotaMc,
                    wartoscVat = 0
                };
                czLn.Dopisz();

                // As with the rent invoice, the header is inserted only with its first line, so a
                // month without subsidies stores no subsidy document.
                if (ilePoz == 0)
                    fn.Dopisz();

                ilePoz++;
                FAFaktPoz fp = new FAFaktPoz()
                {
                    cenaJednostkowa = czLn.cenaNetto.Value,
                    cenaPoUpuscie = czLn.cenaNetto.Value,
                    cenIleMiejscDzies = 2,
                    dataCzas = DateTime.Now,
                    ilosc = czLn.ilosc.Value,
                    jednostkaMiary = "",
                    kodCennika = "CZYNSZ",
                    kodPozycjiCennikowej = czLn.kodSkladnika,
                    lp = ilePoz,
                    miesiacSprzedazy = fn.miesiacSprzedazy.Value,
                    nazwaCennika = "Moduł CZYNSZ",
                    nazwaPozycji1 = "Dopłata do czynszu",
                    nazwaPozycji2 = "",
                    nazwaPozycji3 = "",
                    nazwaPozycji4 = "",
                    nazwaPozycji5 = "",
                    nettoWartosc = czLn.wartoscNetto.Value,
                    nrFaktury = fn.nrFaktury,
                    nrLinii = 0,
                    oper = "",
                    pozVat = czLn.pozVat,
                    pozycjaZaliczkowa = false,
                    rejestrFaktur = fn.rejestrFaktur,
                    rokSprzedazy = fn.rokSprzedazy.Value,
                    sWW = "",
                    syMag = 0,
                    syMat = "",
                    syZak = 0,
                    tekst = r.KodBudynku + "|" + r.NrDomu + "|" + r.NrLokalu + "|" + czLn.lpLokatora.ToString() + "|" + czLn.kodSkladnika,
                    upustProcent = 0,
                    upustWartosc = 0,
                    vatProcent = (czLn.procVat.Value < 0) ? 0 : czLn.procVat.Value,
                    vatWartosc = czLn.wartoscVat,
                    wyrCen = 0
                };
                fp.Dopisz();
                fn.walutaKwota = fn.walutaKwota.Value + fp.nettoWartosc.Value + fp.vatWartosc.Value;
                fn.Modyfikuj();
            }
        }

        /// <summary>
        /// Rebuilds a tenant's charges from an invoice that already exists. It finds the tenant
        /// through the key saved in the invoice's extra information. It then replaces all charges
        /// for that document with one charge per invoice line, and rewrites each line's text to
        /// key|component code. Returns false after showing a message on missing key data or on a
        /// failed write.
        /// </summary>
        public static bool ObliczWgFaktury(FAFaktNag fn,Uprawnienia pUpr)
        {
            // pobranie zestawu naliczen
            FAFaktNagDodInfo dodinfo = FAFaktNagDodInfo.DajObiekt(fn.rejestrFaktur, fn.nrFaktury, fn.rokSprzedazy, fn.miesiacSprzedazy);
            string[] czKlucz = dodinfo.czynszKlucz.Split('|');
            // The key must have at least building, house, unit and tenant parts, as written by the
            // invoice step.
            if(czKlucz.Length<4)
            {
                MessageBox.Show("Brak danych do utworzenia/zmodyfikowania zapisów w tabeli CZNaliczeniaMc", "Błąd");
                return false;
            }

            DataSet dsFakPoz = new System.Data.DataSet();
            global::Faktura.FAFaktPoz.DajPozycjeFaktury(fn.rejestrFaktur, fn.nrFaktury.Value, fn.rokSprzedazy.Value, fn.miesiacSprzedazy.Value, dsFakPoz);

            // An existing charge supplies the period and document kind. Without one the whole
            // calendar month is used, and the kind comes from whether the payer pays VAT ("F") or
            // not ("Z").
            CZNaliczeniaMc czN = CZNaliczeniaMc.DajObiektDlaDowodu(fn.rokSprzedazy.Value, fn.miesiacSprzedazy.Value, czKlucz[0], czKlucz[1], czKlucz[2], int.Parse(czKlucz[3]), fn.nrFaktury.ToString());

            DateTime czynOd = new DateTime(fn.rokSprzedazy.Value, fn.miesiacSprzedazy.Value, 1);
            DateTime czynDo = czynOd.AddMonths(1).AddDays(-1);
            string rodzajDok;
            if(czN!=null)
            {
                czynOd = czN.odDnia.Value;
                czynDo = czN.doDnia.Value;
                rodzajDok = czN.rodzajDokumentu;
            }
            else
            {
                XSlKth kthN = XSlKth.DajObiekt(fn.platnikSySlow, fn.platnikSyKth);
                rodzajDok = (kthN != null && kthN.placiVAT) ? "F" : "Z";
            }

            var dostep = pUpr.DajDostepBd();
            dostep.OtworzPolaczenie();
            dostep.OtworzTransakcje();
            try
            {
                // Deleting and reinserting in one transaction means a failure leaves the original
                // charges in place.
                CZNaliczeniaMc.UsunWszystkoDlaDowodu(fn.rokSprzedazy.Value, fn.miesiacSprzedazy.Value, czKlucz[0], czKlucz[1], czKlucz[2], int.Parse(czKlucz[3]), fn.nrFaktury.ToString());
                foreach (DataRow r in dsFakPoz.Tables[0].Rows)
                {
                    FAFaktPoz fp = FAFaktPoz.DataRow2FAFaktPoz(r);
                    new CZNaliczeniaMc()
                    {
                        // Gross unit price is line gross over quantity, e.g. (100.00 + 23.00) / 2
                        // = 61.50; a zero quantity throws and rolls the whole rebuild back.
                        cenaBrutto = Math.Round((fp.nettoWartosc.Value + fp.vatWartosc.Value) / fp.ilosc.Value, 2, MidpointRounding.AwayFromZero),
                        cenaNetto = fp.cenaPoUpuscie.Value,
                        czyDokumentKorekty = false,
                        czyPozKorygowana = false,
                        dataCzas = DateTime.Now,
                        dataWystawienia = fn.dataWystawienia.Value,
                        doDnia = czynDo,
                        ilosc = fp.ilosc.Value,
                        kodBudynku = czKlucz[0],
                        kodSkladnika = fp.kodPozycjiCennikowej,
                        lpLokatora = int.Parse(czKlucz[3]),
                        mc = fn.miesiacSprzedazy.Value,
                        mcKorygowany = 0,
                        nrDomu = czKlucz[1],
                        nrDowKoryg = "",
                        nrDowodu = fn.nrFaktury.Value.ToString(),
                        nrLokalu = czKlucz[2],
                        odDnia = czynOd,
                        oper = "",
                        pozVat = fp.pozVat,
                        procVat = decimal.ToInt32(fp.vatProcent.Value),
                        rodzajDokumentu = rodzajDok,
                        rodzajNaleznosci = "",
                        rodzajPoboru = "",
                        rok = fn.rokSprzedazy.Value,
                        rokKorygowany = 0,
                        syKthPlatnika = fn.platnikSyKth,
                        syRejestru = fn.rejestrFaktur,
                        sySlowPlatnika = fn.platnikSySlow,
                        terminZap = fn.terminZaplaty.Value,
                        wartoscBrutto = fp.nettoWartosc.Value + fp.vatWartosc.Value,
                        wartoscNetto = fp.nettoWartosc.Value,
                        wartoscVat = fp.vatWartosc.Value
                    }.Dopisz();

                    fp.tekst = dodinfo.czynszKlucz + "|" + fp.kodPozycjiCennikowej;
                    fp.Modyfikuj();
                }
                dostep.ZamknijTransakcje(true);
                dostep.ZamknijPolaczenie();
            }
            catch (Exception e)
            {
                dostep.ZamknijTransakcje(false);
                dostep.ZamknijPolaczenie();
                MessageBox.Show("Błąd podczas zapisu do tabeli CZNaliczeniaMc" + Environment.NewLine + e.Message, "Błąd");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Charges one tenant for one month and issues its invoice and subsidy document. It returns
        /// true also when the tenant is skipped because the payer is missing, unknown or of the
        /// other VAT kind. It returns false after showing a message on missing register settings or
        /// any failure during writing.
        /// </summary>
        public bool ObliczLokatoraZaMc(int pRok, int pMies,DateTime pDataWystawienia,DateTime pTerminZaplaty,bool pOsobyFizyczne,string pGrupaSkladnikow,CZLokatorzy pLokator, CZLokale pLokal)
        {
            // odczytanie rejestru oraz płatnika
            // -> na wszystkie zmiany utworzyc wspólny dokument sprzedaży

            string symKth;
            string symSlow;

            // "W" makes the owner the payer; any other value makes the tenant the payer.
            if (pLokator.platnikWlascicielNajemca == "W")
            {
                symSlow = pLokator.wlascicielSySlow;
                symKth = pLokator.wlascicielSyKth;
            }
            else
            {
                symSlow = pLokator.najemcaSySlow;
                symKth = pLokator.najemcaSyKth;
            }

            if(String.IsNullOrWhiteSpace(symSlow) || String.IsNullOrWhiteSpace(symKth))
                return true;

            XSlKth kth = XSlKth.DajObiekt(symSlow, symKth);
            if (kth == null)
                return true;

            // A run for individuals handles only payers who do not pay VAT, and a run for
            // companies only those who do; others are skipped.
            if((kth.placiVAT && pOsobyFizyczne) || (!kth.placiVAT && !pOsobyFizyczne))
                return true;


            DateTime naliczOd = new DateTime(pRok, pMies, 1);
            DateTime naliczDo = new DateTime(pRok, pMies, 1).AddMonths(1).AddDays(-1);
            // The period is cut to the occupancy dates, e.g. move-in on the 10th charges from the
            // 10th, move-out on the 20th charges up to the 20th.
            if (pLokator.dataZasiedlenia.HasValue && pLokator.dataZasiedlenia.Value > naliczOd) naliczOd = pLokator.dataZasiedlenia.Value;
            if (pLokator.dataZwolnienia.HasValue && pLokator.dataZwolnienia.Value < naliczDo) naliczDo = pLokator.dataZwolnienia.Value;

            string rejestrFaktur;
            string rejestrFakturDotacji;
            string sposobZaplaty;
            try
            {
                if (pOsobyFizyczne)
                    rejestrFaktur = CZParGlob.FindByKey("FAREJNIEFIRMA").wartoscParam;
                else
                    rejestrFaktur = CZParGlob.FindByKey("FAREJFIRMA").wartoscParam;
                if (String.IsNullOrWhiteSpace(rejestrFaktur))
                {
                    MessageBox.Show("Nie zdefiniowano w parametrach symbolu rejestru dla dokumentu należności", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                rejestrFakturDotacji = CZParGlob.FindByKey("FAREJDOTAC").wartoscParam;
                if (String.IsNullOrWhiteSpace(rejestrFakturDotacji))
                {
                    MessageBox.Show("Nie zdefiniowano w parametrach symbolu rejestru dla dodotacji", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Payment method parameter is chosen by run kind; a missing parameter or method
                // falls into the catch below.
                sposobZaplaty = XSposobyZaplaty.DajObiekt(CZParGlob.FindByKey(pOsobyFizyczne?"FASPOSZAPZAW":"FASPOSZAPFAK").wartoscParam).symbolZaplaty;
            }
            catch
            {
                MessageBox.Show("Nie zdefiniowano w parametrach odpowiednich wartości dla tworzonych faktur", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            // pobranie ostatniej zmiany
            CZLokatorzyZmiany czLokatorZmiany = CZLokatorzyZmiany.DajObiektDoDaty(pLokator.kodBudynku, pLokator.nrDomu, pLokator.nrLokalu, pLokator.lpLokatora.Value,naliczDo);
            if (czLokatorZmiany == null)
                czLokatorZmiany = new CZLokatorzyZmiany() { dataCzas = DateTime.Now, dataObowOd = naliczOd, iloscOsob = 0, kodBudynku = pLokator.kodBudynku, lpLokatora = pLokator.lpLokatora, normaCO = 0, normaCW = 0, normaZW = 0, nrDomu = pLokator.nrDomu, nrLokalu = pLokator.nrLokalu, oper = "", rodzajWpisu = "" };

            var dostep = upr.DajDostepBd();
            dostep.OtworzPolaczenie();
            dostep.OtworzTransakcje();
            try
            {
                AktualizujCZIlosciMc(pRok, pMies, naliczOd, naliczDo, czLokatorZmiany, pLokator, pLokal);
                RentMeasureDataSet ds = new RentMeasureDataSet();
                // The measure used is the latest one dated on or before the period start; if none
                // exists ds stays empty and no rent lines are created.
                DateTime dataOd = CZWymiary.DajOstDateNieWiekszaNizData(pLokator.kodBudynku, pLokator.nrDomu, pLokator.nrLokalu, short.Parse(pLokator.lpLokatora.Value.ToString()), naliczOd);
                if(dataOd!=DateTime.MinValue)
                    CZWymiary.DajDlaLokatoraDaty(pLokator.kodBudynku, pLokator.nrDomu, pLokator.nrLokalu, short.Parse(pLokator.lpLokatora.Value.ToString()), dataOd, ds);
                int nrDowod = ObliczLokatorZaMc_UsunWymiaryZaksiegowaneIBazowe(pRok, pMies, pLokator.kodBudynku, pLokator.nrDomu, pLokator.nrLokalu, pLokator.lpLokatora.Value, ds);
                // The deletions are committed before the invoice is built, so they stay in effect
                // even if invoicing fails later.
                dostep.ZamknijTransakcje(true);
                dostep.OtworzTransakcje();
                FAFaktNag fn = ObliczLokatorZaMc_DopiszNaliczenieIFakture(nrDowod, rejestrFaktur, sposobZaplaty, pDataWystawienia, pTerminZaplaty, pMies,pRok, kth, pOsobyFizyczne,pGrupaSkladnikow,naliczOd,naliczDo, ds);
                // The rent header object is switched to the subsidy register before being passed
                // on, after its own insert has already happened.
                fn.rejestrFaktur = rejestrFakturDotacji;
                ObliczLokatorZaMc_DopiszDotacje(fn, pLokal, pLokator, pOsobyFizyczne, naliczOd, naliczDo);
            }
            catch(Exception e)
            {
                dostep.ZamknijTransakcje(false);
                dostep.ZamknijPolaczenie();
                MessageBox.Show("Wystąpił błąd: "+e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            dostep.ZamknijTransakcje(true);
            dostep.ZamknijPolaczenie();
            return true;
        }

        public void DrukujAneksy(System.Collections.ArrayList pListaLokatorzyZmiany, IWin32Window oknoRodzica)
        {
            // The document controller collects print options from the dialog, including the
            // template, before any annex is printed.
            RentDocumentController cnt = new RentDocumentController(upr);
            FrmAneksOpcjeWydruku frm = new FrmAneksOpcjeWydruku(upr, cnt);
            frm.ShowDialog(oknoRodzica);

            foreach(CZLokatorzyZmiany c in pListaLokatorzyZmiany)
            {
                CZLokatorzy czl = CZLokatorzy.DajObiekt(c.kodBudynku, c.nrDomu, c.nrLokalu, c.lpLokatora);
                cnt.lokator = czl;
                // An empty template stops printing for this entry and all remaining ones.
                if (String.IsNullOrWhiteSpace(cnt.wzorzec)) return;
                cnt.DrukujDokument(frm.vNaEkran, c,oknoRodzica);
            }
        }

        /// <summary>
        /// Opens the form for charging a single tenant; unlike the other entry points it performs
        /// no permission check here.
        /// </summary>
        public void ObliczMcNaleznoscLokatora()
        {
            FrmObliczMcNaleznoscLokatora frm = new FrmObliczMcNaleznoscLokatora(upr,this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies measure rows of the components matching pSkladnik from one date to another. The
        /// value is used as a LIKE pattern, so wildcards match several codes. A row is copied only
        /// when its tenant has a change record on the target date and the row does not already
        /// exist there.
        /// </summary>
        public void CZWymiary_Kopiuj(string pSkladnik,DateTime pDataSkad,DateTime pdataDokad)
        {
            DSCZSkladniki ds = new DSCZSkladniki();
            upr.DajDostepBd().PolDajDS_DA("select * from CZSkladniki where KodSkladnika like @0", "CZSkladniki", ds, pSkladnik, DbType.String, pSkladnik.Length);
            if (ds.CZSkladniki.Rows.Count == 0) return;

            RentMeasureDataSet dsWCZ = new RentMeasureDataSet();
            
            foreach (DSCZSkladniki.CZSkladnikiRow sr in ds.CZSkladniki.Rows)
            {
                // Rows are added to dsWCZ, which is cleared after each component so rows already
                // handled are not processed again.
                CZWymiary.DajDlaDatySkladnika(pDataSkad, sr.KodSkladnika, dsWCZ);
                foreach(RentMeasureDataSet.CZWymiaryRow wr in dsWCZ.CZWymiary.Rows)
                {
                    // The type passed on is the first character of the component's type text.
                    if (CZLokatorzyZmiany.CzyIstnieje(wr.KodBudynku, wr.NrDomu, wr.NrLokalu, wr.LpLokatora, pdataDokad)
                        && !CZWymiary.CzyIstnieje(wr.KodBudynku, wr.NrDomu, wr.NrLokalu, wr.LpLokatora, pdataDokad,sr.TypSkladnika[0],sr.KodSkladnika))
                    {
                        CZWymiary cz = CZWymiary.DataRow2CZWymiary(wr);
                        cz.dataZmianyWymiaru = pdataDokad;
                        cz.Dopisz();
                    }
                }
                dsWCZ.CZWymiary.Clear();
            }
        }


    }
}
