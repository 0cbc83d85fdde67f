/*
 * Declares the data-access contract for KPHarmCzP schedules, KPCzPEwid time-record rows,
 * KPCzPBilans balances, KPPlanUrlopu plans and KPCzPOdbiorWolnego rows, plus calendar and
 * dictionary lookups. As with the absence contract, some members fill a typed DataTable from
 * DSHarmonogramy that the caller passes in, and others return model objects, SymbolOpis values or
 * WymiarCzasuHMS sums. The OtworzTransakcje/ZamknijTransakcje pair lets callers group the Dopisz,
 * Zmien and Usun writes, and the interface imposes no order on them. Contracts are identified
 * inconsistently: sometimes by UmowaIdentyfikator, sometimes by nrEwid with string typUmowy and
 * nrUmowy.
 */
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using System;

namespace Infra.KP.Kadry.KPEKP.DostepDoDanych
{
    public interface IDaneHarmonogramy
    {
        bool OtworzTransakcje();
        void ZamknijTransakcje(bool zatwierdzic);

        /// <summary>
        /// Contract fields arrive as separate values, nrEwid with string typUmowy and nrUmowy,
        /// rather than as a UmowaIdentyfikator. nrKal selects the calendar.
        /// </summary>
        void DajKPKalenDaty(DSHarmonogramy.KPKalenDatyDataTable dt, int nrKal, DateTime DataDD, string typUmowy, string nrUmowy, int nrEwid);
        void DopiszHarmonogram(KPHarmCzP harmonogram);
        /// <summary>
        /// nrKal is nullable and komorki is an array of codes. The year and month come as two ints,
        /// not a RokMiesiac.
        /// </summary>
        void DajDaneRenreDorOtworzZamknijMC(DSHarmonogramy.RenreDorOtwZamkMCDataTable dt, int? nrKal, int rok, int miesiac, string[] komorki, TypUmowyOPraceEnum typUmowy);
        /// <summary>
        /// OtworzHarmonogram and ZamknijHarmonogram take an identical parameter list, so the same
        /// arguments serve both calls.
        /// </summary>
        void OtworzHarmonogram(string typUmowy, int nrEwid, string nrUmowy, int rok, int miesiac);
        void ZamknijHarmonogram(string typUmowy, int nrEwid, string nrUmowy, int rok, int miesiac);
        void DajHarmonogramyUmowyZData(DSHarmonogramy.KPHarmCzPDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);

        /// <summary>
        /// Returns a bool and delivers the norms through two out parameters. C# requires both to be
        /// assigned on every normal return, so callers receive values even when the result is
        /// false.
        /// </summary>
        bool DajDaneNormyDlaUmowy(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, out int dniRobNorma, out decimal godzRobNorma);

