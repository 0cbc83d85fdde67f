/*
 * Summarises the open cash report's documents and asks for its closing date. The constructor walks
 * the document headers once to total incomes (Wn) and expenses (Ma) and to find the latest
 * operation day. That day becomes the lower limit that Zatwierdz enforces. Only a date that passes
 * it sets frmOK and frmDataZamkniecia and closes the window with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    /// <summary>
    /// Zamknięcie raportu kasowego: pokazuje dokumenty raportu i sumy przychodów i rozchodów, pyta o
    /// datę zamknięcia (nie wcześniejszą niż otwarcie ani ostatnia operacja). frmOK mówi, czy zamykać.
    /// </summary>
    public class FrmZamknijRaport : Form
    {
        public bool frmOK;
        public DateTime frmDataZamkniecia;
        CntrlObslugaKas cntrl;
        DateTimePicker dtpData = new DateTimePicker();
        DateTime najwczesniej;

        public FrmZamknijRaport(Uprawnienia upr, CntrlObslugaKas cntrl, DataSet ds)
        {
            this.cntrl = cntrl;
            Text = "Zamknięcie raportu kasowego nr " + cntrl.kasaRaportyObroty.nrKolejnyRK;
            Width = 560;
            Height = 380;
            StartPosition = FormStartPosition.CenterParent;
            decimal wn = 0, ma = 0;
            // The limit starts from the report's opening date, or today when there is none, and is
            // raised to the day of any later operation.
            najwczesniej = cntrl.kasaRaportyObroty.dataOtwarcia ?? DateTime.Today;
            DataTable dt = ds.Tables["KASADokumentyNaglowki"];
            // A data set without this table leaves the totals at zero and the limit at the opening
            // date.
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                {
                    // Null amounts count as zero in both totals.
                    wn += r.IsNull("KwotaWn") ? 0 : Convert.ToDecimal(r["KwotaWn"]);
                    ma += r.IsNull("KwotaMa") ? 0 : Convert.ToDecimal(r["KwotaMa"]);
                    if (!r.IsNull("DataOperacji") && Convert.ToDateTime(r["DataOperacji"]) > najwczesniej)
                        najwczesniej = Convert.ToDateTime(r["DataOperacji"]).Date;
                }
            DataGridView dg = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = dt, AllowUserToAddRows = false };
            // Example: an opening Wn of 100 and Ma of 0, with incomes of 50 and expenses of 30,
            // give a starting balance of 100 and a closing balance of 120.
            decimal poczatek = (cntrl.kasaRaportyObroty.stanPoczWn ?? 0) - (cntrl.kasaRaportyObroty.stanPoczMa ?? 0);
            Label lbl = new Label
            {
                Dock = DockStyle.Top, Height = 40,
                Text = "Stan początkowy: " + poczatek.ToString("n2") + "   Przychody: " + wn.ToString("n2") + "   Rozchody: " + ma.ToString("n2")
                    + Environment.NewLine + "Stan końcowy: " + (poczatek + wn - ma).ToString("n2")
            };
            dtpData.Format = DateTimePickerFormat.Short;
            // The picker defaults to today unless the limit lies later, so the proposed date
            // already passes Zatwierdz.
            dtpData.Value = DateTime.Today < najwczesniej ? najwczesniej : DateTime.Today;
            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            Button ok = new Button { Text = "Zamknij raport", Dock = DockStyle.Right, Width = 120 };
            Button anuluj = new Button { Text = "Anuluj", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            dtpData.Dock = DockStyle.Left;
            dol.Controls.Add(dtpData);
            dol.Controls.Add(ok);
            dol.Controls.Add(anuluj);
            // The grid is added first, so it is docked last and fills what the label and the
            // bottom panel leave.
            Controls.Add(dg);
            Controls.Add(lbl);
            Controls.Add(dol);
            CancelButton = anuluj;
            ok.Click += (s, e) => Zatwierdz(dtpData.Value.Date);
        }

        /// <summary>Przyjmuje datę zamknięcia, gdy nie jest wcześniejsza od otwarcia i ostatniej operacji.</summary>
        public void Zatwierdz(DateTime data)
        {
            // The same day as the limit is accepted; only earlier days are refused.
            if (data < najwczesniej)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Data zamknięcia nie może być wcześniejsza niż " + najwczesniej.ToString("dd.MM.yyyy"), "Błąd");
                return;
            }
            frmDataZamkniecia = data;
            frmOK = true;
            DialogResult = DialogResult.OK;
        }
    }
}
