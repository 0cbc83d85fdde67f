/*
 * Carries the per-person data for one ZWUA form: identity fields inherited from
 * FormularzZUS_Osoba, plus the deregistration and contract-end values that ZUS_ZWUA reads
 * directly.
 */
using System;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class ZUS_ZWUA_Item : FormularzZUS_Osoba
    {
        internal string kodTytuluUb;
        internal DateTime dataWyrejestrowania;
        internal string kodPrzyczynyWyrejestrowania;
        /// <summary>
        /// ZUS_ZWUA reads this date and the four strings below only when the contract type is '1'.
        /// </summary>
        internal DateTime dataWygasnieciaUmowy;
        /// <summary>
        /// The constructor assigns all four of these strings, so the empty defaults never survive,
        /// and a null argument stays null.
        /// </summary>
        internal string kodWygasniecia = "";
        internal string kodPodstPrawnejWygasniecia = "";
        internal string podstPrawna = "";
        internal string stronaInicjujaca = "";

        public ZUS_ZWUA_Item(
             string parPesel,
             string parNip,
             string parRodzajDokumentu,
             string parSeria_nrdokumentu,
             string parNazwisko,
             string parImiepierwsze,
             DateTime parDataUrodzenia,
            string parKodTytuluUb,
            DateTime? parDataWyrejestrowania,
            string parKodPrzyczynyWyrejestrowania,
            DateTime? parDataWygasniecia,
            string parKodWygasniecia,
            string parKodPodstawyPrawnejWygasniecia,
            string parPodstawaPrawna,
            string parStronaInicjujaca
            )
        {
            pesel = parPesel;
            nip = parNip;
            rodzajDokumentu = parRodzajDokumentu;
            seria_nrDokumentu = parSeria_nrdokumentu;
            nazwisko = parNazwisko;
            imiePierwsze = parImiepierwsze;
            dataUrodzenia = parDataUrodzenia;
            kodTytuluUb = parKodTytuluUb;
            // A null date leaves the field at default(DateTime), 0001-01-01, and that value is
            // then written as the deregistration date.
            if (parDataWyrejestrowania != null)
            {
                dataWyrejestrowania = parDataWyrejestrowania.Value;
            }
            kodPrzyczynyWyrejestrowania = parKodPrzyczynyWyrejestrowania;
            // The contract-end date follows the same default rule.
            if (parDataWygasniecia != null)
            {
                dataWygasnieciaUmowy = parDataWygasniecia.Value;
            }
            kodWygasniecia = parKodWygasniecia;
            kodPodstPrawnejWygasniecia = parKodPodstawyPrawnejWygasniecia;
            podstPrawna = parPodstawaPrawna;
            stronaInicjujaca = parStronaInicjujaca;
        }
    }
}
