/*
 * Prepares the SyvaTia document environment for CRM order documents, lets the user define or pick
 * a template, and fills a Word print job with markers before showing or printing it. The
 * environment text comes from a global parameter for the period found in the constructor.
 * UstawWzorzec stores the chosen template in wzorzec, and DrukujDokument refuses to run while that
 * field is empty. Before printing, the caller must set crmZlecNag. Markers are added in a fixed
 * order: company data, payer, each order line, then the order header with the summed quantity.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.NFK;
using Infra.NFK.Pisma;

namespace CRM
{
    /// <summary>
    /// Kontroler (CC) - CntrlCRMDok - wzorce dokumentów CRM
    /// </summary>    
    [Infra.Formy.InfraExecutable("CRM", "CRM")]
    public class CntrlCRMDok
    {
        public Uprawnienia upr;
        /// <summary>
        /// Period resolved once in the constructor from today's date; every parameter lookup in
        /// this class uses it, so a long-lived instance keeps the period current at creation.
        /// </summary>
        private int okresO;
        public CRMZlecNag crmZlecNag;
        /// <summary>
        /// kategoria and typ select the SyvaTia template set and are passed by every setup method
        /// and by DrukujDokument.
        /// </summary>
        public string kategoria = "CRM";
        public string typ = "ZLECENIE";
        /// <summary>
        /// Empty until UstawWzorzec stores the user's choice; DrukujDokument treats empty or null
        /// as "no template".
        /// </summary>
        public string wzorzec = "";
        public bool wyborDrukarki = true;
        /// <summary>
        /// When left empty, no printer is written into the Word print settings.
        /// </summary>
        public string drukarka = "";

        /// 
        /// Utworzenie instancji obiektu kontrolera wzorców dokumentów CRM
        /// 
        public CntrlCRMDok(Uprawnienia upr)
        {
            this.upr = upr;
            Infra.GarmeTor.XOkresy okres = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            okresO = okres.okresO;
        }

        /// 
        /// public static CntrlCRMDok DajUchwyt - Przekazanie uchwytu do obiektu CntrlCRMDok
        /// 
        public static CntrlCRMDok DajUchwyt(Uprawnienia upr)
        {
            // Returns a fresh controller on every call, so no template choice or order is shared
            // between callers.
            return new CntrlCRMDok(upr);                            
        }

        /// 
        ///  public void DefiniujWzorce - Pokazanie z bazy i definiowanie wzorców dla dokumentów CRM
        /// 
        [Infra.Formy.InfraExecutable("CRM", "CRM: Definicje wzorców dokumentów")]
        [Infra.Formy.InfraPerm("CRM", "WZORCEDOK", "DEF")]
        public void DefiniujWzorce()
        {
            // Infra.exe calls a menu function without arguments.
            DefiniujWzorce(null);
        }

        /// <summary>
        /// Checks the DEF right before touching the environment; without it the user only sees a
        /// message.
        /// </summary>
        public void DefiniujWzorce(IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("CRM", "WZORCEDOK", "DEF"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The parameter for key "10ConStr" and the current period; its tekstParam configures
            // SyvaTia, and without it nothing is opened.
            XParGlob parInfDok = XParGlob.DajObiekt(okresO, "10ConStr");
            if (parInfDok == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            // The environment must be set before WybierzWzorzec; the returned choice is discarded
            // here, so defining templates never changes wzorzec.
            SyvaTia.Start.UstawSrodowisko(parInfDok.tekstParam, Application.StartupPath);
            SyvaTia.Start.WybierzWzorzec(kategoria, typ, oknoRodzica);
        }

        /// 
        ///  public void UstawWzorzec - Wybranie z bazy i ustawienie wzorca dla dokumentów CRM
        /// 
        public void UstawWzorzec()
        {
            XParGlob parInfDok = XParGlob.DajObiekt(okresO, "10ConStr");
            if (parInfDok == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            SyvaTia.Start.UstawSrodowisko(parInfDok.tekstParam, Application.StartupPath);
            // Type and category are set on SyvaTia.Dokumenty before the choice so the selection
            // list matches kategoria and typ.
            SyvaTia.Dokumenty.SetTyp(typ);
            SyvaTia.Dokumenty.SetKategoria(kategoria);
            // Users without the DEF right may still pick a template but SyvaTia is told they
            // cannot edit it.
            SyvaTia.Wzorce.BezPrawaDoEdycji = !upr.CzyUprawniony("CRM", "WZORCEDOK", "DEF");
            wzorzec = SyvaTia.Start.WybierzWzorzec(kategoria, typ, null);
        }

        /// 
        /// Ustawienie środowiska systemowego dokumentów bez wyboru wzorca
        /// 
        public void UstawDokBezWyboruWzorca()
        {
            // Same setup as UstawWzorzec without the choice dialog; wzorzec keeps whatever value
            // it had.
            XParGlob parInfDok = XParGlob.DajObiekt(okresO, "10ConStr");
            if (parInfDok == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            SyvaTia.Start.UstawSrodowisko(parInfDok.tekstParam, Application.StartupPath);
            SyvaTia.Dokumenty.SetTyp(typ);
            SyvaTia.Dokumenty.SetKategoria(kategoria);
            SyvaTia.Wzorce.BezPrawaDoEdycji = !upr.CzyUprawniony("CRM", "WZORCEDOK", "DEF");
        }

        /// 
        /// public DrukujDokument - drukowanie dokumentu Word
        /// 
        public void DrukujDokument(bool pEkran, int pIleEgz, string jezyk, IWin32Window oknoRodzica)
        {
            if (string.IsNullOrEmpty(wzorzec))
            {
                MessageBox.Show("Nie zdefiniowano wzorca dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // These Druk settings are static, so they are assigned on the type after the instance
            // is built and apply to the printing that follows.
            SyvaTia.Druk drukuj = new SyvaTia.Druk(SyvaTia.Wzorce.DajDokument(kategoria, typ, wzorzec));
            SyvaTia.Druk.WyborDrukarki = wyborDrukarki;
            SyvaTia.Druk.PokazDokument = true;
            SyvaTia.Druk.TylkoOdczyt = false;
            SyvaTia.Druk.Zapamietaj = false;

            SyvaTia.UstawieniaDrukowaniaWorda ustawDruku = new SyvaTia.UstawieniaDrukowaniaWorda();
            // The copy count is passed as given; no range is checked here.
            ustawDruku.NumCopies = pIleEgz;
            if (!string.IsNullOrEmpty(drukarka))
                ustawDruku.Printer = drukarka;

            SyvaTia.Druk.UstawieniaDrukowania = ustawDruku;

            // Markers must be filled before ShowDialog or DrukujBezEdycji, since the print job
            // uses them.
            Znaczniki_XFC(drukuj);
            CntrlKalkulatorOdsetek kontrKalkOdset = new CntrlKalkulatorOdsetek(upr);
            // The payer is looked up from crmZlecNag by its dictionary and contractor numbers, so
            // crmZlecNag must already be set.
            kontrKalkOdset.GenerujZnacznikiXKTH(drukuj, XSlKth.DajObiekt(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth), (FKDokPismaWyk)null);

            // Sum of ilosc over all order lines, handed to the header; e.g. lines of 2 and 3.5
            // give 5.5.
            decimal sumaIlosci = 0;

            DataSet ds = new DataSet();
            CRMZlecPoz.DajWszystko(ds, crmZlecNag.nrZlec);
            foreach (DataRow wiersz in ds.Tables[0].Rows)
            {
                CRMZlecPoz crmZleP = CRMZlecPoz.DataRow2CRMZlecPoz(wiersz);
                crmZleP.ZnacznikiWord(drukuj, jezyk);
                sumaIlosci += crmZleP.ilosc.Value;
            }

            crmZlecNag.ZnacznikiWord(sumaIlosci, drukuj, jezyk);

            // true opens the document in a modal preview; false prints it directly without
            // editing.
            if (pEkran)
            {
                drukuj.ShowDialog(oknoRodzica);
            }
            else
            {
                drukuj.DrukujBezEdycji();
            }
        }

        /// 
        /// public void Znaczniki_XFC - znaczniki firmy z maski tabeli CFC
        /// 
        public void Znaczniki_XFC(SyvaTia.Druk obDruk)
        {
            // Each marker is written in its own try block, so a failure in one falls back to an
            // empty marker and the others are still written.
            XFirmaCechy xFirmaCechy = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            XSlMiast xSlMiastoSiedziby = XSlMiast.DajObiekt(xFirmaCechy.idMiejscowosc);
            XSlMiast xSlMiastoPoczt = XSlMiast.DajObiekt(xFirmaCechy.idPocztaMiejsc);

            try { obDruk.ZapamietajZnacznik("XFMIASTO", xSlMiastoSiedziby.nMiasta); }
            catch { obDruk.ZapamietajZnacznik("XFMIASTO", ""); }

            // The four name parts are always joined with single spaces, so empty parts leave extra
            // spaces in the value.
            try { obDruk.ZapamietajZnacznik("XFNAZWAP", xFirmaCechy.naFirmy1 + " " + xFirmaCechy.naFirmy2 + " " + xFirmaCechy.naFirmy3 + " " + xFirmaCechy.naFirmy4); }
            catch { obDruk.ZapamietajZnacznik("XFNAZWAP", ""); }

            try { obDruk.ZapamietajZnacznik("XFNAZWAS", xFirmaCechy.naSkrFirmy); }
            catch { obDruk.ZapamietajZnacznik("XFNAZWAS", ""); }

            // Uses the postal city, not the seat city used for XFMIASTO; e.g. code P, city M,
            // street U, house 5, flat 2 gives "P M, U 5/2", and an empty flat drops the slash.
            try { obDruk.ZapamietajZnacznik("XFADRES", xFirmaCechy.kodPoczt + " " + xSlMiastoPoczt.nMiasta + ", " + xFirmaCechy.ulica + " " + xFirmaCechy.nrDomu + (xFirmaCechy.nrLokalu != "" ? "/" + xFirmaCechy.nrLokalu : "")); }
            catch { obDruk.ZapamietajZnacznik("XFADRES", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRNIP", xFirmaCechy.nIP); }
            catch { obDruk.ZapamietajZnacznik("XFNRNIP", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRNIPUE", xFirmaCechy.nIPUE); }
            catch { obDruk.ZapamietajZnacznik("XFNRNIPUE", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRREGON", xFirmaCechy.regon); }
            catch { obDruk.ZapamietajZnacznik("XFNRREGON", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRKRS", xFirmaCechy.dokRejestr); }
            catch { obDruk.ZapamietajZnacznik("XFNRKRS", ""); }

            try { obDruk.ZapamietajZnacznik("XFNRPESEL", xFirmaCechy.pESEL); }
            catch { obDruk.ZapamietajZnacznik("XFNRPESEL", ""); }

        }
    }
}
