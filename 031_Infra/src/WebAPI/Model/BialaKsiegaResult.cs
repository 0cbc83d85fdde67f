/*
 * Reply of the account check. A new instance reports "not found" in both enums until the service
 * fills it.
 */
using System;

namespace Infra.WebAPI.Model
{
    public class BialaKsiegaResult
    {
        public DateTime Data { get; set; }
        public TypRezultatu Rezultat { get; set; } = TypRezultatu.Nieodnaleziony;
        public TypRodzajuKonta RodzajKonta { get; set; } = TypRodzajuKonta.Nieodnalezione;
        public string Maska { get; set; } = "";
        public string NIP { get; set; } = "";
        public string konto { get; set; } = "";

        /// <summary>
        /// The values are explicit because Json.NET writes enums as numbers by default, so both
        /// sides must agree on them.
        /// </summary>
        public enum TypRezultatu
        {
            Czynny = 0,
            Zwolniony = 1,
            Nieodnaleziony = 2
        }
        public enum TypRodzajuKonta
        {
            Zwykłe = 0,
            Wirtualne = 1,
            Nieodnalezione = 2
        }
    }
}
