/*
 * Declares the ICntrlHarmonogramy contract, grouped by signature shape. It has bool checks,
 * lookups returning single rows, arrays or nullable values, void methods that take a
 * DSHarmonogramy typed DataTable, and calculations returning WymiarCzasuHMS. The void methods with
 * a table parameter return nothing, so whatever they produce reaches the caller only through that
 * table or through state outside the call. As an interface it fixes no call order; only types,
 * nullability, optional arguments and out parameters bind implementers.
 */
using System;
using System.Collections.Generic;

using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Wspolne.Model;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public interface ICntrlHarmonogramy
    {
        /// <summary>
        /// Takes a RokMiesiac, whereas the check below takes an explicit pair of dates, so callers
        /// holding a date range need not convert it to a month.
        /// </summary>
        bool CzyEwidencjaCzasuPracyOtwartaWMiesiacu(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        bool CzyHarmonogramZamknietyWMiesiacu(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo);
        /// <summary>
        /// This and the next check receive a whole KPHarmCzPDataTable instead of a
        /// UmowaIdentyfikator, so the answer depends on whatever rows the caller loaded into it.
        /// </summary>
        bool CzyMozliwaEdycjaHarmonogramu(DSHarmonogramy.KPHarmCzPDataTable dt);
        bool CzyHarmonogramOtwarty(DSHarmonogramy.KPHarmCzPDataTable dt);
        bool CzyOkresPracyINrZmianyZgodnyZHarmLubKal(PrzedzialCzasu okresPracy, char nrZmiany, DateTime data, UmowaIdentyfikator umowaId);
        /// <summary>
        /// Because kolizja is an out parameter, every implementation must assign it before each
        /// normal return, so callers may read it after the call whether the result is true or
        /// false.
        /// </summary>
        bool CzyPlanOkresuPoprawny(int nrEwid, DateTime dataOd, DateTime dataDo, out PrzedzialCzasu kolizja);
        /// <summary>
        /// nrKal is nullable, so callers may pass no calendar number at all; an implementation must
        /// handle null.
        /// </summary>
        bool CzyPracownikMaHarmonogramLubPracejeWgKal(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, int? nrKal);
        void DajDaneEwidencjaCzasuPracy(DSHarmonogramy.KPCzPEwidDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        /// <summary>
        /// May return null, so callers must test HasValue before using the hour.
        /// </summary>
        WymiarCzasuHMS? DajOstatniaGodzineZakonczeniaPracyEwidencjaCzasuPracy(UmowaIdentyfikator umowaId, DateTime dataDD);
        DaneHarmZKalen DajDaneZKalendarzaDlaHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataDD);
        /// <summary>
        /// The nullable DateTime return means callers must be ready for no end time.
        /// </summary>
        DateTime? DajGodzZakoncz(DSHarmonogramy.KPHarmCzPRow row);
        void DajHarmonogramDlaUmowyDaty(DSHarmonogramy.KPHarmCzPDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        SymbolOpis[] DajKodyUrlopuDoPlanu();
        string DajNazweKalendarza(short nrKal);
        KPKanelNorOkresIdentyfikator[] DajNormyKalendarzaBezGRoz1ZmGRozNoc(DateTime dataOd, DateTime dataDo);
        /// <summary>
        /// Overloaded by the next member, which adds a WymiarCzasuHMS godzina; both return int.
        /// </summary>
        int DajNrZmiany(UmowaIdentyfikator umowaId, DateTime dataDD);
        int DajNrZmiany(UmowaIdentyfikator idUmowy, DateTime dataDD, WymiarCzasuHMS godzina);
        /// <summary>
        /// lpZapisuDoPominiecia is nullable, so a caller can supply no record number.
        /// </summary>
        PrzedzialCzasu DajOkresNakladajasySieEwidencjiCzasuPracy(UmowaIdentyfikator umowaId, PrzedzialCzasu okresPracy, int? lpZapisuDoPominiecia);
        void DajOsobyDoOtwarciaZamknieciaHarmonogramu(DSHarmonogramy.RenreDorOtwZamkMCDataTable dt, WarunkiAkcjiGrupowej warunki);
        /// <summary>
        /// podstDodat is a string here, while the DajPlanyUrlopow overload below uses
        /// TypUmowyOPraceEnum for the same kind of filter.
        /// </summary>
        KPPlanUrlopu DajPlanUrlopu(int nrEwid, string podstDodat, DateTime odDnia);
        /// <summary>
        /// Two overloads share the KPPlanUrlopuDataTable: one is keyed by nrEwid, contract type and
        /// a nullable year; the other by a date range only.
        /// </summary>
        void DajPlanyUrlopow(DSHarmonogramy.KPPlanUrlopuDataTable dt, int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, int? rok);
        void DajPlanyUrlopow(DSHarmonogramy.KPPlanUrlopuDataTable dt, DateTime okresOd, DateTime okresDo);
        RodzajDnia DajRodzajDniaZHarmLubKal(UmowaIdentyfikator umowaId, DateTime dataDD);
        RodzajDnia DajRodzajDniaZKalen(UmowaIdentyfikator umowaId, DateTime dataDD);
        SymbolOpis[] DajSkladnikiPlac(TypSkladnikaPlacy typSkladnika);
        /// <summary>
        /// Single-day row for three separate identifiers; the next member returns an array for a
        /// date range using the same identifiers.
        /// </summary>
        KPHarmCzP DajWierszHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataDD);
        KPHarmCzP[] DajWierszeHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataOd, DateTime dataDo);
        KPCzPEwid DajWierszKPCzPEwid(UmowaIdentyfikator umowaId, int lpZapisu);
        WskaznikiHarmonogramu DajWskaznikiDlaHarmonogramu(DSHarmonogramy.KPHarmCzPDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        WskaznikiHarmonogramu DajWskaznikiDlaKartyCzasuPracy(DSHarmonogramy.KPCzPEwidDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        void DopiszEwidencjeCzasuPracy(KPCzPEwid kpCzPEwid);
        void DopiszPlanUrlopu(KPPlanUrlopu kPPlanUrlopu);
        /// <summary>
        /// kodGodzin and reporter default to null, so a call with only umowaId, dataOd and dataDo
        /// is valid; the Aktualizuj variant below has the same shape.
        /// </summary>
        void KPEKP_CZEWID_Generuj(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, string kodGodzin = null, IRaportPostepu reporter = null);
        void KPEKP_CZEWID_Aktualizuj(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, string kodGodzin = null, IRaportPostepu reporter = null);
        /// <summary>
        /// Unlike the two methods above, reporter is required here, and symulacja is passed
        /// explicitly.
        /// </summary>
        void KPEKP_CZEWID_Zamknij_ALG(DSHarmonogramy.KPCzEwidZamknijDataTable dt, RokMiesiac rokMiesiac, bool symulacja, IRaportPostepu reporter);
        void KPEKP_RENREDOR_Generuj(int nrEwid, string typUmowy, string nrUmowy, int rokH, int miesiacH);
        void KPEKP_KPRACY_Wylicz_BZOR(UmowaIdentyfikator umowaId, TypUmowyOPraceEnum podstDodat, short nrKal, short okresR, PrzedzialCzasu przedzialOkresR);
        void OtworzHarmonogramDlaOsob(DSHarmonogramy.RenreDorOtwZamkMCRow[] osoby, RokMiesiac rokMiesiac);
        /// <summary>
        /// Both nrZmiany and czasPracy are out parameters, so each implementation must set both;
        /// the next overload additionally lets the caller supply DniGodzRobocze and a
        /// KPKalenNorOkres.
        /// </summary>
        void DajGodzineRozpIZakPracyZHarmLubKal(DateTime data, UmowaIdentyfikator umowaId, out char nrZmiany, out PrzedzialCzasu czasPracy);
        void DajGodzineRozpIZakPracyZHarmLubKal(DateTime data, UmowaIdentyfikator umowaId, DniGodzRobocze dniGodzRobocze, KPKalenNorOkres kalendarzNorma, out char nrZmiany, out PrzedzialCzasu czasPracy);
        string UstalRodzajDniaDlaHarmonogramow(decimal godzNom, DateTime dataDD);
        void UsunEwidencjeCzasuPracy(UmowaIdentyfikator umowaId, int lpZapisu);
        void UsunPlanUrlopu(int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, DateTime odDnia);
        /// <summary>
        /// Two overloads: one takes a PrzedzialCzasu, the other a date plus a start hour and a
        /// duration as WymiarCzasuHMS.
        /// </summary>
        WymiarCzasuHMS WyliczGodzinyNocne(UmowaIdentyfikator umowaId, PrzedzialCzasu okresPracy);
        WymiarCzasuHMS WyliczGodzinyNocne(UmowaIdentyfikator umowaId, DateTime data, WymiarCzasuHMS godzRozpPracy, WymiarCzasuHMS czasPracy);
        WymiarCzasuHMS WyliczGodzinySwiatINiedziel(short nrKal, PrzedzialCzasu okresPracy);
        void ZamknijHarmonogramDlaOsob(UmowaIdentyfikator[] osoby, RokMiesiac rokMiesiac);
        /// <summary>
        /// Array and single-row overloads take the same two bool flags.
        /// </summary>
        void ZapiszZmianyHarmonogramu(KPHarmCzP[] wiersze, bool poprawAbsencje, bool poprawKartePracy);
        void ZapiszZmianyHarmonogramu(KPHarmCzP wiersz, bool poprawAbsencje, bool poprawKartePracy);
        void ZmienEwidencjeCzasuPracy(KPCzPEwid kpCzPEwid);
        void DajOsobeDoZamknieciaKartyPracy(DSHarmonogramy.KPCzEwidZamknijDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac miesiac);
        /// <summary>
        /// Returns a KPCzPEwid built from zrodlo and a WymiarCzasuHMS amount.
        /// </summary>
        KPCzPEwid PodzielKPCzPEwid(KPCzPEwid zrodlo, WymiarCzasuHMS czasPracyZachowany);

        bool CzyDostepyOdbiorWolnego(UmowaIdentyfikator umowaId, int rok);
        void DajDaneCzPEwidDoOdbioruWolnego(DSHarmonogramy.KPCzPEwidOdbiorWolnegoDataTable dt, UmowaIdentyfikator umowaId, int rok);
        WskaznikiOdbioruWolnego DajWskaznikiDoOdbioruWolnego(DSHarmonogramy.KPCzPEwidOdbiorWolnegoDataTable dt);
        /// <summary>
        /// Takes a decimal przelicznik and a bool and returns a WymiarCzasuHMS.
        /// </summary>
        WymiarCzasuHMS KPCZPOdbiorWolnego(WymiarCzasuHMS czasWolny, DateTime dataOdbioru, KPCzPEwid czEwid, decimal przelicznik, bool decyzjaPracodawcy);
        void DajDaneCzPOdwolajWolne(DSHarmonogramy.KPCzPOdwolajWolneDataTable dt, UmowaIdentyfikator umowaId, int rok);
        KPCzPOdbiorWolnego DajWierszKPCzPOdbiorWolnego(int nrEwid, int lpPoz);
        bool OdwolajWolne(KPCzPOdbiorWolnego wierszDoOdwolania);
        bool CzyDostepeOdwolanieWolnego(UmowaIdentyfikator umowaId, int rok);
        bool CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(UmowaIdentyfikator umowaId, int lpZapsiu);
        void ZrealizujPlanUrlopu(KPPlanUrlopu plan);
        void OtworzEwidencjeCzasuPracy(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, IRaportPostepu reporter);
        /// <summary>
        /// This and the next member have identical parameter lists and return type, so a caller can
        /// switch between them without changing arguments.
        /// </summary>
        KPCzPEwidWydrukDanePracy[] DajDaneDoWydrukuKPCzPEwid(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, DSHarmonogramy.KPCzPEwidDataTable daneKPCzPEwid);
        KPCzPEwidWydrukDanePracy[] DajDaneDoWydrukuKPCzPEwidZPodzialemWgAbsencji(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, DSHarmonogramy.KPCzPEwidDataTable daneKPCzPEwid);
        /// <summary>
        /// Accepts the array type that both methods above return.
        /// </summary>
        KPCzPEwidWydrukSumaDanychPrac WyliczSumeDanychPracyWydrukKPCzPEwid(KPCzPEwidWydrukDanePracy[] dane);
        KPCzPEwidWydrukDaneNaglowkowe DajDaneNaglowkoweKPCzPEwidWydruk(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac);
        /// <summary>
        /// The 2- and 3-shift variants share one signature: a date, a PrzedzialCzasu and three
        /// KPKalenNorOkres values.
        /// </summary>
        WymiarCzasuHMS WyliczIloscGodzinPracy2ZmMinusNoc(DateTime dataDD, PrzedzialCzasu okresPracy, KPKalenNorOkres normaDataPop, KPKalenNorOkres normaDataDD, KPKalenNorOkres normaDataNast);
        WymiarCzasuHMS WyliczIloscGodzinPracy3ZmMinusNoc(DateTime dataDD, PrzedzialCzasu okresPracy, KPKalenNorOkres normaDataPop, KPKalenNorOkres normaDataDD, KPKalenNorOkres normaDataNast);
        KPCzPEwidWydrukZestawienieWgSklanikow WyliczGodzinyPracySkladnikowKPCzpEwidWydruk(KPCzPEwidWydrukDanePracy[] danePracy);

        /// <summary>
        /// Fills nothing back except through the passed KPCzPBilansDataTable; the Wylicz methods
        /// below each take that table type with ParametryWydrukuBilansu.
        /// </summary>
        void DajDaneOBilansieCzasuPracyWydruk(DSHarmonogramy.KPCzPBilansDataTable dt, PrzedzialCzasu okresCzasu, TypUmowyOPraceEnum grupaUmow);
        BilCzPWydrukDane[] WyliczDaneOBilansieCzasuPracyWydrukOgolemStat(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        BilCzPWydrukKomorkaDane[] WyliczDaneOBilansieCzasuPracyWydrukWgKomStat(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        BilCzPWydrukPracDane[] WyliczDaneOBilansieCzasuPracyWydrukOgolemImienny(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        BilCzPWydrukKomorkaPracDane[] WyliczDaneOBilansieCzasuPracyWydrukWgKomImienny(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        /// <summary>
        /// Takes IEnumerable, so the BilCzPWydrukDane arrays returned above can be passed directly,
        /// since C# arrays implement IEnumerable&lt;T&gt;.
        /// </summary>
        BilCzPWydrukDane SumujZbiorDanychBilCzPWydruk(IEnumerable<BilCzPWydrukDane> dane);
        BilGodzNadlWydrukDane[] WyliczDaneOBilansieGodzNadlWydrukOgolemStat(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        BilGodzNadlWydrukKomorkaDane[] WyliczDaneOBilansieGodzNadlWydrukWgKomStat(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        BilGodzNadlWydrukDane[] WyliczDaneOBilansieGodzNadlWydrukOgolemImienny(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        BilGodzNadlWydrukKomorkaDane[] WyliczDaneOBilansieGodzNadlWydrukWgKomImienny(ParametryWydrukuBilansu parametry, DSHarmonogramy.KPCzPBilansDataTable dane);
        /// <summary>
        /// Likewise accepts the BilGodzNadlWydrukDane arrays returned by the two Ogolem methods
        /// above.
        /// </summary>
        BilGodzNadlWydrukDane SumujZbiorDanychBilGodzNadlWydruk(System.Collections.Generic.IEnumerable<BilGodzNadlWydrukDane> dane);
        /// <summary>
        /// Two overloads: one takes a PrzedzialCzasu, the other three ints.
        /// </summary>
        DaneOkresuR DajDaneOkresuR(PrzedzialCzasu przedzialOkresR);
        DaneOkresuR DajDaneOkresuR(int okresR, int nrKal, int rok);
        GarmeTor.XSlSkPl DajSkladnikPlac(string kodSkl);
        KPKalenNorOkres DajNormeDobowaNaDzien(int nrKal, DateTime data);
        int KPKOPWarunkiSzcezgolne_WyliczS(int rok, int mc, string kluczOdlicz);
    }
}
