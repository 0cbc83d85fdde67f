/*
 * Builds the shared parts of a KEDU document for ZUS forms. The constructor creates the t_KEDU
 * root with its program header, captures the company period, reads the short name and output
 * folder from global parameters, and refuses to finish when that folder does not exist. Derived
 * forms set dataDokumentu and Kedu.Items, then call DIPL, OPL1 or OPLR for the payer and date
 * blocks. The static and internal helpers turn fixed-width or free-text codes into trimmed values,
 * or into null, for the serialized blocks.
 */
using System;
using System.Linq;
using ZUSKedu_2_2;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace Infra.KP.FormularzeZUS_2_2
{
    public class FormularzZUS
    {
        public string nazwaSkr;
        public DateTime dataDokumentu;
        public string katalogZapisu;
        /// <summary>
        /// Period is copied once at construction, and DIPL uses it to fetch the active company
        /// record. A later change of the company period does not reach an existing form.
        /// </summary>
        int okresB;
        t_KEDU kedu;
        public t_KEDU Kedu { get { return kedu; } }

        public FormularzZUS()
        {
            kedu = new t_KEDU();
            kedu.naglowekKEDU = NaglowekKedu();
            katalogZapisu = "";
            okresB = CntrlXOkresy.okresFirmy.okresO;
            // If reading either parameter throws, it is left unset. The folder is read on its own,
            // so it stays "" only when DIR_PP cannot be read, and the check below rejects it.
            try
            {
                nazwaSkr = KPParGlob.DajObiekt(0, "NaSkrZUSPP").tekstParam.Trim();
            }
            catch
            {
            }
            try
            {
                katalogZapisu = KPParGlob.DajObiekt(0, "DIR_PP").tekstParam.Trim();
            }
            catch
            {
            }
            // Adds the trailing backslash that callers rely on when they append a file name. An
            // empty value stays empty and fails the existence check below.
            if (katalogZapisu != "" && !katalogZapisu.EndsWith(@"\"))
                katalogZapisu += @"\";
            // Throwing after the message stops construction, so no form object exists with a
            // missing folder. Callers must be ready for DirectoryNotFoundException.
            if (!Directory.Exists(katalogZapisu))
            {
                MessageBox.Show("Błędna ścieżka zapisu formularzy ZUS  - " + katalogZapisu, "Błąd ",
                                MessageBoxButtons.OK);
                throw new System.IO.DirectoryNotFoundException();
            }
        }


        t_naglowek_KEDU NaglowekKedu()
	    {
            return new t_naglowek_KEDU()
                { program = ProgramKedu() };
        }
        t_program ProgramKedu()
        {
            return new t_program() { producent = "INFRA SA", symbol = "KP", wersja = "1.0" };
        }

        public t_DIPL DIPL()
        {
            t_DIPL rec = new t_DIPL();
            XFirmaCechy firma = XFirmaCechy.DajObiektAktywny(okresB, "XFC");
            // Hyphens are stripped from the NIP, so 123-456-78-90 becomes 1234567890. A null NIP
            // stays null.
            rec.p1 = firma.nIP != null ? firma.nIP.Replace("-", "") : null;
            rec.p2 = firma.regon;
            rec.p6 = this.nazwaSkr;
            // Only a company whose syFormyPraw is F also gets p3, p7, p8 and p9; for others these
            // stay unset. Date drops the time part of the start date.
            if (firma.syFormyPraw == "F")
            {
                rec.p3 = firma.pESEL;
                rec.p7 = firma.naFirmy4;
                rec.p8 = firma.naFirmy3;
                rec.p9 = firma.dataRozpDzial.Date;
                rec.p9Specified = rec.p9 != null;
            }
            return rec;
        }
        public t_OPL1 OPL1()
        {
            var retval = new t_OPL1() { p1 = dataDokumentu };
            retval.p1Specified = retval.p1 != null;
            return retval;
        }
        public t_OPLR OPLR()
        {
            var retval = new t_OPLR() { p1 = dataDokumentu };
            retval.p1Specified = retval.p1 != null;
            return retval;
        }
        public static t_KodTytuluUbezpieczenia_6 KodTytuluUbezpieczenia(string kodTXT)
        {
            t_KodTytuluUbezpieczenia_6 retval = new t_KodTytuluUbezpieczenia_6();
            // Padding to 10 characters keeps the fixed substrings in range for short codes. For
            // example, 011000 gives p1 0110, p2 0 and p3 0, while 0110 gives p1 0110 with empty p2
            // and p3.
            string kod = kodTXT.PadRight(10);
            retval.p1 = kod.Substring(0, 4).Trim();
            retval.p2 = kod.Substring(4, 1).Trim();
            retval.p3 = kod.Substring(5, 1).Trim();
            return retval;
        }
        public static string KodSwiadczenia_Przerwy(string kodTXT)
        {
            // Trims, then pads to at least three characters, so 5 becomes 5 followed by two
            // spaces. Longer values are kept whole.
            return kodTXT.Trim().PadRight(3);
        }
        public static t_WymiarCzasuPracy_6 WymiarCzasuPracy(string wymTXT)
        {
            t_WymiarCzasuPracy_6 retval = new t_WymiarCzasuPracy_6();
            if (wymTXT == "")
                return retval;
            string wym = wymTXT.PadRight(10);
            // With a slash, the parts before and after it are used, so 1/2 gives p1 1 and p2 2.
            // Otherwise two fixed 3-character fields are taken, so 001002 gives p1 001 and p2 002.
            // An empty string has already returned with both parts unset.
            if (wym.Contains("/"))
            {
                retval.p1 = wym.Substring(0, wym.IndexOf("/")).Trim();
                retval.p2 = wym.Substring(wym.IndexOf("/") + 1).Trim();
                return retval;
            }
            retval.p1 = wym.Substring(0, 3).Trim();
            retval.p2 = wym.Substring(3, 3).Trim();
            return retval;
        }
        public static string PrzekroczenieRocznejPodstawyWymiaru(string kodPrzekroczenia)
        {
            string kod = kodPrzekroczenia.Trim();
            // Both 0 and a blank code yield null, leaving the field unset. Any other code is
            // returned trimmed.
            if (kod == "0")
                return null;
            if (kod.Length > 0)
                return kod;
            return null;
        }
        internal string KodStopniaPokrewienstwa(string kodPokrewienstwa)
        {
            string kod = kodPokrewienstwa.Trim();
            if (kod.Length > 0)
                return kod;
            return null;
        }
        internal string KodStopniaNiepelnosprawnosci(string kodNiepelnosprawnosci)
        {
            string kod = kodNiepelnosprawnosci.Trim();
            if (kod.Length > 0)
                return kod;
            return null;
        }
        internal string Plec(string plec, string imie)
        {
            // M and K are accepted in any case. For any other value the first name decides: a name
            // ending in A gives K, any other name gives M.
            string pl = plec.Trim().ToUpper();
            if (pl == "M" || pl == "K")
                return pl;
            //jeżeli jakiś inny znak wykorzystaj imię
            if (imie.ToUpper().Trim().EndsWith("A"))
                return "K";
            return "M";
        }
        internal string RodzDokum(string rodzDok)
        {
            if (rodzDok.Trim().ToUpper() == "DO")
                return "1";
            return "";
        }
        internal string DajStr(string wartosc)
        {
            // Null and whitespace-only values both become null, so callers get either a trimmed
            // value or null.
            if (wartosc == null)
                return null;
            if (wartosc.Trim() == "")
                return null;
            return wartosc.Trim();
        }

        internal string DajStr(string wartosc, int maxDlugosc)
        {
            if (wartosc == null)
                return null;
            if (wartosc.Trim() == "")
                return null;
            // Hyphens are removed before cutting, and padding by maxDlugosc plus 20 keeps
            // Substring in range for short values. For example, AB-123 with maxDlugosc 3 gives
            // AB1.
            return wartosc.Replace("-", "").PadRight(maxDlugosc + 20).Substring(0, maxDlugosc).Trim();
        }
    }
}
