/*
 * Picks one operator in the read-only FrmWykazSlownika grid. It loads every operator into table
 * XSlowOperatorUpr, shows the Operator and NazwaOper columns and hides the edit buttons. Each row
 * maps to the operator symbol string, which also serves as its key.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wybór operatora (użytkownika z logowania) - CntrlXSlowOperator.SzukajOperatora.</summary>
    public class FrmWyborOperatora : FrmWykazSlownika<string>
    {
        private readonly CntrlXSlowOperator cntrl;

        public FrmWyborOperatora(Uprawnienia upr, CntrlXSlowOperator cntrl)
            : base(upr, "Wybór operatora", "XSlowOperatorUpr", "Operator")
        {
            this.cntrl = cntrl;
            Kolumny("Operator|Operator", "NazwaOper|Nazwa operatora");
            UkryjEdycje();
        }

        /// <summary>Symbol wybranego operatora albo pusty napis.</summary>
        internal string SzukajOperatora(bool showInTaskbar, IWin32Window oknoRodzica)
        {
            // Showing OK switches the base window into choosing mode, so a double-click or OK
            // accepts the current row.
            przyciski._PokazOK();
            ShowInTaskbar = showInTaskbar;
            ShowDialog(oknoRodzica);
            // When nothing is chosen, the result is an empty string instead of null.
            return wybrany ?? "";
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // The previous dataset is reused on a reload when it has the matching type.
            DSXSlowOperWyborOperatora d = ds as DSXSlowOperWyborOperatora ?? new DSXSlowOperWyborOperatora();
            cntrl.DajWszystkichOperatorow(d);
            return d;
        }

        protected override string DajObiekt(DataRow wiersz) { return wiersz["Operator"].ToString(); }
        protected override object[] Klucz(string ent) { return new object[] { ent }; }
    }
}
