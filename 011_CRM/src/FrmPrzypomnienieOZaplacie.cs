/*
 * Collects the settings for payment reminders (partner group, sender mailbox, mail template, how
 * many days before the due date, and whether to only compute, send to chosen partners or send to
 * all) and runs the job on a background worker through CntrlPrzypomnienieOZaplacie. On load the
 * controller fills the groups, mailboxes and templates. The optional account filter comes from one
 * of two sources: a saved selection applied through the popup (zastosowanyWyborKont plus
 * wyborKontWykaz), or definition rows typed into the grid. Editing the grid by hand drops the
 * saved selection. The worker narrows the partner rows to the filter, optionally lets the user
 * pick partners, and then calls the controller, which sends or simulates.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Formy.RaportPostepuBGW;
using Infra;
using Infra.NFK.ZarzadzanieRaportami;
using System.Diagnostics;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;



namespace CRM
{
    public partial class FrmPrzypomnienieOZaplacie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed to the account-management controller, the empty selection record and the
        /// definition and popup dialogs.
        /// </summary>
        private Uprawnienia upr;
        private CntrlPrzypomnienieOZaplacie cntrl;


        private CntrlZarzadzanieRaportami cZarzadzanie;
        /// <summary>
        /// Blank selection owned by the current user and period. It is restored whenever the grid
        /// is edited by hand, so a stale saved selection is never combined with manual rows.
        /// </summary>
        private readonly Infra.NFK.FKWyborKontWyk PustyWyborKontWykaz;
        private Infra.NFK.FKWyborKontWyk wyborKontWykaz;
        /// <summary>
        /// Applied selection code in the form "P|symbol" or "G|symbol". It is null when no saved
        /// selection is in force, and DoWork then falls back to the grid rows.
        /// </summary>
        private string zastosowanyWyborKont;

        internal FrmPrzypomnienieOZaplacie(Uprawnienia pUpr, CntrlPrzypomnienieOZaplacie pCntrl)
        {
            this.InitializeComponent();
            this.ifeExtender.ExtendForm();
            this.upr = pUpr;
            this.cntrl = pCntrl;
            this.cZarzadzanie = new CntrlZarzadzanieRaportami(upr);
            // Built once, so later resets reuse this one instance instead of constructing a new
            // record.
            this.PustyWyborKontWykaz = new Infra.NFK.FKWyborKontWyk(CntrlXOkresy.okresFirmy.okresO, upr.Login,
                string.Empty, "Wybór kont", "Wybór kont", 0, false, upr.Login, DateTime.Now, upr.Login, DateTime.Now);
            this.wyborKontWykaz = this.PustyWyborKontWykaz;
        }


        private void FrmPrzypomnienieOZaplacie_Load(object sender, EventArgs e)
        {
            this.lblLicznik.Text = "";
            cntrl.DajXNagObEwKontrah(ds);
            cntrl.DajXNaszaPoczta(dsxNaszaPoczta);
            cntrl.DajWzorceMaili(dsxWzoryMaile);
            // Mono's ComboBox drops its choice when its list gets a second row; each combo shows its list's current row, as on .NET.
            cbXNagObEw.SelectedIndex = bdsSySlow.Position;
            cbSerwer.SelectedIndex = bdsXNaszaPoczta.Position;
            cbxTemat.SelectedIndex = bdsMaile.Position;

            // Expands or collapses the account panel to match the checkbox's designer default.
            this.PokazUkryjWyborKont();

        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            // The value is parsed through its text form. A negative count is rejected before any
            // controller state changes.
            if (decimal.Parse(tbnIleDni.Value.ToString()) < 0)
            {
                MessageBox.Show("Ilość dni nie może być liczba ujemną.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbnIleDni.Focus();
                return;
            }

            // Locks the main inputs and the OK/Powrót panel so the job cannot be started twice or
            // edited while the worker reads them.
            cbSerwer.Enabled = false;
            cbXNagObEw.Enabled = false;
            tbnIleDni.Enabled = false;
            cbxTemat.Enabled = false;
            panel1.Enabled = false;
            progressBar.Visible = true;

            // Every parameter is copied onto the controller before RunWorkerAsync, because the
            // worker and the controller read them from there.
            cntrl.sySlow = cbXNagObEw.SelectedValue.ToString();
            cntrl.ileDni = decimal.Parse(tbnIleDni.Value.ToString());
            cntrl.tylkoSymulacja = rbnTylkoSymulacja.Checked;
            cntrl.wyborKth = rbnWysylkaWybor.Checked;
            cntrl.kopie = cbxKopie.Checked;
            cntrl.idWzoru = int.Parse(cbxTemat.SelectedValue.ToString());
            cntrl.wyborKont = cbxWybraneKonta.Checked;
            bgwDane.RunWorkerAsync();
        }
        /// <summary>
        /// Matches by suffix: a partner symbol "123" matches account "201-123" and also "201-0123".
        /// An empty account list always returns false.
        /// </summary>
        public bool SprawdzCzyKontrahentWKontach(string[] konta, string sykth)
        {
            foreach (string i in konta)
            {
                if (i.EndsWith(sykth))
                {
                    return true;
                }
            }

            return false;
        }
        private void bgwDane_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DSPrzypomnienia dsPrzyp = new DSPrzypomnienia();

            ds.Clear();
            // Reloads the partner rows for the selected group only. The account filter below then
            // removes rows from this set.
            XSlKth.DajWszystkoDlaSySlows(ds, new string[] { cntrl.sySlow });

            DSWybKont dsWKont = null;

            // Account filter. A saved selection (zastosowanyWyborKont set) takes precedence over
            // grid rows. If neither exists, the expansion stays empty and the loop removes every
            // partner.
            if (this.cbxWybraneKonta.Checked)
            {
                dsWKont = new DSWybKont();
                if (this.zastosowanyWyborKont != null)
                {
                    this.cZarzadzanie.DajKontaWgDefinicji(CntrlXOkresy.okresFirmy.okresO,
                            this.wyborKontWykaz.wyborKontSymbDef, this.wyborKontWykaz.operator_, null, dsWKont.FKWyborKontRozwiniecie);
                }
                else if (this.dsWybKont.FKWyborKontDef.Count > 0)
                {
                    // Converts the grid's definition rows into objects so they can be expanded
                    // into concrete accounts.
                    Infra.NFK.FKWyborKontDef[] defs = Infra.Bazy.Narzedzia.DataTable2Obiekt<Infra.NFK.FKWyborKontDef>(this.dsWybKont.FKWyborKontDef, Infra.NFK.FKWyborKontDef.DataRow2FKWyborKontDef);
                    this.cZarzadzanie.DajKontaWgDefinicji(CntrlXOkresy.okresFirmy.okresO,
                            defs, null, dsWKont.FKWyborKontRozwiniecie);
                }
                // The controller also receives the expanded accounts for its own use.
                cntrl.dsWybKont = dsWKont;

                // Keeps only postable expanded accounts whose TPK description belongs to the
                // chosen partner group, so the filter below matches against that group alone. If
                // neither a saved selection nor grid rows exist, dsWKont is empty here.
                string[] konta = dsWKont.FKWyborKontRozwiniecie
                    .Where(r => r.Ksiegowalny && XTPKOpis.DajObiekt(CntrlXOkresy.okresFirmy.okresO, r.KontoTPK).sySlow == cntrl.sySlow)
                    .Select(r => r.KontoTPK)
                    .ToArray();

                // Walks backwards so that RemoveAt does not shift rows that have not been checked
                // yet. For example, with 3 rows, removing index 2 leaves indexes 0 and 1
                // unchanged.
                for (int i = ds.XSlKth.Count - 1; i >= 0; i--)
                {
                    if (!SprawdzCzyKontrahentWKontach(konta, ds.XSlKth[i].SyKth))
                    {
                        ds.XSlKth.Rows.RemoveAt(i);
                    }
                }
            }



            // In "choose partners" mode the controller shows the selection and sets wyslij. Both
            // early returns skip sending, and the completion handler still runs without error.
            if (rbnWysylkaWybor.Checked)
            {
                cntrl.WyborKontrhentow(bgwDane, dsPrzyp, ds);

                if (!cntrl.wyslij)
                {
                    MessageBox.Show("Podczas wyboru kontrahentów zrezygnowano z wysyłki e-maili", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (dsPrzyp.SumyNaKth.Rows.Count <= 0)
                {
                    MessageBox.Show("W podanym okresie brak jest terminowych płatności od faktur naszych należności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Reached in all three modes. Simulation versus sending is decided by
            // cntrl.tylkoSymulacja.
            cntrl.WysylkaPrzypomnienOZaplacie(bgwDane, ds,  dsPrzyp);

            // Reports as cancelled only when the progress worker records that cancellation was
            // processed.
            e.Cancel = bgwDane.AnulowaniePrzetworzone;

        }

        private void bgwDane_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            RaportPostepuBGWDane postepPrzetwarzania = (RaportPostepuBGWDane)e.UserState;

            // ProgressPercentage comes from the controller's reports and must stay within the
            // bar's range.
            progressBar.Value = e.ProgressPercentage;
        }

        private void bgwDane_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Maps the outcome to the dialog result: cancelled gives Cancel, an exception gives
            // Abort, otherwise OK, and the form then closes.
            if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
                MessageBox.Show("Zadanie zostało przerwane", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                this.DialogResult = DialogResult.Abort;
                MessageBox.Show("Zadanie zakończyło się z błędem: " + Environment.NewLine + e.Error.ToString(), "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // When sending was declined, no summary is shown. The text reports the count as
                // "positions" for a simulation and as "e-mails" otherwise.
                if (cntrl.wyslij)
                {
                    string temp = "";
                    if (rbnTylkoSymulacja.Checked)
                    {
                        temp = "Zadanie zakończyło się." + Environment.NewLine + "Naliczono " + cntrl.licznik.ToString() + " pozycji" +
                        Environment.NewLine + Environment.NewLine + "Wyswietlić raport?";
                    }
                    else
                    {
                        temp = "Zadanie zakończyło się." + Environment.NewLine + "Wygenerowano " + cntrl.licznik.ToString() + " e-maili" +
                        Environment.NewLine + Environment.NewLine + "Wyswietlić raport?";
                    }

                    if (MessageBox.Show(temp, "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Opens the report file path with the system's default handler.
                        Process.Start(cntrl.raportTxt);
                    }
                }

                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void btnTrescHelp_Click(object sender, EventArgs e)
        {
            // A negative id means nothing was chosen.
            var id = cntrl.HelpWzorceMaili(this);

            if (id >= 0)
            {
                // Templates are reloaded first so that a newly created template exists in the list
                // before it is selected by id.
                this.cntrl.DajWzorceMaili(this.dsxWzoryMaile);
                this.cbxTemat.SelectedValue = id;
            }
        }

        private void cbxWybraneKonta_CheckedChanged(object sender, EventArgs e)
        {
            cntrl.wyborKont = cbxWybraneKonta.Checked;
            PokazUkryjWyborKont();
        }

        private void PokazUkryjWyborKont()
        {
            this.pnlWyborKont.Rozwiniety = this.cbxWybraneKonta.Checked;
        }
        /// <summary>
        /// Splits a code such as "P|ABC" into symbol "ABC" with private set to true. Any other
        /// prefix means a shared selection.
        /// </summary>
        private void ZastosujWyborKont(string wyborKontKod)
        {
            string[] tmp = wyborKontKod.Split('|');
            ZastosujWyborKont(tmp[1], tmp[0] == "P");
        }

        private void ZastosujWyborKont(string wyborKontSymbol, bool symbolPrywatny)
        {
            string wyborKontKod = (symbolPrywatny ? "P" : "G") + "|" + wyborKontSymbol;
            // The code is stored before loading, so it stays set even when loading fails.
            this.zastosowanyWyborKont = wyborKontKod;
            this.dsWybKont.FKWyborKontDef.Clear();
            // If loading fails, the grid stays empty and wyborKontWykaz keeps its previous value.
            try
            {
                this.cZarzadzanie.DajWyborKontDefinicje(this.dsWybKont, wyborKontSymbol, symbolPrywatny);
                this.wyborKontWykaz = this.cZarzadzanie.DajWybKontWykaz(wyborKontSymbol, symbolPrywatny);
            }
            catch
            {
                //Nie udało się pobrać definicji wyboru kont - nie ma nic do roboty....
            }
        }


        private void btnWybKontDopisz_Click(object sender, EventArgs e)
        {
            // The next ordinal is one past the current row count. With 3 rows, the dialog gets 4.
            var nastepnyNumer = this.dsWybKont.FKWyborKontDef.Count + 1;
            using (FrmWybKontDefDM form = new FrmWybKontDefDM(this.upr, this.cZarzadzanie, this.wyborKontWykaz, nastepnyNumer, false))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // A manual addition replaces any saved selection, so DoWork uses the grid rows
                    // from now on.
                    this.zastosowanyWyborKont = null;
                    this.wyborKontWykaz = this.PustyWyborKontWykaz;
                    try
                    {
                        var dane = form.DaneWprowadzone;
                        var row = this.dsWybKont.FKWyborKontDef.AddFKWyborKontDefRow((short)dane.okresO.Value, dane.operator_, dane.wyborKontSymbDef,
                            (short)dane.wyborKontLpDef.Value, dane.wyborKontRodzDef.Value.ToString(), dane.wyborKontDzialanie.Value.ToString(), dane.wyborKontKluczMaska,
                            dane.wyborKontPrzedzOd, dane.wyborKontPrzedzDo, dane.wyborKontKontoZTPK, dane.operZaloz, dane.dataCzasZaloz.Value,
            dane.oper, dane.dataCzas.Value, "", "");
                        // Fills the descriptive columns of the new row for display.
                        this.cZarzadzanie.WybKontDefUzupelnijKolumnyOpisowe(row);
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
            }
        }

        private void btnWybKontUsun_CommandClick(object sender, DropDownClickEventArgs args)
        {
            // Removing rows also discards the saved selection.
            this.zastosowanyWyborKont = null;
            this.wyborKontWykaz = this.PustyWyborKontWykaz;
            // Action 0 is the first command, "Usuń wiersz". Any other index clears the whole grid.
            if (args.Akcja == 0) //Usuń zaznaczone
            {
                if (this.bdsWybKont.Current != null)
                {
                    var row = ((DSWybKont.FKWyborKontDefRow)((DataRowView)this.bdsWybKont.Current).Row);
                    this.dsWybKont.FKWyborKontDef.RemoveFKWyborKontDefRow(row);
                    // Renumbers the remaining rows consecutively from 1. For example, deleting row
                    // 2 of 1, 2, 3 leaves 1, 2.
                    short nastepnyNumer = 1;
                    foreach (var needRow in this.dsWybKont.FKWyborKontDef)
                    {
                        needRow.WyborKontLpDef = nastepnyNumer;
                        nastepnyNumer++;
                    }
                }
            }
            else //usuń wszystko
            {
                this.dsWybKont.FKWyborKontDef.Clear();
            }
        }

        private void lnkWyborKont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborKont popup = new Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborKont();
            // Seeds the popup with the selection currently in force, which may be null.
            popup.WyborKont = this.zastosowanyWyborKont;
            popup.PokazPopup(this.upr, (Control)sender,
                        (a, args) =>
                        {
                            if (!args.CzyAnulowano && args.Blad == null)
                            {
                                // Applies the chosen code only when the popup was neither
                                // cancelled nor failed.
                                this.ZastosujWyborKont(popup.WyborKont);
                            }
                        });
        }
    }
}
