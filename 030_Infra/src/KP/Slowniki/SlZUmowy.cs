/*
 * Shows the ways of ending a contract for the controller's contract type, which appears in the
 * window title. The operator can browse, pick, add, edit and delete them. No filter is set here,
 * so every row of the controller's table shows. Adding and editing share one edit dialog made on
 * first use, and deleting asks for confirmation first.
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
    /// Wykaz sposobów rozwiązania umów typu umowy kontrolera (CtrlKPSlZUmowy) wg dat zmian ustawy.
    /// </summary>
    public class SlZUmowy : OknoSlownikaKP<KPSlZUmowy>, IObslugaWywolaniaInfraMenu
    {
        private readonly CtrlKPSlZUmowy refCtrl;
        private SlZUmowyDopisz oknoDopisz;

        private SlZUmowy(CtrlKPSlZUmowy ctrl)
            : base("gridZUmowy", ctrl.KPSlZUmowyDataSet.KPSlZUmowy, "Kod, DataZmUstawy", "Kod", "Kod", "DataZmUstawy", "Data zmiany ustawy", "Nazwa", "Nazwa", "_TrybZakonczOpis", "Tryb zakończenia", "PodstPrawna", "Podstawa prawna")
        {
            refCtrl = ctrl;
        }

        public static SlZUmowy InitSlZUmowy(CtrlKPSlZUmowy ctrl)
        {
            return new SlZUmowy(ctrl) { Text = "Sposoby rozwiązania umowy (" + ctrl.TypUmowy.Opis + ")" };
        }

        protected override Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get { return refCtrl.UprawnieniaOperatora; } }

        public void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Returns whatever entry the operator picks through the base class's Wybierz, with no
        /// starting position set.
        /// </summary>
        internal KPSlZUmowy Szukaj(IWin32Window oknoRodzica)
        {
            return Wybierz(oknoRodzica);
        }

        protected override KPSlZUmowy ZWiersza(DataRow r) { return KPSlZUmowy.DataRow2KPSlZUmowy(r); }

        protected override void Stan(KPSlZUmowy x, out DateTime dataCzas, out string oper) { dataCzas = x.dataCzas; oper = x.oper; }

        protected override string Klucz(KPSlZUmowy x, out string kolumna) { kolumna = "Kod"; return x.kod; }

        protected override KPSlZUmowy Dopisz()
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlZUmowyDopisz(refCtrl);
            // Each new entry is created for the controller's contract type, so additions belong to
            // the type named in the title.
            return oknoDopisz.OtworzDoEdycji(new KPSlZUmowy(refCtrl.TypUmowy.Symbol), TrybPracyDopiszModyfikujEnum.Dopisz, this);
        }

        protected override KPSlZUmowy Zmien(KPSlZUmowy x)
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlZUmowyDopisz(refCtrl);
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
        }

        protected override void Usun(KPSlZUmowy x)
        {
            if (OknaDialogowe.QuestionSzablon("Czy usunąć sposób rozwiązania umowy: \n" + x.kod + "  " + x.nazwa + " ?") != DialogResult.Yes)
                return;
            // A false result from the controller brings a warning naming a way of ending a
            // contract.
            if (!refCtrl.UsuniecieZapisu(x, this))
                OknaDialogowe.WarningSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP019("sposobu rozwiązania umowy"));
        }
    }
}
