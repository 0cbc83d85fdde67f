/*
 * Shows one controller's pay-system dictionary in a grid where the operator can browse, pick, add,
 * edit and delete entries. The menu call and Szukaj both run UstalOkres before the window opens.
 * UstalOkres stores the accounting period and sets the grid filter, so XOkres and the visible rows
 * always match the requested period. Adding and editing share one edit dialog that is created on
 * first use. Deleting asks for confirmation before the controller removes the record.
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
    /// Wykaz systemów płacy (CtrlKPSlSysPl): w okresie obrachunkowym innym niż 0 tylko pozycje ważne w tym okresie.
    /// </summary>
    public class SlSysPl : OknoSlownikaKP<KPSlSysPl>, IObslugaWOkresieWywolaniaInfraMenu
    {
        /// <summary>
        /// Controller that holds the data set, the dictionary symbol and the operator's
        /// permissions; every data operation goes through it.
        /// </summary>
        private readonly CtrlKPSlSysPl refCtrl;
        private SlSysPlDopisz oknoDopisz;
        /// <summary>
        /// Only UstalOkres sets this, so it stays null until one of the entry points has run.
        /// </summary>
        private XOkresy xokres;

        public CtrlKPSlSysPl RefCtrl { get { return refCtrl; } }

        /// <summary>Okres obrachunkowy wykazu (okres firmy, gdy wykaz pokazuje wszystkie pozycje).</summary>
        public XOkresy XOkres { get { return xokres; } }

        private SlSysPl(CtrlKPSlSysPl ctrl)
            : base("gridSysPl", ctrl.KPSlSysPlDataSet.KPSlSysPl, "SySlow, Kod", "Kod", "Kod", "NazwaSkr", "Nazwa", "_RodzajStawkiOpis", "Rodzaj stawki", "KodZasad", "Kod zasad", "TerminWyp", "Termin wypłaty", "OdDnia", "Od dnia", "DoDnia", "Do dnia")
        {
            refCtrl = ctrl;
        }

        public static SlSysPl InitSlSysPl(CtrlKPSlSysPl ctrl)
        {
            return new SlSysPl(ctrl) { Text = "Systemy płacy (" + ctrl.XKPNagObEw.nzSlow + ")" };
        }

        protected override Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get { return refCtrl.UprawnieniaOperatora; } }

        private void UstalOkres(int okresobrach)
        {
            if (okresobrach == 0)
            {
                xokres = CntrlXOkresy.okresFirmy;
                bindingSource.Filter = "";
                return;
            }
            xokres = XOkresy.DajXOkres(okresobrach);
            // Keeps each row whose validity range overlaps the period: it must start no later than
            // the period end and end no earlier than the period start. A missing OdDnia counts as
            // the earliest date and a missing DoDnia as the latest, so an open-ended row shows in
            // every period. A row ending mid-period still shows.
            bindingSource.Filter = "(ISNULL(OdDnia,CONVERT('0001-01-01',System.DateTime))<='" + XKPCustomFormat.ShortDate4Expression(xokres.dataDo)
                + "') AND (ISNULL(DoDnia,CONVERT('9999-12-31',System.DateTime))>='" + XKPCustomFormat.ShortDate4Expression(xokres.dataOd) + "')";
        }

        public void WywolanieInfraMenu(int okresobrach, IWin32Window oknoRodzica)
        {
            UstalOkres(okresobrach);
            ShowDialog(oknoRodzica);
        }

        internal KPSlSysPl Szukaj(int okresobrach, IWin32Window oknoRodzica, string sysPl = null)
        {
            UstalOkres(okresobrach);
            // When a code is given, the grid first shows that entry under this dictionary's symbol
            // before the choice opens.
            if (sysPl != null)
                PokazPozycje(KPSlSysPl.DajObiekt(refCtrl.SymbolSlSysPl, sysPl));
            return Wybierz(oknoRodzica);
        }

        protected override KPSlSysPl ZWiersza(DataRow r) { return KPSlSysPl.DataRow2KPSlSysPl(r); }

        protected override void Stan(KPSlSysPl x, out DateTime dataCzas, out string oper) { dataCzas = x.dataCzas; oper = x.oper; }

        protected override string Klucz(KPSlSysPl x, out string kolumna) { kolumna = "Kod"; return x.kod; }

        protected override KPSlSysPl Dopisz()
        {
            KPSlSysPl x = new KPSlSysPl();
            x.sySlow = refCtrl.SymbolSlSysPl;
            // Both validity dates of a new entry start at the zero-date constant.
            x.odDnia = x.doDnia = XKPConst.DataZerowa;
            // The edit dialog is created once and reused for later adds and edits.
            if (oknoDopisz == null)
                oknoDopisz = new SlSysPlDopisz(this);
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Dopisz, this);
        }

        protected override KPSlSysPl Zmien(KPSlSysPl x)
        {
            if (oknoDopisz == null)
                oknoDopisz = new SlSysPlDopisz(this);
            return oknoDopisz.OtworzDoEdycji(x, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);
        }

        protected override void Usun(KPSlSysPl x)
        {
            if (OknaDialogowe.QuestionSzablon("Czy usunąć system płacy: \n" + x.kod + "  " + x.nazwaSkr + " ?") != DialogResult.Yes)
                return;
            // A false result from the controller brings a warning naming a pay system.
            if (!refCtrl.UsuniecieZapisu(x, this))
                OknaDialogowe.WarningSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP019("systemu płacy"));
        }
    }
}
