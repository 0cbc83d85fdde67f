using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;

namespace Faktura
{
  [InfraExecutable("FAKT", "FAKTURA")]
  [DbVersion(3, 56)]
  internal class CntrlFAOper_Rejestr
  {
    private Uprawnienia upr;

    /// <summary>
    /// Konstruktor kontrolki do wywoływania z formy startowej.
    /// </summary>
    /// <param name="pUpr">Uprawnienia.</param>
    public CntrlFAOper_Rejestr(Uprawnienia pUpr)
    {
      upr = pUpr;
    }
    /// <summary>
    /// Funkcja statyczna do wywoływania z klas biznesowych (bez formy startowej), np. z kontrolek.
    /// </summary>
    /// <param name="pUpr">Uprawnienia.</param>
    /// <returns>Uchwyt do kontrolki.</returns>
    public static CntrlFAOper_Rejestr DajUchwyt(Uprawnienia pUpr)
    {
      return new CntrlFAOper_Rejestr(pUpr);
    }


    [InfraExecutable("Infra", "FAKTURA: Przydział operatorów do rejestrów faktur")]
    [InfraPerm("INFRA", "INFRA", "INFRA")]
    public void PokazSlownik()
    {
      if (upr.CzyUprawniony("INFRA", "INFRA", "INFRA"))
      {
        // Assignment is available only when the global parameter equals exactly "T"; any other
        // value blocks the window.
        if (FAParGlob.DajObiekt("CZYOPERDOREJESTRU").wartoscParam != "T")
        {
          MessageBox.Show("Wg parametrów nie występuje przydział operatorów do rejestrów sprzedaży", "Informacja",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        FrmFAOper_Rejestr frm = new FrmFAOper_Rejestr(upr, this);
        frm.ShowDialog(null);
      }
      else
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
    }

    #region metody wyciągania danych

    /// <summary>
    /// Funkcja zwraca wszystkie przydziały operatorów do rejestrów.
    /// </summary>
    /// <param name="ds">Poprzednie dane wyjściowe.</param>
    /// <returns>Dane wyjściowe (obiekt dataset zawierający wszystkie obiekty klasy FAOper_Rejestr).</returns>
    public DSFAParGlob GetData(DSFAParGlob ds)
    {
      ds.FAOper_Rejestr.Clear();
      FAOper_Rejestr.DajWszystko(ds);
      return ds;
    }
    #endregion metody wyciągania danych

    #region metody dopisujące

    private void Dopisz(FAOper_Rejestr x)
    {
      // Adds only when this login and register pair is not stored yet, so repeated calls create no
      // duplicates.
      if (!FAOper_Rejestr.CzyIstnieje(x.operLogin, x.rejestrFaktur))
      {
        x.Dopisz();
      }
    }

    // ReSharper disable once UnusedMember.Global
    public bool CzyOperMaPrawoDoRejestru(string pRejestr)
    {
      // When the global parameter is not "T", every operator may use every register.
      if (FAParGlob.DajObiekt("CZYOPERDOREJESTRU").wartoscParam != "T")
      {
        return true;
      }
      // Login and register are upper-cased before the lookup, so their case in the caller does not
      // matter.
      return FAOper_Rejestr.CzyIstnieje(upr.Login.ToUpper(), pRejestr.ToUpper());
    }

    #endregion metody dopisujące
  }
}
