using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor.XKP
{
    public class KontekstXKOP : ICtrlKontekstowaXKOP
    {
        private string symbolXNagObEw;     // double description in WyborOsobOKontekst   

        public KontekstXKOP(string symbolXNagObEw)
        {
            this.symbolXNagObEw = symbolXNagObEw;
        }

        #region interface

        public IWyborOsobKontekst WyborOsobKontekst
        {
            // Each read builds a new context, so windows added to its collection are lost on the
            // next read.
            get { return new ProstyWyborOsobKontekst(symbolXNagObEw); }
        }

        public string SymbolXNagObEw
        {
            get
            {
                return symbolXNagObEw;
            }
        }

        public WybranaOsobaXKOP WybranaOsoba
        {
            // Also a new object on every read, not a kept selection.
            get { return new WybranaOsobaXKOP(); }
        }

        // Ten kontekst nie trzyma operatora, cech firmy ani danych wyboru (każdy odczyt WyborOsobKontekst daje nowy,
        // pusty zbiór): okna wyboru przyjmują brak operatora i cech firmy (null), a odświeżenie nie ma czego wczytać.
        public Uprawnienia UprawnieniaOperatora
        {
            get { return null; }
        }

        public XFirmaCechy XKPFirmaCechy
        {
            get { return null; }
        }

        public void WczytanieDanychWYBOROSOBDataSet()
        {
        }

        public void WczytanieNrEwidWYBOROSOBDataSet(int nrewid)
        {
        }
        #endregion
    }

    


}
