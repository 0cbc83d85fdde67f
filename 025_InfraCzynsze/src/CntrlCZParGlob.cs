/*
 * Opens the global parameters dialog. PokazSlownik checks the INFRA permission, makes sure the
 * default parameters exist, and then shows FrmCZParGlob modally with this controller, whose
 * GetData reloads the table from the database.
 */
using System;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.Czynsze
{
    [InfraExecutable("CZM", "Czynsze")]
    [DbVersion(2,93)]
    public class CntrlCZParGlob
    {
        private Uprawnienia upr;

        public CntrlCZParGlob(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public static CntrlCZParGlob DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZParGlob(pUpr);
        }

        [InfraExecutable("Infra", "Czynsze: Parametry")]
        [InfraPerm("INFRA", "INFRA", "INFRA")]
        public void PokazSlownik()
        {
            if (upr.CzyUprawniony("INFRA", "INFRA", "INFRA"))
            {
                // Writing the defaults first means both parameters exist before the form loads its
                // data.
                WpiszWartosciDomyslne();
                FrmCZParGlob form = new FrmCZParGlob(upr,this);
                form.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public DSCZParGlob GetData(DSCZParGlob ds)
        {
            // Clearing first makes the reload replace the earlier rows instead of adding to them.
            ds.CZParGlob.Clear();
            CZParGlob.LoadAll(ds);
            return ds;
        }

        public void WpiszWartosciDomyslne()
        {
            CZParGlob x = new CZParGlob();
            x.dataCzas = DateTime.Now;
            x.lpPrezentacji = 30;
            x.naParam = "Czy współczynnik stawki bazowej = standard lokalu";
            x.oper = "INSTAL";
            x.syParam = "CZYWSPSTBAZOWEJTOSTANDARD";
            x.wartoscParam = "1";
            if (!CZParGlob.CzyIstnieje(x.syParam))
            {
                x.Dopisz();
            }
            // The same object is reused, so the second parameter keeps lpPrezentacji 30 from the
            // first. Each parameter is inserted only when its key is absent, and Dopisz stores the
            // login and server time rather than INSTAL and DateTime.Now.
            x.syParam = "ZAOKRSTBAZOWEJPOWSPKOR";
            x.naParam = "zaokrąglać stawkę bazową po wsp. korekty";
            x.wartoscParam = "0";
            if (!CZParGlob.CzyIstnieje(x.syParam))
            {
                x.Dopisz();
            }
        }

        private void Dopisz(CZParGlob x)
        {
            if (!CZParGlob.CzyIstnieje(x.syParam))
            {
                x.Dopisz();
            }
        }

    }
}
