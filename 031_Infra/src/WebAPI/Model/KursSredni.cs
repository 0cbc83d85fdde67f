/*
 * Plain data holder for a currency symbol, a date and a rate.
 */
using System;

namespace Infra.WebAPI.Model
{
    public class KursSredni
    {
        public DateTime Data { get; set; }
        public string Symbol { get; set; }
        public decimal Kurs { get; set; }

    }
}
