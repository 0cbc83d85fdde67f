using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty.Decyzje
{
    /// <summary>
    /// Kontroler decyzji (słownik decyzji FrmDecyzje i wybór decyzji z niego)
    /// </summary>
    [InfraExecutable("MDT", @"Słownik decyzji")]
    public class CntrlDecyzje
    {
        private Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Statyczna funkcja dostępu do obiektu klasy
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <returns>Obiekt typu CntrlDecyzje</returns>
        public static CntrlDecyzje DajUchwyt(Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlDecyzje(upr);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        public CntrlDecyzje(Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Słownik decyzji.
        /// </summary>
        [InfraExecutable("MDT", @"Słownik decyzji")]
        [InfraPerm("MDT", "SLOW", "DECYZJE")]
        public void PokazSlownik()
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "DECYZJE"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmDecyzje f = new FrmDecyzje(this, upr))
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Okno wyszukania decyzji; zwraca wybraną decyzję lub null.
        /// </summary>
        public MDTDecyzje Szukaj(MDTDecyzje ent, IWin32Window parent)
        {
            MDTDecyzje w = null;
            using (FrmDecyzje f = new FrmDecyzje(this, upr))
            {
                if (f.Szukaj(ent, parent) == DialogResult.OK)
                {
                    w = f.wartosc;
                }
            }
            return w;
        }
    }
}
