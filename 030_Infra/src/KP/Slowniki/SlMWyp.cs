/*
 * Lists payment places in the generic dictionary grid bound to the controller's KPSlMWyp table,
 * with an optional period filter. WywolanieInfraMenu opens the list for browsing, and Szukaj opens
 * it through Wybierz to pick an item. Both call UstalOkres first, so a filter from an earlier call
 * is always replaced. Adding and changing use one SlMWypDopisz window, created on first use and
 * then reused. Deleting asks for confirmation and warns when the controller reports failure.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Wykaz miejsc wypłaty (CtrlKPSlMWyp): w okresie obrachunkowym innym niż 0 tylko pozycje ważne w tym okresie.
    /// </summary>
    public class SlMWyp : OknoSlownikaKP<KPSlMWyp>, IObslugaWOkresieWywolaniaInfraMenu
    {
        private readonly CtrlKPSlMWyp refCtrl;
        /// <summary>
        /// Created lazily by Dopisz or Zmien and kept for the life of this window.
        /// </summary>
        private SlMWypDopisz oknoDopisz;

        /// <summary>
        /// Private, so instances come from InitSlMWyp, which also sets the title.
        /// </summary>
        private SlMWyp(CtrlKPSlMWyp ctrl)
            : base("gridMWyp", ctrl.KPSlMWypDataSet.KPSlMWyp, "NrMWyp", "NrMWyp", "Numer", "NazwaSkr", "Nazwa", "Lokalizacja", "Lokalizacja", "OdDnia", "Od dnia", "DoDnia", "Do dnia")
        {
            refCtrl = ctrl;
        }

        public static SlMWyp InitSlMWyp(CtrlKPSlMWyp ctrl)
        {
            return new SlMWyp(ctrl) { Text = "Miejsca wypłaty" };
        }

        protected override Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get { return refCtrl.UprawnieniaOperatora; } }

        /// <summary>Okres 0: wszystkie pozycje; inny: pozycje ważne w okresie.</summary>
        private void UstalOkres(int okresobrach)
        {
            if (okresobrach == 0)
            {
                // An empty filter shows every row of the table.
                bindingSource.Filter = "";
                return;
            }
            XOkresy xokres = XOkresy.DajXOkres(okresobrach);
            // Overlap test: a place is shown when it starts on or before the period end and ends
            // on or after the period start, and missing dates count as open. Example: for the
            // period 2021-03-01..2021-03-31, a place starting 2021-04-01 fails the first condition
            // and is hidden.
            bindingSource.Filter = "(ISNULL(OdDnia,CONVERT('0001-01-01',System.DateTime))<='" + XKPCustomFormat.ShortDate4Expression(xokres.dataDo)
                + "') AND (ISNULL(DoDnia,CONVERT('9999-12-31',System.DateTime))>='" + XKPCustomFormat.ShortDate4Expression(xokres.dataOd) + "')";
        }

        public void WywolanieInfraMenu(int okresobrach, IWin32Window oknoRodzica)
        {
            UstalOkres(okresobrach);
            ShowDialog(oknoRodzica);
        }

        internal KPSlMWyp Szukaj(int okresobrach, IWin32Window oknoRodzica)
        {
            UstalOkres(okresobrach);
            return Wybierz(oknoRodzica);
        }

        protected override KPSlMWyp ZWiersza(DataRow r) { return KPSlMWyp.DataRow2KPSlMWyp(r); }

        protected override void Stan(KPSlMWyp x, out DateTime dataCzas, out string oper) { dataCzas = x.dataCzas; oper = x.oper; }

        protected override string Klucz(KPSlMWyp x, out string kolumna) { kolumna = "NrMWyp"; return x.nrMWyp; }

        protected override KPSlMWyp Dopisz()
        {
            KPSlMWyp x = new KPSlMWyp();
            // Both dates of a new place start as DataZerowa before the edit window opens.
            x.odDnia = x.doDnia = XKPConst.DataZerowa;
            if (oknoDopisz == null)
                oknoDopisz = new SlMWypDopisz(refCtrl);
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Dopisz, this);
        }

        protected override KPSlMWyp Zmien(KPSlMWyp x)
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlMWypDopisz(refCtrl);
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
        }

        protected override void Usun(KPSlMWyp x)
        {
            if (OknaDialogowe.QuestionSzablon("Czy usunąć miejsce wypłaty: \n" + x.nrMWyp + "  " + x.nazwaSkr + " ?") != DialogResult.Yes)
                return;
            // A false result from UsuniecieZapisu produces the XKP019 warning, and nothing else
            // changes here.
            if (!refCtrl.UsuniecieZapisu(x, this))
                OknaDialogowe.WarningSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP019("miejsca wypłaty"));
        }
    }
}
