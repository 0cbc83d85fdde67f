/*
 * Shows document rows from the KPDokPrac table of a DSKPDOKPRAC dataset in grid dg through bds,
 * and lets the user create, edit, preview, accept, open details of or delete a document. The edit,
 * preview, accept, details and delete handlers read the current row and rebuild a KPDokPrac from
 * its TypDok, SymbolDok and NazwaDok. They pass it to cntrl; whenever a handler gets a non-null
 * document back, it reloads through SetData and moves the grid to the row with those three keys.
 * bds_CurrentChanged sets which buttons are enabled from the row's BlokadaEdycji flag and the
 * user's rights in upr.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.Standardy;
using Infra.Windows;
using GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Text;
using Infra.KP;
using C1.Win.C1FlexGrid;
using System.Data.SqlClient;


namespace Infra.KP.Kadry.KPPLA_WYPLATY_DOK
{
    public partial class FrmKPPlaWyplatyDok : Form
    {
        /// <summary>
        /// Permission set queried on every current-row change to enable or disable actions.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        CntrlKPPLAWYPLATYDOK cntrl;
        bool jedenDokument;

        /// <summary>
        /// InitializeComponent must run first so that dg, bds and ds exist before SetData fills
        /// them; the title set here replaces the one set by the designer.
        /// </summary>
        public FrmKPPlaWyplatyDok(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlKPPLAWYPLATYDOK cntrl, bool jedenDokument, string parSySlow, int parNrEwid)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.jedenDokument = jedenDokument;
            this.Text = "Zaświadczenia o zarobkach";
            SetData();
            // Called directly, so the button states match the first row once the initial load is
            // done.
            bds_CurrentChanged(null, null);
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Reloads the whole dataset and tries to keep the cursor on the same grid row index rather
        /// than on the same record.
        /// </summary>
        void SetData()
        {
            int a = dg.Row;
            cntrl.GetData(ds);
            try
            {
                // If assigning the remembered index throws, for example when the reload returned
                // fewer rows, the catch moves the cursor to the last grid row instead.
                dg.Row = a;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
        }

        /// <summary>
        /// NowyDok returns null when nothing was created; otherwise the grid is reloaded and
        /// positioned on the new document by its three key columns.
        /// </summary>
        private void btnNowy_Click(object sender, EventArgs e)
        {
            Infra.KP.Kadry.KPDOKPRAC.KPDokPrac dok = cntrl.NowyDok(this);
            if (dok != null)
            {
                SetData();
                dg._UstawNaWierszu("TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok);
            }
        }

        private void FrmKPPlaWyplatyDok_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If there is no current row, the cast throws and the empty catch ends the click without
        /// any message; errors from cntrl.Edycja are also hidden.
        /// </summary>
        private void btnEdycja_Click(object sender, EventArgs e)
        {
            try
            {
                Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow row = (Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;

                KPDokPrac dok = KPDokPrac.DajObiekt(row.TypDok, row.SymbolDok, row.NazwaDok);
                dok = cntrl.Edycja(dok, this);
                if (dok != null)
                {
                    SetData();
                    dg._UstawNaWierszu("TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the edit handler, any exception here, including a missing current row, is shown
        /// to the user in an error box.
        /// </summary>
        private void btnPodglad_Click(object sender, EventArgs e)
        {
            try
            {
                Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow row = (Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;

                KPDokPrac dok = KPDokPrac.DajObiekt(row.TypDok, row.SymbolDok, row.NazwaDok);
                dok = cntrl.Podglad(dok, this);
                if (dok != null)
                {
                    SetData();
                    dg._UstawNaWierszu("TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The user is asked to confirm before the row is read. After deletion the grid is not
        /// repositioned, so SetData's fallback picks the row.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            try
            {
                if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow row = (Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;
                    KPDokPrac dok = KPDokPrac.DajObiekt(row.TypDok, row.SymbolDok, row.NazwaDok);
                    cntrl.Usun(dok);
                    SetData();
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }

        /// <summary>
        /// The user must confirm that the content will be locked before cntrl.Akceptacja runs;
        /// cntrl.Akceptacja receives no owner form, unlike the other controller calls.
        /// </summary>
        private void btnAkceptacja_Click(object sender, EventArgs e)
        {
            if (OknaDialogowe.QuestionSzablon("Po akceptacji treść dokumentu nie może być zmieniana. Kontynuować?", "Uwaga", this) == DialogResult.Yes)
            {
                try
                {

                    Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow row = (Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;

                    KPDokPrac dok = KPDokPrac.DajObiekt(row.TypDok, row.SymbolDok, row.NazwaDok);

                    dok = cntrl.Akceptacja(dok);
                    if (dok != null)
                    {
                        SetData();
                        dg._UstawNaWierszu("TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok);
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        /// <summary>
        /// Any exception, including a missing current row, is reported through the
        /// modification-failure dialog.
        /// </summary>
        private void btnSzczegoly_Click(object sender, EventArgs e)
        {
            try
            {
                Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow row = (Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;

                KPDokPrac dok = KPDokPrac.DajObiekt(row.TypDok, row.SymbolDok, row.NazwaDok);

                dok = cntrl.Szczegoly(dok, this);
                if (dok != null)
                {
                    SetData();
                    dg._UstawNaWierszu("TypDok", dok.typDok, "SymbolDok", dok.symbolDok, "NazwaDok", dok.nazwaDok);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        /// <summary>
        /// Editing and acceptance need an unlocked row (BlokadaEdycji false) plus the EDYCJA or
        /// AKCEPT right. Preview needs either right. New, details and delete need EDYCJA.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow row = (Infra.KP.Kadry.KPDOKPRAC.DSKPDOKPRAC.KPDokPracRow)((DataRowView)bds.Current).Row;

                btnAkceptacja.Enabled = !row.BlokadaEdycji && upr.CzyUprawniony("KP", "PLA", "DOK", "AKCEPT");
                btnEdycja.Enabled = !row.BlokadaEdycji && upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA");
                btnNowy.Enabled = upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA");
                btnPodglad.Enabled = (upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA") || upr.CzyUprawniony("KP", "PLA", "DOK", "AKCEPT"));
                btnSzczegoly.Enabled = upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA");
                btnUsun.Enabled = upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA");


                tlbEdycja.Enabled = !row.BlokadaEdycji && upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA");
                tlbPodglad.Enabled = (upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA") || upr.CzyUprawniony("KP", "PLA", "DOK", "AKCEPT"));

            }
            catch 
            {
                btnAkceptacja.Enabled = false;
                btnEdycja.Enabled = false;
                btnNowy.Enabled = upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA");
                btnPodglad.Enabled = false;
                btnSzczegoly.Enabled = false;
                btnUsun.Enabled = false;

                tlbEdycja.Enabled = false;
                tlbPodglad.Enabled = false;
            }
        }

        private void tlbPodglad_Click(object sender, EventArgs e)
        {
        }

        private void tlbEdycja_Click(object sender, EventArgs e)
        {
        }

        
    }
}
