/*
 * Flat record of one account action on an employee, with a readable description derived from the
 * action enum.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;


namespace Infra.KP.Kooperacja.EInfra.Model
{
    public class RaportZarzadzaniaKontami
    {
        public int NrEwid { get; set; }
        
        public string Nazwisko { get; set; }
        
        public string Imiona { get; set; }
        
        public string HasloStartowe { get; set; }
        
        public EUslugiRaportAkcjaEnum Akcja { get; set; }
        
        public DateTime DataAkcji { get; set; }
        
        public string URL { get; set; }
        
        /// <summary>
        /// Computed on every read from Akcja, so it always follows the current action and has no
        /// setter.
        /// </summary>
        public string AkcjaOpis
        {
            get { return KPEnumRozszerzenia.DajOpis(Akcja); }
        }
    }
}
