/*
 * Opens the Funkcje list and edit forms, handing each one this controller, and forwards data
 * operations to Funkcje. PokazSlownik shows the list modally or modelessly, Szukaj returns
 * whatever Funkcje the list form's Szukaj gives back, and Dodaj and Modyfikuj do the same with the
 * edit form. The remaining internal methods call straight into Funkcje's save, delete and sorted
 * load methods.
 */
using System.Data;
using System.Windows.Forms;


namespace SyvaTia
{
    public class FunkcjeCntrl 
    {
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            // The one-argument overload always opens the list modally.
            PokazSlownik(true, oknoRodzica);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            FunkcjeFrm okno = new FunkcjeFrm(this);
            if (modal)
            {
                okno.ShowDialog(oknoRodzica);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here; a modeless form disposes itself when closed.
                okno.Dispose();
            }
            else
                okno.Show(oknoRodzica);
        }
        public Funkcje Szukaj(IWin32Window oknoRodzica)
        {
            FunkcjeFrm okno = new FunkcjeFrm(this,true);
            return okno.Szukaj(oknoRodzica);
        }
        
        // metody używane przez formularze modalne

        internal Funkcje Dodaj(IWin32Window oknoRodzica)
        {
            FunkcjeFrmDM okno = new FunkcjeFrmDM(this);
            return okno.Dodaj(oknoRodzica);
        }

        internal Funkcje Modyfikuj(Funkcje ent, IWin32Window oknoRodzica)
        {
            FunkcjeFrmDM okno = new FunkcjeFrmDM(this);
            return okno.Modyfikuj(ent, oknoRodzica);
        }

        // metody używane w formularzach udostępniających operacje danych

        internal void DodajInt(Funkcje ent)
        {                        
            ent.Dopisz();
        }

        internal void ModyfikujInt(Funkcje ent)
        {            
            ent.Modyfikuj();
        }

        internal void Usun(Funkcje ent)
        {            
            ent.Usun();
        }

        internal DSFunkcje GetData(DSFunkcje ds)
        {            
            // Clearing first means the typed table holds only the rows from this load.
            ds.Funkcje.Clear();
            Funkcje.DajWszystkoSortFunkcja(ds);
            return ds;
        }

        public DataSet GetDataSortFunkcja(DataSet ds)
        {
            DataTable tabProd = ds.Tables["Funkcje"];
            // On the first call the table may not exist yet; the fill then creates it.
            if (tabProd != null) tabProd.Clear();
            Funkcje.DajWszystkoSortFunkcja(ds);
            return ds;
        }
    }
}
