namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using System.Collections.Generic;

    /// <summary>
    /// The logic of the miscellaneous dictionaries as the reorganising window's controller sees it
    /// (CntrlKPSlRozne implements it).
    /// </summary>
    public interface ICntrlKPSlRozne
    {
        void DajKPSlownikiMaska(DSKPSlowniki ds, string maska);

        void DajKPSlRozneMaska(DSKPSlowniki ds, string maska);

        void DajKPSlRozne(string symbSlow, DSKPSlRozne dskpSlRozne);

        Dziedzinowa.KPSlowniki DajObiektKPSlowniki(string symbSlow);

        void ReorganizujSlownik(string symbSlow, List<Dziedzinowa.KPSlRozne> pozycjeDodane, List<Dziedzinowa.KPSlRozne> pozycjePrzeniesione);
    }
}
