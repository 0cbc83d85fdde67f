using System;
using System.Data;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// Algorytm 11: żaden plik nie mówi, co liczy, więc zgłasza przez ścieżkę błędów obliczenia składnika
        /// (komunikat, wartość 0), że algorytm jest niedostępny.
        /// </summary>
        public decimal KPAlgorytm11_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DataTable robSkladniki, decimal pWartWaga, DateTime pDataWyplaty)
        {
            throw AlgorytmNiedostepny(11, pKPWS);
        }

        /// <summary>Algorytm 12: jak algorytm 11, żaden plik nie mówi, co liczy.</summary>
        public decimal KPAlgorytm12_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, DataTable robSkladniki, decimal pWartWaga)
        {
            throw AlgorytmNiedostepny(12, pKPWS);
        }

        private static Exception AlgorytmNiedostepny(int nrAlgorytmu, KPWyplatySkladniki pKPWS)
        {
            return new NotSupportedException("Algorytm nr " + nrAlgorytmu + " (składnik " + pKPWS.kodSkPl + ") nie jest dostępny.");
        }
    }
}