        KPHarmCzP DajWierszHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataDD);
        KPHarmCzP[] DajWierszeHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataOd, DateTime dataDo);
        void ZmienWierszHarmonogramu(KPHarmCzP wiersz);

        /// <summary>
        /// nrKal is nullable here but required in CzyPracownikPracujeZKalendarzem.
        /// </summary>
        bool CzyIstniejeHarmonogramDlaKal(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, int? nrKal);
        bool CzyPracownikPracujeZKalendarzem(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, int nrKal);

        XSwieta DajSwietoDlaDaty(DateTime dataDD);

        // Metody do obsługi planu urlopu.
        void DajPlanyUrlopow(DSHarmonogramy.KPPlanUrlopuDataTable dt, int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, int? rok);
        /// <summary>
        /// This overload selects plans by the okresOd–okresDo period alone. The other takes nrEwid,
        /// typUmowyOPrace and an optional rok.
        /// </summary>
        void DajPlanyUrlopow(DSHarmonogramy.KPPlanUrlopuDataTable dt, DateTime okresOd, DateTime okresDo);
        SymbolOpis[] DajKodyUrlopuDoPlanu();
        void DopiszPlanUrlopu(KPPlanUrlopu kPPlanUrlopu);
        /// <summary>
        /// The key is nrEwid, typUmowyOPrace and odDnia. DajPlanUrlopu uses the same key but takes
        /// podstDodat as a string.
        /// </summary>
        void UsunPlanUrlopu(int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, DateTime odDnia);
        /// <param name="nrEwid">Nr pracownika/z.e.c</param>
        PrzedzialCzasu DajKolidujacyPlanUrlopu(int nrEwid, DateTime dataOd, DateTime dataDo);

        // Wiersze z wejściowej Ewidencji Czasu Pracy.
        void DajCzasPracyDlaUmowyIOkresu(DSHarmonogramy.KPCzPEwidCzasPracyDataTable dt,
            UmowaIdentyfikator umowaId, TypZapisuEnum typZapisu, DateTime dataOd, DateTime dataDo);
        /// <summary>
        /// Takes the same umowaId, typZapisu and date range as DajCzasPracyDlaUmowyIOkresu, so one
        /// argument set can be used to read the rows and then delete them.
        /// </summary>
        void UsunWpisyCzauPracyDlaUmowyITypieZapisu(UmowaIdentyfikator umowaId,
            TypZapisuEnum typZapisu, DateTime dataOd, DateTime dataDo);

        // Informacje o harmonogramie.
        int DajKolejnyLPZapisuCzPEwid(UmowaIdentyfikator umowaId);
        KPHarmCzP DajHarmonogramDlaDnia(UmowaIdentyfikator umowaId, DateTime dataDD);

        /// <summary>
        /// nrKal is an int here, while DajNazweKalendarza and DajRodzajDniaZKalen take it as short.
        /// </summary>
        KPKalenNorOkres DajKPKalenNorOkresNaDzien(int nrKal, DateTime data);
        void DopiszEwidencjeCzasuPracy(KPCzPEwid czpEwid);

        KPPlanUrlopu DajPlanUrlopu(int nrEwid, string podstDodat, DateTime odDnia);

        KPKanelNorOkresIdentyfikator[] DajNormyKalendarzaBezGRoz1ZmGRozNoc(DateTime dataOd, DateTime dataDo);

        // Ewidencja czasu pracy dla bilansu.
        void DajDaneEwidencjaCzasuPracy(DSHarmonogramy.KPCzPEwidDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);

        /// <summary>
        /// Returns a nullable WymiarCzasuHMS, so callers must handle null.
        /// </summary>
        WymiarCzasuHMS? DajOstatniaGodzineZakonczeniaPracyEwidencjaCzasuPracy(UmowaIdentyfikator umowaId, DateTime dataDD);

        #region Nazwy kalendarzy i przerw
        string DajNazweKalendarza(short nrKal);
        #endregion


        /// <summary>
        /// One check takes a date range and the other a RokMiesiac, even though both name a month.
        /// </summary>
        bool CzyHarmonogramZamknietyWMiesiacu(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo);
        bool CzyBilansCzasuPracyZamknietyWMiesiacu(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);

        SymbolOpis[] DajSkladnikiPlac(TypSkladnikaPlacy typSkladnika);

        SymbolOpis DajSkladnikPlacSkrot(string kodSkl);

        /// <summary>
        /// Returns int?, so a missing value comes back as null rather than a number.
        /// </summary>
        int? DajNrZmianyZHarmonogramu(UmowaIdentyfikator umowaId, DateTime dataDD);
        string DajRodzajDniaZHarm(UmowaIdentyfikator umowaId, DateTime dataDD);

        string DajRodzajDniaZKalen(short nrKal, DateTime dataDD);
        void ZmienWierszEwidencjiCzasuPracy(KPCzPEwid kpCzPEwid);
        /// <summary>
        /// Time-record rows are keyed by umowaId and lpZapisu for reading and deleting.
        /// DajKolejnyLPZapisuCzPEwid returns an int for that lpZapisu key.
        /// </summary>
        KPCzPEwid DajWierszKPCzPEwid(UmowaIdentyfikator umowaId, int lpZapisu);
        void UsunEwidencjeCzasuPracy(UmowaIdentyfikator umowaId, int lpZapisu);

        /// <summary>
        /// lpZapisuDoPominiecia is nullable; when a value is passed, it names one lpZapisu to
        /// exclude from the overlap search.
        /// </summary>
        PrzedzialCzasu DajOkresNakladajasySieEwidencjiCzasuPracy(UmowaIdentyfikator umowaId, PrzedzialCzasu okresPracy, int? lpZapisuDoPominiecia);

        int DajLiczbeSwiatObnizajacychWymiar(DateTime dataOd, DateTime dataDo);

        void ZmienWierszKPCzPBilans(KPCzPBilans bilans);

        /// <summary>
        /// The balance row key combines umowaId, rokMiesiac, podstDodat, okresR and nrKal.
        /// </summary>
        KPCzPBilans DajWierszKPCzPBilans(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, TypUmowyOPraceEnum podstDodat, short okresR, short nrKal);

        /// <summary>
        /// Returns three WymiarCzasuHMS sums through out parameters rather than a single result.
        /// </summary>
        void DajSumeGodzinPracyOkresBilansCzP(UmowaIdentyfikator umowaId, short rok,
            TypUmowyOPraceEnum podstDodat, short okresR, short nrKal,
            out WymiarCzasuHMS godzPracyOkresR, out WymiarCzasuHMS godzNom, out WymiarCzasuHMS godzPracyOkresRPrzel);

        void DajOsobeDoZamknieciaKartyPracy(DSHarmonogramy.KPCzEwidZamknijDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac miesiac);

        PrzedzialCzasu DajPoczatekIKoniecOkresuR(int rok, int nrKal, int okresR);

        /// <summary>
        /// The 1 and Nie1 members share identical parameters and differ only by name. The call site
        /// alone decides which variant is used.
        /// </summary>
        WymiarCzasuHMS DajSumeCzasPracyZEwidencjiDlaRodzGodzPrzel1(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin);
        WymiarCzasuHMS DajSumeCzasPracyZEwidencjiDlaRodzGodzPrzelNie1(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin);

        WymiarCzasuHMS DajSumeIloczynCzasPracyPrzelZEwidencjiDlaRodzGodz(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin);

        WymiarCzasuHMS DajSumeCzasPracyZEwidencjiDlaRodzGodz(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin);
        /// <summary>
        /// Both absence queries fill the same AbsencjeDataTable type for the same umowaId and okres
        /// and differ only by name.
        /// </summary>
        void DajAbsencjeWOkresieOTypieNieNiNieGW(DSHarmonogramy.AbsencjeDataTable dt, UmowaIdentyfikator umowaId, PrzedzialCzasu okres);

        void DajAbsencjeWOkresieOTypieGW(DSHarmonogramy.AbsencjeDataTable dt, UmowaIdentyfikator umowaId, PrzedzialCzasu okres);

        void DopiszBilansCzasuPracy(KPCzPBilans bilans);
        /// <summary>
        /// Keyed by umowaId, rokMiesiac and podstDodat, without okresR or nrKal.
        /// </summary>
        void UsunWierszeKPCzPBilansNiezamkniete(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, TypUmowyOPraceEnum podstDodat);

        short DajOkresRDlaDaty(DateTime data, short nrKal);

        /// <summary>
        /// The two sums use different keys: umowaId with lpZapisu, or nrEwid, typUmowy and
        /// nrAbsencji.
        /// </summary>
        WymiarCzasuHMS DajSumeOddanegoCzasuWolnego(UmowaIdentyfikator umowaId, int lpZapisu);
        WymiarCzasuHMS DajSumeRozliczonegoCzasuWolnego(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji);

        bool CzyDostepyOdbiorWolnego(UmowaIdentyfikator umowaId, int rok);
        void DajDaneCzPEwidDoOdbioruWolnego(DSHarmonogramy.KPCzPEwidOdbiorWolnegoDataTable dt, UmowaIdentyfikator umowaId, int rok);

        /// <summary>
        /// Takes only nrEwid, with no contract type, unlike most other numbering members.
        /// </summary>
        int DajKolejnyLPPozOdbiorWolnego(int nrEwid);
        void DopiszOdbiorWolnego(KPCzPOdbiorWolnego odbior);


        /// <summary>
        /// These three members share the nrEwid, typUmowy and nrAbsencji key, so one absence
        /// identity drives the check and both deletions.
        /// </summary>
        bool CzyAbsencjaPowiazanaWOdbiorzeWolnego(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji);
        void UsunOdbiorWolnegoZwiazanyZAbsencja(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji);
        void UsunAbsencjeZHarmonogramu(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji);

        KPCzPOdbiorWolnego DajWierszKPCzPOdbiorWolnego(int nrEwid, int lpPoz);
        void UsunWierszOdbioruWolnego(KPCzPOdbiorWolnego wiersz);


        void DajDaneCzPOdwolajWolne(DSHarmonogramy.KPCzPOdwolajWolneDataTable dt, UmowaIdentyfikator umowaId, int rok);

        bool CzyDostepeOdwolanieWolnego(UmowaIdentyfikator umowaId, int rok);
        /// <summary>
        /// Keyed by umowaId and the lpZapsiu record number.
        /// </summary>
        bool CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(UmowaIdentyfikator umowaId, int lpZapsiu);

        void ZmienWierszPlanUrlopu(KPPlanUrlopu plan);

        bool CzyKartaCzasuPracyWygenerowanaWMiesiacu(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        /// <summary>
        /// Takes the same umowaId and rokMiesiac as CzyKartaCzasuPracyWygenerowanaWMiesiacu and
        /// DajOperatoraTworzacegoKPCzPBilans.
        /// </summary>
        void OtworzBilansEwidencjiCzasuPracy(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        string DajOperatoraTworzacegoKPCzPBilans(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        #region Komorki
        SymbolOpis DajKomorkePracownikaNaDzien(UmowaIdentyfikator umowaId, DateTime dzien);
        #endregion

        #region Stanowiska pracy
        SymbolOpis DajStanowikoPracyPracNaDzien(UmowaIdentyfikator umowaId, DateTime dzien);
        #endregion

        #region Grupowe naliczanie bilansu
        /// <summary>
        /// Returns an array of identifiers for the whole grupaUmow rather than filtering one
        /// contract.
        /// </summary>
        UmowaIdentyfikator[] DajUmowyZOtwartaKartaPracy(RokMiesiac rokMiesiac, TypUmowyOPraceEnum grupaUmow);
        #endregion
        #region Wydruk bilansu grupowego
        /// <summary>
        /// Fills dt for every contract in grupaUmow within okresCzasu.
        /// </summary>
        void DajDaneBilansuCzasuPracyZOkresu(DSHarmonogramy.KPCzPBilansDataTable dt, PrzedzialCzasu okresCzasu, TypUmowyOPraceEnum grupaUmow);
        #endregion

        XSlSkPl DajSkladnikPlac(string kodSkl);
    }
}
