/*
 * Builds the shared parts of a KEDU document for ZUS forms. The constructor creates the t_KEDU
 * root with its program header, reads the short name and output folder from KPParGlob parameters,
 * and stops with a message box and DirectoryNotFoundException when the folder does not exist.
 * Subclasses such as ZUS_RCA then fill Kedu.Items and call DIPL, OPL1 or OPLR for the payer and
 * signature blocks. Those blocks read nazwaSkr, okresB and dataDokumentu, which must already be
 * set. The static and internal helpers turn raw text fields into the trimmed, null-for-blank or
 * split values the KEDU types expect.
 */
using Infra.GarmeTor;
using System;
using System.Linq;
using ZUSKedu_2_10;
using System.Windows.Forms;
using System.IO;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class FormularzZUS
    {
        public string nazwaSkr;
        public DateTime dataDokumentu;
        public string katalogZapisu;
        private int okresB;

        /// <summary>
        /// Created once per form; Kedu exposes this same instance so a subclass can attach its
        /// Items before serialization.
        /// </summary>
        private ZUSKedu_2_10.t_KEDU kedu;
        public ZUSKedu_2_10.t_KEDU Kedu { get { return kedu; } }

        public FormularzZUS()
        {
            kedu = new t_KEDU();
            kedu.naglowekKEDU = NaglowekKedu();
            katalogZapisu = "";
            okresB =  CntrlXOkresy.okresFirmy.okresO;
            // A failure reading either parameter is swallowed; the folder is read on its own, so
            // it stays empty only when DIR_PP cannot be read, and the check below rejects it.
            try
            {
                nazwaSkr = KPParGlob.DajObiekt(0, "NaSkrZUSPP").tekstParam.Trim();
            }
            catch { };
            try
            {
                katalogZapisu = KPParGlob.DajObiekt(0, "DIR_PP").tekstParam.Trim();
            }
            catch { };
            // Adds the trailing backslash so a file name can be appended directly, as ZUS_RCA does
            // when saving.
            if (katalogZapisu != "" && !katalogZapisu.EndsWith("\\"))
            {
                katalogZapisu += "\\";
            }
            // Throwing after the message stops construction, so no form object exists without an
            // existing output folder.
            if (!Directory.Exists(katalogZapisu))
            {
                MessageBox.Show("Błędna ścieżka zapisu formularzy ZUS  - " + katalogZapisu, "Błąd ", MessageBoxButtons.OK);
                throw new System.IO.DirectoryNotFoundException();
            }
        }

        private t_blad[] StopkaKedu()
        {
            return null;
        }
        private t_naglowek_KEDU NaglowekKedu()
        {
            return new t_naglowek_KEDU()
            {
                program = ProgramKedu()
            };
        }
        /// <summary>
        /// Fixed producer, symbol and version written into every document header.
        /// </summary>
        private t_program ProgramKedu()
        {
            return new t_program()
            {
                producent = "INFRA SA",
                symbol = "KP",
                wersja = "1.0"
            };
        }

        /// <summary>
        /// Fills the payer block from the XFirmaCechy record for okresB: NIP, REGON and the short
        /// name go in for every firm, while p3, p7, p8 and p9 (PESEL, naFirmy4, naFirmy3 and the
        /// start date) are set only when syFormyPraw is "F".
        /// </summary>
        public t_DIPL DIPL()
        {
            t_DIPL rez = new t_DIPL();
            XFirmaCechy c = XFirmaCechy.DajObiektAktywny(okresB, "XFC");
            rez.p1 =            c.nIP;
            rez.p2 =            c.regon;
            rez.p6 =            nazwaSkr;
            if (c.syFormyPraw == "F")
            {
                rez.p3 = c.pESEL;
                rez.p7 = c.naFirmy4;
                rez.p8 = c.naFirmy3;
                rez.p9 = c.dataRozpDzial.Date;
                rez.p9Specified = rez.p9 != null;
            }
            return rez;
        }
        /// <summary>
        /// dataDokumentu must be assigned before this is called, as ZUS_RCA.TworzFormularz does;
        /// otherwise p1 holds DateTime's default value.
        /// </summary>
        public ZUSKedu_2_10.t_OPL1 OPL1()
        {
            ZUSKedu_2_10.t_OPL1 rez = new t_OPL1()
            {
                p1 = this.dataDokumentu
            };
            rez.p1Specified = (rez.p1 != null);
            return rez;
        }
        /// <summary>
        /// Same as OPL1 but produces the t_OPLR block, which ZUS_RCA uses for section V.
        /// </summary>
        public ZUSKedu_2_10.t_OPLR OPLR()
        {
            ZUSKedu_2_10.t_OPLR rez = new t_OPLR()
            {
                p1 = this.dataDokumentu
            };
            rez.p1Specified = (rez.p1 != null);
            return rez;
        }

        /// <summary>
        /// Splits a code by fixed positions after padding to 10, so short input never overruns:
        /// "0110000" gives p1 "0110", p2 "0", p3 "0"; a 4-character code leaves p2 and p3 empty,
        /// and characters past the sixth are ignored. Null input throws.
        /// </summary>
        public static t_KodTytuluUbezpieczenia_6 KodTytuluUbezpieczenia(string kodTXT)
        {
            t_KodTytuluUbezpieczenia_6 rez = new t_KodTytuluUbezpieczenia_6();

            string k = kodTXT.PadRight(10);
            rez.p1 = k.Substring(0, 4).Trim();
            rez.p2 = k.Substring(4, 1).Trim();
            rez.p3 = k.Substring(5, 1).Trim();
            return rez;
        }

        /// <summary>
        /// Trims, then pads to at least 3 characters, e.g. "31" becomes "31 "; longer codes are
        /// kept whole.
        /// </summary>
        public static string  KodSwiadczenia_Przerwy(string kodTXT)
        {
            return kodTXT.Trim().PadRight(3);
        }

        /// <summary>
        /// Empty input returns an object with both parts unset. "1/2" splits at the slash into "1"
        /// and "2", while text without a slash is read as two 3-character fields, so "001002" gives
        /// "001" and "002".
        /// </summary>
        public static t_WymiarCzasuPracy_6 WymiarCzasuPracy(string wymTXT)
        {
            t_WymiarCzasuPracy_6 rez = new t_WymiarCzasuPracy_6();
            if (wymTXT == "")
            {
                return rez;
            }
            string k = wymTXT.PadRight(10);
            if (k.Contains("/"))
            {
                rez.p1 = k.Substring(0, k.IndexOf("/")).Trim();
                rez.p2 = k.Substring(k.IndexOf("/") + 1).Trim();
                return rez;
            }
            rez.p1 = k.Substring(0, 3).Trim();
            rez.p2 = k.Substring(3, 3).Trim();
            return rez;
        }

        /// <summary>
        /// Both blank and "0" map to null, so the element is left out; any other value is returned
        /// trimmed.
        /// </summary>
        public static string PrzekroczenieRocznejPodstawyWymiaru(string kodPrzekroczenia)
        {
            string k = kodPrzekroczenia.Trim();
            if (k == "0")
                return null;
            if (k.Length > 0)
            {
                return k;
            }
            return null;
        }
        internal string KodStopniaPokrewienstwa(string kodPokrewienstwa)
        {
            string k = kodPokrewienstwa.Trim();
            if (k.Length > 0)
            {
                return k;
            }
            return null;
        }
        internal string KodStopniaNiepelnosprawnosci(string kodNiepelnosprawnosci)
        {
            string k = kodNiepelnosprawnosci.Trim();
            if (k.Length > 0)
            {
                return k;
            }
            return null;
        }
        /// <summary>
        /// An explicit "M" or "K" in any case wins. Otherwise the sex is guessed from the first
        /// name: a name ending in "A" gives "K", e.g. "Anna" gives "K", and anything else gives
        /// "M".
        /// </summary>
        internal string Plec(string plec, string imie)
        {
            string k = plec.Trim().ToUpper();
            if (k == "M" || k == "K")
            {
                return k;
            }
            if (imie.ToUpper().Trim().EndsWith("A"))
                return "K";
            return "M";
        }
        internal string RodzDokum(string rodzDok)
        {
            if (rodzDok.Trim().ToUpper() == "DO")
            {
                return "1";
            }
            return "";
        }
        internal string DajStr(string wartosc)
        {
            if (wartosc != null && wartosc.Trim() != "")
            {
                return wartosc.Trim();
            }
            return null;
        }
        /// <summary>
        /// Removes hyphens, cuts to maxDlugosc and trims; the +20 padding keeps Substring in range
        /// for short values, e.g. "AB-123" with 3 gives "AB1". Blank or null input gives null.
        /// </summary>
        internal string DajStr(string wartosc, int maxDlugosc)
        {
            if (wartosc != null && wartosc.Trim() != "")
            {
                return wartosc.Replace("-", "").PadRight(maxDlugosc + 20).Substring(0, maxDlugosc).Trim();
            }
            return null;
        }
    }
}
