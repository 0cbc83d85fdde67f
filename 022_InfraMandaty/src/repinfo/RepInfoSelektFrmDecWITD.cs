namespace Infra.Mandaty.repinfo
{
    /// <summary>
    /// Wybór w wydrukach decyzji WITD: którzy dłużnicy (kody, które przyjmuje KlauzulaDluznicy).
    /// </summary>
    public class RepInfoSelektFrmDecWITD
    {
        public static class Dluznicy
        {
            public const int Wszyscy = 0;
            public const int Krajowi = 1;
            public const int Zagraniczni = 2;
        }
    }
}
