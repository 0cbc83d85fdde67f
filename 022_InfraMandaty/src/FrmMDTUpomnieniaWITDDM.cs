/*
 * Edits one MDTUpomnieniaWITD record in a modal dialog. Callers open it through Dopisz, to add a
 * record (optionally with a fixed decision), or through Modyfikuj, which prefills the controls
 * from an existing record, and they read wartosc after DialogResult.OK. btnOK_Click validates the
 * form and builds a fresh entity from the controls. Inside one database transaction it then
 * inserts or updates that entity, deactivates the decision's other records when this one is
 * active, and rebuilds the interest rows when the decision has InterestIndicator set. Global
 * MDTParGlob parameters supply the default cost and the payment-deadline offset.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Mandaty;
using Infra.Formy;
using Infra.Mandaty.DecyzjeWITD;

namespace Infra.Mandaty
{
    public partial class FrmMDTUpomnieniaWITDDM : Form
    {
        /// <summary>
        /// Used only in btnOK_Click, where DajUpomnieniaOdsetki computes the interest rows for the
        /// saved record.
        /// </summary>
        CntrlMDTUpomnieniaWITD cntrl;
        /// <summary>
        /// Supplies the login stamped on saved rows and the database access whose connection and
        /// transaction are opened and closed around each save or deletion.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Set to the saved entity only after a committed save. It is null after Anuluj or a failed
        /// save, and the cancellation path leaves it untouched.
        /// </summary>
        public MDTUpomnieniaWITD wartosc;
        /// <summary>
        /// Null means add mode. Modyfikuj sets it, which makes btnOK_Click update instead of insert
        /// and makes the Shown handler reveal btnAnulowanie.
        /// </summary>
        public MDTUpomnieniaWITD modyfikowany = null;

        /// <summary>
        /// The second Dopisz overload assigns this, but btnOK_Click replaces it with
        /// pskDecyzja.Wartosc before reading InterestIndicator.
        /// </summary>
        MDTDecyzjeWITD dec;

        public FrmMDTUpomnieniaWITDDM(CntrlMDTUpomnieniaWITD cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            InitializeComponent();
        }

        /// <summary>
        /// Any text typed in the field is used to look up a starting decision. Lookup exceptions
        /// are swallowed, so d stays null and the search opens without a preselection. The number
        /// of the chosen decision, if any, is written back.
        /// </summary>
        private void pskDecyzja_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlDecyzjeWITD c = new CntrlDecyzjeWITD(upr);
            MDTDecyzjeWITD d = null;
            if (this.pskDecyzja.Text != "")
            {
                try
                {
                    d = MDTDecyzjeWITD.FindByDecisionNumber(this.pskDecyzja.Text);
                }
                catch
                { }
            }
            d = c.Szukaj(d, this);
            if (d != null)
            {
                pskDecyzja.Text = d.nrDec.ToString();
            }
        }

        /// <summary>
        /// Appends the mode to the designer title, giving "Upomnienie WITD - dopisywanie".
        /// </summary>
        public DialogResult Dopisz(System.Windows.Forms.IWin32Window parent)
        {
            this.Text = this.Text + "dopisywanie";
            return this.ShowDialog(parent);
        }

        /// <summary>
        /// Locks the decision field to the given decision so the new record can only belong to it.
        /// </summary>
        public DialogResult Dopisz(MDTDecyzjeWITD decyzja, System.Windows.Forms.IWin32Window parent)
        {
            this.Text = this.Text + "dopisywanie";
            this.pskDecyzja.Text = decyzja.nrDec;
            pskDecyzja.ReadOnly = true;
            dec = decyzja;
            return this.ShowDialog(parent);
        }

        /// <summary>
        /// dataWyst, koszt and aktywne are read as if they always hold values. dataOtrz and
        /// dataPlat are optional and leave their date controls empty when absent. The number field
        /// is disabled, so the record keeps its number.
        /// </summary>
        public DialogResult Modyfikuj(MDTUpomnieniaWITD ent, System.Windows.Forms.IWin32Window parent)
        {
            this.Text = this.Text + "modyfikacja";

            modyfikowany = ent;

            this.txtNrUp.Text = ent.nrUpomnienia;
            this.pskDecyzja.Text = ent.nrDec;
            this.dtpDataWys.Value = (DateTime)ent.dataWyst;
            this.nudKoszt.Value = ent.koszt.Value;
            if (ent.dataOtrz.HasValue)
                this.dtpDataOtrz.Value = (DateTime)ent.dataOtrz;
            if (ent.dataPlat.HasValue)
                this.dtpTermPlat.Value = (DateTime)ent.dataPlat;
            this.txtNrUp.Enabled = false;
            chkAktywne.Checked = ent.aktywne.Value;
            return ShowDialog(parent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stops on any failed control rule, such as the required number or issue date.
            if (!InfraFormExtender.Validate(this))
                return;

            // The question is asked only for an active record when CzySaUpomnienia reports others
            // for this decision and number. Answering No returns to editing without saving.
            if (chkAktywne.Checked && MDTUpomnieniaWITD.CzySaUpomnienia(pskDecyzja.Text, txtNrUp.Text))
            {
                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Aktywne może być tylko jedno upomnienie dla jednej decyzji. Czy kontynuować? Naciśnij TAK by kontynuować i zdezaktywować inne upomnienia lub naciśnij NIE by powrócić do edycji", "Uwaga!", this) == DialogResult.No)
                    return;
            }

            dec = (MDTDecyzjeWITD)pskDecyzja.Wartosc;

            string u = this.txtNrUp.Text;
            DateTime? dw = this.dtpDataWys.Value;
            DateTime dTemp = this.dtpDataOtrz.Value;
            // A date with year 1800 or earlier, such as DateTime.MinValue (year 1), counts as
            // empty and is stored as null.
            DateTime? dbSaveToDB = dTemp.Year <= 1800 ? null : (DateTime?)this.dtpDataOtrz.Value;
            dTemp = this.dtpTermPlat.Value;
            DateTime? dpSaveToDB = dTemp.Year <= 1800 ? null : (DateTime?)this.dtpTermPlat.Value;
            String nd = this.pskDecyzja.Text;
            Decimal? k = (Decimal)this.nudKoszt.Value;
            Boolean a = (Boolean)this.chkAktywne.Checked;
            // Both modes build a new entity stamped with the current login and time.
            MDTUpomnieniaWITD temp = new MDTUpomnieniaWITD(u, dw, dbSaveToDB, dpSaveToDB, nd, k, a, upr.Login, DateTime.Now);

            // These are opened before the try block. Each branch below commits or rolls back, then
            // closes the connection itself.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();

            if (modyfikowany != null)
            {
                try
                {
                    temp.Modyfikuj();
                    if (a)
                        temp.DezaktywujInneUpomnienia();
                    // Existing interest rows for this record are deleted first, then every row
                    // computed by the controller is inserted with the login and the current time.
                    if (dec.InterestIndicator.Value == true)
                    {
                        MDTUpomnieniaOdsetkiWITD.Usun(temp);
                        foreach (DSUpomnieniaWITD.MDTUpomnieniaOdsetkiWITDRow row in cntrl.DajUpomnieniaOdsetki(temp, dec).MDTUpomnieniaOdsetkiWITD.Rows)
                        {
                            MDTUpomnieniaOdsetkiWITD y = MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(row);
                            y.oper = upr.Login;
                            y.dataCzas = DateTime.Now;
                            y.Dopisz();
                        }
                    }

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    this.wartosc = temp;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back and an error is shown. The dialog
                    // stays open so the user can correct the data.
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    this.wartosc = null;
                }
            }
            else
            {
                try
                {
                    // Mirrors the update branch but inserts. Usun runs before the interest rows
                    // are inserted, so leftover rows for the same number are cleared.
                    temp.Dopisz();
                    if (a)
                        temp.DezaktywujInneUpomnienia();
                    if (dec.InterestIndicator.Value == true)
                    {
                        MDTUpomnieniaOdsetkiWITD.Usun(temp);
                        foreach (DSUpomnieniaWITD.MDTUpomnieniaOdsetkiWITDRow row in cntrl.DajUpomnieniaOdsetki(temp, dec).MDTUpomnieniaOdsetkiWITD.Rows)
                        {
                            MDTUpomnieniaOdsetkiWITD y = MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(row);
                            y.oper = upr.Login;
                            y.dataCzas = DateTime.Now;
                            y.Dopisz();
                        }
                    }
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    this.wartosc = temp;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    this.wartosc = null;
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.wartosc = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Shown runs after Modyfikuj has filled the controls, so in edit mode the stored cost is
        /// kept. Only add mode loads the default cost from "100KosztUpom_".
        /// </summary>
        private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany == null)
            {
                MDTParGlob parametr = MDTParGlob.DajObiekt("100KosztUpom_");
                nudKoszt.Value = System.Convert.ToDecimal(parametr.tekstParam);
            }
            else
            {
                btnAnulowanie.Visible = true;
            }
        }

        /// <summary>
        /// Deadline = receipt date + days from "50TermPlatUp_", e.g. 10 March + 14 gives 24 March.
        /// When the "50Miasto" parameter contains "WROC" in any letter case, the result is passed
        /// through DajDatePlatnosci.
        /// </summary>
        private void dtpDataOtrz_ValueChanged(object sender, EventArgs e)
        {
            if (dtpDataOtrz.Text != "")
            {
                MDTParGlob parametr = MDTParGlob.DajObiekt("50TermPlatUp_");
                dtpTermPlat.Value = dtpDataOtrz.Value.AddDays(System.Convert.ToInt32(parametr.tekstParam));
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    Infra.Mandaty.OdsetkiWITD.CntrlOdsetkiWITD cntrlOdsetki = new Infra.Mandaty.OdsetkiWITD.CntrlOdsetkiWITD(upr);
                    dtpTermPlat.Value = cntrlOdsetki.DajDatePlatnosci(dtpTermPlat.Value, false);
                }
            }
        }

        private void pskDecyzja_OnTextChange(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// After confirmation, copies every field of modyfikowany, plus today's date, the login and
        /// a timestamp, into MDTUpomnieniaAnulowaneWITD. It then deletes the interest rows and the
        /// record in the same transaction.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (OknaDialogowe.QuestionSzablon("Anulować upomnienie? Operacja nie może być cofnięta", "Anulować upomnienie?", this) == DialogResult.Yes)
            {
                try
                {
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    MDTUpomnieniaAnulowaneWITD upomnienieAnulowane = new MDTUpomnieniaAnulowaneWITD(modyfikowany.nrUpomnienia, modyfikowany.dataWyst, modyfikowany.dataOtrz, modyfikowany.dataPlat, modyfikowany.nrDec, modyfikowany.koszt, modyfikowany.aktywne, DateTime.Today, upr.Login, DateTime.Now);
                    upomnienieAnulowane.Dopisz();
                    MDTUpomnieniaOdsetkiWITD.Usun(modyfikowany);
                    modyfikowany.Usun();
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    // DialogResult is not set here, so ShowDialog returns Cancel to the caller.
                    this.Close();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }
    }
}
