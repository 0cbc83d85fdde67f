/*
 * Shows a grid of contract documents that the controller loads into the typed dataset, and lets
 * the user create, edit, preview, open details of, accept or delete them through that controller.
 * Most actions read the binding source's current row, rebuild a document object from its type,
 * symbol and name, pass it to the controller, and on a non-null result reload the data and
 * reselect that document in the grid. Button and toolbar enablement is recomputed from permission
 * checks and the row's edit lock whenever the current row changes. The constructor loads the data
 * before the Load handler runs, which depends on the row count.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    /// <summary>
    /// Dokumenty do umowy o pracę
    /// </summary>
    public partial class FrmKPDOKPRAC : Form
    {
        Uprawnienia upr;
        CntrlKPDOKPRAC cntrl;
        /// <summary>
        /// When true and no documents exist on load, the Load handler offers to generate one.
        /// </summary>
        bool jedenDokument;
        CntrlKPDOKPRAC.TypUmowy typUmowyEnum;

        public FrmKPDOKPRAC(Uprawnienia upr, CntrlKPDOKPRAC cntrl, bool jedenDokument, CntrlKPDOKPRAC.TypUmowy typUmowyEnum)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.jedenDokument = jedenDokument;
            this.typUmowyEnum = typUmowyEnum;
            // TypUmowy.UC gets the civil-law title and shows the sets button; every other value
            // gets the employment title and hides it.
            switch (typUmowyEnum)
            {
                case CntrlKPDOKPRAC.TypUmowy.UC:
                    Text = "Dokumenty do umowy cywilnoprawnej";
                    btnZestawy.Visible = true;
                    break;
                default:
                    Text = "Dokumenty do umowy o pracę";
                    btnZestawy.Visible = false;
                    break;
            }
            // Data is loaded before the enablement refresh, which is called directly so the
            // buttons match the first row from the start.
            SetData();
            bds_CurrentChanged(null, null);
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Reloads the dataset while keeping the selected grid index; if setting the old index
        /// throws, for example after a delete shortened the list, the last row is selected instead.
        /// </summary>
        private void SetData()
        {
            int gridRow = dg.Row;
            cntrl.GetData(ds);
            try
            {
                dg.Row = gridRow;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
        }

        private void FrmKPDOKPRAC_Load(object sender, EventArgs e)
        {
            // The && chain asks the question only in single-document mode, with an empty table and
            // the EDYCJA permission; the splash is hidden before the creation dialog opens.
            if (jedenDokument && ds.KPDokPrac.Rows.Count == 0
                && upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA")
                && Standardy.OknaDialogowe.QuestionSzablon("Czy wygenerować treść dokumentu?", "Brak dokumentu", this) == DialogResult.Yes)
            {
                infraFormExtender1.HideSplash();
                // Command index 0 creates a plain document, not the internship variant.
                dbtnNowy_CommandClick(null, new Infra.Formy.DropDownClickEventArgs(0));
            }
        }

        private void btnEdycja_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty list bds.Current is null, the cast throws and the empty catch
                // turns the click into a no-op; controller errors are swallowed the same way.
                DSKPDOKPRAC.KPDokPracRow dokRow = (DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                KPDokPrac dok = KPDokPrac.DajObiekt(dokRow.TypDok, dokRow.SymbolDok, dokRow.NazwaDok);
                dok = cntrl.Edycja(dok, this);
                if (dok != null)
                {
                    SetData();
                    // The array pairs each key column name with the returned document's value, so
                    // the edited document is reselected after the reload.
                    dg._UstawNaWierszu(new String[] { "TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok });
                }
            }
            catch
            {
            }
        }

        private void btnPodglad_Click(object sender, EventArgs e)
        {
            try
            {
                DSKPDOKPRAC.KPDokPracRow dokRow = (DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                KPDokPrac dok = KPDokPrac.DajObiekt(dokRow.TypDok, dokRow.SymbolDok, dokRow.NazwaDok);
                dok = cntrl.Podglad(dok, this);
                if (dok != null)
                {
                    SetData();
                    dg._UstawNaWierszu(new String[] { "TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok });
                }
            }
            catch
            {
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation comes first; any later exception, including having no current row,
                // is shown as a failed deletion. After deleting, SetData leaves the selection at
                // the same index or the last row.
                if (Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    DSKPDOKPRAC.KPDokPracRow dokRow = (DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                    KPDokPrac dok = KPDokPrac.DajObiekt(dokRow.TypDok, dokRow.SymbolDok, dokRow.NazwaDok);
                    cntrl.Usun(dok);
                    SetData();
                }
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }

        private void btnAkceptacja_Click(object sender, EventArgs e)
        {
            // The user is warned that accepted content can no longer be changed; errors are
            // reported as a failed modification.
            if (Standardy.OknaDialogowe.QuestionSzablon("Po akceptacji treść dokumentu nie może być zmieniana. Kontynuować?", "Uwaga", this) == DialogResult.Yes)
            {
                try
                {
                    DSKPDOKPRAC.KPDokPracRow dokRow = (DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                    KPDokPrac dok = KPDokPrac.DajObiekt(dokRow.TypDok, dokRow.SymbolDok, dokRow.NazwaDok);
                    dok = cntrl.Akceptacja(dok);
                    if (dok != null)
                    {
                        SetData();
                        dg._UstawNaWierszu(new String[] { "TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok });
                    }
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        private void btnSzczegoly_Click(object sender, EventArgs e)
        {
            try
            {
                DSKPDOKPRAC.KPDokPracRow dokRow = (DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                KPDokPrac dok = KPDokPrac.DajObiekt(dokRow.TypDok, dokRow.SymbolDok, dokRow.NazwaDok);
                dok = cntrl.Szczegoly(dok, this);
                if (dok != null)
                {
                    SetData();
                    dg._UstawNaWierszu(new String[] { "TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok });
                }
            }
            catch
            {
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSKPDOKPRAC.KPDokPracRow dokRow = (DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                // BlokadaEdycji disables acceptance and editing only. Acceptance, creation,
                // details and deletion check the ZATR/DOK permissions, while editing and preview
                // check DOK/WYD.
                btnAkceptacja.Enabled = !dokRow.BlokadaEdycji && upr.CzyUprawniony("KP", "ZATR", "DOK", "AKCEPT");
                btnEdycja.Enabled = !dokRow.BlokadaEdycji && upr.CzyUprawniony("KP", "DOK", "WYD", "EDYCJA");
                dbtnNowy.Enabled = upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA");
                btnPodglad.Enabled = upr.CzyUprawniony("KP", "DOK", "WYD", "EDYCJA") || upr.CzyUprawniony("KP", "DOK", "WYD", "AKCEPT");
                btnSzczegoly.Enabled = upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA");
                btnUsun.Enabled = upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA");
                tlbEdycja.Enabled = !dokRow.BlokadaEdycji && upr.CzyUprawniony("KP", "DOK", "WYD", "EDYCJA");
                tlbPodglad.Enabled = upr.CzyUprawniony("KP", "DOK", "WYD", "EDYCJA") || upr.CzyUprawniony("KP", "DOK", "WYD", "AKCEPT");
                btnZestawy.Enabled = upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA") && typUmowyEnum == CntrlKPDOKPRAC.TypUmowy.UC;
            }
            catch
            {
                // Without a current row, every row-dependent action is disabled; creation and sets
                // stay governed by permissions alone.
                btnAkceptacja.Enabled = false;
                btnEdycja.Enabled = false;
                dbtnNowy.Enabled = upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA");
                btnZestawy.Enabled = upr.CzyUprawniony("KP", "ZATR", "DOK", "EDYCJA") && typUmowyEnum == CntrlKPDOKPRAC.TypUmowy.UC;
                btnPodglad.Enabled = false;
                btnSzczegoly.Enabled = false;
                btnUsun.Enabled = false;
                tlbEdycja.Enabled = false;
                tlbPodglad.Enabled = false;
            }
        }

        private void tlbPodglad_Click(object sender, EventArgs e)
        {
            // The toolbar buttons reuse the panel button handlers, which ignore their arguments,
            // so null is passed.
            btnPodglad_Click(null, null);
        }

        private void tlbEdycja_Click(object sender, EventArgs e)
        {
            btnEdycja_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the document-sets search with a category taken from the contract type's enum
            // name, passing the controller's typUmowy.
            new Infra.KP.Kadry.KPZDOKU.CntrlKPZDokU(upr)
            {
                Kategoria = cntrl.DajKategorie(typUmowyEnum.ToString()),
            }
            .Szukaj(cntrl.typUmowy, this);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void dbtnNowy_CommandClick(object sender, Infra.Formy.DropDownClickEventArgs args)
        {
            // Command index 1, the second entry of the drop-down list, requests the internship
            // document; any other index creates a plain one.
            bool Stazu = args.Akcja == 1;
            KPDokPrac dok = cntrl.NowyDok(this, Stazu);
            if (dok != null)
            {
                SetData();
                dg._UstawNaWierszu(new String[] { "TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok });
            }
        }
    }
}
