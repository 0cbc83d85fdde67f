/*
 * Loads the global invoicing parameters into a dataset and opens their editing form once the user
 * holds the INFRA permission. DajUchwyt builds the controller around the caller's permission
 * object. PokazSlownik checks that object and passes the controller itself to the form.
 */
namespace Faktura
{
    using Infra;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using System.Windows.Forms;

    [DbVersion(3, 0x38), InfraExecutable("FAKT", "FAKTURA")]
    internal class CntrlFAParGlob
    {
        private Uprawnienia upr;

        public CntrlFAParGlob(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        private void Dopisz(FAParGlob x)
        {
            // Adds the parameter only when none with the same syParam exists, so repeated calls
            // leave a single record.
            if (!FAParGlob.CzyIstnieje(x.syParam))
            {
                x.Dopisz();
            }
        }

        public DSFAParGlob GetData(DSFAParGlob ds)
        {
            // Emptying the table first keeps rows from an earlier load from piling up alongside
            // the refreshed ones.
            ds.FAParGlob.Clear();
            FAParGlob.DajWszystko(ds);
            return ds;
        }

        public static CntrlFAParGlob DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlFAParGlob(pUpr);
        }

        [InfraExecutable("Infra", "FAKTURA: Parametry"), InfraPerm("INFRA", "INFRA", "INFRA")]
        public void PokazSlownik()
        {
            if (!this.upr.CzyUprawniony("INFRA", "INFRA", "INFRA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            else
            {
                new FrmFAParGlob(this.upr, this).ShowDialog();
            }
        }
    }
}
