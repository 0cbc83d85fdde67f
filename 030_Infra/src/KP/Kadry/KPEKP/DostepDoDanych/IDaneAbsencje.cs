/*
 * Declares the data-access contract around KPAbsenc rows, KPLimityAbsPrac limits and related
 * calendar and schedule tables, as method signatures only. Reads come in two shapes: void methods
 * that fill a typed DataTable the caller passes in, from DSAbsencje or DSRobAbsencje, and methods
 * that return KPAbsenc, KPLimityAbsPrac or KPLimitAbsencji objects or arrays. Writes such as
 * DopiszAbsencje, ModyfikujAbsencje, UsunWierszAbsencji and DopiszKPLimityAbsPrac sit beside the
 * OtworzTransakcje/ZamknijTransakcje pair, so a caller can bracket them. The interface itself
 * enforces no call order.
 */
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;

namespace Infra.KP.Kadry.KPEKP.DostepDoDanych
{
    public interface IDaneAbsencje
    {
        /// <summary>
        /// Returns a bool, while ZamknijTransakcje takes a zatwierdzic flag chosen by the caller at
        /// close time. What the returned bool signals is left to the implementing class.
        /// </summary>
        bool OtworzTransakcje();
        void ZamknijTransakcje(bool zatwierdzic);

        /// <summary>
        /// Fills dt rather than returning rows. Here podstDodat is a string, while other members
        /// take it as char or TypUmowyOPraceEnum, so a caller must convert it to the form each
        /// member expects.
        /// </summary>
        void DajLimityAbsencjiPrac(DSAbsencje.KPLimityAbsPracDataTable dt, int nrEwid, int rok, string kodAbsencji, string podstDodat);
        /// <summary>
        /// The two DajKPLimityRok overloads have the same parameter count and differ only in the
        /// third argument, string kodAbsencji or int nrTablicyKP, so overload resolution picks one
        /// by the static type of that argument.
        /// </summary>
        void DajKPLimityRok(DSAbsencje.KPLimityRokDataTable dt, int rok, string kodAbsencji);
        void DajKPLimityRok(DSAbsencje.KPLimityRokDataTable dt, int rok, int nrTablicyKP);
        void DajKPAbsenc(DSAbsencje.KPAbsencDataTable dt, int nrEwid, int rok, string kodAbsencji, string podstDodat);
        void DajDaneZKPHarmCzP(DSAbsencje.KPHarmCzPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, DateTime odDnia, DateTime doDnia);
        /// <summary>
        /// Takes a single dataKal. The overload below takes a dataOd–dataDo range instead.
        /// </summary>
        void DajKalendarzZKPKHP(DSAbsencje.KPKHPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, DateTime dataKal);
        void DajKalendarzZKPKHP(DSAbsencje.KPKHPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, DateTime dataOd, DateTime dataDo);
        /// <summary>
        /// Has exactly the same parameters as the range overload of DajKalendarzZKPKHP and differs
        /// only by name, so callers must pick the member deliberately.
        /// </summary>
        void DajKalendarzZKPKHPDodajDniPoprzedzajaceUmowe(DSAbsencje.KPKHPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, DateTime dataOd, DateTime dataDo);
        void DajKPEKPAbsValid(DSAbsencje.KPEKPAbsValidDataTable dt, UmowaIdentyfikator idUmowy, string kodAbsencji);

        #region operacje na KPAbsenc
        /// <summary>
        /// Identifies a row by char typUmowy, nrEwid and nrAbsencji. DajWierszAbsencji takes the
        /// same triple but with TypUmowyEnum and a different argument order.
        /// </summary>
        KPAbsenc DajAbsencje(char typUmowy, int nrEwid, int nrAbsencji);
        /// <summary>
        /// Returns an int per typUmowy and nrEwid. DajKolejnyNrDokumentu instead returns a string
        /// keyed by syDokum and rok.
        /// </summary>
        int DajKolejnyNumerAbsencji(char typUmowy, int nrEwid);
        string DajKolejnyNrDokumentu(string syDokum, int rok);
        void DopiszAbsencje(KPAbsenc absencja);
        void ModyfikujAbsencje(KPAbsenc absencja);

        KPAbsenc[] DajAbsencjeNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD);
        string DajNazweAbsencji(string kodAbsencji);
        string DajTypAbsencji(string kodAbsencji);
        bool CzyZaliczacSwietaDlaAbsencji(string kodAbsencji);

        bool CzyIstniejeAbsencjaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD);
        KPAbsenc[] DajAbsencjeNaDzienOKodzie(UmowaIdentyfikator umowaId, DateTime dataDD, string kodAbs);

        bool CzyIstniejeAbsencjaDziennaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD);
        PrzedzialCzasu[] DajCzasAbsencjiGodzinowychWDniu(UmowaIdentyfikator umowaId, DateTime dataDD);

        /// <summary>
        /// The DajAbsencjeWOkresie family names the contract either as UmowaIdentyfikator or as
        /// nrEwid with char typUmowy and podstDodat. It gives the period either as two DateTime
        /// values or as a PrzedzialCzasu. The overload taking only okres and pominAnulowane has no
        /// contract filter in its signature.
        /// </summary>
        KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane);
        KPAbsenc[] DajAbsencjeWOkresie(int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane);
        KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, bool pominAnulowane);

        /// <summary>
        /// These overloads put kodAbs first. Each has a string and a UmowaIdentyfikator or int that
        /// the code-less overloads lack, so they cannot collide with them.
        /// </summary>
        KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane);
        KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane);

        KPAbsenc[] DajAbsencjeWOkresie(PrzedzialCzasu okres, bool pominAnulowane);
        KPAbsenc[] DajAbsencjeWOkresieOTypie(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, string typ);

        KPAbsenc[] DajAbsencjeDlaKlucza(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, string kluczAbs, PrzedzialCzasu okres);
        /// <summary>
        /// The period is a RokMiesiac rather than a date range, unlike the other absence queries.
        /// </summary>
        KPAbsenc[] DajAbsencjeDoWyliczeniaPodstawyZasilku(int nrEwid, char typUmowy, char podstDodat, RokMiesiac rokMiesiac);
        KPAbsenc DajWierszAbsencji(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji);

        /// <summary>
        /// The four DajPoprzedniaAbsencje variants differ in two ways: filtering by kodAbsencji or
        /// by typAbsencjiMaska, and whether a trailing nrAbsencjiPomijany names one row to exclude.
        /// Each returns a single KPAbsenc.
        /// </summary>
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji);
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany);
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string typAbsencjiMaska, DateTime dataOdAbsencji);
        KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string typAbsencjiMaska, DateTime dataOdAbsencji, int nrAbsencjiPomijany);

        /// <summary>
        /// Takes both kodAbsencji and typAbsencji plus dataDoAbsencji. The "previous" lookups take
        /// dataOdAbsencji instead.
        /// </summary>
        KPAbsenc DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, string typAbsencji, DateTime dataDoAbsencji);
        void UsunWierszAbsencji(KPAbsenc absencja);

        void DajDaneZestawienieAbsencjiWydruk(DSRobAbsencje.ROBAbsencjeDataTable dt, DateTime dataOd, DateTime dataDo);
        void DajDaneZestawienieAbsencjiWydruk(DSRobAbsencje.ROBAbsencjeDataTable dt, DateTime dataOd, DateTime dataDo, int nrEwid);
        #endregion
        #region operacje na KPLimityAbsPrac, KPLimityAbsPrac, KPLimityRok

        /// <summary>
        /// The second overload adds dataZmiany. The rest of the key, nrEwid, podstDodat, kodAbs and
        /// rok, is shared.
        /// </summary>
        bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok);
        bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok, DateTime dataZmiany);

        KPLimitAbsencji DajSumeLimitowAbsencjiPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok);
        /// <summary>
        /// The overloads bound the sum either by rok or by doDaty with a nullable lpZapisu.
        /// akcjeWylaczone lists the akcja values to leave out.
        /// </summary>
        KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok, string[] akcjeWylaczone);
        KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, DateTime doDaty, int? lpZapisu, string[] akcjeWylaczone);
        string[] DajSkladnikiODanymTypie(TypSkladnikaPlacy typSkladnika);
        KPSlTypSkPl DajTypSkladnikaWiersz(TypSkladnikaPlacy typSkladnika);

        KPLimityAbsPrac[] DajLimityAbsencjiRokDlaUmowySkaldnika(int nrEwid, int rok, TypUmowyOPraceEnum podstDodat, string kodAbs);
        KPLimityAbsPrac[] DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(int nrEwid, DateTime dataUprawn, TypUmowyOPraceEnum podstDodat, string kodAbs, string akcja);
        KPLimityAbsPrac[] DajLimityAbsencjiDlaUmowySkaldnika(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs);

        /// <summary>
        /// podstDodat is a string here, while the other limit members use TypUmowyOPraceEnum.
        /// </summary>
        int DajLimityAbsPracNastepnyLpZapisu(int nrEwid, int rok, string podstDodat, string kodSkl, DateTime data);
        void DopiszKPLimityAbsPrac(KPLimityAbsPrac limit);
        void ModyfikujKPLimityAbsPrac(KPLimityAbsPrac limit);
        #endregion

        #region edycja absencji na poczatku roku

        /// <summary>
        /// Both dates are nullable, and the dataset is passed last. The table-filling members above
        /// pass it first.
        /// </summary>
        void DajAbsencjeONiepoprawnymNrUmowyWgDatyAbs(DateTime? dataOd, DateTime? dataDo, DSAbsencjeZlyNrUmowyWgDaty ds);

        #endregion
    }
}
