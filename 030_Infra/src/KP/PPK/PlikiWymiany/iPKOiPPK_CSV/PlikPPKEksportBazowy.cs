/*
 * Base for the CSV export creators. TworzPlik sets up the shared Dane lookup for the PPK id, then
 * asks the subclass for an array of row objects. The caller writes that array using the class map
 * from DajCSVClassMap, under the name from DajNazwePliku. WypelnijUczestnika fills the identity
 * columns that every row type shares.
 */
using Infra.KP.PPK.PlikiWymiany.Wspolne;
using Infra.XOkresy;
using System.Collections.Generic;

namespace Infra.KP.PPK.PlikiWymiany.iPKOiPPK_CSV
{
    // Infra.Dane (the framework's namespace) would hide the Dane class here.
    using Dane = Infra.KP.PPK.PlikiWymiany.Wspolne.Dane;

    public abstract class PlikPPKEksportBazowy
    {
        protected string sciezkaFolderu;
        protected List<string> bledyIUwagi;
        private Dane daneWspolne;

        public PlikPPKEksportBazowy(string sciezkaFolderu, List<string> bledyIUwagi)
        {
            this.sciezkaFolderu = sciezkaFolderu;
            this.bledyIUwagi = bledyIUwagi;
        }
        public object[] TworzPlik(string idPPK, DSPPK ds)
        {
            // Must come before TworzDaneSzczegolowe, because WypelnijUczestnika reads person data
            // through daneWspolne.
            daneWspolne = new Dane(idPPK);
            return TworzDaneSzczegolowe(idPPK, ds);
        }
        protected abstract object[] TworzDaneSzczegolowe(string idPPK, DSPPK ds);

        public abstract string DajNazwePliku();
        
        public abstract CsvHelper.Configuration.ClassMap DajCSVClassMap();

        protected KPKOP_PPKInfo DajPPKInfo(int nrEwid)
        {
            return daneWspolne.DajPPKInfo(nrEwid);
        }
        /// <summary>
        /// Recognises the same source codes as the XML variant but returns CSV letters: "KSP" or
        /// "K" becomes "C". Unknown codes, null included, give null.
        /// </summary>
        protected string DajTypDokToz(KPKOP_PPKInfo info)
        {
            switch (info.typDokTozsamosciXkop)
            {
                case "DO":
                case "D": return "D";
                case "PASS":
                case "P": return "P";
                case "KSP":
                case "K": return "C";
                default: return null;
            }
        }
        protected string WartoscNiepustaLubNull(string tekst)
        {
            if(!string.IsNullOrWhiteSpace(tekst)) return tekst;
            return null;
        }
        protected void WypelnijUczestnika(int nrEwid, UczestnikzCSV uczestnik)
        {
            KPKOP_PPKInfo info = DajPPKInfo(nrEwid);

            string typePL = DajTypDokToz(info);

            uczestnik.NR_PESEL = WartoscNiepustaLubNull(info.pESEL);
            uczestnik.DOK_TOZSAMOSCI_RODZAJ = typePL;
            // The document number is written only with a recognised type, so the two columns are
            // both set or both empty. The participant id column gets nrEwid as text.
            uczestnik.DOK_TOZSAMOSCI_SERIA_NUMER = typePL != null ? info.nrDokTozsamosci : null;
            uczestnik.UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY = nrEwid.ToString();
            uczestnik.NAZWISKO = info.nazwisko;
            uczestnik.IMIE = info.imie;
        }
    }
}
