/*
 * Dialog that lists the payroll templates of one register in a drop-down list and returns the
 * chosen template code. The constructor reads every template, keeps those whose rejestrLP equals
 * the given register, and preselects the one matching the given code. Zatwierdz refuses an empty
 * choice; otherwise it copies the code of the selected KodOpis item into wybranyWzorzec.
 */
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// Wybór wzorca listy płac (KPWyplatyWzorce) rejestru, z którego generowane są składniki osoby na liście;
    /// na wejściu wskazany wzorzec listy. Po OK wybrany wzorzec jest w wybranyWzorzec.
    /// </summary>
    public class FrmPodajWzorzecLP : OknoPolKP
    {
        private readonly ComboBox cmbWzorzec = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public string wybranyWzorzec = "";

        public FrmPodajWzorzecLP(char rejestrLP, string wzorzec)
        {
            Text = "Wybór wzorca listy płac";
            Pole("Wzorzec", cmbWzorzec);
            cmbWzorzec.Width = 280;
            ClientSize = new System.Drawing.Size(500, ClientSize.Height);
            DataTable dt = KPWyplatyWzorce.DajWszystko(new DataSet()).Tables[0];
            foreach (DataRow r in dt.Rows)
            {
                KPWyplatyWzorce w = KPWyplatyWzorce.DataRow2KPWyplatyWzorce(r);
                if (w.rejestrLP != rejestrLP)
                    continue;
                cmbWzorzec.Items.Add(new Infra.Typy.KodOpis(w.wzorzecLP.Trim(), w.tytulLP));
                // Codes are compared trimmed on both sides. A null or unmatched wzorzec leaves
                // nothing selected, and if several rows match, the last one stays selected.
                if (wzorzec != null && w.wzorzecLP.Trim() == wzorzec.Trim())
                    cmbWzorzec.SelectedIndex = cmbWzorzec.Items.Count - 1;
            }
        }

        protected override bool Zatwierdz()
        {
            if (cmbWzorzec.SelectedItem == null)
                return Brak("Wzorzec");
            wybranyWzorzec = ((Infra.Typy.KodOpis)cmbWzorzec.SelectedItem).Kod;
            return true;
        }
    }
}
