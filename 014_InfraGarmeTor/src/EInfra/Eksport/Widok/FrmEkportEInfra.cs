/*
 * Dialog that lets the user pick which exchanges with the e-service to run, then runs them one
 * after another. After a Yes confirmation, each checked step runs inside its own progress dialog:
 * FENLANIX data are sent first, then invoices are exchanged. Each dialog's result is collected,
 * and one summary message is shown at the end. Cancellation takes priority over errors, and of
 * several errors only the first is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy.Standardowe;
using Infra.GarmeTor.Refleksja;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.GarmeTor.EInfra.Eksport.Widok
{
    public partial class FrmEkportEInfra : Form
    {
        /// <summary>
        /// Permissions handed to both export controllers that the steps create.
        /// </summary>
        private Uprawnienia upr;

        public FrmEkportEInfra(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The two disabled boxes can never be checked, so in practice only FENLANIX and invoices
            // count.
            if (chkEksportFENLANIX.Checked==false &&
                chkEksportNFK.Checked==false &&
                chkEkportEDeklaracje.Checked==false &&
                chkImportFaktur.Checked == false)
            {
                MessageBox.Show(this, "Nie wybrano danych do eksportu.", "Eksport danych do e-usługi");
                return;
            }

            // Only Yes proceeds; No and Cancel both return without exporting and leave this dialog
            // open.
            if (MessageBox.Show(this, "Czy wykonać eksport danych?", "Eksport danych do e-usługi", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                try
                {
                    this.UseWaitCursor = true;
                    RaportPostepuDialog raport = null;
                    bool anulowano = false;
                    List<Exception> bledy = new List<Exception>();
                    if (chkEksportFENLANIX.Checked)
                    {
                        raport = new RaportPostepuDialog();
                        raport.InformacjaFormat = "FENLANIX - {0} (wykonano kroków: {1} z {2})";
                        raport.Text = "Eksport danych";
                        raport.InformacjaPoczatkowa = "Eksport danych, proszę czekać...";
                        // The controller is created inside the lambda, so each run builds its own,
                        // and the reporter argument goes straight to the export call.
                        raport.Logika = reporter =>
                        {
                            CntrlRefleksjaFENLANIX cnk = new CntrlRefleksjaFENLANIX(upr);
                            cnk.WyslijDaneDoEInfra(reporter);
                            return null;
                        };
                        raport.ShowDialog(this);
                        // Abort is treated as a failure and the dialog's Blad is kept for the
                        // summary; any other result besides Cancel counts as success.
                        if (raport.DialogResult==DialogResult.Cancel)
                        {
                            anulowano = true;
                        }
                        else if (raport.DialogResult == DialogResult.Abort)
                        {
                            bledy.Add(raport.Blad);
                        }
                        // Result and Blad are read before the dialog is disposed.
                        raport.Dispose();
                    }
                    // The invoice exchange still runs even if the FENLANIX step was cancelled or
                    // failed.
                    if (chkImportFaktur.Checked)
                    {
                        raport = new RaportPostepuDialog();
                        raport.InformacjaFormat = "Faktury - {0} (wykonano kroków: {1} z {2})";
                        raport.Text = "Wymiana danych";
                        raport.InformacjaPoczatkowa = "Wymiana danych, proszę czekać...";
                        raport.Logika = reporter =>
                        {
                            CntrlRefleksjaNFK cnk = new CntrlRefleksjaNFK(upr);
                            cnk.WyslijPobierzFaktKth(reporter);
                            return null;
                        };
                        raport.ShowDialog(this);
                        if (raport.DialogResult == DialogResult.Cancel)
                        {
                            anulowano = true;
                        }
                        else if (raport.DialogResult == DialogResult.Abort)
                        {
                            bledy.Add(raport.Blad);
                        }
                        raport.Dispose();
                    }
                    // Cancellation wins: if either step was cancelled, errors from the other step
                    // are not reported.
                    if (anulowano)
                    {
                        MessageBox.Show(this, "Wymiana danych anulowana.", "Wymiana danych z e-usługami");
                    }
                    else if (bledy.Count > 0)
                    {
                        // Only the first collected error is shown, and that exception is passed
                        // along to the error dialog.
                        OknaDialogowe.ErrorSzablon("Wystąpiły błędy podczas wymiany danych z e-usługami: "+bledy[0].Message, "Wymiana danych z e-usługami", this, bledy[0]);
                    }
                    else
                    {
                        MessageBox.Show(this, "Wymiana danych zakończona pomyślnie", "Wymiana danych z e-usługami");
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions that escape from building or showing the progress dialogs end up
                    // here rather than in the collected errors.
                    OknaDialogowe.ErrorSzablon("Wystąpiły błędy podczas wymiany danych z e-usługami", "Wymiana danych z e-usługami", this, ex);
                }
                // The wait cursor is cleared after the catch, so it is reset whether the run
                // succeeded or threw.
                this.UseWaitCursor = false;
            }
        }
    }
}
