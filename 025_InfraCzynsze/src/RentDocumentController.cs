/*
 * Prepares and prints rent documents from templates of one fixed category and type. The
 * constructor fixes the period for today's date, and each setup method reads the "10ConStr"
 * parameter for that period to set up the document environment. UstawWzorzec lets the user pick a
 * template and stores it in wzorzec. DrukujDokument then builds a print object from that template
 * and fills markers for the tenant's unit, address, areas, payer and charge table before showing
 * or printing it. Znaczniki_CZLokator also sets vKontrahent, which DrukujDokument reads right
 * after that call, so the marker step must come first.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using SyvaTia;
using Infra.Standardy;
using Infra.NFK.Pisma;
using Infra.NFK;

namespace Infra.Czynsze
{
    /// <summary>
    /// Carries the same "CZM" key as the DefiniujWzorce menu function below.
    /// </summary>
    [InfraExecutable("CZM", "Czynsze")]

    public class RentDocumentController
    {
        /// <summary>
        /// Checked in DefiniujWzorce and passed on to the interest calculator controller when payer
        /// markers are generated.
        /// </summary>
        public Uprawnienia Permissions;
        /// <summary>
        /// Set once in the constructor from today's date, so every "10ConStr" lookup on this
        /// instance uses the period that was current when the instance was created.
        /// </summary>
        private int okresO;
        /// <summary>
        /// kategoria and typ together select the template family, both for the chooser and for
        /// Wzorce.DajDokument when printing.
        /// </summary>
        public string kategoria = "CZYNSZ";
        public string typ = "CZDOK";
        /// <summary>
        /// Stays empty until UstawWzorzec stores a choice, and DrukujDokument refuses to print
        /// while it is empty; UstawDokBezWyboruWzorca leaves it untouched, so the caller must
        /// assign it.
        /// </summary>
        public string wzorzec = "";
        public bool wyborDrukarki = true;
        /// <summary>
        /// Passed as NumCopies in the print settings DrukujDokument builds.
        /// </summary>
        public int ileEgzemplarzy = 1;

        /// <summary>
        /// Source of all unit markers; when null, Znaczniki_CZLokator adds none.
        /// </summary>
        public CZLokatorzy lokator;
        /// <summary>
        /// Written only inside Znaczniki_CZLokator, so if lokator is null or the lookup throws it
        /// keeps whatever an earlier call left.
        /// </summary>
        private XSlKth vKontrahent;

        /// <summary>Instance for a menu function, as Infra.exe's MethodInvoker asks for it.</summary>
        public static RentDocumentController DajUchwyt(Uprawnienia upr)
        {
            // Same result as GetInstance: a new controller on the given permissions.
            return new RentDocumentController(upr);
        }

        public RentDocumentController(Uprawnienia upr)
        {
            this.Permissions = upr;
            GarmeTor.XOkresy okr = GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            okresO = okr.okresO;
        }

        public static RentDocumentController GetInstance(Uprawnienia pUpr)
        {
            return new RentDocumentController(pUpr);
        }

        [InfraExecutable("CZM", "CZYNSZE: Definicje wzorów dokumentów")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void DefiniujWzorce()
        {
            // Repeats in code the permission named in the InfraPerm attribute and stops with a
            // dialog when it is not granted.
            if(!Permissions.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The parameter is read for the instance's period; with no such parameter nothing else
            // can run, so the method stops after the error dialog.
            XParGlob xg = XParGlob.DajObiekt(okresO, "10ConStr");
            if (xg == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA (conn str do InfraDOK)");
                return;
            }

            // The environment must be set before a template can be chosen; the chooser's return
            // value is dropped here, so this function only manages templates and does not change
            // wzorzec.
            Start.UstawSrodowisko(xg.tekstParam, Application.StartupPath);
            Start.WybierzWzorzec(kategoria, typ, null);
        }

        public void UstawWzorzec(IWin32Window oknoRodzica)
        {
            XParGlob xg = XParGlob.DajObiekt(okresO, "10ConStr");
            if (xg == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            Start.UstawSrodowisko(xg.tekstParam, Application.StartupPath);

            // Type and category are pushed into the document layer and editing is allowed before
            // the chooser opens.
            SyvaTia.Dokumenty.SetTyp(this.typ);
            SyvaTia.Dokumenty.SetKategoria(this.kategoria);
            Wzorce.BezPrawaDoEdycji = false;
            // The chosen template name becomes the one DrukujDokument loads.
            this.wzorzec = Start.WybierzWzorzec(kategoria, typ, oknoRodzica);
        }

        /// <summary>
        /// Same setup as UstawWzorzec but with no chooser, for callers that set wzorzec themselves.
        /// </summary>
        public void UstawDokBezWyboruWzorca()
        {
            XParGlob xg = XParGlob.DajObiekt(okresO, "10ConStr");
            if (xg == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            Start.UstawSrodowisko(xg.tekstParam, Application.StartupPath);

            SyvaTia.Dokumenty.SetTyp(this.typ);
            SyvaTia.Dokumenty.SetKategoria(this.kategoria);
            Wzorce.BezPrawaDoEdycji = false;
        }
    
        public void DrukujDokument(bool pEkran, CZLokatorzyZmiany pCZLokatorZmiany, IWin32Window oknoRodzica)
        {
            // brak wzorca - komunikat o bledzie

            if (String.IsNullOrEmpty(this.wzorzec))
            {
                MessageBox.Show("Nie zdefiniowano wzorca dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The print object wraps the stored template document for this category and type.
            Druk obDruk = new Druk(Wzorce.DajDokument(kategoria, typ, wzorzec));

            // These settings are assigned on the Druk type itself, not on obDruk.
            Druk.WyborDrukarki     = wyborDrukarki;
            Druk.PokazDokument     = true;   // pokazuje dokument acz z blokada na print
            Druk.TylkoOdczyt       = false;  // true: dokument nie zostanie zmieniony na disk
            Druk.Zapamietaj        = false;  // true: zmiany zapamietywane w Dokumenty table
            Druk.UstawieniaDrukowania = new UstawieniaDrukowaniaWorda() { NumCopies = ileEgzemplarzy };  // jesli jest brak ustawien uzytkownika

            // The charge table date is dataObowOd when the change record has one; otherwise
            // DateTime.MinValue, which makes Znaczniki_CZLokator write an empty table row.
            Znaczniki_CZLokator(obDruk, pCZLokatorZmiany != null && pCZLokatorZmiany.dataObowOd.HasValue ? pCZLokatorZmiany.dataObowOd.Value : DateTime.MinValue);

            // The change record adds its own markers after the tenant's.
            if (pCZLokatorZmiany != null)
                pCZLokatorZmiany.Znaczniki_CZLokatorZmiany(obDruk);

            // vKontrahent was just set by the call above, so payer markers come from the payer
            // chosen there.
            if (vKontrahent != null)
            {
                CntrlKalkulatorOdsetek ctrKOdsKth = new CntrlKalkulatorOdsetek(Permissions);
                ctrKOdsKth.GenerujZnacznikiXKTH(obDruk, vKontrahent, null);
            }

            // The form is disposed in finally, so it is released even if showing or printing
            // throws.
            try
            {
                if (pEkran)   // pokaz na ekranie
                    ((Form)obDruk).ShowDialog(oknoRodzica);
                else   // druk bezposredni
                    obDruk.DrukujBezEdycji();
            }
            finally
            {
                ((Form)obDruk).Dispose();
            }
        }

        public void Znaczniki_CZLokator(Druk obDruk, DateTime pdataDo)
        {
            if (this.lokator == null) return;

            // These three lookups sit outside any try, so a failure here, such as a building
            // without a city code, leaves the method and reaches DrukujDokument.
            CZLokale obLokal = CZLokale.GetObject(lokator.kodBudynku, lokator.nrDomu, lokator.nrLokalu);
            BuildingRecord obBudynek = BuildingRecord.DajObiekt(lokator.kodBudynku);
            DaneMiejscowosci obMiasto1 = XSlMiast.DajDaneMiejscowosci(obBudynek.kodMiasta.Value);

            try
            {
                // Each marker follows the same pattern: if building the value throws, the marker
                // is written again as an empty string so the template still receives it.
                obDruk.ZapamietajZnacznik("CZLADM", obMiasto1.NazwaMiasta); // miejscowosc
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLADM", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("CZLADNRD", lokator.nrDomu); // Nr domu
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLADNRD", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLADNRM", lokator.nrLokalu); // Nr mieszkania
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLADNRM", "");
            }
            try
            {
                CZSlUlic obUlic = CZSlUlic.DajObiekt(obBudynek.kodMiasta.Value, obBudynek.kodUlicy.Value);
                // With postal code "00-001", city "A", street "B", house "5" and flat "12" the
                // value is "00-001 A, B 5/12"; an empty flat number drops the "/12".
                obDruk.ZapamietajZnacznik("CZLADRES", obUlic.kodPocztowy + " " + obMiasto1.NazwaMiasta + ", "
                + obUlic.ulica + " " + obLokal.nrDomu + (String.IsNullOrEmpty(obLokal.nrLokalu) ? "" : "/" + obLokal.nrLokalu)); // NRDOM / NRLOK
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLADRES", "");
            }

            try
            {
                // The street is looked up again here, so a failure in the address marker above
                // does not stop this marker.
                CZSlUlic obUlic = CZSlUlic.DajObiekt(obBudynek.kodMiasta.Value, obBudynek.kodUlicy.Value);
                obDruk.ZapamietajZnacznik("CZLADUL", obUlic.ulica);   // Ulica
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLADUL", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("CZLKODB", obLokal.kodBudynku);   // Kod budynku
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLKODB", "");
            }


            // mieszkania - powierzchnie

            try
            {
                // Value throws when the area is null, and the catch then writes an empty marker;
                // "n2" gives two decimals in the current culture.
                obDruk.ZapamietajZnacznik("CZLPKOMOR", obLokal.powKomorek.Value.ToString("n2"));   //	Powierzchnia komórk na poddaszu
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPKOMOR", "");
            }
            try
            {
                // Garden area is always written as the fixed text "0,00", as is attic area further
                // down.
                obDruk.ZapamietajZnacznik("CZLPOGROD", "0,00");   //	Powierzchnia ogródka użytkowego
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOGROD", "");

            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLPOWG", obLokal.powGrzewcza.Value.ToString("n2"));  // Powierzchnia grzewcza
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOWG", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLPOWGAR", obLokal.powGarazy.Value.ToString("n2"));  // Powierzchnia garaży
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOWGAR", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLPOWM", obLokal.powMieszkalna.Value.ToString("n2"));  // Powierzchnia mieszkalna
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOWM", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLPOWPIW", obLokal.powPiwnic.Value.ToString("n2"));  // Powierzchnia piwnic
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOWPIW", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLPOWS", "0,00");     // Powierzchnia strychów
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOWS", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("CZLPOWU", obLokal.powUzyt.Value.ToString("n2"));     // Powierzchnia użyteczna
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZLPOWU", "");
            }
            try
            {
                // The standard is formatted with two decimals like the areas.
                obDruk.ZapamietajZnacznik("CZSTANDARD", obLokal.standard.Value.ToString("n2"));    // Standard
            }
            catch
            {
                obDruk.ZapamietajZnacznik("CZSTANDARD", "");
            }

            //////// Obsluga kontrahenta

            try
            {
                string kodSys = "";
                string kodKTH = "";

                // "W" makes the owner the payer; any other value, null included, selects the
                // tenant.
                if (lokator.platnikWlascicielNajemca == "W")
                {
                    kodSys = lokator.wlascicielSySlow;
                    kodKTH = lokator.wlascicielSyKth;
                }
                else
                {
                    kodSys = lokator.najemcaSySlow;
                    kodKTH = lokator.najemcaSyKth;
                }

                // An exception here is swallowed, so vKontrahent is not reassigned.
                vKontrahent = XSlKth.DajObiekt(kodSys, kodKTH);
            }
            catch
            {

            }
            

            // Przygotuj wykaz platnosci za okres

            int ix = 0;
            RentMeasureDataSet dsC = new RentMeasureDataSet();
            DateTime dataD = pdataDo;
            decimal netto = 0;
            decimal vat = 0;
            decimal brutto = 0;
            String wiersz = "";

            if (dataD != DateTime.MinValue)
            {
                // The tenant number is converted through a string to Int16; this call is not in a
                // try, so a null or out-of-range value throws out of the method.
                CZWymiary.DajDlaLokatoraDaty(lokator.kodBudynku, lokator.nrDomu, lokator.nrLokalu, Int16.Parse(lokator.lpLokatora.Value.ToString()), dataD, dsC);
                foreach (var obWimMkf in dsC.CZWymiary)
                {
                    // Rows of type "B" are left out of both the table and the totals.
                    if (obWimMkf.TypSkladnika != "B")    // wszystko poza Fundusz zasobow
                    {
                        ix++;

                        // Ten pipe-separated fields: number, name, net price, unit, quantity, VAT
                        // rate, net, VAT, gross, price percent; a ProcCeny of 0.5 shows as "50".
                        wiersz = ix.ToString() + "|" +
                            obWimMkf.Nazwa + "|" +
                            obWimMkf.CenaNetto.ToString("n2") + "|" +
                            obWimMkf.JMiary + "|" +
                            obWimMkf.Ilosc.ToString("n2") + "|" +
                            obWimMkf.PozVAT + "|" +
                            obWimMkf.WartoscNetto.ToString("n2") + "|" +
                            obWimMkf.VAT.ToString("n2") + "|" +
                            obWimMkf.WartoscBrutto.ToString("n2") + "|" +
                            (obWimMkf.ProcCeny * 100).ToString("n0");

                        netto = netto + obWimMkf.WartoscNetto;
                        vat = vat + obWimMkf.VAT;
                        brutto = brutto + obWimMkf.WartoscBrutto;

                        try
                        {
                            // The same marker name is written once for each charge row and then
                            // for the totals row.
                            obDruk.ZapamietajZnacznik("CZWYKAZOPL", wiersz);
                        }
                        catch
                        {
                            obDruk.ZapamietajZnacznik("CZWYKAZOPL", "");
                        }
                    }
                }

                // The totals row keeps the ten-field layout: empty number, the label, four empty
                // fields, net, VAT and gross in fields seven to nine, and an empty last field.
                wiersz = "|           Razem|||||" +
                    netto.ToString("n2") + "|" +
                    vat.ToString("n2") + "|" +
                    brutto.ToString("n2") + "|";

                obDruk.ZapamietajZnacznik("CZWYKAZOPL", wiersz);
            }
            else
            {
                // Nine pipes give one row of ten empty fields when there is no date.
                obDruk.ZapamietajZnacznik("CZWYKAZOPL", "|||||||||");
            }
        }

    }
}
