/*
 * Carries the settings for a payroll list printout as plain read-write properties with no logic of
 * its own. Nullable properties and the array of selected lists stay null until assigned, so
 * readers must treat null as unset. Booleans default to false and enums to their zero value until
 * set.
 */
using System;
using Infra.KP.Dziedzinowa;
using Infra.Typy;
using Infra.KP.ListaPlac.Rejestr;

namespace Infra.KP.ListaPlac.Wydruki
{
    public class WydrukListyPlacWarunki
    {
        public KPWyplatyRejestr ListaPlac { get; set; }
        public bool PodzialWgMiejscaWyplaty { get; set; } // czy kasowy/ror
        public DodatkoweKryteriumPodzialuEnum KryteriumDodatkowe { get; set; }
        public RodzajWydrukuEnum RodzajWydruku { get; set; }
        public int NrDefModelu { get; set; }
        public int NrSegmentuDoPodzialuModelu { get; set; } 
        public bool CzyDrukowacSumyKryteriumDodatkowego { get; set; }
        public bool CzySumaOgolemOdNowejStrony { get; set; }
        public bool CzyDrukowacKwotePrzyPokwitowaniu { get; set; }
        public bool WalutaWydrukuBilansowa { get; set; }
        public string WalutaWydrukuSymbol { get; set; }
        public DateTime? DataWyplaty { get; set; }
        public char RejestrLP { get; set; }
        public RokMiesiac? RokMiesiacObrachWyplaty { get; set; }
        public OkresSumowaniaJakoEnum? OkresSumowaniaJako { get; set; }
        public bool? TylkoPodsumowania { get; set; }
        public bool KazdyPasekOdNowejStrony { get; set; }
        public bool WydrukKopertowy { get; set; }
        public SposobWyplatyEnum? SposobWyplaty { get; set; }
        public ListaPlacId[] WybraneListyPlac { get; set; }
    }
}
