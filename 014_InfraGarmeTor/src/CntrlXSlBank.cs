using System;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.FrmkXSlBank;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler słownika banków
    /// </summary>
    /// <remarks>Inicjuje i kontroluje wszystkie dzialania zwiazane z obsługa slownika banków</remarks>
    [DbVersion(1, 14)]
    [InfraExecutable("Infra", "Obsługa słownika banków")]
    public class CntrlXSlBank
    {
        private Uprawnienia upr;
        private FrmXSlBank frmMain;


        public CntrlXSlBank(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXSlBank DajUchwyt(Uprawnienia upr)
        {
            CntrlXSlBank ctrl = new CntrlXSlBank(upr);
            return ctrl;
        }

        [InfraExecutable("Infra", "Saper - Słownik banków")]
        /// <summary>
        /// Otwiera formularz okna słownika banków
        /// </summary>
        public void PokazSlownik()
        {
            PokazSlownik(true,null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            // Each call makes a new form and keeps only the latest in frmMain.
            frmMain = new FrmXSlBank(this.upr, this); //okno slownika banków
            if (modal)
                frmMain.ShowDialog(oknoRodzica);
            else
                frmMain.Show(oknoRodzica);
        }

        internal DSXSlBank GetData(DSXSlBank ds)
        {
            // Clearing first means the reload replaces the rows instead of merging them into the
            // old ones.
            ds.XSlBank.Clear(); //czyszczenie, zeby byla widoczna odswiezona zawartosc
            XSlBank.DajWszystkoMiasto(ds); //pobranie danych

            return ds;
        }

        internal void IntModyfikuj(XSlBank ent)
        {
            ent.Modyfikuj();
        }
        internal void IntDodaj(XSlBank ent)
        {
            ent.Dopisz();
        }
        internal bool CzyIstnieje(String symbol)
        {
            return XSlBank.CzyIstnieje(symbol);
        }        
        internal XSlBank DajObiekt(String symbol)
        {
            return XSlBank.DajObiekt(symbol);
        }
        internal void Usun(XSlBank ent)
        {
            ent.Usun();
        }
        public XSlBank Dodaj(IWin32Window oknoRodzica)
        {
            FrmXSlBankDM frmMDNew = new FrmXSlBankDM(upr, this); //dodanie
            return frmMDNew.Dodaj(oknoRodzica);
        }

        public XSlBank Dodaj(String syKraju, IWin32Window oknoRodzica)
        {
            FrmXSlBankDM frmMDNew = new FrmXSlBankDM(upr, this); //dodanie
            return frmMDNew.Dodaj(syKraju, oknoRodzica);
        }

        public XSlBank Modyfikuj(XSlBank ent, IWin32Window oknoRodzica)
        {
            FrmXSlBankDM frmMDNew = new FrmXSlBankDM(upr, this); //modyfikacja
            return frmMDNew.Modyfikuj(ent, oknoRodzica);
        }
        public XSlBank Szukaj(IWin32Window oknoRodzica)
        {
            FrmXSlBank frmMDNew = new FrmXSlBank(upr, this); //szukanie                    
            return frmMDNew.Szukaj(oknoRodzica);
        }
        /// <summary>
        /// The country code is accepted but not passed on, so the search behaves the same as the
        /// overload without it.
        /// </summary>
        public XSlBank Szukaj(String syKraju, IWin32Window oknoRodzica)
        {
            FrmXSlBank frmMDNew = new FrmXSlBank(upr, this); //szukanie                    
            return frmMDNew.Szukaj(oknoRodzica);
        }

        /// <summary>
        /// Metoda automatycznie wyluskuje numer rozpoznawczy banku czyli jego 5 cyfr wg przekazanego rachunku i wzoru rachunku
        /// </summary>
        /// <param name="rachunek">cyfry rachunku bankowego ktorego wzorzec stanowi paramet wzorkont. Jego dlugosc bez spacji powinna odpowiadac dlugosci argumentu wzorkonta</param>
        /// <param name="wzorkonta">Obowiazkowo ciag znakow o dlugosci rachundu. Znak 'B' w tym string stanowi indeks elementu rachunku ktory jest nr. banku</param>
        static public string WyluskanieNrBankuWgWzoruKonta(string rachunek, string wzorkonta)
        {
            // Takes, in order, the characters of the account (spaces removed) at each position
            // where the pattern has 'B'. For example account "12 3456 78" with pattern "XXBBBBXX"
            // gives "3456". Positions past the end of the account are skipped, and a null or blank
            // account gives an empty string.
            String result = "";

            if (rachunek == null)
                return result;
            string tmp = rachunek.Replace(" ", "");
            if (tmp.Length < 1)
                return result;

            // The pattern must not be null; only the account is checked.
            for (int i = 0; i < wzorkonta.Length; i++)
            {
                if (wzorkonta[i] == 'B' && tmp.Length >= i + 1)
                    result += tmp[i];
            }
            return result;
        }

        /// <summary>
        /// Na podstawie numeru konta bankowego i kodu kraju bank odpowiedni dla konta oraz zwraca 
        /// </summary>
        /// <param name="rachunek"> Obowiazkowo w formacie paleta</param>
        /// <param name="sykraj">Obowiazkowo w formacie paleta</param>
        /// <returns> null gdy nie zanaleziono banku lub go nie ma w slowniku. w innym przypadku zwraca obiekt banku i w metodzie ktora wywoluje t¹ funkcje mozna wtedy
        /// dodac bank do slownika bez konieczonosci otwierania formularza banku.
        /// Dodatkowo po wywolaniu tej metody musi zostac uzupelniona ona ewentualnymi argumentami ktore nie sa uzupelnione i wyszczegulnione w xsl_bank</returns>
        static public XSlBank WyszukanieBankuWgNrRach(string rachunek, string sykraj)
        {
            XSlBank result = null;
            string wzorkon = "";
            string nrbanku = "";

            System.Data.DataTable dtWzor = XSlBank.WyszukajNryBankowWgKraju(sykraj);

            // Returns the first bank of the country whose number equals the digits cut from the
            // account with that bank's own pattern; null when none matches. A row missing either
            // column stops the search.
            foreach (System.Data.DataRow dr in dtWzor.Rows)
            {
                try
                {
                    nrbanku = dr["NrBanku"].ToString();
                    wzorkon = dr["WzorKonta"].ToString();
                }
                catch { break; }

                if (nrbanku == CntrlXSlBank.WyluskanieNrBankuWgWzoruKonta(rachunek, wzorkon))
                {
                    result = XSlBank.DataRow2XSlBank(dr);
                    break;
                }
            }

            return result;
        }
    }
}
