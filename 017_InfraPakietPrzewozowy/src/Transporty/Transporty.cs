/*
 * Displays transports from the PPTransporty table of a DSTransporty dataset through a
 * BindingSource. Dodaj and Popraw open FrmTransport.Edytuj, and Usun deletes through the
 * controller after confirmation. A successful change calls Odswiez, which reloads the dataset and
 * puts the selection back on the transport that was current. Fields are protected and Odswiez is
 * virtual so that FrmTransporty2 can add its document panel and extend the refresh.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>
    /// Lista transportów ("Transporty"): nadawca, odbiorca, towar, planowana data, numer i stan zgłoszenia SENT;
    /// dopisanie transportu wychodzącego, poprawa i usunięcie (z podmiotami, adresami i dokumentami).
    /// </summary>
    public class Transporty : Form
    {
        protected readonly Uprawnienia upr;
        protected readonly CntrlTransporty cntrl;
        /// <summary>
        /// The dataset the controller fills on each refresh; subclasses bind further grids to its
        /// other tables.
        /// </summary>
        protected readonly DSTransporty ds = new DSTransporty();
        protected readonly BindingSource bsTransporty = new BindingSource();
        protected readonly DataGridView dgTransporty = new DataGridView { Name = "dgTransporty", Dock = DockStyle.Fill, ReadOnly = true,
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        protected readonly FlowLayoutPanel pnlPrzyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        protected readonly Button btnDodaj = new Button { Name = "btnDodaj", Text = "Dodaj", Width = 90 };
        protected readonly Button btnPopraw = new Button { Name = "btnPopraw", Text = "Popraw", Width = 90 };
        protected readonly Button btnUsun = new Button { Name = "btnUsun", Text = "Usuń", Width = 90 };
        protected readonly Button btnZamknij = new Button { Name = "btnZamknij", Text = "Zamknij", Width = 90 };

        public Transporty(Uprawnienia upr, CntrlTransporty cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Name = "Transporty";
            Text = "Transporty";
            ClientSize = new System.Drawing.Size(980, 480);
            StartPosition = FormStartPosition.CenterScreen;

            // Each column is bound by name to a column of the PPTransporty table; the name also
            // becomes the grid column name.
            Kolumna("IdTransportu", "Nr", 50);
            Kolumna("CustNadawca", "Nadawca", 150);
            Kolumna("CustOdbiorca", "Odbiorca", 150);
            Kolumna("CustAdresOdbiorcy", "Adres odbiorcy", 170);
            Kolumna("TowarNazwa", "Towar", 120);
            Kolumna("CustIloscTowaruJednostka", "Ilość", 80);
            Kolumna("PlanDataPrzewozu", "Plan. data", 80);
            Kolumna("NumerSENT", "Numer SENT", 100);
            Kolumna("CustStatusSENTOpis", "Stan SENT", 200);
            bsTransporty.DataSource = ds;
            bsTransporty.DataMember = ds.PPTransporty.TableName;
            dgTransporty.DataSource = bsTransporty;

            pnlPrzyciski.Controls.AddRange(new Control[] { btnZamknij, btnUsun, btnPopraw, btnDodaj });
            Controls.Add(dgTransporty);
            Controls.Add(pnlPrzyciski);
            CancelButton = btnZamknij;

            // Reloads only when Edytuj returns true, that is after the transport was saved.
            btnDodaj.Click += (s, e) => { if (FrmTransport.Edytuj(this, cntrl, null)) Odswiez(); };
            // Without a current row nothing opens.
            btnPopraw.Click += (s, e) => { int? id = Wybrany(); if (id != null && FrmTransport.Edytuj(this, cntrl, id)) Odswiez(); };
            btnUsun.Click += (s, e) => Usun();
            btnZamknij.Click += (s, e) => Close();
            // Goes through PerformClick so double-click follows exactly the Popraw path.
            dgTransporty.CellDoubleClick += (s, e) => btnPopraw.PerformClick();
            // The first load runs on Load rather than in the constructor, so an overriding Odswiez
            // in a subclass runs only after that subclass's constructor has finished.
            Load += (s, e) => Odswiez();
        }

        protected void Kolumna(string nazwa, string naglowek, int szerokosc)
        {
            dgTransporty.Columns.Add(new DataGridViewTextBoxColumn { Name = nazwa, DataPropertyName = nazwa, HeaderText = naglowek, Width = szerokosc });
        }

        /// <summary>Numer transportu w bieżącym wierszu albo null, gdy lista jest pusta.</summary>
        protected int? Wybrany()
        {
            // Current is a DataRowView over the PPTransporty table; its Row is cast to the typed
            // row to read IdTransportu.
            DSTransporty.PPTransportyRow wiersz = bsTransporty.Current == null ? null : (DSTransporty.PPTransportyRow)((System.Data.DataRowView)bsTransporty.Current).Row;
            return wiersz == null ? (int?)null : wiersz.IdTransportu;
        }

        protected virtual void Odswiez()
        {
            // The id is captured before reloading so the same transport can be selected again
            // afterwards.
            int? id = Wybrany();
            try
            {
                // Document rows are cleared first, so the document table keeps no rows from before
                // this refresh.
                ds.PPTransportDokumenty.Clear();
                cntrl.DajDaneTransporty(ds);
            }
            catch (Exception ex)
            {
                // A load failure is reported, and restoring the position is still attempted.
                OknaDialogowe.ErrorWLoad(ex, this);
            }
            if (id != null)
                bsTransporty.Position = bsTransporty.Find("IdTransportu", id.Value);
        }

        private void Usun()
        {
            int? id = Wybrany();
            // Does nothing without a current row, or unless the user answers Yes.
            if (id == null || OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                cntrl.UsunTransport(id.Value);
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
            // Reloads even after a failed delete, so the list shows whatever the controller then
            // returns.
            Odswiez();
        }
    }
}
