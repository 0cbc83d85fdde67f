/*
 * Lists decisions from MDTDecyzjeWITD issued within a chosen date range. In AktTermPlatDec mode
 * the user can untick some, and each ticked one is passed to CntrlKsiegowanie.UstawDatePlatnosci.
 * The two date pickers start at the firm's accounting period, or at the current year up to today
 * when no period is set. The query first runs on Load and runs again on every change of either
 * date. Each reload replaces the table, so earlier unticking is lost. In WystawioneDec mode the
 * update button is hidden and the form only shows the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty.Ksiegowanie
{
    /// <summary>
    /// Księgowanie decyzji WITD: decyzje wystawione w okresie (domyślnie okres obrachunkowy firmy). W trybie AktTermPlatDec zaznaczone
    /// decyzje mają w rozrachunkach FK ustawiany rodzaj transakcji i termin płatności
    /// (CntrlKsiegowanie.UstawDatePlatnosci); w trybie WystawioneDec okno pokazuje wystawione decyzje.
    /// </summary>
    public class FrmKsiegowanieDec : Form
    {
        public enum Tryb
        {
            AktTermPlatDec,
            WystawioneDec
        }

        private readonly CntrlKsiegowanie cntrl;
        private readonly Uprawnienia upr;
        private readonly Tryb tryb;
        private readonly DateTimePicker dtpOd = new DateTimePicker();
        private readonly DateTimePicker dtpDo = new DateTimePicker();
        private readonly DataGridView dg = new DataGridView();
        private readonly Button btnAktualizuj = new Button();
        private readonly Button btnZamknij = new Button();
        private DataTable decyzje;

        public FrmKsiegowanieDec(CntrlKsiegowanie cntrl, Uprawnienia upr, Tryb tryb)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.tryb = tryb;
            Text = tryb == Tryb.AktTermPlatDec ? "Księgowanie decyzji - Aktualizacja terminów płatności decyzji" : "Księgowanie decyzji - Wystawione decyzje";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(820, 480);
            Label lOd = new Label { Text = "Wystawione od:", Left = 8, Top = 12, Width = 95 };
            Label lDo = new Label { Text = "do:", Left = 250, Top = 12, Width = 30 };
            dtpOd.Format = dtpDo.Format = DateTimePickerFormat.Short;
            dtpOd.SetBounds(105, 8, 130, 22);
            dtpDo.SetBounds(285, 8, 130, 22);
            // Okres obrachunkowy firmy, w którym księguje FK (bez niego bieżący rok).
            Infra.GarmeTor.XOkresy okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
            dtpOd.Value = okres != null ? okres.dataOd : new DateTime(DateTime.Today.Year, 1, 1);
            dtpDo.Value = okres != null ? okres.dataDo : DateTime.Today;
            // The handlers are attached after the starting values are set, so those assignments
            // run no query before Load.
            dtpOd.ValueChanged += (s, e) => LoadData();
            dtpDo.ValueChanged += (s, e) => LoadData();
            dg.SetBounds(8, 40, 804, 396);
            dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The grid is left editable so the Wybrana checkboxes can be changed.
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            btnAktualizuj.Text = "Aktualizuj terminy płatności";
            btnAktualizuj.SetBounds(520, 444, 190, 28);
            btnAktualizuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAktualizuj.Visible = tryb == Tryb.AktTermPlatDec;
            btnAktualizuj.Click += btnAktualizuj_Click;
            btnZamknij.Text = "Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnZamknij.SetBounds(720, 444, 90, 28);
            btnZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelButton = btnZamknij;
            Controls.AddRange(new Control[] { lOd, dtpOd, lDo, dtpDo, dg, btnAktualizuj, btnZamknij });
            Load += (s, e) => LoadData();
        }

        /// <summary>Decyzje WITD wystawione w okresie; kolumna Wybrana zaznacza decyzje do aktualizacji.</summary>
        public void LoadData()
        {
            // Both bounds are inclusive and compared against time-free dates. The parameters come
            // in groups of three, each starting with a value and its DbType, and match @0 and @1
            // in order.
            decyzje = upr.DajDostepBd().PolDajDT_DA(
                "select NrDec, DataWystawienia, DataOtrzymania, TerminPlatnosci, KwotaDecyzji, WskGITD, DataGITD, WskSad, DataSad from MDTDecyzjeWITD " +
                "where DataWystawienia >= @0 and DataWystawienia <= @1 order by DataWystawienia, NrDec",
                new object[] { dtpOd.Value.Date, DbType.DateTime, 4, dtpDo.Value.Date, DbType.DateTime, 4 });
            // The selection column exists only in the client-side table. It is put first in the
            // grid and ticked for every loaded row, so by default the update covers the whole
            // range.
            DataColumn wybrana = new DataColumn("Wybrana", typeof(bool));
            wybrana.DefaultValue = true;
            decyzje.Columns.Add(wybrana);
            wybrana.SetOrdinal(0);
            foreach (DataRow r in decyzje.Rows)
                r["Wybrana"] = true;
            dg.DataSource = decyzje;
        }

        /// <summary>Ustawia terminy płatności w rozrachunkach zaznaczonych decyzji; zwraca ich liczbę.</summary>
        public int AktualizujTerminy()
        {
            int ile = 0;
            foreach (DataRow r in decyzje.Rows)
            {
                // Unticked rows are skipped. The cast relies on every row holding a bool, which
                // LoadData sets.
                if (!(bool)r["Wybrana"])
                    continue;
                // Each ticked row is looked up again by its number and processed one at a time. An
                // exception stops the loop, after the rows before it have already been passed to
                // UstawDatePlatnosci.
                cntrl.UstawDatePlatnosci(MDTDecyzjeWITD.FindByDecisionNumber(r["NrDec"].ToString()));
                ile++;
            }
            // For example, with 5 rows loaded and 2 unticked, this returns 3.
            return ile;
        }

        private void btnAktualizuj_Click(object sender, EventArgs e)
        {
            // Validates the focused control before the ticks are read.
            Validate();
            int ile;
            try
            {
                ile = AktualizujTerminy();
            }
            catch (Exception ex)
            {
                // On failure no count is shown; the user sees the error dialog instead, and the
                // form stays open.
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            Infra.Automaty.InfraToastNotifier.Sukces("Zaktualizowano terminy płatności decyzji: " + ile, "");
        }
    }
}
