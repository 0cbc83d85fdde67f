using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki.KPTPowEKPLp.Logika
{
    /// <summary>
    /// Domyślne powiązania karty pracy z listą płac (tablica KPTPowEKPLp): składniki płacowe każdego
    /// rodzaju godzin pracy.
    /// </summary>
    public interface ICntrlKPTPowEKPLp
    {
        /// <summary>Powiązanie rodzaju godzin (nowe, puste, gdy jeszcze nie zapisane).</summary>
        Dziedzinowa.KPTPowEKPLp DajKPTPowEKPLp(RodzajGodzinPracyEnum rodzajGodzin);
    }
}
