/*
 * Shows one controller's term dictionary, limited to the term kind set in that controller, and
 * lets the operator add, edit and delete terms. The filter is set again each time the window opens
 * from the menu, so a changed kind takes effect on the next opening. A new term takes that kind
 * when one is set, and adding and editing share one edit dialog made on first use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Wykaz terminów (CtrlKPTerminy): terminy rodzaju ustawionego w kontrolerze, bez rodzaju wszystkie.
    /// </summary>
    public class SlTerminy : OknoSlownikaKP<KPTerminy>, IObslugaWywolaniaInfraMenu
    {
        private readonly CtrlKPTerminy refCtrl;
        private SlTerminyDopisz oknoDopisz;

        private SlTerminy(CtrlKPTerminy ctrl)
            : base("gridTerminy", ctrl.KPTERMINYDataSet.KPTerminy, "_AkcjaTerminIndex", "AkcjaTermin", "Rodzaj terminu", "Termin", "Termin", "KodTerminu", "Kod terminu")
        {
            refCtrl = ctrl;
        }

        public static SlTerminy InitSlTerminy(CtrlKPTerminy ctrl)
        {
            return new SlTerminy(ctrl) { Text = "Terminy" };
        }

        protected override Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get { return refCtrl.UprawnieniaOperatora; } }

        public void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            // When the kind is the unfilled one, the filter is cleared and all terms show;
            // otherwise only rows whose AkcjaTermin equals the kind's symbol stay visible.
            bindingSource.Filter = refCtrl.RodzajTerminu.Symbol == RodzajTerminuKP.Niewypelniony.Symbol ? "" : "AkcjaTermin='" + refCtrl.RodzajTerminu.Symbol + "'";
            ShowDialog(oknoRodzica);
        }

        protected override KPTerminy ZWiersza(DataRow r) { return KPTerminy.DataRow2KPTerminy(r); }

        protected override void Stan(KPTerminy x, out DateTime dataCzas, out string oper) { dataCzas = x.dataCzas; oper = x.oper; }

        /// <summary>
        /// Pads the kind with spaces and cuts it to exactly 10 characters, then appends the term,
        /// to fit the _AkcjaTerminIndex column. For kind AB and term 30 the key is AB, eight
        /// spaces, then 30. A kind longer than 10 characters is truncated.
        /// </summary>
        protected override string Klucz(KPTerminy x, out string kolumna) { kolumna = "_AkcjaTerminIndex"; return (x.akcjaTermin + "          ").Substring(0, 10) + x.termin; }

        protected override KPTerminy Dopisz()
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlTerminyDopisz(refCtrl);
            KPTerminy x = new KPTerminy();
            // With a kind set in the controller, the new term gets that kind's symbol; otherwise
            // its kind stays unset.
            if (refCtrl.RodzajTerminu != RodzajTerminuKP.Niewypelniony)
                x.akcjaTermin = refCtrl.RodzajTerminu.Symbol.ToString();
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Dopisz, this);
        }

        protected override KPTerminy Zmien(KPTerminy x)
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlTerminyDopisz(refCtrl);
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
        }

        protected override void Usun(KPTerminy x)
        {
            if (OknaDialogowe.QuestionSzablon("Czy usunąć termin: \n" + x.akcjaTermin + "  " + x.termin + " ?") != DialogResult.Yes)
                return;
            // Deletion goes through the controller, and a false result brings a warning naming a
            // term.
            if (!refCtrl.WywolanieSLTERMINY_KPTerminy_Usun(x, this))
                OknaDialogowe.WarningSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP019("terminu"));
        }
    }
}
