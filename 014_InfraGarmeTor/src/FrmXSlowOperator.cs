/*
 * Lists one operator's restriction rules for one dictionary table, keyed by action and Lp. It adds
 * buttons that move a rule's priority up or down and that test the rules. The table, dictionary
 * symbol, table name, operator and extra actions are kept from the constructor and passed
 * unchanged to every controller call. As a result, loading, editing and testing all work on the
 * same rule set. PokazOgraniczeniaDlaDzialania reuses the form as a view of one action's rules,
 * with editing hidden.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Reguły ograniczeń operatora w słowniku (w kolejności priorytetów): dopisanie, zmiana, usunięcie,
    /// przesuwanie priorytetu i test reguł; albo sam przegląd reguł jednego działania.
    /// </summary>
    public class FrmXSlowOperator : FrmWykazSlownika<XSlowOperator>
    {
        private readonly CntrlXSlowOperator cntrl;
        private readonly string tabela, sySlow, nazwaTabeli, oper;
        /// <summary>
        /// Extra action names, passed unchanged to loading, editing and testing.
        /// </summary>
        private readonly string[] dzialaniaDodatkowe;

        public FrmXSlowOperator(Uprawnienia upr, CntrlXSlowOperator cntrl, string tabela, string sySlow, string nazwaTabeli, string oper, params string[] dzialaniaDodatkowe)
            : base(upr, "Ograniczenia operatora " + oper + " - " + nazwaTabeli, "XSlowOperator", "Dzialanie", "Lp")
        {
            this.cntrl = cntrl;
            this.tabela = tabela;
            this.sySlow = sySlow;
            this.nazwaTabeli = nazwaTabeli;
            this.oper = oper;
            this.dzialaniaDodatkowe = dzialaniaDodatkowe;
            Kolumny("Dzialanie|Działanie", "Priorytet|Priorytet", "Dozwolone|Dozwolone", "Kod32|Symbol", "ZakresOd32|Zakres od",
                "ZakresDo32|Zakres do", "KodToMaska|Maska", "DataWaznosciOd|Ważne od", "DataWaznosciDo|Ważne do");
            DodajPrzycisk("W górę", delegate { Przesun(true); });
            DodajPrzycisk("W dół", delegate { Przesun(false); });
            // The test uses the constructor arguments, not the current grid row.
            DodajPrzycisk("Test", delegate { cntrl.TestujUprawnienia(true, this, tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe); });
        }

        /// <summary>Same reguły działania, bez możliwości zmiany.</summary>
        internal void PokazOgraniczeniaDlaDzialania(string dzialanie, IWin32Window oknoRodzica)
        {
            UkryjEdycje();
            // Hides every button in the lower panel except the one captioned "Test"; buttons are
            // matched by their caption text.
            foreach (Control c in panelDolny.Controls)
                if (c is Button && c.Text != "Test")
                    c.Visible = false;
            // Single quotes are doubled so the action name is a valid filter literal.
            UstawFiltr("Dzialanie = '" + dzialanie.Replace("'", "''") + "'");
            ShowDialog(oknoRodzica);
        }

        private void Przesun(bool wGore)
        {
            // An index of -1 means there is no current row, so there is nothing to move.
            if (dgMain._BiezacyRekordIndeks == -1)
                return;
            // The entity is read before the move, so its Dzialanie and Lp survive the reload.
            XSlowOperator xso = DajObiekt(dgMain._BiezacyRekord);
            if (wGore)
                cntrl.PrzesunPriorytetWGore(xso);
            else
                cntrl.PrzesunPriorytetWDol(xso);
            // After the move the data is reloaded and the cursor is put back on the same rule by
            // its key, so repeated clicks keep moving that rule.
            UstawDane();
            dgMain._UstawNaWierszu("Dzialanie", xso.dzialanie, "Lp", xso.lp.ToString());
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return cntrl.DajOgraniczeniaOperatora(ds as DSXSlowOperator ?? new DSXSlowOperator(), tabela, sySlow, oper, dzialaniaDodatkowe);
        }

        protected override XSlowOperator DajObiekt(DataRow wiersz) { return XSlowOperator.DataRow2XSlowOperator(wiersz); }
        protected override object[] Klucz(XSlowOperator ent) { return new object[] { ent.dzialanie, ent.lp }; }
        protected override XSlowOperator Dopisz() { return cntrl.Dodaj(this, tabela, sySlow, nazwaTabeli, oper, dzialaniaDodatkowe); }
        protected override XSlowOperator Zmien(XSlowOperator ent) { return cntrl.Modyfikuj(tabela, this, sySlow, nazwaTabeli, oper, ent, dzialaniaDodatkowe); }
        protected override void Usun(XSlowOperator ent) { cntrl.Usun(ent); }
    }
}
