using System;

namespace Infra.Internet
{
    /// <summary>
    /// Średni kurs waluty ogłoszony w Internecie (tabela kursów średnich): kurs złotego za jednostkę
    /// waluty i dzień, z którego pochodzi notowanie (może być wcześniejszy niż dzień, o który pytano).
    /// </summary>
    public class SredniKursWaluty
    {
        /// <summary>Dzień notowania (data ogłoszenia tabeli).</summary>
        public DateTime Data { get; private set; }

        /// <summary>Kurs średni w złotych za jednostkę waluty.</summary>
        public decimal Kurs { get; private set; }

        public SredniKursWaluty(DateTime data, decimal kurs)
        {
            Data = data;
            Kurs = kurs;
        }
    }
}
