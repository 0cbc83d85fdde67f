/*
 * Declares the contract for working with KPAbsenc records and their related data. It covers
 * reading one record by key, finding records before or after a date, and listing records over a
 * period. It also covers yearly limit queries, validating and saving entries, calendar queries,
 * and filling data tables for printing or repair. Nothing here holds state or fixes a call order.
 * Several calendar and time queries pair a bool return with an out parameter that carries the
 * computed value.
 */
using System;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.Typy;
using KPLimityRokRow = Infra.KP.Kadry.KPEKP.Model.DSAbsencje.KPLimityRokRow;
using KPKHPRow = Infra.KP.Kadry.KPEKP.Model.DSAbsencje.KPKHPRow;
using KPKHPDataTable = Infra.KP.Kadry.KPEKP.Model.DSAbsencje.KPKHPDataTable;
using ROBAbsencjeDataTable = Infra.KP.Kadry.KPEKP_ABSENC.Model.DSRobAbsencje.ROBAbsencjeDataTable;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public interface ICntrlAbsencje
    {                                    
        void UsunAbsencje(KPAbsenc absencja);

        /// <summary>
        /// Addresses one record by employee number, contract type and record number; the next
        /// overload takes the same key bundled in AbsencjaIdentyfikator.
        /// </summary>
        KPAbsenc DajWierszAbsencji(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji);
        KPAbsenc DajWierszAbsencji(AbsencjaIdentyfikator absencjaId);
        
        /// <summary>
        /// Searches backward from dataOdAbsencji for a record with the given code, passing over
        /// records the name marks as cancelled.
        /// </summary>
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid,
            TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji);

        /// <summary>
        /// Adds nrAbsencjiPomijany, the number of one record left out of the search.
        /// </summary>
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(TypUmowyEnum typUmowy, int nrEwid,
            TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany);

        /// <summary>
        /// Matches on the string typAbsencjiMaska instead of one code; the overload below adds the
        /// same excluded-record number.
        /// </summary>
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(TypUmowyEnum typUmowy, int nrEwid,
            TypUmowyOPraceEnum podstDodat, string typAbsencjiMaska, DateTime dataOdAbsencji);

        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(TypUmowyEnum typUmowy, int nrEwid,
            TypUmowyOPraceEnum podstDodat, string typAbsencjiMaska, DateTime dataOdAbsencji, int nrAbsencjiPomijany);

        /// <summary>
        /// Unlike the backward searches above, this takes an end date and accepts both a code and a
        /// type string.
        /// </summary>
        KPAbsenc DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid,
            TypUmowyOPraceEnum podstDodat, string kodAbsencji, string typAbsencji, DateTime dataDoAbsencji);

        /// <summary>
        /// The DajAbsencjeWOkresie overloads differ only in filters. The range is given as two
        /// dates or a PrzedzialCzasu, and a code filter is optional. The contract comes as
        /// UmowaIdentyfikator or as raw number and char keys, and the last overload has no contract
        /// filter. Each takes pominAnulowane.
        /// </summary>
        KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo,
            bool pominAnulowane);

        KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, PrzedzialCzasu okres,
            bool pominAnulowane);

        KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo,
            bool pominAnulowane);

        KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, int nrEwid, char typUmowy, char podstDodat, DateTime dataOd,
            DateTime dataDo, bool pominAnulowane);

        KPAbsenc[] DajAbsencjeWOkresie(PrzedzialCzasu okres,
            bool pominAnulowane);

        PrzedzialCzasu[] DajCzasAbsencjiGodzinowychWDniu(UmowaIdentyfikator umowaId, DateTime dataDD);

        KPAbsenc[] DajAbsencjeNaDzienOKodzie(UmowaIdentyfikator umowaId, DateTime dataDD, string kodAbs);
       
        /// <summary>
        /// Keys the query by raw char contract fields and a RokMiesiac month rather than a date
        /// range.
        /// </summary>
        KPAbsenc[] DajAbsencjeDoWyliczeniaPodstawyZasilku(int nrEwid, char typUmowy, char podstDodat, RokMiesiac rokMiesiac);
        
        bool CzyIstniejeAbsencjaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD);

        bool CzyIstniejeAbsencjaDziennaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD);

        string DajNazweAbsencji(string kodAbsencji);

        KPAbsenc[] DajAbsejceDlaDnia(UmowaIdentyfikator umowaId, DateTime dataDD);

        /// <summary>
        /// The three limit reads below take podstDodat as a string, whereas most other members use
        /// TypUmowyOPraceEnum.
        /// </summary>
        KPLimitAbsencji KPDaj_GabS_Rok(int nrEwid, int rok, string kodAbs,
            string podstDodat);

        /// <summary>
        /// The return type is marked nullable, so callers must be ready for no value.
        /// </summary>
        KPLimitPrzyslugujacyRok? KPDaj_LimitP_Rok(int rok, string kodAbsencji, int nrEwid,
            string podstDodat);

        /// <summary>
        /// Year-level limit row, keyed either by absence code or, in the overload below, by table
        /// number.
        /// </summary>
        KPLimityRokRow KPDaj_LimitS_Rok(int rok, string kodAbsencji);

        KPLimityRokRow KPDaj_LimitS_Rok(int rok, int nrTablicyKP);

        KPLimitAbsStan2 KPEKP_ABS_STAN(int rok, string kodAbsencji, int nrEwid,
            string podstDodat);

        /// <summary>
        /// Reports pass or fail as a bool and returns messages through komentarz. ponadLimit
        /// defaults to false, and nrAbsencji is nullable.
        /// </summary>
        bool KPEKP_ABS_Valid(int nrEwid, string typUmowy, string nrUmowy, string kodAbs,
            string modul, int rok, TrybUdzieleniaAbsencjiEnum trybUdzielenia,
            CzasAbsencjiEnum czasAbsencji, DateTime odDnia, DateTime doDnia,
            WymiarCzasuHMS odGodz, WymiarCzasuHMS doGodz, int? nrAbsencji, out string[] komentarz, bool ponadLimit = false);

        /// <summary>
        /// The trailing optional parameters default to null, false or empty strings, so callers
        /// written before them compile unchanged.
        /// </summary>
        KPAbsenc KPEKP_ABS_Zapisz(int nrEwid, string typUmowy, string nrUmowy, string kodAbs,
            string modul, int rok, DateTime? dataDok, TrybUdzieleniaAbsencjiEnum trybUdzielenia,
            CzasAbsencjiEnum czasAbsencji, DateTime odDnia, DateTime doDnia,
            WymiarCzasuHMS odGodz, WymiarCzasuHMS doGodz, bool zawiesza, string syDokum,
            string nrDokumentu, int? nrAbsencji, string opis10DlaChorobowego,
            bool aktualizujKartePracy, bool aktualizujHarmonogram, bool ponadLimit = false, 
            DateTime? dataUrCzRo = null, char? pokrewienstwo =null, string nazwiskoImieCzR = "", string podstawaPrawna = "");
        
        /// <summary>
        /// Saves a prepared KPAbsenc instead of loose fields, with the same card and schedule
        /// update flags.
        /// </summary>
        KPAbsenc KPEKP_ABS_Zapisz(string modul, KPAbsenc absencja, bool aktualizujKartePracy,
            bool aktualizujHarmonogram, bool ponadLimit = false);

        bool WyliczDatyCiaglasci(KPAbsenc absencja);

        /// <summary>
        /// Four overloads in two pairs: a single date returns one KPKHPRow, and a range returns a
        /// KPKHPDataTable. The contract is passed either as three parts or as UmowaIdentyfikator.
        /// </summary>
        KPKHPRow KPJakiKalPrac(int nrEwid, string typUmowy, string nrUmowy, DateTime dataKal);

        KPKHPRow KPJakiKalPrac(UmowaIdentyfikator umowaId, DateTime dataKal);

        /// <summary>
        /// dodajDniPoprzedzajaceUmowe controls whether the table also covers days before the
        /// contract.
        /// </summary>
        KPKHPDataTable KPJakiKalPrac(int nrEwid, string typUmowy, string nrUmowy,
            bool dodajDniPoprzedzajaceUmowe, DateTime dataOd, DateTime dataDo);

        KPKHPDataTable KPJakiKalPrac(UmowaIdentyfikator umowaId,
            bool dodajDniPoprzedzajaceUmowe, DateTime dataOd, DateTime dataDo);

        /// <summary>
        /// The result arrives through the out parameter wynik, alongside the bool return.
        /// </summary>
        bool KPKalCzasRob(DateTime odDnia, DateTime doDnia, int nrEwid, string typUmowy,
            string nrUmowy, out DniGodzRobocze wynik);

        bool KPKalCzasRob(DateTime odDnia, DateTime doDnia, UmowaIdentyfikator umowaId,
             out DniGodzRobocze wynik);

        /// <summary>
        /// Works per RokMiesiac month and fills DniRoboczeKalendarzowe rather than DniGodzRobocze.
        /// </summary>
        bool DajCzasKluczAbs(int nrEwid, TypUmowyEnum typUmowy,
             TypUmowyOPraceEnum grupaUmow, string kluczAbs, RokMiesiac rokMiesiac,
             out DniRoboczeKalendarzowe wynik);

        bool DajCzasAbsencjiWOkresie(int nrEwid, TypUmowyEnum typUmowy,
            TypUmowyOPraceEnum grupaUmow, DateTime dataOd, DateTime dataDo,
            out DniGodzRobocze wynik);

        /// <summary>
        /// Same query as above with an extra pominDelegacje flag.
        /// </summary>
        bool DajCzasAbsencjiWOkresie(int nrEwid, TypUmowyEnum typUmowy,
            TypUmowyOPraceEnum grupaUmow, DateTime dataOd, DateTime dataDo, bool pominDelegacje,
            out DniGodzRobocze wynik);

        /// <summary>
        /// Returns a KPAbsenc, while AkceptujAbsencje below returns nothing.
        /// </summary>
        KPAbsenc AnulujAbsence(KPAbsenc absencja);

        void AkceptujAbsencje(KPAbsenc absencja);

        /// <summary>
        /// Both overloads write into the caller-supplied table; one filters by contract type
        /// string, the other by employee number.
        /// </summary>
        void DajDaneOAbsencjachWydruk(ROBAbsencjeDataTable dt, PrzedzialCzasu okresCzasu, string typUmowy);

        void DajDaneOAbsencjachWydruk(ROBAbsencjeDataTable dt, PrzedzialCzasu okresCzasu, int nrEwid);

        bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat,
            string kodAbs, int rok);

        /// <summary>
        /// Adds dataZmiany to the existence check above.
        /// </summary>
        bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat,
           string kodAbs, int rok, DateTime dataZmiany);

        KPLimitAbsencji DajSumeLimitowAbsencjiPrac(int nrEwid, TypUmowyOPraceEnum podstDodat,
            string kodAbs, int rok);

        /// <summary>
        /// Sums limits while excluding the action codes in akcjeWylaczone.
        /// </summary>
        KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat,
            string kodAbs, int rok, string[] akcjeWylaczone);

        /// <summary>
        /// Bounds the sum by doDaty and an optional lpZapisu instead of a whole year.
        /// </summary>
        KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat,
            string kodAbs, DateTime doDaty, int? lpZapisu, string[] akcjeWylaczone);

        bool CzyZaliczacSwietaDlaAbsencji(string kodAbsencji);

        PrzedzialCzasu SPR_ABSUP_Godz(UmowaIdentyfikator umowaId, PrzedzialCzasu okresAbsencji,
            CzasAbsencjiEnum czasAbsencji);

        /// <summary>
        /// Returns a WalidacjaAbsencji object rather than a bool. skracajAbsencje and ponadLimit
        /// adjust how the limit check treats the requested period.
        /// </summary>
        WalidacjaAbsencji SPR_ABSUP_Limit(
            UmowaIdentyfikator umowaId, int rok, string kodAbs,
            CzasAbsencjiEnum czasAbsencji, PrzedzialCzasu okresAbsencji,
            TrybUdzieleniaAbsencjiEnum trybUdzielenia, int? nrAbsencji, bool skracajAbsencje,
            bool ponadLimit = false);

        /// <summary>
        /// godzRobocze is optional, and the result comes back through dniGodzUrlop.
        /// </summary>
        bool KPKalCzasUrlop(DateTime odDnia, DateTime doDnia, WymiarCzasuHMS? godzRobocze, UmowaIdentyfikator umowaId, string kodAbs, out DniGodzUrlopowe dniGodzUrlop);

        /// <summary>
        /// The three limit-list methods narrow differently: by entitlement date and action, by
        /// year, or by employee, group and code only.
        /// </summary>
        KPLimityAbsPrac[] DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(int nrEwid, DateTime dataUprawn,
            TypUmowyOPraceEnum podstDodat, string kodAbs, string akcja); 
        
        KPLimityAbsPrac[] DajLimityAbsencjiRokDlaUmowySkaldnika(int nrEwid, int rok,
            TypUmowyOPraceEnum podstDodat, string kodAbs);

        KPLimityAbsPrac[] DajLimityAbsencjiDlaUmowySkaldnika(int nrEwid,
            TypUmowyOPraceEnum podstDodat, string kodAbs);

        string KP_URLOP_BO(DateTime data, string kodAbs, int nrEwid,
             TypUmowyOPraceEnum podstDodat);

        void KP_URLOP_EKW(UmowaIdentyfikator umowaId, DateTime dataZwolnienia, string kodAbs);

        void ZastosujZmianeDatyCiaglosciAbsencji(KPAbsenc absencja);

        /// <summary>
        /// Fills the data set passed in, and both date bounds may be null.
        /// </summary>
        void NaprawdzaDajAbsencjeZlyNrUmowyWgdatyAbsencji(DateTime? dataOd,
            DateTime? dataDo, DSAbsencjeZlyNrUmowyWgDaty ds);

        /// <summary>
        /// Returns its own DSAbsencjeZlyNrUmowyWgDaty instead of filling one supplied by the
        /// caller.
        /// </summary>
        DSAbsencjeZlyNrUmowyWgDaty NaprawczaAbsencjePoprawNrUmowyWgDatyAbsencji(DateTime? dataOd,
           DateTime? dataDo);
    }
}
