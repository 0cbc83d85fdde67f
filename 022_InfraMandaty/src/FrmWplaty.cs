/*
 * Shows the payments of one decision (decyzja) in the grid dg, which is bound through bds to the
 * typed dataset ds, and runs the add, change, delete, print, details, overpayment-return and
 * payment-reversal actions on the selected row. GetData is the single reload path, and every
 * action that may change data ends by calling it. The pause flag mutes bds_CurrentChanged while
 * GetData refills ds, and GetData then calls it once by hand so the buttons match the new current
 * row. Deletions and reversals open a connection and transaction from upr.DajDostepBd(), then
 * commit with ZamknijTransakcje(true) or roll back with ZamknijTransakcje(false).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

// ReSharper disable once CheckNamespace
namespace Infra.Mandaty
{
    public partial class FrmWplaty : Form
    {
        /// <summary>
        /// Supplies the permission checks (CzyUprawniony), database access (DajDostepBd) and the
        /// Login stamped into reversal records.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Passed to the add, change and print forms, and used by btnZwrocNadplate_Click for
        /// ZwrocNadplate.
        /// </summary>
        private CntrlMDTWplaty cntrl;

        /// <summary>
        /// Scopes every reload through DajWszystko, and through DajNrKol supplies the column number
        /// given to a reversal payment.
        /// </summary>
        private MDTDecyzje decyzja;

        /// <summary>
        /// True only inside GetData, so position changes caused by Clear and the refill do not
        /// update button states from a half-loaded table.
        /// </summary>
        private bool pause;

        /// <summary>
        /// The buttons exist only after InitializeComponent, so the permission checks must come
        /// after it.
        /// </summary>
        public FrmWplaty(MDTDecyzje decyzja, CntrlMDTWplaty cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.decyzja = decyzja;
            this.InitializeComponent();
            // Each of the four buttons is gated by its own right under MDT/SLOW/WPLATY: NOWY,
            // ZMIANA, USUN and DRUK.
            this.infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATY", "NOWY");
            this.infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATY", "ZMIANA");
            this.infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATY", "USUN");
            this.infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATY", "DRUK");
        }

        /// <summary>
        /// Keeps the selected row index across a reload. If the grid had row 7 selected and the
        /// reload leaves only 5 rows, and assigning 7 throws, the catch selects the last row
        /// (Rows.Count - 1).
        /// </summary>
        private void GetData()
        {
            this.pause = true;
            int c = this.dg.Row;
            // Clearing first means the table holds only the rows DajWszystko loads for the current
            // decision.
            this.ds.MDTWplaty.Clear();
            MDTWplaty.DajWszystko(this.decyzja, this.ds);
            try
            {
                this.dg.Row = c;
            }
            catch
            {
                this.dg.Row = this.dg.Rows.Count - 1;
            }

            this.pause = false;
            // Change events were ignored while paused, so the button states are recomputed once
            // here.
            this.bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// Opens FrmWplatyDM in add mode. On OK, reloads the list and moves the grid to the new row
        /// by its nrKol.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmWplatyDM frm = new FrmWplatyDM(this.cntrl, this.decyzja, this.upr))
            {
                if (frm.Dopisz(this) == DialogResult.OK)
                {
                    this.GetData();
                    // Runs after GetData because the new row exists in ds only after the reload.
                    this.dg._UstawNaWierszu("nrKol", frm.wartosc.nrKol.Value.ToString());
                }
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // The grid has 2 fixed header rows, so Row 0 or 1 means no data row is selected.
            if (this.dg.Row < this.dg.Rows.Fixed)
            {
                // ReSharper disable once LocalizableElement
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            // Only the keys NrDec and NrKol are read from the grid row. The full object is then
            // loaded from them.
            DSMDTWplaty.MDTWplatyRow dr = (DSMDTWplaty.MDTWplatyRow)((DataRowView)this.bds.Current).Row;
            MDTWplaty mdt = MDTWplaty.DajObiekt(dr.NrDec, dr.NrKol);
            if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
            {
                try
                {
                    // The details are deleted before the payment, both in one transaction. Any
                    // exception rolls both back and shows the error.
                    this.upr.DajDostepBd().OtworzPolaczenie();
                    this.upr.DajDostepBd().OtworzTransakcje();
                    MDTWplatySzczegoly.Usun(mdt);
                    mdt.Usun();
                    this.upr.DajDostepBd().ZamknijTransakcje(true);
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    this.upr.DajDostepBd().ZamknijTransakcje(false);
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }

                // Reloads after both success and failure, so the grid reflects the database either
                // way.
                this.GetData();
            }
        }

        /// <summary>
        /// Same guard and key lookup as deletion. The loaded object is edited in FrmWplatyDM, and
        /// on OK the grid is reloaded and positioned on the edited nrKol.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (this.dg.Row < this.dg.Rows.Fixed)
            {
                // ReSharper disable once LocalizableElement
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            using (FrmWplatyDM frm = new FrmWplatyDM(this.cntrl, this.decyzja, this.upr))
            {
                DSMDTWplaty.MDTWplatyRow dr = (DSMDTWplaty.MDTWplatyRow)((DataRowView)this.bds.Current).Row;
                MDTWplaty mdt = MDTWplaty.DajObiekt(dr.NrDec, dr.NrKol);
                if (frm.Modyfikuj(mdt, this) == DialogResult.OK)
                {
                    this.GetData();
                    this.dg._UstawNaWierszu("nrKol", frm.wartosc.nrKol.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Arranges the top tool strips, loads the data and then extends the form through
        /// infraFormExtender1.
        /// </summary>
        private void FrmMDTDaneDodatkowe_Load(object sender, EventArgs e)
        {
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer1.TopToolStripPanel);
            this.GetData();
            this.bds_CurrentChanged(null, null);
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// The Refresh button on the Word/Excel strip only reloads the list.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            this.GetData();
        }

        /// <summary>
        /// Opens the printout for the same decision with the same permissions and controller.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            using (FrmWplatyWydruk frm = new FrmWplatyWydruk(this.upr, this.cntrl, this.decyzja))
            {
                frm.PokazWydruk(this);
            }
        }

        /// <summary>
        /// While not paused, btnOdsetki is always enabled. btnZwrocNadplate is enabled only when
        /// the current row has a non-null, nonzero Nadplata: for example, 0 disables it and 15.50
        /// enables it. With no current row, the return button keeps its previous state.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (this.pause)
            {
                return;
            }

            this.btnOdsetki.Enabled = true;
            if (this.bds.Current != null)
            {
                if (((DataRowView)this.bds.Current).Row != null)
                {
                    DSMDTWplaty.MDTWplatyRow dr = (DSMDTWplaty.MDTWplatyRow)((DataRowView)this.bds.Current).Row;
                    if (dr.IsNadplataNull() || dr.Nadplata == 0)
                    {
                        this.btnZwrocNadplate.Enabled = false;
                    }
                    else
                    {
                        this.btnZwrocNadplate.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the selected payment by its keys and shows its details through
        /// CntrlMDTWplatySzczegoly.
        /// </summary>
        private void btnOdsetki_Click(object sender, EventArgs e)
        {
            if (this.bds.Current == null)
            {
                // ReSharper disable once LocalizableElement
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            DSMDTWplaty.MDTWplatyRow dr = (DSMDTWplaty.MDTWplatyRow)((DataRowView)this.bds.Current).Row;
            MDTWplaty mdt = MDTWplaty.DajObiekt(dr.NrDec, dr.NrKol);
            CntrlMDTWplatySzczegoly cntrlSzcz = new CntrlMDTWplatySzczegoly(this.upr);
            cntrlSzcz.Pokaz(mdt, this);
        }

        private void btnZwrocNadplate_Click(object sender, EventArgs e)
        {
            if (this.bds.Current == null)
            {
                // ReSharper disable once LocalizableElement
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }

            // Today is the default date shown in the date dialog.
            DateTime? data = DateTime.Today;
            // ReSharper disable once LocalizableElement
            using (Infra.Formy.FrmWyborDaty frm = new Infra.Formy.FrmWyborDaty("Wprowadź datę zwrotu nadpłaty", "Data zwrotu"))
            {
                data = frm.PokazOkno("Wprowadź datę zwrotu nadpłaty", "Data zwrotu", data);
            }

            // A null result from PokazOkno skips the return and the reload.
            if (data.HasValue)
            {
                DSMDTWplaty.MDTWplatyRow row = (DSMDTWplaty.MDTWplatyRow)((DataRowView)this.bds.Current).Row;
                this.cntrl.ZwrocNadplate(row, data.Value);

                this.GetData();
            }
        }

        /// <summary>
        /// Reverses the selected payment by inserting a mirror payment, so it requires the NOWY
        /// right rather than a delete right.
        /// </summary>
        private void zwróćWpłatęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "WPLATY", "NOWY"))
            {
                InfraToastNotifier.Ostrzezenie("Brak uprawnień", "");
                return;
            }
            if (this.bds.Current != null)
            {
                var dr = (DSMDTWplaty.MDTWplatyRow)((DataRowView)this.bds.Current).Row;
                // ReSharper disable once LocalizableElement
                if (OknaDialogowe.QuestionSzablon($"Czy na pewno wykonać zwrot wpłaty z dnia {dr.Data.ToShortDateString()} o wartości {dr.Kwota}", "Zwrot wpłaty", this) == DialogResult.Yes)
                {
                    // The new payment gets the next number from DajNrKol, the negated amount (200
                    // becomes -200), today's dates, the type "U", and the current login and time.
                    MDTWplaty mdt = new MDTWplaty(dr.NrDec, MDTWplaty.DajNrKol(this.decyzja), -dr.Kwota, DateTime.Today, DateTime.Today,
                            dr.OplataKomornicza, dr.ProwizjaBankowa, "U", this.upr.Login, DateTime.Now);
                    DSZwrotWplaty ds = new DSZwrotWplaty();
                    MDTWplatySzczegoly.DajWszystkoDlaWplaty(ds, "MDTWplatySzczegoly", dr.NrDec, dr.NrKol);
                    List<MDTWplatySzczegoly> mdtWszc = new List<MDTWplatySzczegoly>();
                    // Each detail of the original payment is copied under the new payment with
                    // sequence number i. Naleznosc, Stawka and Odsetki are negated, and RodzWplaty
                    // and RodzStawki keep only their first character.
                    for (int i = 0; i < ds.MDTWplatySzczegoly.Rows.Count; i++)
                    {
                        DSZwrotWplaty.MDTWplatySzczegolyRow drSzcz = ds.MDTWplatySzczegoly[i];
                        MDTWplatySzczegoly mdtWszcLoc = new MDTWplatySzczegoly(
                            mdt.nrDec, 
                            mdt.nrKol, 
                            i,
                            drSzcz.IsNrRatyNull() ? (int?)null : drSzcz.NrRaty,
                            drSzcz.IsNrUpomnieniaNull() ? (string)null : drSzcz.NrUpomnienia,
                            drSzcz.RodzWplaty[0], 
                            -drSzcz.Naleznosc, 
                            DateTime.Today,
                            drSzcz.RodzStawki[0],
                            -drSzcz.Stawka,
                            0, 
                            DateTime.Today, 
                            DateTime.Today, 
                            -drSzcz.Odsetki,
                            this.upr.Login, 
                            DateTime.Now);
                        mdtWszc.Add(mdtWszcLoc);
                    }

                    // All objects are built before the transaction opens, so the transaction spans
                    // only the inserts: the payment header first, then each detail.
                    this.upr.DajDostepBd().OtworzPolaczenie();
                    this.upr.DajDostepBd().OtworzTransakcje();
                    try
                    {
                        mdt.Dopisz();
                        for (int i = 0; i < mdtWszc.Count; i++)
                        {
                            mdtWszc[i].Dopisz();
                        }

                        // ReSharper disable once LocalizableElement
                        InfraToastNotifier.Sukces("Zwrot wpłaty zakończony", "");
                        this.upr.DajDostepBd().ZamknijTransakcje(true);
                        this.upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception er)
                    {
                        this.upr.DajDostepBd().ZamknijTransakcje(false);
                        this.upr.DajDostepBd().ZamknijPolaczenie();
                        // ReSharper disable once LocalizableElement
                        OknaDialogowe.ErrorSzablon("Uwaga", "Wystąpiły błędy podczas zwracania wpłaty", this, er);
                    }
                }
            }
            else
            {
                // ReSharper disable once LocalizableElement
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
            }

            
            // Runs on every path after the permission check, including a refused confirmation and
            // no selection.
            this.GetData();
        }
    }
}
