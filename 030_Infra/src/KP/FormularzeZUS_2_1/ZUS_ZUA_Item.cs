/*
 * Collects one person's data for a ZUS_ZUA form entry. The constructor copies every argument into
 * a field, with no validation or conversion. Identity values go into members inherited from
 * FormularzZUS_Osoba. The rest go into the internal fields declared here: insurance flags and
 * dates, codes, three address blocks and an e-mail address. Optional dates arrive as nullable
 * DateTime and are copied only when non-null, so a missing date leaves its field at
 * default(DateTime), which is DateTime.MinValue.
 */
using System;

namespace Infra.KP.FormularzeZUS_2_1
{
    /// <summary>
    /// A plain data carrier with no members besides its fields and constructor. The fields are
    /// internal, so any code in the same assembly can read them directly and can also overwrite
    /// them after construction.
    /// </summary>
    public class ZUS_ZUA_Item : FormularzZUS_Osoba
    {
        internal string imieDrugie;
        internal string nazwiskoRodowe;
        internal string obywatelstwo;       
        internal string plec;
        internal string kodTytuluUb; 

        // informacje o obowiazku ubezpieczen spolecznych
        internal DateTime dataPowstaniaObowUBSpol;
        /// <summary>
        /// These four flags are filled from the constructor's UbE, UbR, UbCh and UbW parameters in
        /// that order. The field suffixes Em, Ren, Ch and Wyp do not match the parameter suffixes,
        /// so map them by position, not by name.
        /// </summary>
        internal bool osobaPodlegaUbEm;
        internal bool osobaPodlegaUbRen;
        internal bool osobaPodlegaUbCh;
        internal bool osobaPodlegaUbWyp;

        // informacje o obowiazku ubezpieczenia zdrowotnego
        internal DateTime dataPowstaniaObowUBZdrow;
        internal string kodNFZObow;

        /// <summary>
        /// Each of the three flag and date pairs below is stored independently. The constructor
        /// does not require a date when the flag is true, and it does not clear the date when the
        /// flag is false.
        /// </summary>
        internal bool wniosekObjecieDobrowUbE;
        internal DateTime dataRozpOkresuDobrowUbE;

        internal bool wniosekObjecieDobrowUbR;
        internal DateTime dataRozpOkresuDobrowUbR;

        internal bool wniosekObjecieDobrowUbC;
        internal DateTime dataRozpOkresuDobrowUbC;

        // informacje dodatkowe
        internal DateTime dataPowstaniaDobrUBZdrow;
        internal string kodNFZDobr;
        internal string kodWykonywanegoZawodu;
        internal string kodPracyWSzczegWarunkach; 
        internal DateTime okresPracywWSzczegWarunkachOd;
        internal DateTime okresPracywWSzczegWarunkachDo;

        // adres stalego miejsca pobytu
        internal string kodPocztowySt;                           // inne stringi
        internal string miejscowoscSt;
        internal string gminaSt;
        internal string ulicaSt;
        internal string nrDomuSt;
        internal string nrLokaluSt;
        internal string nrTelefonuSt;
        internal string symbolPanstwa_KodSt;

        // adres zameldowania na pobyt czasowy
        internal string kodPocztowyZam;                           
        internal string miejscowoscZam;
        internal string gminaZam;
        internal string ulicaZam;
        internal string nrDomuZam;
        internal string nrLokaluZam;
        internal string nrTelefonuZam;
        internal string symbolPanstwa_KodZam;

        // adres do korespondencji
        internal string kodPocztowyKor;                           
        /// <summary>
        /// The correspondence block has no gmina field, unlike the two address blocks above it, and
        /// the constructor takes seven values for it instead of eight.
        /// </summary>
        internal string miejscowoscKor;
        internal string ulicaKor;
        internal string nrDomuKor;
        internal string nrLokaluKor;
        internal string nrTelefonuKor;
        internal string symbolPanstwa_KodKor;

        internal string adresEmail;

