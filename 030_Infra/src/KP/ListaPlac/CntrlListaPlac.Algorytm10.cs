using System;
using System.Data;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// Algorytm 10 w wersji, którą wybiera parametr globalny TESTOWO (funkcje testowe). Żaden plik
        /// nie ma odrębnego nowego wyliczenia: liczy tak jak KPAlgorytm10_Oblicz.
        /// </summary>
        public decimal KPAlgorytm10_Oblicz_Nowy(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable robSkladniki)
        {
            return KPAlgorytm10_Oblicz(pIdAlgorytmu, pWartPocz, pKPWS, pDataWyplaty, pWartWaga, robSkladniki);
        }
    }
}
