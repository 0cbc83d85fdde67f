/*
 * Result object for a check. It starts as valid, and error and shortening comments are collected
 * into separate lists.
 */
using Infra.Typy;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class WalidacjaAbsencji
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add without a null check unless
        /// a list is replaced. CzySkroconoAbsencje defaults to false.
        /// </summary>
        public WalidacjaAbsencji()
        {
            this.CzyAbsencjaPoprawna = true;
            this.KomentarzeBlad = new List<String>();
            this.KomentarzeSkrot = new List<String>();
        }

        public Boolean CzyAbsencjaPoprawna { get; set; }
        public Boolean CzySkroconoAbsencje { get; set; }
        public PrzedzialCzasu OkresAbsencji { get; set; }
        public List<string> KomentarzeBlad { get; set; }
        public List<string> KomentarzeSkrot { get; set; }
    }
}
