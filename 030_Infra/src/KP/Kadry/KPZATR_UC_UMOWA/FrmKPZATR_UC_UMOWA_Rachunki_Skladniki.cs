/*
 * Form listing the components of one civil-law contract bill in a grid, where only the value
 * column can be edited, and only in edit mode. Wczytaj loads the components through the controller
 * and sets the loaded state as the baseline. Zapisz stores each row changed since that baseline
 * through KPUCRachSkl, and Wylicz asks the controller to recalculate the components for the change
 * date. Both Zapisz and Wylicz reload afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    /// <summary>
    /// Składniki rachunku umowy cywilnoprawnej (FrmKPZATR_UC_UMOWA: przycisk składników i wygenerowanie składników
    /// rachunku). Lista KPUCRachSkl rachunku; dopóki rachunek nie jest przeznaczony do wypłaty, wartości można
    /// zmienić i zapisać, a "Wylicz" przelicza składniki rachunku na dzień zmiany (CntrlKPZATR_UC_UMOWA).
    /// </summary>
    public class FrmKPZATR_UC_UMOWA_Rachunki_Skladniki : Form
    {
        private readonly CntrlKPZATR_UC_UMOWA cntrl;
        private readonly KPUCRachunki rachunek;
        private readonly KPKUPiC umowa;
        private readonly DateTime dataZmiany;
        private readonly bool edycja;
        /// <summary>
        /// The form owns this dataset, and the controller fills it on each reload.
        /// </summary>
        private readonly DSKPZATR_UC_UMOWA_Rachunki_Skladniki ds = new DSKPZATR_UC_UMOWA_Rachunki_Skladniki();
        private readonly DataGridView grid = new DataGridView();

        public FrmKPZATR_UC_UMOWA_Rachunki_Skladniki(CntrlKPZATR_UC_UMOWA cntrl, Uprawnienia upr, KPUCRachunki rachunek,
            WybranaOsobaXKOP osoba, KPKUPiC umowa, DateTime dataZmiany, string rodzajPrzychodu, bool edycja)
        {
            this.cntrl = cntrl;
            this.rachunek = rachunek;
            this.umowa = umowa;
            this.dataZmiany = dataZmiany;
            this.edycja = edycja;
            Text = "Składniki rachunku " + rachunek.nrRachunku + " z dnia " + rachunek.dataRachunku.Value.ToShortDateString()
                + " - umowa " + umowa.nrUmowy + (string.IsNullOrEmpty(rodzajPrzychodu) ? "" : " (" + rodzajPrzychodu + ")");
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(620, 320);

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            // In read-only mode the grid is locked and both Wylicz and Zapisz are disabled; only
            // Zamknij stays available.
            grid.ReadOnly = !edycja;
            Kolumna(ds.KPUCRachSkl.KodSkladnColumn.ColumnName, "Składnik", true);
            Kolumna(ds.KPUCRachSkl.NzSkladnikaColumn.ColumnName, "Nazwa", true);
            Kolumna(ds.KPUCRachSkl.IloscColumn.ColumnName, "Ilość", true);
            // Wartość is the only column the user can edit.
            Kolumna(ds.KPUCRachSkl.WartoscColumn.ColumnName, "Wartość", false);
            Kolumna(ds.KPUCRachSkl.WalutaColumn.ColumnName, "Waluta", true);
            grid.DataSource = ds.KPUCRachSkl;

            Panel przyciski = new Panel { Dock = DockStyle.Bottom, Height = 35 };
            Button btnWylicz = new Button { Text = "&Wylicz", Enabled = edycja };
            btnWylicz.SetBounds(8, 6, 75, 23);
            btnWylicz.Click += (s, e) => Wylicz();
            Button btnZapisz = new Button { Text = "&Zapisz", Enabled = edycja, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnZapisz.SetBounds(ClientSize.Width - 162, 6, 75, 23);
            btnZapisz.Click += (s, e) => Zapisz();
            Button btnZamknij = new Button { Text = "Za&mknij", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnZamknij.SetBounds(ClientSize.Width - 82, 6, 75, 23);
            przyciski.Controls.AddRange(new Control[] { btnWylicz, btnZapisz, btnZamknij });
            Controls.Add(grid);
            Controls.Add(przyciski);
            CancelButton = btnZamknij;
            Wczytaj();
        }

        /// <summary>
        /// Columns are bound by column name. Name is set to the same value, so cells can be looked
        /// up by data column name.
        /// </summary>
        private void Kolumna(string kolumna, string naglowek, bool tylkoOdczyt)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = kolumna, HeaderText = naglowek, Name = kolumna, ReadOnly = tylkoOdczyt });
        }

        private void Wczytaj()
        {
            cntrl.GetDataSkladnikiRachunku(ds, rachunek);
            // AcceptChanges marks every loaded row as Unchanged, so Zapisz later sees only rows
            // the user has edited since this load.
            ds.AcceptChanges();
        }

        private void Wylicz()
        {
            // The grid is reloaded even when some components fail, so it shows what was actually
            // stored.
            if (!cntrl.WyliczSkladnikiRachunku(rachunek, umowa, ds, dataZmiany))
                Standardy.OknaDialogowe.WarningSzablon("Nie wszystkie składniki rachunku udało się wyliczyć i zapisać.");
            Wczytaj();
        }

        /// <summary>Zapisuje zmienione wartości składników.</summary>
        private void Zapisz()
        {
            // EndEdit pushes the value of the cell still being edited into its row; otherwise the
            // last change would not be Modified and would not be saved.
            grid.EndEdit();
            try
            {
                foreach (DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KPUCRachSklRow r in ds.KPUCRachSkl.Rows)
                {
                    if (r.RowState != DataRowState.Modified)
                        continue;
                    // Only the first character of TypUmowy is used; an empty string throws and the
                    // error is reported in the catch.
                    KPUCRachSkl skl = KPUCRachSkl.DajObiekt(r.NrEwid, r.TypUmowy[0], r.NrUmowy, r.NrRachunku, r.KodSkladn);
                    // A cleared value is stored as 0.
                    skl.wartosc = r.IsWartoscNull() ? 0m : r.Wartosc;
                    skl.Modyfikuj();
                }
                // Reloading resets the baseline, so saved rows are not saved again.
                Wczytaj();
            }
            catch (Exception ex)
            {
                // If saving fails partway, the rows saved before the error stay saved. The dataset
                // is not reloaded, so all rows keep their Modified state and the next Zapisz sends
                // them again.
                Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
    }
}
