/*
 * Holds everything one ZZA form needs about a person: identity inherited from FormularzZUS_Osoba,
 * personal extras, insurance title and occupation codes, two health-insurance date and NFZ pairs,
 * three address blocks and an e-mail. The single constructor copies every argument into internal
 * fields that ZUS_ZZA reads directly. It strips hyphens from the three postal codes and leaves a
 * nullable date at its default when it is absent.
 */
using System;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class ZUS_ZZA_Item : FormularzZUS_Osoba
    {
        internal string imieDrugie;
        internal string nazwiskoRodowe;
        internal string obywatelstwo;
        /// <summary>
        /// The plec string is stored raw; ZUS_ZZA passes it to the inherited Plec together with the
        /// first name.
        /// </summary>
        internal string plec;
        /// <summary>
        /// The prefix of kodTytuluUb decides whether ZUS_ZZA fills section VI or VII, so it must
        /// not be null.
        /// </summary>
        internal string kodTytuluUb;
        internal string kodWykonywanegoZawodu;
        /// <summary>
        /// This date is used only when kodTytuluUb does not start with "24".
        /// </summary>
        internal DateTime dataPowstaniaObowUBZdrow;
        internal string kodNFZObow;
        /// <summary>
        /// This date is used only when kodTytuluUb starts with "24".
        /// </summary>
        internal DateTime dataPowstaniaDobrUBZdrow;
        internal string kodNFZDobr;
        /// <summary>
        /// The St-suffixed block feeds section VIII, the Zam block section IX, and the Kor block
        /// section X.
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
        /// The Kor block has no gmina field, matching section X.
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
        /// Every string is stored as given except the three postal codes. Those three must be
        /// non-null because Replace is called on them; the other strings are stored without any
        /// check.
        /// </summary>
        public ZUS_ZZA_Item(
            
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
            string parKodWykonywanegoZawodu,
            DateTime? parDataPowstaniaObowUBZdrow,
            string parKodNFZObow,
            DateTime? parDataPowstaniaDobrUBZdrow,
            string parKodNFZDobrow,
          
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
            kodWykonywanegoZawodu = parKodWykonywanegoZawodu; 
            // A null date leaves default(DateTime), 0001-01-01. Since only one of the two dates is
            // read for a given title code, the unused one can be null.
            if (parDataPowstaniaObowUBZdrow != null)
            {
                dataPowstaniaObowUBZdrow = parDataPowstaniaObowUBZdrow.Value;
            }
            kodNFZObow = parKodNFZObow;
            if (parDataPowstaniaDobrUBZdrow != null)
            {
                dataPowstaniaDobrUBZdrow = parDataPowstaniaDobrUBZdrow.Value;
            }
            kodNFZDobr = parKodNFZDobrow;
         
            // Removing hyphens turns "12-345" into "12345", the five characters that ZZA_VIII
            // passes with length argument 5. A null argument throws NullReferenceException.
            this.kodPocztowySt = parKodPocztowyStaly.Replace("-","");  
            this.miejscowoscSt = parMiejscowoscStaly;
            this.gminaSt = parGminaStaly;
            this.ulicaSt = parUlicaStaly;
            this.nrDomuSt = parNrDomuStaly;
            this.nrLokaluSt = parNrLokaluStaly;
            this.nrTelefonuSt = parNrTelefonuStaly;
            this.symbolPanstwa_KodSt = parSymbolPanstwa_KodStaly;
            // The Zam postal code gets the same hyphen removal and is read by section IX.
            this.kodPocztowyZam = parKodPocztowyZamieszkania.Replace("-","");
            this.miejscowoscZam = parMiejscowoscZamieszkania;
            this.gminaZam = parGminaZamieszkania;
            this.ulicaZam = parUlicaZamieszkania;
            this.nrDomuZam = parNrDomuZamieszkania;
            this.nrLokaluZam = parNrLokaluZamieszkania;
            this.nrTelefonuZam = parNrTelefonuZamieszkania;
            this.symbolPanstwa_KodZam = parSymbolPanstwa_KodZamieszkania;
            // The Kor postal code gets the same hyphen removal and is read by section X.
            this.kodPocztowyKor = parKodPocztowyKorespondencja.Replace("-","");
            this.miejscowoscKor = parMiejscowoscKorespondencja;
            this.ulicaKor = parUlicaKorespondencja;
            this.nrDomuKor = parNrDomuKorespondencja;
            this.nrLokaluKor = parNrLokaluKorespondencja;
            this.nrTelefonuKor = parNrTelefonuKorespondencja;
            this.symbolPanstwa_KodKor = parSymbolPanstwa_KodKorespondencja;
            // adresEmail is written as p9 of section X.
            this.adresEmail = parAdresEmail;
        }
    }
}
