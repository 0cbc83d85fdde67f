using Infra.Bezpieczenstwo;

namespace Infra.DRALATIA.GeneratorPK
{
    /// <summary>
    /// Kontroler generatora DRALATIA; moduły tworzą go z uprawnieniami użytkownika przed wykonaniem
    /// funkcji (rozdzielnik kosztów Zentenora).
    /// </summary>
    public class CntrlGeneratorPK
    {
        private readonly Uprawnienia upr;

        public CntrlGeneratorPK(Uprawnienia upr)
        {
            this.upr = upr;
        }
    }
}
