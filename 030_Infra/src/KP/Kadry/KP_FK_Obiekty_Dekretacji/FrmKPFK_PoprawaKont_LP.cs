/*
 * Modal grid over the RobSkladniki rows of the shared dataset, where only the cost-account column
 * can be edited. After OK, PoprawKonta gives each payroll item with a usable account the cost
 * index found for that account and the row's plant, position and order, and saves it. Rows that
 * were fixed are removed from the list, and the result tells whether none are left.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    /// <summary>
    /// Poprawa kont kosztów składników listy płac odrzuconych przy sprawdzeniu kont rozdzielnika (RobSkladniki):
    /// konto wpisane przy składniku wskazuje indeks kosztów o tym samym zakładzie, stanowisku i zleceniu, który
    /// składnik dostaje.
    /// </summary>
    public class FrmKPFK_PoprawaKont_LP : Form
    {
        private readonly CntrlKP_FK_Obiekty_Dekretacji cntrl;
        private readonly Uprawnienia upr;
        private readonly DSKP_FK_Obiekty_Dekretacji_przekaz ds;
        private readonly DataGridView dg = new DataGridView { Name = "dg", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };

        public FrmKPFK_PoprawaKont_LP(CntrlKP_FK_Obiekty_Dekretacji cntrl, Uprawnienia upr, DSKP_FK_Obiekty_Dekretacji_przekaz ds)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.ds = ds;
            Text = "Poprawa kont kosztów składników listy płac";
            Width = 760;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            dg.DataSource = ds.RobSkladniki;
            // Columns are generated when the data is bound, so the read-only settings are applied
            // again after every binding.
            dg.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn c in dg.Columns)
                    c.ReadOnly = c.DataPropertyName != "KontoKosztow";
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel p = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            p.Controls.Add(ok);
            p.Controls.Add(anuluj);
            Controls.Add(dg);
            Controls.Add(p);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        /// <summary>
        /// Pokazuje składniki z błędnymi kontami; po OK każdy składnik z kontem, dla którego jest indeks kosztów,
        /// dostaje ten indeks i znika z listy. Zwraca true, gdy poprawiono wszystkie.
        /// </summary>
        public bool PoprawKonta(IWin32Window oknoRodzica)
        {
            // Cancel returns false and changes nothing.
            if (ShowDialog(oknoRodzica) != DialogResult.OK)
                return false;
            dg.EndEdit();
            // Select() returns an array, so deleting rows inside the loop does not change the
            // collection being looped over.
            foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.RobSkladnikiRow r in ds.RobSkladniki.Select())
            {
                // Rows with an empty account stay in the list and count as not fixed.
                if (r.IsKontoKosztowNull() || r.KontoKosztow.Trim() == "")
                    continue;
                // Missing plant, position or order values are passed as null.
                XIndeksKosztow xik = XIndeksKosztow.DajObiekt(r.IsSyZakNull() ? null : r.SyZak, r.IsSyStanNull() ? null : r.SyStan,
                    r.KontoKosztow.Trim(), r.IsSyZlecNull() ? null : r.SyZlec);
                // If no cost index matches, the row stays in the list.
                if (xik == null)
                    continue;
                // The register is passed as its first character only.
                KPWyplatySkladniki kplsk = KPWyplatySkladniki.DajObiekt(r.OkresO, r.RejestrLP[0], r.RokObrach, r.McObrach, r.NrListy, r.IdPozycjiLP);
                kplsk.indeksK = xik.indeksK;
                kplsk.oper = upr.Login;
                kplsk.dataCzas = DateTime.Now;
                kplsk.Modyfikuj();
                r.Delete();
            }
            // The deletions are committed so that Rows.Count counts only the rows that remain.
            ds.RobSkladniki.AcceptChanges();
            // An empty list at OK also returns true.
            return ds.RobSkladniki.Rows.Count == 0;
        }
    }
}
