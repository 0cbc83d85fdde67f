/*
 * Mutable struct of fields plus a DaneReady flag. Init sets the strings to empty, Kalendarz to 0,
 * WymEtatu to zero Licznik and Mianownik, and DaneReady to false. It changes the variable it is
 * called on and also returns a copy.
 */
using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public struct WarZatrudKPZATRANEKS
    {
        public string MiejscePracy;
        public string MiejsceWypl;
        public string Zaklad;
        public string Komorka;
        public string StanowPr;
        public int Kalendarz;
        public WymiarEtatu WymEtatu;
        public string SystemWynagr;
        public bool DaneReady;
        public WarZatrudKPZATRANEKS Init() 
        {
            this.DaneReady = false;
            this.MiejscePracy = this.MiejsceWypl = this.Zaklad = this.Komorka = this.StanowPr = this.SystemWynagr = "";
            this.WymEtatu = new WymiarEtatu { Licznik = 0, Mianownik = 0 };
            this.Kalendarz = 0;
            return this;
        }
    }
}
