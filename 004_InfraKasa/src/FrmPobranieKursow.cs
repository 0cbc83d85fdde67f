using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.Kasa
{
    /// <summary>
    /// Kursy walut dokumentów raportu walutowego przed zamknięciem: dla każdego dokumentu (Lp) data i kurs
    /// do wpisania; Zapisz zapisuje je w nagłówkach dokumentów z kwotą operacji w PLN.
    /// </summary>
    public class FrmPobranieKursow : Form
    {
        DataTable dt;
        CntrlObslugaKas cntrl;

        public FrmPobranieKursow(DataTable dt, CntrlObslugaKas cntrl)
        {
            this.dt = dt;
            this.cntrl = cntrl;
            Text = "Kursy walut dokumentów raportu";
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            DataGridView dg = new DataGridView { Dock = DockStyle.Fill, DataSource = dt, AllowUserToAddRows = false };
            dg.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn c in dg.Columns)
                    c.ReadOnly = c.DataPropertyName != "DataKursuWaluty" && c.DataPropertyName != "KursWaluty";
            };
            Button zapisz = new Button { Text = "Zapisz", Dock = DockStyle.Bottom };
            zapisz.Click += (s, e) => { dg.EndEdit(); Zapisz(); DialogResult = DialogResult.OK; };
            Controls.Add(dg);
            Controls.Add(zapisz);
        }

        /// <summary>Zapisuje kursy wierszy z datą i kursem dodatnim; kwota PLN = (Wn - Ma) * kurs.</summary>
        public void Zapisz()
        {
            foreach (DataRow r in dt.Rows)
            {
                DateTime data;
                if (r.IsNull("KursWaluty") || Convert.ToDecimal(r["KursWaluty"]) <= 0 || !DateTime.TryParse(r["DataKursuWaluty"].ToString(), out data))
                    continue;
                KASADokumentyNaglowki n = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK, Convert.ToInt32(r["Lp"]));
                n.kursWaluty = Convert.ToDecimal(r["KursWaluty"]);
                n.dataKursuWaluty = data;
                n.kwotaOperacjiPLN = Math.Round((n.kwotaWn.Value - n.kwotaMa.Value) * n.kursWaluty.Value, 2);
                n.dataPrzeliczeniaPLN = DateTime.Today;
                n.Modyfikuj();
            }
        }
    }
}
