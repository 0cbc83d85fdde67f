/*
 * Holds every input of the ZUA registration for one person. The constructor copies identity data
 * into inherited members and everything else into internal fields that ZUS_ZUA's section builders
 * read. Nullable date arguments are copied only when they have a value. Otherwise the field keeps
 * default(DateTime), year 1, which ZUS_ZUA's Year greater than 1900 checks turn into an omitted
 * element. Address data comes in three groups, St, Zam and Kor, which feed sections XI, XII and
 * XIII respectively.
 */
using System;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class ZUS_ZUA_Item : FormularzZUS_Osoba
    {
        /// <summary>
        /// Second name, family name, citizenship and sex go to section IV through DajStr.
        /// </summary>
        internal string imieDrugie;
        internal string nazwiskoRodowe;
        internal string obywatelstwo;
        internal string plec;
        /// <summary>
        /// The title code is converted by KodTytuluUbezpieczenia before it reaches section V.
        /// </summary>
        internal string kodTytuluUb;
        internal DateTime dataPowstaniaObowUBSpol;
        /// <summary>
        /// These four flags feed section VI, where a false value leaves the element out instead of
        /// writing false.
        /// </summary>
        internal bool osobaPodlegaUbEm;
        internal bool osobaPodlegaUbRen;
        internal bool osobaPodlegaUbCh;
        internal bool osobaPodlegaUbWyp;
        internal DateTime dataPowstaniaObowUBZdrow;
        /// <summary>
        /// The NFZ code for mandatory health insurance is written only when
        /// dataPowstaniaObowUBZdrow passes the year check.
        /// </summary>
        internal string kodNFZObow;
        internal bool wniosekObjecieDobrowUbE;
        internal DateTime dataRozpOkresuDobrowUbE;
        internal bool wniosekObjecieDobrowUbR;
        internal DateTime dataRozpOkresuDobrowUbR;
        internal bool wniosekObjecieDobrowUbC;
        internal DateTime dataRozpOkresuDobrowUbC;
        internal DateTime dataPowstaniaDobrUBZdrow;
        /// <summary>
        /// The same rule applies to voluntary health insurance: this code depends on
        /// dataPowstaniaDobrUBZdrow.
        /// </summary>
        internal string kodNFZDobr;
        internal string kodWykonywanegoZawodu;
        internal string kodPracyWSzczegWarunkach;
        internal DateTime okresPracywWSzczegWarunkachOd;
        internal DateTime okresPracywWSzczegWarunkachDo;
        /// <summary>
        /// Permanent address group; the telephone goes to p7 and the country symbol to p8 of
        /// section XI.
        /// </summary>
        internal string kodPocztowySt;
        internal string miejscowoscSt;
        internal string gminaSt;
        internal string ulicaSt;
        internal string nrDomuSt;
        internal string nrLokaluSt;
        internal string nrTelefonuSt;
        internal string symbolPanstwa_KodSt;
        internal string kodPocztowyZam;
        internal string miejscowoscZam;
        internal string gminaZam;
        internal string ulicaZam;
        internal string nrDomuZam;
        internal string nrLokaluZam;
        internal string nrTelefonuZam;
        internal string symbolPanstwa_KodZam;
        /// <summary>
        /// The correspondence group has no municipality, matching section XIII, which also carries
        /// adresEmail.
        /// </summary>
        internal string kodPocztowyKor;
        internal string miejscowoscKor;
        internal string ulicaKor;
        internal string nrDomuKor;
        internal string nrLokaluKor;
        internal string nrTelefonuKor;
        internal string symbolPanstwa_KodKor;
        internal string adresEmail;

        /// <summary>
        /// Parameters are positional and grouped as identity, mandatory insurance, voluntary
        /// insurance, special-conditions work and three addresses. Many adjacent parameters share a
        /// type, so swapped arguments still compile. Date of birth is not nullable, unlike the
        /// insurance dates.
        /// </summary>
        public ZUS_ZUA_Item(
             string parPesel,
             string parNip,
             string parRodzajDokumentu,
             string parSeria_nrdokumentu,
             string parNazwisko,
             string parImiepierwsze,
             DateTime parDataUrodzenia,
            string parImiedrugie,
            string parNazwiskoRodowe,
            string parObywatelstwo,
            string parPlec,

            string parKodTytuluUb,
            DateTime? parDataPowstaniaObowUBSpol,
            bool parOsobaPodlegaUbE,
            bool parOsobaPodlegaUbR,
            bool parOsobaPodlegaUbCh,
            bool parOsobaPodlegaUbW,
            DateTime? parDataPowstaniaObowUBZdrow,
            string parKodNFZObow,

            bool parWniosekObjecieDobrowUbE,
            DateTime? parDataRozpOkresuDobrowUbE,
            bool parWniosekObjecieDobrowUbR,
            DateTime? parDataRozpOkresuDobrowUbR,
            bool parWniosekObjecieDobrowUbC,
            DateTime? parDataRozpOkresuDobrowUbC,
            DateTime? parDataPowstaniaDobrUBZdrow,
            string parKodNFZDobrow,

            string parKodWykonywanegoZawodu,
            string parKodPracyWSzczegWarunkach,
            DateTime? parOkresPracywWSzczegWarunkachOd,
            DateTime? parOkresPracywWSzczegWarunkachDo,

            string parKodPocztowyStaly,
            string parMiejscowoscStaly,
            string parGminaStaly,
            string parUlicaStaly,
            string parNrDomuStaly,
            string parNrLokaluStaly,
            string parNrTelefonuStaly,
            string parSymbolPanstwa_KodStaly,

            string parKodPocztowyZamieszkania,
            string parMiejscowoscZamieszkania,
            string parGminaZamieszkania,
            string parUlicaZamieszkania,
            string parNrDomuZamieszkania,
            string parNrLokaluZamieszkania,
            string parNrTelefonuZamieszkania,
            string parSymbolPanstwa_KodZamieszkania,

            string parKodPocztowyKorespondencja,
            string parMiejscowoscKorespondencja,
            string parUlicaKorespondencja,
            string parNrDomuKorespondencja,
            string parNrLokaluKorespondencja,
            string parNrTelefonuKorespondencja,
            string parSymbolPanstwa_KodKorespondencja,
            string parAdresEmail

            )
        {
            // PESEL, NIP, document type and number, names and birth date go into inherited
            // members; typIdentyfikatora and identifikator are not set here.
            pesel = parPesel;
            nip = parNip;
            rodzajDokumentu = parRodzajDokumentu;
            seria_nrDokumentu = parSeria_nrdokumentu;
            nazwisko = parNazwisko;
            imiePierwsze = parImiepierwsze;
            dataUrodzenia = parDataUrodzenia;
            imieDrugie = parImiedrugie;
            nazwiskoRodowe = parNazwiskoRodowe;
            obywatelstwo = parObywatelstwo;
            plec = parPlec;
            kodTytuluUb = parKodTytuluUb;
            // Null means no date: the field is not assigned and stays at default(DateTime), so
            // ZUS_ZUA omits it. The same pattern repeats for each nullable date below.
            if (parDataPowstaniaObowUBSpol != null)
            {
                dataPowstaniaObowUBSpol = parDataPowstaniaObowUBSpol.Value;
            }

            osobaPodlegaUbEm = parOsobaPodlegaUbE;
            osobaPodlegaUbRen = parOsobaPodlegaUbR;
            osobaPodlegaUbCh = parOsobaPodlegaUbCh;
            osobaPodlegaUbWyp = parOsobaPodlegaUbW;
            if (parDataPowstaniaObowUBZdrow != null)
            {
                dataPowstaniaObowUBZdrow = parDataPowstaniaObowUBZdrow.Value;
            }
            // The NFZ code is stored even when its date is null, but ZUS_ZUA's ZUA_VII drops it in
            // that case.
            this.kodNFZObow = parKodNFZObow;
            wniosekObjecieDobrowUbE = parWniosekObjecieDobrowUbE;
            if (parDataRozpOkresuDobrowUbE != null)
            {
                dataRozpOkresuDobrowUbE = parDataRozpOkresuDobrowUbE.Value;
            }
            wniosekObjecieDobrowUbR = parWniosekObjecieDobrowUbR;
            if (parDataRozpOkresuDobrowUbR != null)
            {
                dataRozpOkresuDobrowUbR = parDataRozpOkresuDobrowUbR.Value;
            }
            wniosekObjecieDobrowUbC = parWniosekObjecieDobrowUbC;
            if (parDataRozpOkresuDobrowUbC != null)
            {
                dataRozpOkresuDobrowUbC = parDataRozpOkresuDobrowUbC.Value;
            }
            if (parDataPowstaniaDobrUBZdrow != null)
            {
                dataPowstaniaDobrUBZdrow = parDataPowstaniaDobrUBZdrow.Value;
            }
            this.kodNFZDobr = parKodNFZDobrow;
            this.kodWykonywanegoZawodu = parKodWykonywanegoZawodu;
            this.kodPracyWSzczegWarunkach = parKodPracyWSzczegWarunkach;
            // Start and end of the special-conditions period are handled independently, so one may
            // be set without the other.
            if (parOkresPracywWSzczegWarunkachOd != null)
            {
                okresPracywWSzczegWarunkachOd = parOkresPracywWSzczegWarunkachOd.Value;
            }
            if (parOkresPracywWSzczegWarunkachDo != null)
            {
                okresPracywWSzczegWarunkachDo = parOkresPracywWSzczegWarunkachDo.Value;
            }
            // Address strings are stored exactly as passed; ZUS_ZUA applies DajStr to each one on
            // output.
            kodPocztowySt = parKodPocztowyStaly;
            this.miejscowoscSt = parMiejscowoscStaly;
            this.gminaSt = parGminaStaly;
            this.ulicaSt = parUlicaStaly;
            this.nrDomuSt = parNrDomuStaly;
            this.nrLokaluSt = parNrLokaluStaly;
            this.nrTelefonuSt = parNrTelefonuStaly;
            this.symbolPanstwa_KodSt = parSymbolPanstwa_KodStaly;
            this.kodPocztowyZam = parKodPocztowyZamieszkania;
            this.miejscowoscZam = parMiejscowoscZamieszkania;
            this.gminaZam = parGminaZamieszkania;
            this.ulicaZam = parUlicaZamieszkania;
            this.nrDomuZam = parNrDomuZamieszkania;
            this.nrLokaluZam = parNrLokaluZamieszkania;
            this.nrTelefonuZam = parNrTelefonuZamieszkania;
            this.symbolPanstwa_KodZam = parSymbolPanstwa_KodZamieszkania;
            this.kodPocztowyKor = parKodPocztowyKorespondencja;
            this.miejscowoscKor = parMiejscowoscKorespondencja;
            this.ulicaKor = parUlicaKorespondencja;
            this.nrDomuKor = parNrDomuKorespondencja;
            this.nrLokaluKor = parNrLokaluKorespondencja;
            this.nrTelefonuKor = parNrTelefonuKorespondencja;
            this.symbolPanstwa_KodKor = parSymbolPanstwa_KodKorespondencja;
            // The e-mail address is written only in the correspondence section.
            this.adresEmail = parAdresEmail;
        }
    }
}
