namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    /// <summary>
    /// Wydruk rozdzielnika kosztów listy płac KP-FK-0034: ten sam formularz co RptKPFK0007 (jego raporty to
    /// KP-FK-0034 i zbiorczy miesięczny KP-FK-0056).
    /// </summary>
    public class RptKPFK0034 : RptKPFK0007
    {
        public RptKPFK0034(Infra.Bezpieczenstwo.Uprawnienia up) : base(up)
        {
        }
    }
}
