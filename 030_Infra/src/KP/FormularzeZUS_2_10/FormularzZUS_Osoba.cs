/*
 * Holds one person's identification data and builds the t_DAU block from it. PESEL takes
 * precedence, then NIP, and only when both are blank are the document type and series/number
 * written. Blank strings become null, so empty elements are dropped from the output.
 */
using Infra.GarmeTor;
using System;
using ZUSKedu_2_10;
using System.Windows.Forms;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class FormularzZUS_Osoba
    {
        public string pesel;
        public string nip;
        public string rodzajDokumentu;
        public string seria_nrDokumentu;
        public string typIdentyfikatora;
        public string identyfikator;
        public string nazwisko;
        public string imiePierwsze;
        public DateTime dataUrodzenia;

        public string RodzajDokumentu
        {
            get
            {
                // A null rodzajDokumentu maps to ""; only "DO", in any case, maps to "1".
                if (this.rodzajDokumentu != null && this.rodzajDokumentu.ToUpper() == "DO")
                    return "1";
                else
                    return "";
            }
            set
            {
                this.rodzajDokumentu = value;
            }
        }

        public t_DAU DAU
        {
            get
            {
                t_DAU rez = new t_DAU();
                rez.p1 = this.DajStr(pesel);
                rez.p2 = this.DajStr(nip);
                // Clearing p2 to p4 keeps a single identifier in the block even when the person
                // also has a NIP or a document.
                if (rez.p1 != null && rez.p1 != "")
                {
                    rez.p2 = null;
                    rez.p3 = null;
                    rez.p4 = null;
                }
                else
                    if (rez.p2 != null && rez.p2 != "")
                    {
                        rez.p3 = null;
                        rez.p4 = null;
                    }
                    else
                    {
                        // RodzajDokumentu yields "1" or "", and DajStr turns "" into null, so p3
                        // is set only for the "DO" document type.
                        rez.p3 = this.DajStr(this.RodzajDokumentu, 1);
                        rez.p4 = this.DajStr(seria_nrDokumentu);
                    }
                
                rez.p5 = this.DajStr(nazwisko);
                rez.p6 = this.DajStr(imiePierwsze);
                rez.p7 = dataUrodzenia;
                // The year test keeps an unset date (DateTime's default, year 1) out of the
                // output.
                rez.p7Specified = rez.p7.Year > 1900;
                return rez;
            }
        }
        private string DajStr(string wartosc)
        {
            if (wartosc != null && wartosc.Trim() != "")
            {
                return wartosc.Trim();
            }
            return null;
        }
        private string DajStr(string wartosc, int maxDlugosc)
        {
            if (wartosc != null && wartosc.Trim() != "")
            {
                return wartosc.Replace("-", "").PadRight(maxDlugosc+20).Substring(0, maxDlugosc).Trim();
            }
            return null;
        }
    }
}
