using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.PlanKont
{
    /// <summary>
    /// Plan kont okresu firmy: wybór konta (XTPKOpis), który otwierają kontrolka konta
    /// i CntrlRefleksja.WczytajKonto w innych modułach. Status zawęża konta po StatusDopisaniaInt
    /// jak we właściwości Status kontrolki konta: pusty - konta planu (status &lt;= 0), liczba - ten
    /// status, albo warunek z operatorem ("&lt;=0", "&gt;=1", "&lt;&gt;-1").
    /// </summary>
    public class CntrlPlanKont
    {
        private readonly Uprawnienia upr;

        public CntrlPlanKont(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlPlanKont DajUchwyt(Uprawnienia upr)
        {
            return new CntrlPlanKont(upr);
        }

        /// <summary>Wybór konta spośród kont pasujących do wzorca konto (LIKE, np. "2%"); null - bez wyboru.</summary>
        public XTPKOpis SzukajXTPKOpis(string konto, string status, IWin32Window oknoRodzica)
        {
            using (FrmPlanKont frm = new FrmPlanKont(upr, this, CntrlXOkresy.okresFirmy.okresO, konto, status))
                return frm.Wybierz(oknoRodzica);
        }

        /// <summary>Wybór konta spośród wszystkich kont planu o danym statusie; null - bez wyboru.</summary>
        public XTPKOpis SzukajXTPKOpis(string status, IWin32Window oknoRodzica)
        {
            return SzukajXTPKOpis(null, status, oknoRodzica);
        }

        internal DataSet GetData(DataSet ds, int okresO, string konto, string status)
        {
            if (ds.Tables.Contains("XTPKOpis"))
                ds.Tables["XTPKOpis"].Clear();
            string warunek = WarunekStatusu(status);
            return konto == null
                ? XTPKOpis.DajWszystkoStatusDopisaniaMniejszyRownyZero(ds, okresO, warunek, -1)
                : XTPKOpis.DajWszystkoStatusDopisaniaMniejszyRownyZero(ds, okresO, konto, warunek, -1);
        }

        internal XTPKOpis DajObiekt(int okresO, string konto)
        {
            return XTPKOpis.DajObiekt(okresO, konto);
        }

        /// <summary>Warunek na StatusDopisaniaInt: sama liczba staje się równością, reszta zostaje.</summary>
        internal static string WarunekStatusu(string status)
        {
            int n;
            if (status == null)
                return "";
            return int.TryParse(status.Trim(), out n) ? "=" + n : status.Trim();
        }
    }
}
