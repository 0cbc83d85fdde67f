using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Licencje
{
    /// <summary>
    /// Wspólny układ słowników licencji (firmy, systemy, uprawnienia): siatka z wierszami tabeli słownika
    /// i przyciski Dopisz, Zmień, Usuń. Pokazany przez PokazSlownik służy do przeglądania i edycji; przez
    /// Szukaj (WybierzWiersz) ma też przycisk Ok i zwraca wybrany wiersz, albo null po zamknięciu okna.
    /// Okno potomne wczytuje dane (Wczytaj) i wykonuje dopisanie, zmianę i usunięcie pozycji.
    /// </summary>
    internal abstract class FrmSlownikLicencji : Form
    {
        protected readonly Infra.Bezpieczenstwo.Uprawnienia upr;
        protected readonly InfraTrueDbGrid dgMain = new InfraTrueDbGrid();
        protected readonly BindingSource bds = new BindingSource();
        protected readonly InfraForm4Buttons infraForm4Buttons1 = new InfraForm4Buttons();
        private readonly InfraFormExtender infraFormExtender1 = new InfraFormExtender();
        private readonly DataSet ds;
        private readonly string tabela;
        private DataRow wybrany;

        protected FrmSlownikLicencji(Infra.Bezpieczenstwo.Uprawnienia upr, string tytul, DataSet ds, string tabela)
        {
            this.upr = upr;
            this.ds = ds;
            this.tabela = tabela;
            Text = tytul;
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            Panel panel1 = new Panel { Dock = DockStyle.Bottom, Height = 32, Width = ClientSize.Width };
            infraForm4Buttons1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            infraForm4Buttons1.Location = new Point(ClientSize.Width - 322, 4);
            infraForm4Buttons1.Size = new Size(319, 24);
            infraForm4Buttons1.BtnOkVisible = false;
            infraForm4Buttons1.OkClick += infraForm4Buttons1_OkClick;
            infraForm4Buttons1.DopiszClick += infraForm4Buttons1_DopiszClick;
            infraForm4Buttons1.ZmienClick += infraForm4Buttons1_ZmienClick;
            infraForm4Buttons1.UsunClick += infraForm4Buttons1_UsunClick;
            infraFormExtender1.Location = new Point(4, 8);
            infraFormExtender1.Size = new Size(100, 16);
            panel1.Controls.Add(infraForm4Buttons1);
            panel1.Controls.Add(infraFormExtender1);

            dgMain.Dock = DockStyle.Fill;
            dgMain.AllowUpdate = false;
            dgMain.ExtendRightColumn = true;
            dgMain.DoubleClick += dgMain_DoubleClick;
            Controls.Add(dgMain);
            Controls.Add(panel1);

            bds.DataSource = ds;
            bds.DataMember = tabela;
            Load += FrmSlownikLicencji_Load;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>Wczytuje wiersze słownika do DataSetu okna (kontroler: GetData).</summary>
        protected abstract void Wczytaj();

        /// <summary>Dopisuje pozycję (okno edycji); zwraca pary kolumna-wartość klucza nowej pozycji albo null.</summary>
        protected abstract string[] Dopisz();

        /// <summary>Zmienia pozycję z wiersza; zwraca pary klucza zmienionej pozycji albo null.</summary>
        protected abstract string[] Zmien(DataRow wiersz);

        /// <summary>Usuwa z bazy pozycję z wiersza.</summary>
        protected abstract void Usun(DataRow wiersz);

        /// <summary>Pokazuje okno wyboru; zwraca wiersz wybrany przyciskiem Ok (lub dwukrotnym kliknięciem), albo null.</summary>
        internal DataRow WybierzWiersz()
        {
            Text += " - wybór";
            infraForm4Buttons1._PokazOK();
            wybrany = null;
            ShowDialog();
            return wybrany;
        }

        /// <summary>Wiersz bieżącej pozycji siatki, null gdy lista jest pusta.</summary>
        protected DataRow BiezacyWiersz
        {
            get
            {
                DataRowView v = bds.Current as DataRowView;
                return v == null ? null : v.Row;
            }
        }

        private void UstawDane()
        {
            Wczytaj();
            dgMain.SetDataBinding(bds, "", true);
            dgMain.Rebind(true);
        }

        /// <summary>Odświeża listę i ustawia ją na pozycji o podanym kluczu, a bez klucza na poprzednim wierszu.</summary>
        private void Odswiez(string[] klucz)
        {
            int wiersz = dgMain.Row;
            UstawDane();
            if (klucz != null && dgMain._UstawNaWierszu(klucz))
                return;
            if (dgMain.RowCount > 0)
                dgMain.Row = Math.Min(Math.Max(wiersz, 0), dgMain.RowCount - 1);
        }

        private void FrmSlownikLicencji_Load(object sender, EventArgs e)
        {
            UstawDane();
        }

        private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
        {
            wybrany = BiezacyWiersz;
            if (wybrany == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            Close();
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            if (infraForm4Buttons1.BtnOkVisible)
                infraForm4Buttons1_OkClick(sender, e);
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            string[] klucz = Dopisz();
            Odswiez(klucz);
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DataRow wiersz = BiezacyWiersz;
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            Odswiez(Zmien(wiersz));
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            DataRow wiersz = BiezacyWiersz;
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                Usun(wiersz);
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
            Odswiez(null);
        }
    }
}
