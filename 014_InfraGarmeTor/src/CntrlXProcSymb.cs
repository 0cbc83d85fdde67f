/*
 * Builds or edits a symbol made of members (człony) by opening FrmXProcSymb: in add mode when no
 * symbol is given, in modify mode otherwise. The form gets this controller so it can call back for
 * input masks, value checks and dictionary lookups. A member value must match its DlCzl length
 * exactly. A member whose Funkcja is "SLOWNIK" must also exist in the dictionary named by
 * TablicaCzl. The Uprawnienia given at construction is passed to every form and controller created
 * here.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    public class CntrlXProcSymb
    {
        public const string KlasaEMGrAsort = "Infra.NEM.EMGrAsort";
        public const string KlasaEMMagazyny = "Infra.NEM.EMMagazyny";
        public const string KlasaEmTypyAsort = "Infra.NEM.EMTypyAsort";
        public const string KlasaXStanKosz = "Infra.GarmeTor.XStanKosz";
        public const string KlasaXStruSymbSlow = "Infra.GarmeTor.XStruSymbSlow";
        public const string KlasaXSZlec = "Infra.GarmeTor.XSZlec";
        public const string Ematdll = "Melvonia.dll";
        public const string XInfradll = "GarmeTor.dll";
        /// <summary>
        /// Rights object handed to every form and controller this class creates, so all of them
        /// share the same permissions and database access.
        /// </summary>
        Uprawnienia upr;

        public CntrlXProcSymb(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXProcSymb DajUchwyt(Uprawnienia upr) { return new CntrlXProcSymb(upr); }

        /// <summary>
        /// A null or empty symbol opens the form in add mode; any other value opens it in modify
        /// mode with that symbol. The form's result is returned unchanged.
        /// </summary>
        public string ZbudujSymbol(string symbol, XStruSymb struktura, int rok, IWin32Window oknoRodzica)
        {
            FrmXProcSymb frm = new FrmXProcSymb(this.upr, this, struktura, rok);
            if (string.IsNullOrEmpty(symbol))
            {
                return frm.Dodaj(oknoRodzica);
            }
            else
            {
                return frm.Modyfikuj(symbol, oknoRodzica);
            }
        }

        /// <summary>
        /// Padding an empty string yields exactly dlugosc characters. Type 'N' with length 3 gives
        /// "999"; any other type with length 3 gives "ZZZ". A negative length makes PadLeft or
        /// PadRight throw.
        /// </summary>
        internal string DajMaske(char typ, int dlugosc)
        {
            string maska = "";
            if (typ == 'N')
            {
                maska = maska.PadLeft(dlugosc, '9');
            }
            else
            {
                maska = maska.PadRight(dlugosc, 'Z');
            }
            return maska;
        }

        /// <summary>
        /// Length is checked first: with DlCzl 4, "AB" returns false without a dictionary lookup.
        /// Only SLOWNIK members reach the dictionary check; all others pass on length alone.
        /// </summary>
        internal bool CzyPoprawnaWartosc(DSXProcSymb.XStruSymbCzlRow cRow, string wartosc)
        {
            int len = wartosc.Length;
            int nrCzl = cRow.NrCzl;
            if (len != cRow.DlCzl)
            {
                return false;
            }
            else if (cRow.Funkcja == "SLOWNIK") {
                return this.CzyPoprawnaWartoscSlownik(cRow, wartosc);
            }
            return true;
        }

        /// <summary>
        /// Each branch checks the value as a fragment, using the member's period OkresO and its
        /// start position OdZnaku. A TablicaCzl outside the six listed cases throws
        /// ArgumentException instead of returning false.
        /// </summary>
        internal bool CzyPoprawnaWartoscSlownik(DSXProcSymb.XStruSymbCzlRow cRow, string wartosc)
        {
            Infra.GarmeTor.Refleksja.CntrlRefleksja cr = new Refleksja.CntrlRefleksja(upr);

            switch (cRow.TablicaCzl) {
                case "EMGrAsort":
                    return cr.MELVONIACzyIstniejeFragmentEMGrAsort(wartosc, cRow.OkresO, cRow.OdZnaku);
                case "EMMagazyny":
                    return cr.MELVONIACzyIstniejeFragmentEMMagazyny(wartosc, cRow.OkresO, cRow.OdZnaku);
                case "EMTypyAsort":
                    return cr.MELVONIACzyIstniejeFragmentEMTypyAsort(wartosc, cRow.OkresO, cRow.OdZnaku);
                case "XStanKosz":
                    CntrlXStanKosz csk = new CntrlXStanKosz(upr);
                    return csk.CzyIstniejeFragmentXStanKosz(wartosc, cRow.OkresO, cRow.OdZnaku);
                case "XStruSymbSlow":
                    CntrlXStruSymbSlow csss = new CntrlXStruSymbSlow(upr);
                    return csss.CzyIstniejeFragmentXStruSymbSlow(wartosc, cRow.OkresO, cRow.OdZnaku);
                case "XSZlec":
                    CntrlXSZlec cxsz = new CntrlXSZlec(upr);
                    return cxsz.CzyIstniejeFragmentXSZlec(wartosc, cRow.OkresO, cRow.OdZnaku);
                default:
                    throw new ArgumentException("Nienzana tablica " + cRow.TablicaCzl + " dla członu");
            }
        }

        /// <summary>
        /// The three EM tables return the lookup result directly. XStanKosz opens a search and
        /// returns the chosen record's syStan. Unknown tables throw.
        /// </summary>
        internal string WyszukajWartoscSlownik(DSXProcSymb.XStruSymbCzlRow cRow, IWin32Window oknoRodzica)
        {
            Infra.GarmeTor.Refleksja.CntrlRefleksja cr = new Refleksja.CntrlRefleksja(upr);
            XStanKosz s;

            switch (cRow.TablicaCzl)
            {
                case "EMGrAsort":
                    return cr.MELVONIAWyszukajSyGrAsort(oknoRodzica);
                case "EMMagazyny":
                    return cr.MELVONIAWyszukajSyMag(oknoRodzica);
                case "EMTypyAsort":
                    return cr.MELVONIAWyszukajSyTypAs(oknoRodzica);
                case "XStanKosz":
                    CntrlXStanKosz csk = new CntrlXStanKosz(upr);
                    s = csk.Szukaj(oknoRodzica);
                    // A cancelled search gives null; returning here keeps the final line from
                    // dereferencing s.
                    if (s == null)
                        return null;
                    else break;
                case "XStruSymbSlow":
                    CntrlXStruSymbSlow csss = new CntrlXStruSymbSlow(upr);
                    return null;
                case "XSZlec":
                    CntrlXSZlec cxsz = new CntrlXSZlec(upr);
                    return null;
                default:
                    throw new ArgumentException("Nienzana tablica " + cRow.TablicaCzl + " dla członu");
            }
            return s.syStan;
        }

        /// <summary>
        /// Returns false at the first row whose Wartosc length differs from DlCzl. An empty member
        /// table returns true.
        /// </summary>
        internal bool CzyPoprawneCzlony(DSXProcSymb ds)
        {
            foreach (DSXProcSymb.XStruSymbCzlRow cRow in ds.XStruSymbCzl)
            {
                string napis = cRow.Wartosc;
                if (napis.Length != cRow.DlCzl) return false;
            }
            return true;
        }
    }
}
