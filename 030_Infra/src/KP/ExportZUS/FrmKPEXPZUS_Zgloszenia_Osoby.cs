/*
 * Shows the RetListaOsob table of a DSExportZus that the caller prepares, and edits its
 * Zaznaczenie flags in place. KodFormularza, CelZlozeniaTxt and DsExportZUS must be set before
 * OtworzKPEXPZUS_Zgloszenia_Osoby binds the grid. The caller then reads the checked rows from the
 * same dataset.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.ExportZUS
{
    /// <summary>
    /// Osoby do dokumentów zgłoszeniowych (CntrlExpZus.KPEXPZUS_Zgloszenia_Wybor): lista RetListaOsob zebrana dla
    /// formularza i celu; eksport obejmuje zaznaczone wiersze (Zaznaczenie), zapytania zaznaczają je wstępnie.
    /// </summary>
    public partial class FrmKPEXPZUS_Zgloszenia_Osoby : Form
    {
        Uprawnienia upr;
        DSExportZus dsExportZUS;

        public string KodFormularza { get; set; }
        public string CelZlozeniaTxt { get; set; }
        public DSExportZus DsExportZUS
        {
            get { return dsExportZUS; }
            set { dsExportZUS = value; }
        }

        public FrmKPEXPZUS_Zgloszenia_Osoby(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        public DialogResult OtworzKPEXPZUS_Zgloszenia_Osoby()
        {
            lblFormularz.Text = "Formularz: " + KodFormularza + "     Cel złożenia: " + CelZlozeniaTxt;
            // Członkowie rodziny tylko dla ZCNA.
            colNazwiskoCZR.Visible = colImie1CZR.Visible = KodFormularza == "ZCNA";
            bsOsoby.DataSource = dsExportZUS;
            // Binds by table name, so a null dsExportZUS fails here.
            bsOsoby.DataMember = dsExportZUS.RetListaOsob.TableName;
            return this.ShowDialog();
        }

        private void btnZaznacz_Click(object sender, EventArgs e)
        {
            UstawZaznaczenie(true);
        }

        private void btnOdznacz_Click(object sender, EventArgs e)
        {
            UstawZaznaczenie(false);
        }

        private void UstawZaznaczenie(bool zaznacz)
        {
            // Commits any cell still being edited, so that no pending checkbox edit is left over
            // the rows changed below.
            dgvOsoby.EndEdit();
            // Covers every row of the table, not just those on screen.
            foreach (DSExportZus.RetListaOsobRow row in dsExportZUS.RetListaOsob)
                row.Zaznaczenie = zaznacz;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Zatwierdza zmienioną właśnie komórkę zaznaczenia.
            dgvOsoby.EndEdit();
            // Pushes the current row's edit into its DataRow, so the dataset holds the final
            // choice when the caller reads it.
            bsOsoby.EndEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
