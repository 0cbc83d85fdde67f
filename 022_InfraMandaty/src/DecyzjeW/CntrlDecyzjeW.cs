using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Kontroler decyzji
    /// </summary>
    [InfraExecutable("MDT", @"Słownik decyzji - ważenie")]
    public class CntrlDecyzjeW
    {
        private Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Statyczna funkcja dostępu do obiektu klasy
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <returns>Obiekt typu CntrlDecyzjeW</returns>
        public static CntrlDecyzjeW DajUchwyt(Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlDecyzjeW(upr);
        }    

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        public CntrlDecyzjeW(Bezpieczenstwo.Uprawnienia upr)
		{
            this.upr = upr;
		}

        [InfraExecutable("MDT", @"Odsetki decyzji Ważenie")]
        [InfraPerm("MDT", "SLOW", "DECYZJEW")]
        public void PokazOdsetki()
        {
            // The runtime check uses the DECYZJEW permission. Without it, the user gets the
            // missing-permission dialog and no window opens.
            if (!upr.CzyUprawniony("MDT", "SLOW", "DECYZJEW"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The form is disposed when its modal dialog closes.
            using (FrmOdsetkiDecyzjiW f = new FrmOdsetkiDecyzjiW(this, upr))
            {
                f.ShowDialog();
            }
        }
			
		/// <summary>
		/// Statyczna procedura wywołania uchwytu głównego kafelka kontrolera.
		/// </summary>
        [InfraExecutable("MDT", @"Słownik decyzji - ważenie")]
        [InfraPerm("MDT", "SLOW", "DECYZJEW")]
        public void PokazSlownik()
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "DECYZJEW"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmDecyzjeW f = new FrmDecyzjeW(this, upr))
			{
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Publiczna funkcja wywołania okna Wyszukania rekordu.
		/// Przypisanie wybranego rekordu do zmiennej wartosc.
		/// </summary>
		/// <returns>Obiekt typu DebtDecisionRecord</returns>
		public DebtDecisionRecord Szukaj(DebtDecisionRecord ent, System.Windows.Forms.IWin32Window parent)
		{
			DebtDecisionRecord w = null;
            using (FrmDecyzjeW f = new FrmDecyzjeW(this, upr))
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
