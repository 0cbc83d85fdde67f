/*
 * Holds the identity of one insured person and turns it into the t_DAU block. Exactly one
 * identifier is written: PESEL when present, otherwise NIP, otherwise document type and number.
 */
using System;
using ZUSKedu_2_2;

namespace Infra.KP.FormularzeZUS_2_2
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


        /// <summary>
        /// Maps "DO" to "1" and anything else, null included, to "".
        /// </summary>
        public string RodzajDokumentu
        {
            get
            {
                if (rodzajDokumentu != null && rodzajDokumentu.ToUpper() == "DO")
                    return "1";
                return "";
            }
            set { rodzajDokumentu = value; }
        }

        public t_DAU DAU
        {
            get
            {
                t_DAU tDau = new t_DAU();
                tDau.p1 = this.DajStr(pesel);
                tDau.p2 = this.DajStr(nip);
                // Example: a blank PESEL with NIP 123 leaves p2 as 123 and p3 and p4 null. With
                // both blank, a document type of DO puts 1 in p3, and any other type gives null
                // there.
                if (tDau.p1 != null && tDau.p1 != "")
                {
                    tDau.p2 = null;
                    tDau.p3 = null;
                    tDau.p4 = null;
                }
                else
                    if (tDau.p2 != null && tDau.p2 != "")
                    {
                        tDau.p3 = null;
                        tDau.p4 = null;
                    }
                    else
                    {
                        tDau.p3 = DajStr(RodzajDokumentu, 1);
                        tDau.p4 = DajStr(seria_nrDokumentu);
                    }
                tDau.p5 = this.DajStr(nazwisko);
                tDau.p6 = this.DajStr(imiePierwsze);
                tDau.p7 = this.dataUrodzenia;
                // A default DateTime has year 1, so an unset birth date is marked as not
                // specified.
                tDau.p7Specified = tDau.p7.Year > 1900;
                return tDau;
            }
        }
        /// <summary>
        /// Blank and null inputs both give null, so every identity field is either a trimmed value
        /// or null.
        /// </summary>
        string DajStr(string wartosc)
        {
            if (wartosc == null)
                return null;
            if (wartosc.Trim() == "")
                return null;
            return wartosc.Trim();
        }
        string DajStr(string wartosc, int maxDlugosc)
        {
            if (wartosc == null)
                return null;
            if (wartosc.Trim() == "")
                return null;
            return wartosc.Replace("-", "").PadRight(maxDlugosc + 20).Substring(0, maxDlugosc).Trim();
        }
    }
}
