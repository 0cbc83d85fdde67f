/*
 * Shows FKZnacznikiWykazRow rows in the tag combo boxes and passes the user's checked selections
 * on to the rest of the form. Two format handlers set the text of each dropdown entry and the
 * summary text of the checked items. ValueChanged handlers copy the checked symbols into form
 * properties right away. Leave handlers rebuild the controller's VAT group and procedure lists
 * once focus moves away. OnDaneChanged raises DaneChanged unless blocked by a flag.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using C1.Win.C1List;
using Infra;
using Infra.FormyWytyczne;
using Infra.Narzedzia;
using Infra.RunSql;
using Infra.Formy;
using Infra.NFK;
using Infra.NFK.Znaczniki;

namespace Faktura
{
    public partial class FrmWystawianieFakturStart : Form
    {
        #region Formatowanie

        private void chkcmbZnacznik__FormatLista(object sender, ListControlConvertEventArgs e)
        {
            // Items that are not DataRowView keep their default text.
            DataRowView rv = e.ListItem as DataRowView;
            if (rv != null)
            {
                DSZnaczniki.FKZnacznikiWykazRow row = (DSZnaczniki.FKZnacznikiWykazRow)rv.Row;
                // For example, ZnacznikiSymb "X" and ZnacznikiSymbNz "Y" give "X - Y".
                e.Value = row.ZnacznikiSymb + " - " + row.ZnacznikiSymbNz;
            }
        }


        private void chkcmbZnacznik__FormatWybor(object sender, ListControlConvertEventArgs e)
        {
            // ListItem carries the array of checked items here, not a single row.
            object[] checkedItems = (object[])e.ListItem;
            // The final else belongs to this outer test, so a null or empty array gives empty
            // text.
            if (checkedItems != null && checkedItems.Length > 0)
                if (checkedItems.Length == 1)
                {
                    DSZnaczniki.FKZnacznikiWykazRow row = (DSZnaczniki.FKZnacznikiWykazRow)((DataRowView)checkedItems[0]).Row;
                    e.Value = row.ZnacznikiSymb + " - " + row.ZnacznikiSymbNz;
                }
                else
                {
                    // With two or more checked items only the symbols are shown, for example "A,
                    // B".
                    var items = from rv in checkedItems.Cast<DataRowView>()
                                let row = (DSZnaczniki.FKZnacznikiWykazRow)rv.Row
                                select row.ZnacznikiSymb;
                    e.Value = string.Join(", ", items);
                }
            else
                e.Value = string.Empty;
        }

        #endregion

        private void GetDataProcedury()
        {
            // Fills dsProcedury with the rows of group "PROC_S" for the period in okresO.
            FKZnacznikiWykaz.DajWszystkoOkresOGrupa(dsProcedury, okresO, "PROC_S");
        }

        #region Events

        private void cmbTypDokumentu_TextChanged(object sender, EventArgs e)
        {
            // A null or non-string SelectedValue becomes an empty string.
            DaneWprowadzoneTypDokumentu = cmbTypDokumentu.SelectedValue as string ?? "";
        }

        private void chkcmbGrupyTowarow_ValueChanged(object sender, EventArgs e)
        {
            // The anonymous step only carries the row, so the result is the checked symbols in
            // checked-items order.
            string[] zaznaczoneGrupyTowarow = ((object[])chkcmbGrupyTowarow._CheckedItems)
                .Cast<DataRowView>()
                .Select(rv => new { rv, row = (DSZnaczniki.FKZnacznikiWykazRow)rv.Row })
                .Select(c => c.row.ZnacznikiSymb)
                .ToArray();
            DaneWprowadzoneGrupyTowarow = zaznaczoneGrupyTowarow;
        }

        private void chkcmbProcedury_ValueChanged(object sender, EventArgs e)
        {
            string[] zaznaczoneProcedury = ((object[])chkcmbProcedury._CheckedItems)
                .Cast<DataRowView>()
                .Select(rv => new { rv, row = (DSZnaczniki.FKZnacznikiWykazRow)rv.Row })
                .Select(c => c.row.ZnacznikiSymb)
                .ToArray();
            DaneWprowadzoneProcedury = zaznaczoneProcedury;
        }

        private void chkcmbGrupyTowarow_Leave(object sender, EventArgs e)
        {
            // Clearing first makes the list match the current checks instead of piling up over
            // repeated visits to the control.
            cntrl.grupyTowarowVat.Clear();
            foreach (DataRowView rv in (object[])chkcmbGrupyTowarow._CheckedItems)
            {
                DSZnaczniki.FKZnacznikiWykazRow row = (DSZnaczniki.FKZnacznikiWykazRow)rv.Row;
                cntrl.grupyTowarowVat.Add(row.ZnacznikiSymb);
            }
        }

        private void chkcmbProcedury_Leave(object sender, EventArgs e)
        {
            // Clearing first keeps only the procedures checked now.
            cntrl.proceduryVat.Clear();
            foreach (DataRowView rv in (object[])chkcmbProcedury._CheckedItems)
            {
                DSZnaczniki.FKZnacznikiWykazRow row = (DSZnaczniki.FKZnacznikiWykazRow)rv.Row;
                cntrl.proceduryVat.Add(row.ZnacznikiSymb);
            }
        }
        #endregion

        #region EventRaising

        private void OnDaneChanged()
        {
            // Nothing is raised while blokadaZdarzeniaDaneChanged is true or when there are no
            // subscribers.
            if (DaneChanged != null && !blokadaZdarzeniaDaneChanged)
            {
                DaneChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