       /// <summary>
       /// Every value is passed by position in one long list of mostly string parameters, so
       /// swapping two adjacent string arguments still compiles and silently stores data in the
       /// wrong fields. The parameters appear in the same order as the assignments below.
       /// </summary>
       public ZUS_ZUA_Item
       (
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
           // The identity values are assigned to inherited members. The birth date is a
           // non-nullable DateTime and is always assigned, unlike the optional dates that follow.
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
          
           // informacje o obowiazku ubezpieczen spolecznych
           if (parDataPowstaniaObowUBSpol != null)
                dataPowstaniaObowUBSpol = (DateTime)parDataPowstaniaObowUBSpol;
           // The null check just above keeps the cast from throwing. When the start date is
           // absent, dataPowstaniaObowUBSpol stays at DateTime.MinValue and the flags are still
           // assigned.
           osobaPodlegaUbEm = parOsobaPodlegaUbE;
           osobaPodlegaUbRen = parOsobaPodlegaUbR;
           osobaPodlegaUbCh = parOsobaPodlegaUbCh;
           osobaPodlegaUbWyp = parOsobaPodlegaUbW;
          
           // informacje o obowiazku ubezpieczenia zdrowotnego
           if (parDataPowstaniaObowUBZdrow != null)
                dataPowstaniaObowUBZdrow = (DateTime)parDataPowstaniaObowUBZdrow;
           // The health-insurance date before this line follows the same pattern: a null argument
           // is skipped and the field keeps its default.
           kodNFZObow = parKodNFZObow;

           wniosekObjecieDobrowUbE = parWniosekObjecieDobrowUbE;
           // The flag is assigned unconditionally and the date only when it is supplied. For
           // example, passing true with null gives wniosekObjecieDobrowUbE == true and
           // dataRozpOkresuDobrowUbE == DateTime.MinValue.
           if (parDataRozpOkresuDobrowUbE != null)
                dataRozpOkresuDobrowUbE = (DateTime)parDataRozpOkresuDobrowUbE;

           wniosekObjecieDobrowUbR = parWniosekObjecieDobrowUbR;
           if (parDataRozpOkresuDobrowUbR != null)
                dataRozpOkresuDobrowUbR = (DateTime)parDataRozpOkresuDobrowUbR;

           wniosekObjecieDobrowUbC = parWniosekObjecieDobrowUbC;
           if (parDataRozpOkresuDobrowUbC != null)
                dataRozpOkresuDobrowUbC = (DateTime)parDataRozpOkresuDobrowUbC;

           // informacje dodatkowe
           if (parDataPowstaniaDobrUBZdrow != null)
               dataPowstaniaDobrUBZdrow = (DateTime)parDataPowstaniaDobrUBZdrow;
           // Codes are stored exactly as given, including null or empty strings. Their format and
           // length are not checked here.
           kodNFZDobr = parKodNFZDobrow;
           kodWykonywanegoZawodu = parKodWykonywanegoZawodu;

           kodPracyWSzczegWarunkach = parKodPracyWSzczegWarunkach;
           // The two ends of the range are checked separately. Passing only
           // parOkresPracywWSzczegWarunkachOd sets the start and leaves the end at
           // DateTime.MinValue, and no order between the two ends is enforced.
           if (parOkresPracywWSzczegWarunkachOd != null)
                okresPracywWSzczegWarunkachOd = (DateTime)parOkresPracywWSzczegWarunkachOd;
           if (parOkresPracywWSzczegWarunkachDo != null)
                okresPracywWSzczegWarunkachDo = (DateTime)parOkresPracywWSzczegWarunkachDo;
            // adres stalego miejsca pobytu
           kodPocztowySt = parKodPocztowyStaly;                           // inne stringi
           // Address strings are copied verbatim with no trimming, so leading or trailing spaces
           // reach whatever later reads these fields.
           miejscowoscSt = parMiejscowoscStaly;
           gminaSt = parGminaStaly;
           ulicaSt = parUlicaStaly;
           nrDomuSt = parNrDomuStaly;
           nrLokaluSt = parNrLokaluStaly;
           nrTelefonuSt = parNrTelefonuStaly;
           symbolPanstwa_KodSt = parSymbolPanstwa_KodStaly;

            // The Zamieszkania parameters fill the Zam fields, using the same eight-part layout as
            // the permanent address above.
            kodPocztowyZam = parKodPocztowyZamieszkania;                           
            miejscowoscZam = parMiejscowoscZamieszkania;
            gminaZam = parGminaZamieszkania;
            ulicaZam = parUlicaZamieszkania;
            nrDomuZam = parNrDomuZamieszkania;
            nrLokaluZam = parNrLokaluZamieszkania;
            nrTelefonuZam = parNrTelefonuZamieszkania;
            symbolPanstwa_KodZam = parSymbolPanstwa_KodZamieszkania;

            kodPocztowyKor = parKodPocztowyKorespondencja;                           
            miejscowoscKor = parMiejscowoscKorespondencja;
            ulicaKor = parUlicaKorespondencja;
            nrDomuKor = parNrDomuKorespondencja;
            nrLokaluKor = parNrLokaluKorespondencja;
            nrTelefonuKor = parNrTelefonuKorespondencja;
            symbolPanstwa_KodKor = parSymbolPanstwa_KodKorespondencja;

            // The e-mail address is the last value stored. Nothing is checked or derived
            // afterwards, so the object holds exactly what the caller passed as soon as the
            // constructor returns.
            adresEmail = parAdresEmail;
        }

    }
}
