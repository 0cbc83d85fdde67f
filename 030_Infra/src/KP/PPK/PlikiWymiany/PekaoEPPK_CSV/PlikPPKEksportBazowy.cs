/*
 * Abstract base for the CSV exporters. A caller invokes TworzPlik, which builds a fresh Dane cache
 * for the given PPK id and then hands the DSPPK to the subclass's TworzDaneSzczegolowe. The
 * subclass turns each row into a CSV object and uses WypelnijUczestnika for the participant
 * columns. DajPPKInfo and WypelnijUczestnika read daneWspolne, so they only work once TworzPlik
 * has set it. DajNazwePliku and DajCSVClassMap give the writer the file name and column layout.
 */
using Infra.KP.PPK.PlikiWymiany.Wspolne;
using System.Collections.Generic;

namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    // Infra.Dane (the framework's namespace) would hide the Dane class here.
    using Dane = Infra.KP.PPK.PlikiWymiany.Wspolne.Dane;

    public abstract class PlikPPKEksportBazowy
    {
        protected string sciezkaFolderu;
        protected List<string> bledyIUwagi;

        /// <summary>
        /// Null until TworzPlik runs, then replaced on each call.
        /// </summary>
        Dane daneWspolne;

        public PlikPPKEksportBazowy(
            string sciezkaFolderu,
            List<string> bledyIUwagi
            )
        {
            this.sciezkaFolderu = sciezkaFolderu;
            this.bledyIUwagi = bledyIUwagi;
        }

        public object[] TworzPlik(string idPPK, DSPPK ds)
        {
            // Each call reloads both dictionaries in Dane, so one exporter instance can be reused
            // for another PPK id.
            daneWspolne = new Dane(idPPK);
            return this.TworzDaneSzczegolowe(idPPK, ds);
        }

        protected KPKOP_PPKInfo DajPPKInfo(int nrEwid)
        {
            return daneWspolne.DajPPKInfo(nrEwid);
        }

        protected abstract object[] TworzDaneSzczegolowe(string idPPK, DSPPK ds);

        public abstract string DajNazwePliku();
        public abstract CsvHelper.Configuration.ClassMap DajCSVClassMap();

        /// <summary>
        /// Reduces both the long and the short document codes to one letter, e.g. "PASS" or "P"
        /// gives "P". Any other value, including the empty string Dane stores when no document was
        /// found, gives null.
        /// </summary>
        protected string DajTypDokToz(KPKOP_PPKInfo info)
        {
            switch (info.typDokTozsamosciXkop)
            {
                case "DO":
                case "D":
                    return "D";
                case "PASS":
                case "P":
                    return "P";
                case "KSP":
                case "K":
                    return "K";
                default: return null;
            }
        }

        /// <summary>
        /// Blank or whitespace-only text becomes null, e.g. "  " gives null, so the CSV cell is
        /// left empty.
        /// </summary>
        protected string WartoscNiepustaLubNull(string tekst)
        {
            return (string.IsNullOrWhiteSpace(tekst) ? null : tekst);
        }
        
        protected void WypelnijUczestnika(
            int nrEwid,
            UczestnikzCSV uczestnik)
        {
            KPKOP_PPKInfo kppi = DajPPKInfo(nrEwid);
            string typDokTozs = DajTypDokToz(kppi);

            string idPPK = null;
            string rachPPK = null;
            // A person with no REJESTRACJA entry leaves both values null, and both columns come
            // out empty.
            daneWspolne.DajIdEPPKiRachunek(nrEwid, out idPPK, out rachPPK);

            uczestnik.NR_PESEL = WartoscNiepustaLubNull(kppi.pESEL);
            uczestnik.DOK_TOZSAMOSCI_RODZAJ = typDokTozs;
            // The series and number are written only when the document type was recognised, so the
            // two columns are either both set or both empty.
            uczestnik.DOK_TOZSAMOSCI_SERIA_NUMER = (typDokTozs == null ? null : kppi.nrDokTozsamosci);
            // The importer later parses this column back into nrEwid.
            uczestnik.UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY = nrEwid.ToString();
            uczestnik.NAZWISKO = kppi.nazwisko;
            uczestnik.IMIE = kppi.imie;
            uczestnik.ID_EPPK_UCZESTNIKA = WartoscNiepustaLubNull(idPPK);
            uczestnik.PZIF_RACH_PPK = WartoscNiepustaLubNull(rachPPK);
        }
    }
}
