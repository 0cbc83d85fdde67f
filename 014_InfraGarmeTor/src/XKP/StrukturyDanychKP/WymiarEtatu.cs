using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Wymiar etatu - tworzony ze słownikowego ciągu znaków w formacie LLL/MMM.
    /// Użyty ułamek zwykły z racji dokładnych pomiarów czasowych.
    /// </summary>
    public struct WymiarEtatu
    {
        /// <summary>
        /// Ułamek zwykły reprezentujący etat
        /// </summary>
        UlamekZwykly Fraction;

        /// <summary>
        /// Uzyskuje właściwość zera dla pracownika - bez ułamków dziesiętnych
        /// </summary>
        static public WymiarEtatu Zero{get{
            // The value is built through DecimalEtat, so the numerator and denominator are
            // whatever XKPMath.Fraction produces for zero.
            WymiarEtatu iluzw = new WymiarEtatu();
            iluzw.DecimalEtat = decimal.Zero;
            return iluzw;
            }}

        /// <summary>
        /// Tworzy typ etat
        /// </summary>
        /// <param name="etat00L00M">String reprezentujący etat w formacie LLL/MMM</param>
        public WymiarEtatu(string etat00L00M)
        {
            // The struct must be fully assigned before FromString00L00M can be called on this.
            Fraction = new UlamekZwykly();
            FromString00L00M(etat00L00M);
        }// WymiarEtatu_ 

        /// <summary>
        /// Statyczna funkcja zwracająca poprzez obiekt wskazany znak etatu jako wywołanie NIE KONSTRUKTORA
        /// </summary>
        /// <param name="etat00L00M">Znak etatu LLL/MMM</param>
        /// <returns>Obiekt wymiaru etatu</returns>
        static public WymiarEtatu DajWymiar(string etat00L00M)
        {
            return new WymiarEtatu(etat00L00M);
        }

        /// <summary>
        /// Liczba etatów liczona jako licznik
        /// </summary>
        public int Licznik
        {
            get
            {
                return Fraction.Licznik;
            }
            set
            {
                Fraction.Licznik = value;
            }
        }

        /// <summary>
        /// Liczba etatów liczona jako mianownik
        /// </summary>
        public int Mianownik
        {
            get
            {
                return Fraction.Mianownik;
            }
            set
            {
                Fraction.Mianownik = value;
            }
        }
        /// <summary>
        /// Ustawia domyślny wymiar etatu 1/1 drogą Fraction.Default
        /// </summary>
        /// <returns>Wymiar etatu po ustawieniu</returns>
        public WymiarEtatu SetDefaultEtat()
        {
            // Fraction is a field, so Default changes it in place, and the method returns a copy
            // with 1/1.
            Fraction.Default();
            return this;
        }

        /// <summary>
        /// Zakłada etat jako LLL/MMM i zwraca go jako etat uzyskany ze stringu. Jeżeli format jest inny,
        /// licznik i mianownik są odczytywane z odpowiednich pozycji tekstu uzupełnionego zerami.
        /// </summary>
        /// <param name="etattxt">Etat w formacie LLL/MMM</param>
        /// <returns>Wymiar etatu</returns>
        public WymiarEtatu FromString00L00M(string etattxt)
        {
            try
            {
                // Example: 001/002 gives 1/2. A zero in either part gives 0/1.
                if (etattxt.Length == 7 && etattxt[3] == '/')
                {
                    // int.Parse accepts sign characters and spaces in the three-character part. A
                    // non-numeric part throws and control falls through to the padded parse below.
                    int licznik = int.Parse(etattxt.Substring(0, 3));
                    int mianownik = int.Parse(etattxt.Substring(4, 3));
                    if (licznik == 0 || mianownik == 0)
                    {
                        this.Licznik = 0;
                        this.Mianownik = 1;
                    }
                    else
                    {
                        this.Licznik = licznik;
                        this.Mianownik = mianownik;
                    }
                    return this;
                }
            }
            // Za mało danych lub da danych - nie będzie tak łatwo.
            catch { }; 
        // Domyślne wypełnienie
            if (!int.TryParse(etattxt.PadRight(3, '0').Substring(0, 3), out Fraction.Licznik))
            {
                Licznik = 0;
            }
            // Example: 1 is padded to 1000000, which gives 100/000, so the denominator is 0. A
            // zero denominator later reads as 0 in DecimalEtat.
            if (!int.TryParse(etattxt.PadRight(7, '0').Substring(4, 3), out Fraction.Mianownik))
            {
                Mianownik = 1;
            }
            return this;
        }//WymiarEtatuFromString_

        /// <summary>
        /// Uzyskuje wartość porcjowanego symbolu etatu
        /// </summary>
        /// <returns>Etat w formacie LLL/MMM</returns>
        public override string ToString()
        {
            // Format 000 pads to three digits, for example 1/2 becomes 001/002. Values above 999
            // make longer text that does not parse back as LLL/MMM.
            return this.Licznik.ToString("000")+"/"+this.Mianownik.ToString("000") ;
        }//   _ToString()

        /// <summary>
        /// Właściwość wymiaru etatu wyrażona w ułamkach dziesiętnych
        /// </summary>
        public decimal DecimalEtat { get { return Fraction.DecimalValue; } 
            // The value is passed on to UlamekZwykly.DecimalValue, which sets the fraction through
            // XKPMath.Fraction.
            set { Fraction.DecimalValue=value;} 
        }

    }// WymiarEtatu_
}
