/*
 * Data holder for one holiday as returned by the holiday service.
 */
using System;

namespace Infra.WebAPI.Model
{
    public class Swieto
    {
        public DateTime Data { get; set; }

        public string Nazwa { get; set; }

        public RodzajSwietaEnum RodzajSwieta { get; set; }

        /// <summary>
        /// Explicit values keep the numeric JSON form stable.
        /// </summary>
        public enum RodzajSwietaEnum
        {
           Ruchome = 0, Stale = 1
        } 
    }
}
