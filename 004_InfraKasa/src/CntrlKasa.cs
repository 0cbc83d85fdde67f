/*
 * Opens the "KA" module for a given accounting period. It first looks up the previous period, then
 * registers the module record and a module-period record stamped with the user's login. If a
 * previous period exists, it copies the KASARodzajeDok table from that period into the new one
 * through a copying form. Errors from the previous-period lookup and the module insert are
 * ignored. An error while registering the period is shown to the user and stops the method before
 * any copying or confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.Kasa
{
    [Formy.InfraExecutable("KA", "Klasa startowa")]
    public class CntrlKasa
    {
        Uprawnienia upr;

        public CntrlKasa(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlKasa DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKasa(upr);
        }

        public void OtworzOkres(int okres, IWin32Window oknoRodzica)
        {
            // Stays -1 if the lookup throws, which later skips copying.
            int? poprzOkres = -1;

            try
            {
                poprzOkres = Infra.GarmeTor.XOkresy.DajPoprzedniOkresO(okres);
            }
            catch { }

            // The year and month come from the company period's start date, not from the okres
            // argument.
            Infra.GarmeTor.XOkresyModuly oker = new Infra.GarmeTor.XOkresyModuly("KA", okres, Infra.GarmeTor.CntrlXOkresy.okresFirmy.dataOd.Year,
                                                                                Infra.GarmeTor.CntrlXOkresy.okresFirmy.dataOd.Month, "O", upr.Login, DateTime.Now,
                                                                                DateTime.Now, "", DateTime.MinValue, "", DateTime.MinValue, upr.Login, DateTime.Now);

            Infra.GarmeTor.XModuly mod = new Infra.GarmeTor.XModuly("KA", 55, 55, "Kasa", 1, 0, '\0', DateTime.Today);

            try
            {
                // Any exception here is ignored, so a module record that cannot be added does not
                // block opening the period.
                mod.Dopisz();
            }
            catch { }

            // Registering the period is also attempted even if it already exists; an exception
            // stops the opening and is reported to the user.
            try
            {
                oker.DopiszOtworz(upr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(oknoRodzica, ex.Message, "Otwarcie okresu obrachunkowego KASA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A null or negative previous period skips table copying, while the confirmation below
            // is still shown.
            if (poprzOkres >= 0)
            {
                using(Infra.NFK.OkresyObrachunkowe.FrmNFKOkresyModulyKopiowanieTabel frm = new Infra.NFK.OkresyObrachunkowe.FrmNFKOkresyModulyKopiowanieTabel())
                {
                    frm.Text = "Otwarcie okresu obrachunkowego KASA - kopiowanie tabel";

                    List<OkresyObrachunkowe.KASATabelaDoKopiowania> kopTab = new List<OkresyObrachunkowe.KASATabelaDoKopiowania>();
                    kopTab.Add(new OkresyObrachunkowe.KASATabelaDoKopiowania("KASARodzajeDok", upr));

                    // Only the one table is copied, and the two empty arrays fill the remaining
                    // table-list parameters.
                    frm.KopiujTabele(kopTab.ToArray(), new OkresyObrachunkowe.KASATabelaDoKopiowania[0], new OkresyObrachunkowe.KASATabelaDoKopiowania[0], okres, (int)poprzOkres, oknoRodzica);
                }
            }

            // Shown once the period has been registered.
            Infra.Standardy.OknaDialogowe.AsteriskSzablon("Moduł otwarty w okresie");
        }
    }
}
