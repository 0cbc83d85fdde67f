using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Ułamek zwykły - licznik i mianownik
    /// </summary>
    public struct UlamekZwykly
    {
        /// <summary>
        /// Licznik ułamka zwykłego
        /// </summary>
        public int Licznik;

        /// <summary>
        /// Mianownik ułamka zwykłego
        /// </summary>
        public int Mianownik;

        /// <summary>
        /// Ustawia ułamek na 1/1
        /// </summary>
        /// <returns>Ułamek 1/1</returns>
        public UlamekZwykly Default()
        {
            // This changes the struct itself and also returns a copy of it. Calling it on a copy
            // leaves the original unchanged.
            this.Licznik = this.Mianownik = 1;
            return this;
        }
        /// <summary>
        /// Liczba dziesętna uzyskana z potraktowania UlamekZwykly jako "ilorazu"
        /// </summary>
        public decimal DecimalValue{get{
            // A zero denominator gives 0 rather than throwing, so a default fraction of 0/0 reads
            // as 0.
            if(Mianownik==0) return decimal.Zero;
            return decimal.Divide(Licznik,Mianownik);
        } 
            set {
                  // XKPMath.Fraction receives this by reference and sets the numerator and
                  // denominator.
                  XKPMath.Fraction(value,ref this);
            }
        }
    }
}
