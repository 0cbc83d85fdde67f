using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    ///  Kontrolka slownika przedmiotow umow cywilno prawnych
    /// </summary>
    [InfraExecutable("Infra", "Słownik Przedmiot umowy cywilnoprawnej")]
    [DbVersion(1, 43)]
    public class CntrlXSlPrzedmUC
    {
        private Uprawnienia upr;

        public CntrlXSlPrzedmUC(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Służy do dostania się do obiektu kontrolki
        /// </summary>
        /// <param name="upr">Uprawnienia operatora systemu</param>
        /// <returns>Zwraca uchwyt do obiektu kontrolki</returns>
        public static CntrlXSlPrzedmUC DajUchwyt(Uprawnienia upr)
        {
            // Each call returns a new instance bound to the given permissions; no state is shared
            // between calls.
            return new CntrlXSlPrzedmUC(upr);
        }

        /// <summary>
        /// Pokazuje słownik przedmiotów umów cywilnoprawnych z możliwością edycji
        /// </summary>
        [InfraExecutable("FENLANIX", "Słownik przedmiotów umów cywilnoprawnych")]
        [InfraPerm("KP", "SLOWNIKI", "SLUMOWY")]
        public void PokazSlownik()
        {
            // The permission checked is the same triple named in the InfraPerm attribute; both
            // must change together.
            if (upr.CzyUprawniony("KP", "SLOWNIKI", "SLUMOWY"))
            {
                FrmXSlPrzedmUC frmXSlPrzedmUC = new FrmXSlPrzedmUC(upr, this);
                frmXSlPrzedmUC.ShowDialog();
                frmXSlPrzedmUC.Dispose();

            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }


        /// <summary>
        /// Metoda używana przez inne kontrolki do wyboru pozycji słownika
        /// </summary>
        /// <param name="oknoRodzica">Okno rodzica wywołującego okno słownika</param>
        /// <returns>Zwraca wybrary rekordu lub null, gdy nie wybrano żadnej pozycji</returns>
        public XSlPrzedmUC Szukaj(IWin32Window oknoRodzica)
        {
            // Without the permission, the user is told and null is returned, the same result as
            // choosing nothing, so callers cannot tell the two cases apart.
            if (upr.CzyUprawniony("KP", "SLOWNIKI", "SLUMOWY")) 
            {
                FrmXSlPrzedmUC frmXSlPrzedmUC = new FrmXSlPrzedmUC(upr, this);

                return frmXSlPrzedmUC.Szukaj(oknoRodzica);                
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
        }

        /// <summary>
        /// Metoda służąca do pobierania wszystkich pozycji słownika
        /// </summary>
        /// <param name="ds">Zbiór danych reprezentujący rekordy słownika</param>
        /// <returns>Zwraca dataset ze słownikiem</returns>
        public DSXSLPrzedmUC GetData(DSXSLPrzedmUC ds)
        {
            // The dataset is cleared before filling so that repeated calls do not duplicate rows.
            ds.Clear();
            return XSlPrzedmUC.DajWszystko(ds) as DSXSLPrzedmUC;
        }

        /// <summary>
        /// Metoda dodająca nową pozycję do słownika
        /// </summary>
        /// <param name="ent">Obiekt reprezentujący nowy rekord do zapisania w słowniku</param>
        internal void DodajInt(XSlPrzedmUC ent)
        {
            ent.Dopisz();
        }

        /// <summary>
        /// Dodaje nowa pozycje do slownika o podanym opisie
        /// </summary>
        /// <param name="p_opis">Opis przedmiotu umowy</param>
        /// <returns>Nowy przedmiot umowy</returns>
        public XSlPrzedmUC DodajOpis(string p_opis)
        {
            // The next number is fetched and used as lp before Dopisz, so the new record is saved
            // with that number. This method does not check permissions itself.
            int nrKolejny = XSlPrzedmUC.DajNrKolejny();
            XSlPrzedmUC ent = new XSlPrzedmUC();
            ent.lp = nrKolejny;
            ent.przedmUC = p_opis;

            ent.Dopisz();
            return ent;
        }


        /// <summary>
        /// Metoda modyfikująca istniejącą pozycję słownika
        /// </summary>
        /// <param name="ent">Obiekt reprezentujący rekord słownika do modyfikacji</param>
        internal void ModyfikujInt(XSlPrzedmUC ent)
        {
            ent.Modyfikuj();
        }

        /// <summary>
        /// Metoda używana do dodawania nowej pozycji słownika z poziomu okna FrmXSlPrzedmUCDM
        /// </summary>
        /// <param name="oknoRodzica">Okno rodzica wywołującego okno dialogowe</param>
        /// <returns>Zwraca nowo wprowadzony rekord przedstawiający nową pozycję słownika</returns>
        internal XSlPrzedmUC Dodaj(IWin32Window oknoRodzica)
        {
            // A fresh dialog is created for every add. This method does not check permissions
            // itself.
            FrmXSlPrzedmUCDM frmXSlPrzedmUCDM = new FrmXSlPrzedmUCDM(upr, this);
            return frmXSlPrzedmUCDM.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Metoda używana do modyfikacji pozycji słownika z poziomu okna FrmXSlPrzedmUCDM
        /// </summary>
        /// <param name="ent">Obiekt reprezentujący modyfikowaną pozycję słownika</param>
        /// <param name="oknoRodzica">Okno rodzica wywołującego okno dialogowe</param>
        /// <returns>Zwraca zmodyfikowaną pozycję słownika</returns>
        internal XSlPrzedmUC Modyfikuj(XSlPrzedmUC ent, IWin32Window oknoRodzica)
        {
            // A fresh dialog is created for every edit, and its return value is whatever that
            // dialog's Modyfikuj returns.
            FrmXSlPrzedmUCDM frmXSlPrzedmUCDM = new FrmXSlPrzedmUCDM(upr, this);
            return frmXSlPrzedmUCDM.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Metoda służąca do usuwania pozycji słownika
        /// </summary>
        /// <param name="ent">Obiekt reprezentujący pozycję słownika do usunięcia</param>
        internal void Usun(XSlPrzedmUC ent)
        {
            // Deletion is delegated entirely to the entity, with no confirmation or permission
            // check here.
            ent.Usun();
        }

    }
}
