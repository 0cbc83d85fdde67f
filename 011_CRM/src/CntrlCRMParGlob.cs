/*
 * Controller for the CRM global-parameter dictionary. PokazSlownik opens FrmCRMParGlob, passing it
 * this controller, but only for users holding the INFRA, INFRA, INFRA permission.
 */
using Infra.Bezpieczenstwo;
using Infra.Bledy;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
   [DbVersion(2, 78)]
   [InfraExecutable("Infra", "CRM")]
   public class CntrlCRMParGlob
   {
      Uprawnienia upr;

      public CntrlCRMParGlob(Uprawnienia pUpr)
      {
         upr = pUpr;
      }

      public static CntrlCRMParGlob DajUchwyt(Uprawnienia pUpr)
      {
         return new CntrlCRMParGlob(pUpr);
      }

      [InfraExecutable("Infra", "CRM: Parametry")]
      [InfraPerm("INFRA", "INFRA", "INFRA")]
      public void PokazSlownik()
      {
         if (upr.CzyUprawniony("INFRA", "INFRA", "INFRA"))
         {
            FrmCRMParGlob o = new FrmCRMParGlob(upr, this);
            o.ShowDialog();
         }
         else
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
      }

      public DSCRMParGlob GetData(DSCRMParGlob ds)
      {
         // Clears the CRMParGlob table first, so rows from an earlier load are removed before
         // CRMParGlob.DajWszystko refills it.
         ds.CRMParGlob.Clear();
         CRMParGlob.DajWszystko(ds);
         return ds;
      }
   }
}
