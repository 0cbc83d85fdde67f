using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.Refleksja;

using Infra.Wydruki;
using C1.Win.C1Report;
using Infra.Bazy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa kotrolujaca wszystkie operacje na obiektach XJeMiary, czyli wyswietlanie okien, 
    /// wypisywanie do bazy danych, pobieranie wszystkich elementow z bazy etc.
    /// </summary>
    [InfraExecutable(symP: "Infra", opisFunkcji: "Słownik jednostek miary")]
    [DbVersion(1, 43)]
    public class CntrlXJeMiary
    {
        /// <summary>
        /// These rights are handed to every window and helper controller this class creates.
        /// </summary>
        Uprawnienia upr;

        /// <summary>
        /// Konstruktor przyjmujacy zwykle obiekt uprawnien w zaleznosci od tego ktory moze byc wymagany do 
        /// odpowiedniego zachowania sie okna
        /// </summary>
        /// <param name="upr">Uchwyt do obiektu uprawnien</param>
        public CntrlXJeMiary(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Metoda, ktora pozwala na inicjacje kontrolki tej klasy z poziomu innej klasy
        /// </summary>
        /// <param name="upr">Uchwyt do obiektu uprawnien</param>
        /// <returns>Zwraca zainicjowana kontrolke klasy CntrlXJeMiary</returns>
        public static CntrlXJeMiary DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXJeMiary(upr);
        }

        /// <summary>
        ///     Metoda ktora pokazuje slownik jednostek miary
        /// </summary>
        [InfraExecutable(symP: "NEM", opisFunkcji: "Słownik jednostek miary")]
        [InfraPerm("EM", "SLOW", "JEMI")]
        public void PokazSlownik()
        {
            // The same dictionary window is opened under the EM/SLOW/JEMI right, while
            // PokazSlownikCzynsze checks the CZYNSZE/SLOWNIKI/JEMI right.
            if (upr.CzyUprawniony("EM", "SLOW", "JEMI"))
            {
                using (FrmXJeMiary frmXJem = new FrmXJeMiary(upr, this))
                    frmXJem.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Metoda ktora pokazuje slownik jednostek miary dla modulu czynszow
        /// </summary>
        [InfraExecutable(symP: "CZM", opisFunkcji: "Słownik jednostek miary")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "JEMI")]
        public void PokazSlownikCzynsze()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "JEMI"))
            {
                using (FrmXJeMiary frmXJem = new FrmXJeMiary(upr, this))
                    frmXJem.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        /// <summary>
        /// Metoda do wyswietlenia formularza ktora umozliwia uzytkownikowi zlokalizowanie obiektu XJeMiary.
        ///     Po zatwierdzeniu zwraca wybrany obiekt.
        /// </summary>
        /// <param name="oknoRodzica">Okno nadrzedne dla okna dialogowego</param>
        /// <returns>Wybrany obiekt   XJeMiary</returns>
        public XJeMiary Szukaj(IWin32Window oknoRodzica)
        {
            // Searching is always checked against the EM right, even when the dictionary was
            // opened from the rent module.
            if (upr.CzyUprawniony("EM", "SLOW", "JEMI"))
            {
                FrmXJeMiary frmXJem = new FrmXJeMiary(upr, this);
                return frmXJem.Szukaj(oknoRodzica);
            }

            OknaDialogowe.BrakUprawnieniaDoFunkcji();
            // A null result means no right; the form's Szukaj decides what comes back when the
            // user cancels.
            return null;
        }

        internal DSXJeMiary GetData(DSXJeMiary ds)
        {
            // Clear runs before the fill so rows from an earlier load do not pile up or clash on
            // key.
            ds.Clear();
            return XJeMiary.GetAll(ds) as DSXJeMiary;
        }

        internal DSXJeMiaryGUS PobierzJednostkiGUS(DSXJeMiaryGUS dSXJeMiaryGUS)
        {
            // The DataSet is cleared first for the same reason; the rows come back sorted by
            // symbol and name.
            dSXJeMiaryGUS.Clear();
            var cntrlJemiar = new CntrlXJeMiaryGUS(upr);
            return cntrlJemiar.DajWszystkoZOpisemSort(dSXJeMiaryGUS) as DSXJeMiaryGUS;
        }

        internal string DajOpisJednostkiGUS(XJeMiary ent)
        {
            var cntrlJemiar = new CntrlXJeMiaryGUS(upr);
            return cntrlJemiar.DajOpisJednostkiGUS(ent.GusSymbol);
        }

        internal bool CzySymbolJednostkiWystepujeWKAIM(string syJedn)
        {
            CntrlRefleksja cntrlRef = new CntrlRefleksja(upr);
            // The check runs against the company's current period, okresFirmy.okresO.
            return cntrlRef.MELVONIACzyIstniejeJednostkaWKAIM(CntrlXOkresy.okresFirmy.okresO, syJedn);
        }

        internal XJeMiary DajJednostkeZMasaNetto()
        {
            return XJeMiary.DajJednostkeZMasaNetto();
        }

        /// <summary>
        /// DodajInt and ModyfikujInt write with no window and no rights check, unlike Dodaj and
        /// Modyfikuj, which open the edit form.
        /// </summary>
        internal void DodajInt(XJeMiary ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(XJeMiary ent)
        {
            ent.Update();
        }

        internal XJeMiary Dodaj(IWin32Window oknoRodzica)
        {
            FrmXJeMiaryDM frmXJemDM = new FrmXJeMiaryDM(upr, this);
            return frmXJemDM.Dodaj(oknoRodzica);
        }

        internal XJeMiary Modyfikuj(XJeMiary ent, IWin32Window oknoRodzica)
        {
            FrmXJeMiaryDM frmXJemDM = new FrmXJeMiaryDM(upr, this);
            return frmXJemDM.Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(XJeMiary ent)
        {
            ent.Usun();
        }
    }
}
