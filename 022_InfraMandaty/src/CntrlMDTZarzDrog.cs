using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Bazy;

namespace Infra.Mandaty
{
	/// <summary>
	/// Klasa zawierająca kontroler dla tabeli Zarządcy dróg.
	/// </summary>
	[InfraExecutable("MDT", "Zarządcy dróg")]
	public class CntrlMDTZarzDrog
	{
		/// <summary>
		/// Rights of the user this controller was created for. Every window it opens gets them.
		/// </summary>
		Uprawnienia upr;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="upr">Prawa dostępu użytkownika</param>
		public CntrlMDTZarzDrog(Uprawnienia upr)
		{
			this.upr=upr;
		}

		/// <summary>
		/// Statyczna metoda uzyskiwania uchwytu do kontrolera.
		/// </summary>
		/// <param name="upr">Prawa dostępu</param>
		/// <returns>Uchwyt kontrolera</returns>
		public static CntrlMDTZarzDrog DajUchwyt(Uprawnienia upr){return new CntrlMDTZarzDrog(upr);}
		
		/// <summary>
		/// Metoda pokazująca okno zarządcy dróg.
		/// </summary>
	    [InfraExecutable("MDT", "Zarządcy dróg")]
	    [InfraPerm("MDT", "SLOW", "ZARZDROG")]
		public void PokazSlownik()
		{
            PokazSlownik(null);
		}

        /// <summary>
		/// Metoda pokazująca okno zarządcy dróg.
		/// </summary>
		public void PokazSlownik(IWin32Window parent)
		{
			// The browse window opens only with the MDT/SLOW/ZARZDROG permission; otherwise the
			// standard no-permission dialog is shown.
			if (upr.CzyUprawniony("MDT", "SLOW", "ZARZDROG"))
			{
				using (FrmMDTZarzDrog tFrmMDTZarzDrog=new FrmMDTZarzDrog(this,upr,null))
				{
					tFrmMDTZarzDrog.ShowDialog(parent);
				}
			}
			else
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

        /// <summary>
        /// Metoda pokazuje okno szukaj
        /// </summary>
        /// <param name="owner"></param>
        /// <returns>MDTZarzDrog</returns>
        public MDTZarzDrog Szukaj(IWin32Window owner, MDTZarzDrog ent = null)
        {
            // ent is passed to the form as its starting entry. No permission check is made here.
            using (FrmMDTZarzDrog frm = new FrmMDTZarzDrog(this,upr, ent))
            {
                // PokazOK is called before ShowDialog so the window opens in picking mode. The
                // entry read back after closing is returned.
                frm.PokazOK();
                frm.ShowDialog(owner);
                return frm.DaneWprowadzoneMDTZarzDrog;
            }
        }
    }
}
