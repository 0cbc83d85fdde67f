/*
 * Selects employee documents for a period and prints them in batches: contract documents and
 * seniority documents, either created anew or reprinted from existing ones. The Daj methods build
 * typed datasets, mostly through the IPrzetwarzanieSeryjneDane store; seniority dates are worked
 * out here from contracts and seniority tables. Each Drukuj method either takes such a dataset or
 * fetches one through its two-argument overload, then passes each row to ICntrlKPDOKPRAC and
 * reports progress to an optional reporter. The same three fields, set once in a constructor,
 * serve every method, which also cover the journal symbol parameter, template lookup and document
 * acceptance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.PrzetwarzanieSeryjne.DostepDoDanych;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Model;
using Infra.Standardy;
using Infra.Typy;
using Infra.Typy.Wyjatki;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using SyvaTia;

namespace Infra.KP.PrzetwarzanieSeryjne.Logika
{
	/// <summary>
	/// Klasa służąca do wydruku umów seryjnie
	/// </summary>
	public class CntrlPrzetwarzanieSeryjne
	{
		/// <summary>
		/// Supplies the database access and the user login, and is passed on to the controllers
		/// this class creates.
		/// </summary>
		private Uprawnienia upr;
        /// <summary>
        /// Source of every dataset and parameter read or written here, except the contract and
        /// seniority lookups in DajNoweDokumentyDoDrukuStaz.
        /// </summary>
        private IPrzetwarzanieSeryjneDane bazaDanych;
        /// <summary>
        /// Creates, prints, previews and accepts individual documents for the batch methods.
        /// </summary>
        private ICntrlKPDOKPRAC cntrlKPDokPrac;

        public CntrlPrzetwarzanieSeryjne(Uprawnienia upr)
        {
            this.upr = upr;
            // The production constructor builds both dependencies from the same permissions
            // object, so they share its database access.
            this.bazaDanych = new PrzetwarzanieSeryjneDane(upr.DajDostepBd());
            this.cntrlKPDokPrac = new CntrlKPDOKPRAC(upr);
        }

        /// <summary>
        /// Konstruktor do testów jednostkowych
        /// </summary>
        /// <param name="upr"></param>
        /// <param name="bazaDanych"></param>
        /// <param name="cntrlKPDokPrac"></param>
        public CntrlPrzetwarzanieSeryjne(Uprawnienia upr, IPrzetwarzanieSeryjneDane bazaDanych, ICntrlKPDOKPRAC cntrlKPDokPrac)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;
            this.cntrlKPDokPrac = cntrlKPDokPrac;
        }

        /// <summary>
        /// Returns the contract rows that still need a new document of the requested type within
        /// OkresOd–OkresDo. For a StazPracy document type it returns null, because seniority
        /// documents go through DajNoweDokumentyDoDrukuStaz instead.
        /// </summary>
        public DSNowyDokumentUmowy DajNoweDokumentyUmowyDoDruku(ParametryWydrukuUmowy parametry)
        {
            if (parametry.TypDokumentu == TypZmianyHistoriaPracyEnum.StazPracy)
                return null;

            string typDokumentu = parametry.TypDokumentu.DajKod();

            // Any single contract type is one query. TYMCZASOWA is not queried directly; it stands
            // for the ZLECENIE, O_DZIELO and INNA types together.
            if (parametry.TypUmowy != TypUmowyEnum.TYMCZASOWA)
            {
                string typUmowy = parametry.TypUmowy.DajKod();
                return bazaDanych.DajDSNowyDokumentUmowy(typDokumentu, typUmowy, parametry.OkresOd, parametry.OkresDo);
            }

            DSNowyDokumentUmowy r;
            string typUmowyZ = TypUmowyEnum.ZLECENIE.DajKod();
            r = bazaDanych.DajDSNowyDokumentUmowy(typDokumentu, typUmowyZ, parametry.OkresOd, parametry.OkresDo);

            string typUmowyD = TypUmowyEnum.O_DZIELO.DajKod();
            // The ZLECENIE result serves as the base dataset, and the O_DZIELO and INNA results
            // are merged into it, so one dataset comes back for all three types.
            r.Merge(bazaDanych.DajDSNowyDokumentUmowy(typDokumentu, typUmowyD, parametry.OkresOd, parametry.OkresDo));

            string typUmowyI = TypUmowyEnum.INNA.DajKod();
            r.Merge(bazaDanych.DajDSNowyDokumentUmowy(typDokumentu, typUmowyI, parametry.OkresOd, parametry.OkresDo));

            return r;
        }

        /// <summary>
        /// Computes the dates on which employment contracts in the period reach a seniority
        /// threshold of the requested kind. It returns one row per contract and threshold that
        /// falls inside the period and no later than the contract's end. RodzajStazu must have a
        /// value.
        /// </summary>
        public DSNowyDokumentStaz DajNoweDokumentyDoDrukuStaz(ParametryWydrukuUmowyStaz parametry)
        {
            DSNowyDokumentStaz ds = new DSNowyDokumentStaz();

            // This controller is built here from upr rather than passed to a constructor, so the
            // test constructor's dependencies do not cover this lookup.
            ICntrlZatrudnienie cntrlZatrudnienie = new CntrlZatrudnienie(upr);

            PrzedzialCzasu d = new PrzedzialCzasu(parametry.OkresOd, parametry.OkresDo);

            Dictionary<int, DSKPStazWymiary> dWymiaryStazu = new Dictionary<int, DSKPStazWymiary>();

            // Only PRACA contracts linked to the given allowance basis in the period are
            // considered.
            IEnumerable<KrotkieDaneUmowy> lUmowy = cntrlZatrudnienie.DajWykazUmowKrotkieDane(d, parametry.PodstDodat, TypUmowyEnum.PRACA);
            foreach (KrotkieDaneUmowy krotkieDaneUmowy in lUmowy)
            {
                // The end is the termination date, then the planned end date, and failing both
                // DateTime.MaxValue, so an open-ended contract places no upper limit.
                DateTime d2 = krotkieDaneUmowy.DataZakoncz ?? krotkieDaneUmowy.DataUmowyDo ?? DateTime.MaxValue;
                IEnumerable<KPUPStaz> l = KPUPStaz.DajStazeDlaUmowy(krotkieDaneUmowy.NrEwid, krotkieDaneUmowy.TypUmowy, krotkieDaneUmowy.NrUmowy, null);
                foreach (KPUPStaz kpupStaz in l)
                {
                    // Seniority records of any other kind are skipped.
                    if (kpupStaz.rodzStazu != parametry.RodzajStazu.Value)
                        continue;

                    DateTime dataCiagl = kpupStaz.dataCiagl;
                    int nrTablicySt = kpupStaz.nrTablicySt;

                    DSKPStazWymiary dWymiary;
                    // The threshold table is loaded once per table number and reused for later
                    // contracts that refer to the same table.
                    if (!dWymiaryStazu.TryGetValue(nrTablicySt, out dWymiary))
                    {
                        dWymiary = new DSKPStazWymiary();
                        KPStazTWymiary.DajWymiaryDlaStazuTabeli((int)parametry.RodzajStazu.Value, nrTablicySt, dWymiary);

                        dWymiaryStazu.Add(nrTablicySt, dWymiary);
                    }
                    foreach (DSKPStazWymiary.KPStazTWymiaryRow wymRow in dWymiary.KPStazTWymiary)
                    {
                        // StazMin holds years in its integer part. Its fractional part times 100,
                        // truncated to an integer, gives the months added after the years.
                        Int32 lat = (Int32)wymRow.StazMin;
                        Int32 miesiace = (Int32)((wymRow.StazMin - lat) * 100);
                        DateTime nowaData = dataCiagl.AddYears(lat).AddMonths(miesiace);

                        // A threshold counts only if the date it falls on passes the period check
                        // and is not after the contract end. For example, a continuity date plus 5
                        // years is added only if that day lies in OkresOd–OkresDo and the contract
                        // has not already ended.
                        if (d.Zawiera(nowaData) && nowaData <= d2)
                            ds.KPUPStaz.AddKPUPStazRow(krotkieDaneUmowy.NrEwid, krotkieDaneUmowy.TypUmowy.ToString(), krotkieDaneUmowy.NrUmowy, nowaData, wymRow.StazMin, wymRow.Wymiar);
                    }
                }
            }

            return ds;
        }

        /// <summary>
        /// Returns existing contract documents of the requested type in the period. It follows the
        /// same TYMCZASOWA expansion and merge as DajNoweDokumentyUmowyDoDruku.
        /// </summary>
        public DSDokumentUmowy DajDokumentyDoDruku(ParametryWydrukuUmowy parametry)
        {
            // The acceptance flag is true only for the Zaakceptowane print option and is passed
            // unchanged to every query.
            bool jakosAkceptacji = parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.Zaakceptowane;

            if (parametry.TypUmowy != TypUmowyEnum.TYMCZASOWA)
            {
                string typDokumentu = parametry.TypDokumentu.DajKod();
                string typUmowy = parametry.TypUmowy.DajKod();
                return bazaDanych.DajDSDokumentUmowy(typDokumentu, typUmowy, parametry.OkresOd, parametry.OkresDo, jakosAkceptacji);
            }

            DSDokumentUmowy r;
            string typDokumentu2 = parametry.TypDokumentu.DajKod();
            string typUmowyZ = TypUmowyEnum.ZLECENIE.DajKod();
            r = bazaDanych.DajDSDokumentUmowy(typDokumentu2, typUmowyZ, parametry.OkresOd, parametry.OkresDo, jakosAkceptacji);

            string typUmowyD = TypUmowyEnum.O_DZIELO.DajKod();
            r.Merge(bazaDanych.DajDSDokumentUmowy(typDokumentu2, typUmowyD, parametry.OkresOd, parametry.OkresDo, jakosAkceptacji));

            string typUmowyI = TypUmowyEnum.INNA.DajKod();
            r.Merge(bazaDanych.DajDSDokumentUmowy(typDokumentu2, typUmowyI, parametry.OkresOd, parametry.OkresDo, jakosAkceptacji));

            return r;
        }

        /// <summary>
        /// Existing seniority documents are fetched in a single query filtered by allowance basis,
        /// seniority kind, period and acceptance option. RodzajStazu must have a value.
        /// </summary>
        public DSDokumentStazu DajDokumentyDoDrukuStaz(ParametryWydrukuUmowyStaz parametry)
        {
            bool jakosAkceptacji = parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.Zaakceptowane;
            string podstawaDodatkaStazowego = parametry.PodstDodat.DajKod();
            return bazaDanych.DajDSDokumentStazu(podstawaDodatkaStazowego, parametry.RodzajStazu.Value, parametry.OkresOd, parametry.OkresDo, jakosAkceptacji);
        }

        public void DrukujSeryjnieUmowyNoweDokumenty(ParametryWydrukuUmowy parametry, IRaportPostepu reporter)
        {
            DrukujSeryjnieUmowyNoweDokumenty(parametry, reporter, DajNoweDokumentyUmowyDoDruku(parametry));
        }
        /// <summary>
        /// For each row, creates a new document and sends it to the chosen printer. The reporter
        /// may be null, and then no progress is reported.
        /// </summary>
        public void DrukujSeryjnieUmowyNoweDokumenty(ParametryWydrukuUmowy parametry, IRaportPostepu reporter, DSNowyDokumentUmowy ds)
        {
            if (reporter != null)
                reporter.RaportPoczatekPracy(ds.KPKHP.Count);
            foreach (DSNowyDokumentUmowy.KPKHPRow nowyDokumentRow in ds.KPKHP)
            {
                // Cancellation is checked before each document, so the document being printed
                // finishes before the loop stops.
                if (reporter != null && reporter.CzyAnulowano())
                    break;

                string wzorDokumentu = parametry.WzorDokumentu;
                // A template symbol stored on the row takes precedence over the template chosen in
                // the parameters.
                if (!String.IsNullOrEmpty(nowyDokumentRow.KPZDokUSymbolDok))
                    wzorDokumentu = nowyDokumentRow.KPZDokUSymbolDok;

                cntrlKPDokPrac.TworzNowyDokument(
                    nowyDokumentRow.NrEwid, 
                    nowyDokumentRow.TypUmowy, 
                    nowyDokumentRow.NrUmowy,
                    nowyDokumentRow.TypZmiany,
                    nowyDokumentRow.DataZmiany, 
                    XKPConst.SymbolXNagObEw,
                    wzorDokumentu,
                    parametry.SymbolDziennika,
                    true,
                    false,
                    true, 
                    parametry.WybranaDrukarka,
                    null);

                if (reporter != null)
                    reporter.RaportPostep(1);
            }
            // Also reached after a cancel, since break only leaves the loop.
            if (reporter != null)
                reporter.RaportKoniecPracy();
        }

        public void DrukujSeryjnieUmowyIstniejaceDokumenty(ParametryWydrukuUmowy parametry, IRaportPostepu reporter)
        {
            DrukujSeryjnieUmowyIstniejaceDokumenty(parametry, reporter, DajDokumentyDoDruku(parametry));
        }
        /// <summary>
        /// Reprints already stored documents, with each row's contract type determining the
        /// category used to locate the document.
        /// </summary>
        public void DrukujSeryjnieUmowyIstniejaceDokumenty(ParametryWydrukuUmowy parametry, IRaportPostepu reporter, DSDokumentUmowy ds)
        {
            if (reporter != null)
                reporter.RaportPoczatekPracy(ds.KPKHP.Count);
            foreach (DSDokumentUmowy.KPKHPRow kpkhpRow in ds.KPKHP)
            {
                if (reporter != null && reporter.CzyAnulowano())
                    break;

                cntrlKPDokPrac.DrukujDokument(
                    kpkhpRow.KPDokPracTypDok,
                    DajKategorie(kpkhpRow.TypUmowy),
                    kpkhpRow.KPDokPracNazwaDok, 
                    parametry.WybranaDrukarka);
                
                if (reporter != null)
                    reporter.RaportPostep(1);
            }
            if (reporter != null)
                reporter.RaportKoniecPracy();

        }

        public void DrukujSeryjnieStazNoweDokumenty(ParametryWydrukuUmowyStaz parametry, IRaportPostepu reporter)
        {
            DrukujSeryjnieStazNoweDokumenty(parametry, reporter, DajNoweDokumentyDoDrukuStaz(parametry));
        }
        /// <summary>
        /// Creates one new document for each computed threshold date. The parameters' document type
        /// code serves as the change type, and the row's DataZmianyStaz serves as the change date.
        /// </summary>
        public void DrukujSeryjnieStazNoweDokumenty(ParametryWydrukuUmowyStaz parametry, IRaportPostepu reporter, DSNowyDokumentStaz ds)
        {
            if (reporter != null)
                reporter.RaportPoczatekPracy(ds.KPUPStaz.Count);
            foreach (DSNowyDokumentStaz.KPUPStazRow nowyDokumentRow in ds.KPUPStaz)
            {
                if (reporter != null && reporter.CzyAnulowano())
                    break;

                cntrlKPDokPrac.TworzNowyDokument(
                    nowyDokumentRow.NrEwid,
                    nowyDokumentRow.TypUmowy,
                    nowyDokumentRow.NrUmowy,
                    parametry.TypDokumentu.DajKod(),
                    nowyDokumentRow.DataZmianyStaz,
                    XKPConst.SymbolXNagObEw,
                    parametry.WzorDokumentu,
                    parametry.SymbolDziennika,
                    true,
                    false,
                    true,
                    parametry.WybranaDrukarka,
                    null);

                if (reporter != null)
                    reporter.RaportPostep(1);
            }
            if (reporter != null)
                reporter.RaportKoniecPracy();
        }

        public void DrukujSeryjnieStazIstniejaceDokumenty(ParametryWydrukuUmowyStaz parametry, IRaportPostepu reporter)
        {
            DrukujSeryjnieStazIstniejaceDokumenty(parametry, reporter, DajDokumentyDoDrukuStaz(parametry));
        }
        /// <summary>
        /// Reprints existing seniority documents. The document type code comes from the parameters,
        /// and only the name and contract type come from the row.
        /// </summary>
        public void DrukujSeryjnieStazIstniejaceDokumenty(ParametryWydrukuUmowyStaz parametry, IRaportPostepu reporter, DSDokumentStazu ds)
        {
            if (reporter != null)
                reporter.RaportPoczatekPracy(ds.KPDokPrac.Count);
            foreach (DSDokumentStazu.KPDokPracRow rowKPDokPrac in ds.KPDokPrac)
            {
                if (reporter != null && reporter.CzyAnulowano())
                    break;

                cntrlKPDokPrac.DrukujDokument(
                    parametry.TypDokumentu.DajKod(),
                    DajKategorie(rowKPDokPrac.TypUmowy),
                    rowKPDokPrac.NazwaDok, 
                    parametry.WybranaDrukarka);

                if (reporter != null)
                    reporter.RaportPostep(1);
            }
            if (reporter != null)
                reporter.RaportKoniecPracy();
        }

        public string DajSymbolDziennika()
        {
            // Reads the value that ZapiszSymbolDziennika stores under the same parameter key.
            return bazaDanych.DajParametrKP(XKPConst.KPParGlobSyParamSymbolDziennika);
        }

        public void ZapiszSymbolDziennika(string symbolDziennika)
        {
            // Stores the symbol as a global KP parameter in the documents group, together with the
            // current user's login and the current local time.
            KPParGlob par = new KPParGlob(
                XKPConst.KPParGlobOkresO,
                XKPConst.KPParGlobSyParamSymbolDziennika,
                'C',
                "Symbol dzi. pism działu KADR",
                XKPConst.KPParGlobSyGrupyDokumenty,
                "Dokumenty działu KADR",
                symbolDziennika,
                String.Empty,
                String.Empty,
                String.Empty,
                true,
                upr.Login,
                DateTime.Now);

            bazaDanych.ZapiszParametrKP(par);
        }

        /// <summary>
        /// Fills dsWzorce with the templates for a category and change type.
        /// </summary>
        public void DajWzorceDokumentow(int okresO, string kategoria, TypZmianyHistoriaPracyEnum typZmiany, DSWzorce dsWzorce)
        {
            string connStr = bazaDanych.DajParametrGlob(okresO,XKPConst.XParGlobSyParamConnStrInfraDOK);
            // A missing or empty connection string raises BrakParametruException before any
            // template query is made.
            if (String.IsNullOrEmpty(connStr))
                throw new BrakParametruException(
                    "Brak parametru "+XKPConst.XParGlobSyParamConnStrInfraDOK+" definiującego połączenie z bazą dokumentów.");

            // The environment has to be set up from the connection string before Wzorce is
            // queried.
            Start.UstawSrodowisko(connStr, Application.StartupPath);

            // The NKCDOK category uses its own change-type code from DajKodNKCDOK. Every other
            // category uses DajKod.
            if (kategoria == "NKCDOK")
                Wzorce.DajWszystkoKategoriaTyp(dsWzorce, kategoria, typZmiany.DajKodNKCDOK());
            else
                Wzorce.DajWszystkoKategoriaTyp(dsWzorce, kategoria, typZmiany.DajKod());
        }

        public DSAkceptacjaDokumentow DajDokumentyDoAkceptacji(ParametryAkceptacjaDokumentow parametry)
        {
            string typUmowy = parametry.TypUmowy.DajKod();
            string komorka = parametry.Komorka;
            DateTime? dataOd = parametry.DataOd;
            DateTime? dataDo = parametry.DataDo;

            // Both DataOd and DataDo must be set, because Value on an empty nullable throws
            // InvalidOperationException.
            return bazaDanych.DajDSAkceptacjaDokumentow(typUmowy, komorka, dataOd.Value, dataDo.Value);
        }

        public void ZaakceptujDokumenty(DSAkceptacjaDokumentow ds)
        {
            foreach (DSAkceptacjaDokumentow.KPDokPracRow dokPracRow in ds.KPDokPrac)
            {
                // jeżeli dokument nie ma zablokowanej edycji to nie wykonuj akceptacji
                if (dokPracRow.BlokadaEdycji == false)
                    continue;

                // Each qualifying row is converted into a KPDokPrac entity and accepted one by one
                // through the document controller.
                KPDokPrac dokpr = KPDokPrac.DataRow2KPDokPrac(dokPracRow);
                cntrlKPDokPrac.Akceptacja(dokpr);
            }
        }

        public KPSlKOrg[] DajKomorkiDoAkceptacji()
        {
            return bazaDanych.DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg);
        }
        public void PokazPogladDokumentu(KPDokPrac dokPrac, IWin32Window oknoRodzica)
        {
            cntrlKPDokPrac.Podglad(dokPrac, oknoRodzica);
        }

        public string DajKategorie(TypUmowyEnum typUmowy)
        {
            return DajKategorie(typUmowy.DajKod());
        }
        public string DajKategorie(string typUmowy)
        {
            // Only the PRACA code maps to the NKPDOK category. Any other code, including an
            // unknown one, maps to NKCDOK.
            return (typUmowy == TypUmowyEnum.PRACA.DajKod()) ? XKPConst.KPDokPracKategoriaNKPDOK : XKPConst.KPDokPracKategoriaNKCDOK;
        }
    }
}
