using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Kontroler budynków: miasto i ulica, w których okno FrmCZBudynkiDM dopisuje albo zmienia
    /// budynek. Napisany z wywołań tego okna.
    /// </summary>
    public class CntrlCZBudynki
    {
        public int kodMiasta;
        public int kodUlicy;

        private Uprawnienia upr;

        public CntrlCZBudynki(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        public static CntrlCZBudynki DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZBudynki(pUpr);
        }
    }
}
