/*
 * Shows the subsidies for a date range in a read-only grid and prints a picture of that grid. The
 * grid is bound once, in the constructor, to the CZDoplaty table of a dataset. Pokaż asks the
 * controller to fill that same dataset, and the binding shows the result. Drukuj opens a print
 * preview whose page handler draws a title with both dates and a bitmap of the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Wydruk dopłat za okres: dopłaty z dat od–do (CtrlCZDoplaty.DajDaneWydrukDoplat) w tabeli, którą
    /// można wydrukować.
    /// </summary>
    public class FrmWydrukDoplat : Form
    {
        Uprawnienia upr;
        CtrlCZDoplaty cntrl;
        DateTimePicker dtpOd, dtpDo;
        DataGridView dgv;
        /// <summary>
        /// A single typed dataset instance: the grid is bound to its CZDoplaty table and the
        /// controller fills the same instance, so replacing it would leave the grid on the old
        /// table.
        /// </summary>
        DSCZDoplaty ds = new DSCZDoplaty();

        internal FrmWydrukDoplat(Uprawnienia upr, CtrlCZDoplaty cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Wydruk dopłat za okres";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 420);
            DateTime dzis = DateTime.Today;
            Controls.Add(new Label { Text = "Od:", Location = new Point(10, 13), AutoSize = true });
            // The range defaults to the first day of the current month through today.
            dtpOd = new DateTimePicker { Location = new Point(40, 10), Width = 110, Format = DateTimePickerFormat.Short, Value = new DateTime(dzis.Year, dzis.Month, 1) };
            Controls.Add(new Label { Text = "Do:", Location = new Point(160, 13), AutoSize = true });
            dtpDo = new DateTimePicker { Location = new Point(190, 10), Width = 110, Format = DateTimePickerFormat.Short, Value = dzis };
            Button btnPokaz = new Button { Text = "Pokaż", Location = new Point(310, 9) };
            Button btnDrukuj = new Button { Text = "Drukuj", Location = new Point(390, 9) };
            // .Date on both ends passes whole days, without the time of day.
            btnPokaz.Click += delegate { cntrl.DajDaneWydrukDoplat(dtpOd.Value.Date, dtpDo.Value.Date, ds); };
            btnDrukuj.Click += btnDrukuj_Click;
            // AllowUserToAddRows is false, so the grid shows no empty new-row line.
            dgv = new DataGridView { Location = new Point(10, 40), Size = new Size(620, 370), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, AllowUserToAddRows = false, DataSource = ds.CZDoplaty };
            Controls.AddRange(new Control[] { dtpOd, dtpDo, btnPokaz, btnDrukuj, dgv });
        }

        void btnDrukuj_Click(object sender, EventArgs e)
        {
            using (System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument())
            using (PrintPreviewDialog podglad = new PrintPreviewDialog { Document = doc })
            {
                doc.PrintPage += (s, pe) =>
                {
                    Bitmap b = new Bitmap(dgv.Width, dgv.Height);
                    dgv.DrawToBitmap(b, new Rectangle(0, 0, dgv.Width, dgv.Height));
                    pe.Graphics.DrawString(Text + " " + dtpOd.Value.ToShortDateString() + " - " + dtpDo.Value.ToShortDateString(), Font, Brushes.Black, pe.MarginBounds.Left, pe.MarginBounds.Top - 20);
                    pe.Graphics.DrawImage(b, pe.MarginBounds.Left, pe.MarginBounds.Top);
                };
                // The preview dialog does the printing; both objects are disposed when it closes.
                podglad.ShowDialog(this);
            }
        }
    }
}
