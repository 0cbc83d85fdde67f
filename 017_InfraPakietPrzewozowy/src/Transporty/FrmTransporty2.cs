/*
 * Extends the Transporty list window with a bottom panel showing the current transport's SENT
 * documents and a read-only description of its goods, vehicle, transport document, carrier and
 * addresses. The document grid is bound to the same dataset the base class fills, and is filtered
 * to the current transport. Every change of the current row, and every refresh, reruns
 * PokazBiezacy, which resets the filter and loads the description from the controller.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>
    /// Transporty z ich dokumentami SENT ("Transporty2"): lista transportów jak w oknie Transporty, pod nią dokumenty
    /// bieżącego transportu (rodzaj, numery referencyjne, daty wysłania i otrzymania, błąd) i opis jego towaru,
    /// pojazdu, dokumentu przewozowego i adresów.
    /// </summary>
    public class FrmTransporty2 : Transporty
    {
        private readonly BindingSource bsDokumenty = new BindingSource();
        private readonly DataGridView dgDokumenty = new DataGridView { Name = "dgDokumenty", Dock = DockStyle.Fill, ReadOnly = true,
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false };
        private readonly TextBox txtOpis = new TextBox { Name = "txtOpis", Dock = DockStyle.Right, Width = 380, Multiline = true, ReadOnly = true };

        public FrmTransporty2(Uprawnienia upr, CntrlTransporty cntrl)
            : base(upr, cntrl)
        {
            Name = "FrmTransporty2";
            Text = "Transporty i dokumenty SENT";
            ClientSize = new System.Drawing.Size(980, 640);

            // Each pair gives a column name, which is also the bound column of the document table,
            // and its header text.
            foreach (string[] k in new[] { new[] { "IdDokumentu", "Lp" }, new[] { "TypDokumentu", "Dokument" }, new[] { "NrRef", "Nr ref." },
                new[] { "NrRefKorelacja", "Odpowiedź na" }, new[] { "DataWyslania", "Wysłany" }, new[] { "DataOtrzymania", "Otrzymany" } })
                dgDokumenty.Columns.Add(new DataGridViewTextBoxColumn { Name = k[0], DataPropertyName = k[0], HeaderText = k[1] });
            dgDokumenty.Columns.Add(new DataGridViewCheckBoxColumn { Name = "CzyBledny", DataPropertyName = "CzyBledny", HeaderText = "Błędny" });
            // Binding to the shared ds means the base refresh also reloads the rows this grid
            // shows.
            bsDokumenty.DataSource = ds;
            bsDokumenty.DataMember = ds.PPTransportDokumenty.TableName;
            dgDokumenty.DataSource = bsDokumenty;

            Panel pnlDol = new Panel { Dock = DockStyle.Bottom, Height = 200 };
            pnlDol.Controls.Add(dgDokumenty);
            pnlDol.Controls.Add(txtOpis);
            Controls.Add(pnlDol);
            // The z-order set by these three calls docks the buttons along the bottom edge and the
            // document panel above them, and lets the transport grid fill the rest.
            pnlDol.BringToFront();
            pnlPrzyciski.SendToBack();
            dgTransporty.BringToFront();

            // Moving to another transport refreshes the documents and the description.
            bsTransporty.CurrentChanged += (s, e) => PokazBiezacy();
        }

        protected override void Odswiez()
        {
            // The base refresh runs first, so the filter and description use the reloaded rows and
            // the restored position.
            base.Odswiez();
            PokazBiezacy();
        }

        /// <summary>Dokumenty i opis bieżącego transportu.</summary>
        private void PokazBiezacy()
        {
            int? id = Wybrany();
            // With no current transport the filter becomes "IdTransportu = -1" instead of keeping
            // the previous transport's documents.
            bsDokumenty.Filter = "IdTransportu = " + (id ?? -1);
            if (id == null)
            {
                txtOpis.Text = "";
                return;
            }
            // Full transport data is fetched from the controller on every change of the current
            // row.
            DaneTransportu dane = cntrl.DajDaneTransportu(id.Value);
            txtOpis.Text = string.Join(Environment.NewLine, new[]
            {
                "Towar: " + CntrlTransporty.DajOpisTowaru(dane.Transport),
                "Pojazd: " + CntrlTransporty.DajOpisPojazdu(dane.Transport),
                "Dokument przewozowy: " + CntrlTransporty.DajOpisDokTransport(dane.Transport),
                "Przewoźnik: " + CntrlTransporty.DajOpisPodmiotu(dane.Przewoznik),
                "Załadunek: " + CntrlTransporty.DajOpisAdresu(dane.AdresZaladunku),
                "Dostawa: " + CntrlTransporty.DajOpisAdresu(dane.AdresDostawy)
            });
        }
    }
}
