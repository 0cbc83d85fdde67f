/*
 * Serves as the controller for the AMSDSP dictionary. Every form it opens gets this controller and
 * the same Uprawnienia. PokazSlownik shows FrmAMSDSP modally or modelessly after checking the
 * NAM/SLOW/DSP permission. Szukaj returns the row picked in FrmAMSDSP. Dopisz and Modyfikuj return
 * the object confirmed in the FrmAMSDSPDM edit dialog. GetData loads rows for the year held in
 * CntrlWyborRoku.Rok.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Zentenor.WyborRoku;
using C1.Win.C1FlexGrid;

namespace Infra.Zentenor
{
	/// <summary>
	/// Kontroler do obslugi tabeli
	/// </summary>
	[InfraExecutable("NAM", "Dalsze szczeble podziału")]
	public class CntrlAMSDSP
	{
		private Uprawnienia upr;
		public CntrlAMSDSP(Uprawnienia upr)
		{
			this.upr = upr;
		}

		public static CntrlAMSDSP DajUchwyt(Uprawnienia upr)
		{
			return new CntrlAMSDSP(upr);
		}

		[InfraExecutable("NAM", "Dalsze szczeble podziału")]
		#region Uprawnienia
    	[InfraPerm("NAM","SLOW","DSP")]
		#endregion
		/// <summary>
		/// Slownik AMSDSP.
		/// </summary>
		public void PokazSlownik()
		{	
			// The parameterless entry shows the dictionary modally with no owner window and no
			// preselected object.
			PokazSlownik(true, null, null)	;
		}


    public void PokazSlownik(bool modal,IWin32Window oknoRodzica, AMSDSP obiekt = null)
    {
      // Without the permission the user gets a notice and no form is created.
      if (!upr.CzyUprawniony("NAM","SLOW","DSP"))
      {
      OknaDialogowe.BrakUprawnieniaDoFunkcji();
      return;
      }
      
		if (modal)
		{
			// The modal form is disposed by using once ShowDialog returns.
			using (FrmAMSDSP Slownik = new FrmAMSDSP(this, upr, obiekt))
			{
				Slownik.ShowDialog(oknoRodzica);
			}
		}
		else
		{
			// The modeless form is not disposed here because it stays open after Show returns.
			FrmAMSDSP Slownik = new FrmAMSDSP(this, upr, obiekt);
			Slownik.Show(oknoRodzica);
		}
    }
    
		public AMSDSP Szukaj(Form owner,AMSDSP obiekt = null)
		{
			using (FrmAMSDSP szukaj = new FrmAMSDSP(this, upr, obiekt))
			{
				// Szukaj is called before ShowDialog so the form opens in selection mode; only an
				// OK result yields DaneWprowadzoneWybranyObiekt.
				szukaj.Szukaj();
        
				if(szukaj.ShowDialog(owner) == DialogResult.OK)
					return szukaj.DaneWprowadzoneWybranyObiekt;
				else
					return null;
			}
		}
		
		/// <summary>
		/// Metoda publiczna umożliwiająca pobranie danych z tabeli AMSDSP.
		/// </summary>
    public void GetData(DataSet ds)
    {
      // Year-filtered load, so the result depends on CntrlWyborRoku.Rok at call time.
      AMSDSP.DajWszystko(CntrlWyborRoku.Rok, ds);
    }



		/// <summary>
		/// Metoda usuwa wskazany obiekt.
		/// </summary>
		/// <param name="obiekt">Usuwany obiekt</param>
		/// <returns>Zwraca false w przypadku niepowodzenia</returns>
		  public bool Usun(AMSDSP obiekt)
    {
		// Stamps the object with the current login and time before AMSDSP.Usun writes it.
		obiekt.oper = upr.Login;
		obiekt.dataCzas = DateTime.Now;		
		return obiekt.Usun();
    }

    /// <summary>
    /// Metoda dopisz do tabeli AMSDSP.
    /// </summary>
    public AMSDSP Dopisz(Form owner)
    {
      // Passing null opens the edit dialog for a new record; Modyfikuj passes the existing object
      // instead.
      using (FrmAMSDSPDM FrmZmiana = new FrmAMSDSPDM(upr, this, null))
      {
        if (FrmZmiana.ShowDialog(owner) == DialogResult.OK)
          return FrmZmiana.DaneWprowadzoneObiekt;
        else
          return null;
      }
    }

    /// <summary>
    /// Metoda modyfikuje rekord tabeli AMSDSP.
    /// </summary>
    public AMSDSP Modyfikuj(Form owner,AMSDSP modyfikowany)
    {
      using (FrmAMSDSPDM FrmZmiana = new FrmAMSDSPDM(upr, this, modyfikowany))
      {
        if (FrmZmiana.ShowDialog(owner) == DialogResult.OK)
          return FrmZmiana.DaneWprowadzoneObiekt;
        else
          return null;
      }
    }

  }
}
