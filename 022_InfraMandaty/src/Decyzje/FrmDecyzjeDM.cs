/*
 * Edits one decision in a modal dialog: a main section plus appeal, court, relief and
 * enforcement-title sections, and a read-only view of the active reminder. Callers enter through
 * Dopisz or Modyfikuj. The Shown handler then either fills the controls from the edited decision
 * or proposes an ordinal number for a new one. In each section, checkbox, date and combo handlers
 * enable the next fields, mark them required and fill in default terms and amounts. btnOK_Click
 * writes the decision, the installment rows held in ds and any changed reminder dates in one
 * transaction, and sets wartosc only on success.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Mandaty;
using Infra.GarmeTor;
using Infra.Mandaty.Ksiegowanie;
using Infra.Mandaty.Odsetki;
using Infra.Mandaty.Specjalne;
using Infra.Mandaty.Properties;

namespace Infra.Mandaty.Decyzje
{
	/// <summary>
	/// One instance serves one add or one edit. Modyfikuj sets modyfikowany before the dialog is
	/// shown, and several handlers branch on whether it is null. Stored values are put into the
	/// controls in Shown, after InitializeComponent has wired the handlers, so loading them runs
	/// the same cascades as typing them would.
	/// </summary>
	public class FrmDecyzjeDM : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only passed on to the installment schedule dialog.
		/// </summary>
		private CntrlDecyzje cntrl;
		/// <summary>
		/// Supplies the operator login stamped on saved rows and the database access used for the
		/// transaction. It is also passed to the controllers and dialogs opened from this form.
		/// </summary>
		private Uprawnienia upr;
		/// <summary>
		/// Null while adding. When set, it is the stored decision whose number locates the row to
		/// update, even if the number field has been changed. The form never writes into this
		/// object.
		/// </summary>
		private MDTDecyzje modyfikowany;
		/// <summary>
		/// The result the caller reads after the dialog closes: the newly built decision after a
		/// committed save, or null after cancel or a failed save.
		/// </summary>
		public MDTDecyzje wartosc;
        /// <summary>
        /// Foreign-debtor flag, set by the debtor text handler and read when the court payment term
        /// is computed. It starts false, so the domestic offset applies until a debtor is chosen.
        /// </summary>
        private bool zagr = false;
        /// <summary>
        /// Remarks text carried from the edited decision into the save. It changes only through the
        /// remarks dialog.
        /// </summary>
        string uwagi = "";

        /// <summary>
        /// Day-offset parameters. The court handler parses the tekstParam of tSad and tSadZ with
        /// int.Parse and adds the result to the judgment date.
        /// </summary>
        MDTParGlob tDec, tZagr, tGITD, tSad, tGITDZ, tSadZ;

        /// <summary>
        /// Register and account keys of the debtor chosen from the accounting dictionary. They are
        /// set only in the INFRA mode, by the search and by the debtor text handler.
        /// </summary>
        string sySlow, syKth;

        DSDecyzje ds;
        /// <summary>
        /// True only between generating the ordinal number from the decision date and the next edit
        /// of that number. btnOK_Click passes it to the insert.
        /// </summary>
        bool pobierzNrKol = false;

		/// <summary>
		/// Designer container for non-visual components such as the form extender. It is disposed
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel1;
		private Infra.Formy.InfraDateEdit dtpTermPlat;
		private Infra.Formy.InfraDateEdit dtpDataOtrz;
		private Infra.Formy.InfraDateEdit dtpDataDec;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Debtor picker. Its Text is parsed as an integer by the save and by the term
		/// calculations, so those steps need a numeric symbol.
		/// </summary>
		private Infra.Formy.ProstySlownikKontrolka pskDluznik;
		private System.Windows.Forms.Label label2;
		private Infra.Formy.InfraTextBox txtNrDec;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Main decision amount. The appeal, court and relief amounts default to it when no later
		/// stage amount is filled in.
		/// </summary>
		private Infra.Formy.InfraNumericEdit nudKwotaDec;
		private System.Windows.Forms.Label label7;
		private Infra.Formy.InfraDateEdit dtpOdwolanieTermPlat;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Each stage section hangs off a checkbox like this one. The ticked state is saved as it
		/// stands, even when the section's fields are empty.
		/// </summary>
		private System.Windows.Forms.CheckBox chkOdwolanie;
		private System.Windows.Forms.Label label10;
		private Infra.Formy.InfraCombo cmbOdwolanieRoztrzygniecie;
		private System.Windows.Forms.Label label9;
		private Infra.Formy.InfraNumericEdit nudSadKwotaDec;
		private System.Windows.Forms.Label label11;
		private Infra.Formy.InfraCombo cmbSadRoztrzygniecie;
		private System.Windows.Forms.Label label12;
		private Infra.Formy.InfraDateEdit dtpSadTermPlat;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox chkSad;
		/// <summary>
		/// Enabled only once the relief decision date is filled in, or by Shown when relief is
		/// stored. Unticking relief disables it again.
		/// </summary>
		private System.Windows.Forms.Button btnRatyHarmonogram;
		private Infra.Formy.InfraNumericEdit nudRatyKwotaDec;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox chkRaty;
		private System.Windows.Forms.GroupBox groupBox5;
		private Infra.Formy.InfraNumericEdit nudTytulKwotaDec;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox chkTytul;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAnuluj;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.CheckBox chkWstrzymaj;
		private Infra.Formy.InfraNumericEdit nudOdwolanieKwotaDec;
		private Infra.Formy.InfraTextBox txtTytulNrTyt;
		private System.Windows.Forms.Label label17;
		private Infra.Formy.InfraTextBox txtNrKonta;
		private System.Windows.Forms.Label label18;
		private Infra.Formy.InfraDateEdit dtpOdwolanieDataDoreczenia;
		private System.Windows.Forms.Label label21;
		private Infra.Formy.InfraDateEdit dtpOdwolanieDataRozst;
		private System.Windows.Forms.Label label20;
		private Infra.Formy.InfraDateEdit dtpOdwolanieDataWpl;
		private System.Windows.Forms.Label label19;
		private Infra.Formy.InfraTextBox txtOdwolanieNrDecGITD;
		private System.Windows.Forms.Label label22;
		private Infra.Formy.InfraDateEdit dtpTytulData;
		private System.Windows.Forms.Label label23;
		private Infra.Formy.InfraTextBox txtNrPorz;
		private System.Windows.Forms.Label label16;
		private Infra.Formy.InfraDateEdit dtpSadDataRozstrzygniecia;
		private System.Windows.Forms.Label label3;
		private Infra.Formy.InfraCombo cmbRatyRoztrzygniecie;
		private System.Windows.Forms.Label label26;
		private Infra.Formy.InfraDateEdit dtpRatyDataRozstrzygniecia;
		private System.Windows.Forms.Label label25;
		private Infra.Formy.InfraDateEdit dtpRatyDataWplywu;
		private System.Windows.Forms.Label label24;
		private Infra.Formy.InfraDateEdit dtpDataWpr;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox6;
		/// <summary>
		/// Read-only number of the active reminder. Whether it has text decides if the reminder
		/// update branch in btnOK_Click runs.
		/// </summary>
		private Infra.Formy.InfraTextBox txtNrUp;
		private System.Windows.Forms.Label label28;
		private Infra.Formy.InfraDateEdit dtpUpDataWys;
		private System.Windows.Forms.Label label29;
		private Infra.Formy.InfraDateEdit dtpUpDataOtrz;
		private System.Windows.Forms.Label label30;
		private Infra.Formy.InfraDateEdit dtpUpTermPlat;
		private System.Windows.Forms.Label label31;
		/// <summary>
		/// Starts checked from the designer. In edit mode, Shown overwrites it with the stored
		/// flag.
		/// </summary>
		private System.Windows.Forms.CheckBox chkOdsetki;
        private Button button2;
        private GroupBox groupBox8;
        private Label lblKorespondencja;
        private Button btnKorespondencja;
        /// <summary>
        /// Opens the follow-up titles. It can be enabled only for an edited decision, by the title
        /// checkbox handler.
        /// </summary>
        private LinkLabel linkTytuly;
        private InfraDateEdit dtpSkutCzyn;
        private Label label33;
        private InfraDateEdit dtpDataUm;
        private Label label32;

		/// <summary>
		/// Only stores the dependencies, reads the parameters and builds the controls. No decision
		/// data is loaded until Shown.
		/// </summary>
		public FrmDecyzjeDM(CntrlDecyzje cntrl, Uprawnienia upr)
		{
			this.cntrl = cntrl;
			this.upr = upr;

			// The dataset holds the installment schedule being edited. It is shared with the
			// schedule dialog and rewritten on save.
			ds = new DSDecyzje();

			// These payment-term offset parameters are read once when the form is built. Only tSad
			// and tSadZ are used in the shown code.
			tDec = MDTParGlob.DajObiekt("10TermPlatDec");
			tZagr = MDTParGlob.DajObiekt("20TermPlatZagr");
			tGITD = MDTParGlob.DajObiekt("30TermPlatGITD");
			tSad = MDTParGlob.DajObiekt("40TermPlatSad");
			tGITDZ = MDTParGlob.DajObiekt("60TermPlatGZ");
			tSadZ = MDTParGlob.DajObiekt("70TermPlatSZ");

			InitializeComponent();
		}

        /// <summary>
        /// Fills ds with the stored installments of the edited decision, keyed by its original
        /// number. It needs modyfikowany to be set, and Shown calls it only when relief is stored.
        /// </summary>
        private void LoadRaty()
        {
            MDTRaty.GetAllForDecision(ds, modyfikowany.nrDec);
        }

		/// <summary>
		/// Opens the dialog in add mode, leaving modyfikowany null, and blocks until it closes. The
		/// caller then reads wartosc. The mode word is appended to the designer caption.
		/// </summary>
		public DialogResult Dopisz(Form f)
		{
            this.Text += " dopisywanie";

            // The account field is pre-filled only when this parameter exists. Otherwise it stays
            // empty and, because it is required for domestic debtors, must be typed in.
            MDTParGlob nrKonta = MDTParGlob.DajObiekt("110Konto");
            if (nrKonta != null)
            {
                txtNrKonta.Text = nrKonta.tekstParam;
            }

			return this.ShowDialog(f);
		}

		/// <summary>
		/// Opens the dialog in edit mode. modyfikowany must be set before ShowDialog, because Shown
		/// reads it to choose between loading stored values and generating a number.
		/// </summary>
		public DialogResult Modyfikuj(Form f, MDTDecyzje decyzja)
		{
			this.Text += " modyfikacja";

			modyfikowany = decyzja;
			return this.ShowDialog(f);
		}

		private void chkOdwolanie_CheckedChanged(object sender, System.EventArgs e)
		{
            // Unticking the appeal clears only fields that are editable, then disables all of them
            // and drops their required flags. This keeps hidden stale values from failing
            // validation.
            if (!this.chkOdwolanie.Checked)
            {
                if (this.dtpOdwolanieTermPlat.Enabled && !this.dtpOdwolanieTermPlat.ReadOnly)
                    this.dtpOdwolanieTermPlat.Clear();

                if (this.dtpOdwolanieDataDoreczenia.Enabled && !this.dtpOdwolanieDataDoreczenia.ReadOnly)
                    this.dtpOdwolanieDataDoreczenia.Clear();

                if (this.dtpOdwolanieDataRozst.Enabled && !this.dtpOdwolanieDataRozst.ReadOnly)
                    this.dtpOdwolanieDataRozst.Clear();

                if (this.dtpOdwolanieDataWpl.Enabled && !this.dtpOdwolanieDataWpl.ReadOnly)
                    this.dtpOdwolanieDataWpl.Clear();

                // The outcome combo is reset whether or not it is enabled. If an outcome was
                // chosen, this runs the clearing branch of the outcome handler, which sets the
                // term, delivery date and amount to DB null while they are still enabled.
                this.cmbOdwolanieRoztrzygniecie.SelectedIndex = -1;
                this.cmbOdwolanieRoztrzygniecie.Text = "";

                if (this.nudOdwolanieKwotaDec.Enabled && !nudOdwolanieKwotaDec.ReadOnly)
                    this.nudOdwolanieKwotaDec.Clear();

                this.txtOdwolanieNrDecGITD.Text = "";
                this.txtOdwolanieNrDecGITD.Enabled = false;
                this.dtpOdwolanieTermPlat.Enabled = false;
                this.cmbOdwolanieRoztrzygniecie.Enabled = false;
                this.nudOdwolanieKwotaDec.Enabled = false;

                dtpOdwolanieTermPlat._Wymagane = false;
                cmbOdwolanieRoztrzygniecie._Wymagane = false;
                nudOdwolanieKwotaDec._Wymagane = false;
                txtOdwolanieNrDecGITD._PoleWymagane = false;

                this.dtpOdwolanieDataDoreczenia.Enabled = false;
                this.dtpOdwolanieDataRozst.Enabled = false;
                this.dtpOdwolanieDataWpl.Enabled = false;

                this.dtpOdwolanieDataDoreczenia._Wymagane = false;
                this.dtpOdwolanieDataRozst._Wymagane = false;
                this.dtpOdwolanieDataWpl._Wymagane = false;
            }
            else
            {
                // Ticking enables only the filing date. The other fields open step by step from
                // its handler and the outcome handler.
                this.dtpOdwolanieDataWpl.Enabled = this.chkOdwolanie.Checked;
                this.dtpOdwolanieDataWpl._Wymagane = this.chkOdwolanie.Checked;
            }

            // Errors are cleared in both branches, so markers left by an earlier failed validation
            // go away once the fields are no longer required.
            dtpOdwolanieTermPlat._ClearErrors();
            dtpOdwolanieDataDoreczenia._ClearErrors();
            dtpOdwolanieDataRozst._ClearErrors();
            dtpOdwolanieDataWpl._ClearErrors();
            cmbOdwolanieRoztrzygniecie._ClearErrors();
            nudOdwolanieKwotaDec._ClearErrors();
            txtOdwolanieNrDecGITD._ClearErrors();
		}

		/// <summary>
		/// Ticking enables only the judgment date. Its TextChanged handler opens the outcome, term
		/// and amount once a date is entered.
		/// </summary>
		private void chkSad_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.chkSad.Checked)
            {
                // Clearing is wrapped in try because the control may refuse while disabled or
                // read-only.
                try
                {
                    // When this changes the text, the judgment date handler also resets the
                    // outcome and clears the term and amount.
                    this.dtpSadDataRozstrzygniecia.Clear();
                }
                catch { }

                this.dtpSadTermPlat.Enabled = false;
                this.cmbSadRoztrzygniecie.Enabled = false;
                this.nudSadKwotaDec.Enabled = false;
                this.dtpSadDataRozstrzygniecia.Enabled = false;

                dtpSadTermPlat._Wymagane = false;
                cmbSadRoztrzygniecie._Wymagane = false;
                nudSadKwotaDec._Wymagane = false;
                dtpSadDataRozstrzygniecia._Wymagane = false;
            }
            else
            {
                this.dtpSadDataRozstrzygniecia.Enabled = true;
            }

            dtpSadTermPlat._ClearErrors();
            cmbSadRoztrzygniecie._ClearErrors();
            nudSadKwotaDec._ClearErrors();
            dtpSadDataRozstrzygniecia._ClearErrors();
		}

		/// <summary>
		/// Follows the court pattern. Ticking opens only the entry date. Unticking clears it, so
		/// the entry-date handler resets the outcome and the decision date, and the decision date
		/// handler then empties the amount. Rows already in ds are not removed here, and the save
		/// writes whatever ds holds.
		/// </summary>
		private void chkRaty_CheckedChanged(object sender, System.EventArgs e)
		{
            if (!this.chkRaty.Checked)
            {
                try
                {
                    this.dtpRatyDataWplywu.Clear();
                }
                catch { }

                this.dtpRatyDataWplywu.Enabled = false;
                this.cmbRatyRoztrzygniecie.Enabled = false;
                this.nudRatyKwotaDec.Enabled = false;
                this.dtpRatyDataRozstrzygniecia.Enabled = false;

                cmbRatyRoztrzygniecie._Wymagane = false;
                nudRatyKwotaDec._Wymagane = false;
                dtpRatyDataRozstrzygniecia._Wymagane = false;
                dtpRatyDataWplywu._Wymagane = false;

                btnRatyHarmonogram.Enabled = false;
            }
            else
            {
                this.dtpRatyDataWplywu.Enabled = true;
            }

            dtpRatyDataWplywu._ClearErrors();
            cmbRatyRoztrzygniecie._ClearErrors();
            nudRatyKwotaDec._ClearErrors();
            dtpRatyDataRozstrzygniecia._ClearErrors();
		}

		/// <summary>
		/// Unlike the other sections, the title fields all open at once with the checkbox, and
		/// amount, number and date become required. The two extra dates, dtpDataUm and dtpSkutCzyn,
		/// are only enabled: they are never made required or cleared, and they are saved only when
		/// their text is non-empty.
		/// </summary>
		private void chkTytul_CheckedChanged(object sender, System.EventArgs e)
		{
            if (!this.chkTytul.Checked)
            {
                // Unticking the title clears its values, so they are stored as null or empty.
                this.nudTytulKwotaDec.Clear();
                this.dtpTytulData.Clear();
                this.txtTytulNrTyt.Text = "";
            }

			this.nudTytulKwotaDec.Enabled = this.chkTytul.Checked;
            this.nudTytulKwotaDec._Wymagane = this.chkTytul.Checked;

			this.txtTytulNrTyt.Enabled = this.chkTytul.Checked;
            this.txtTytulNrTyt._PoleWymagane = this.chkTytul.Checked;

			this.dtpTytulData.Enabled = this.chkTytul.Checked;
            this.dtpTytulData._Wymagane = this.chkTytul.Checked;

            dtpDataUm.Enabled = chkTytul.Checked;
            dtpSkutCzyn.Enabled = chkTytul.Checked;

            nudTytulKwotaDec._ClearErrors();
            dtpTytulData._ClearErrors();

            // The follow-up titles link needs a saved decision, so it stays disabled while adding.
            if (modyfikowany != null)
            {
                if (chkTytul.Checked)
                    linkTytuly.Enabled = true;
                else
                    linkTytuly.Enabled = false;
            }
		}

		private void FrmDecyzjeDM_Load(object sender, System.EventArgs e)
		{
            // Both parameters must exist here, because their tekstParam is read without a null
            // test.
            MDTParGlob pg = MDTParGlob.DajObiekt("100ProgFK");
            MDTParGlob sl = MDTParGlob.DajObiekt("110SySlow");
            // In the "INFRA" accounting mode the debtor picker is switched from the local debtor
            // class to the accounting dictionary class. Each property is reset and set in its own
            // try so that one failing setter does not stop the others.
            if (pg.tekstParam == "INFRA")
            {
                try
                {
                    this.pskDluznik.PlikDLL = null;
                }
                catch
                {
                }
                try
                {
                    this.pskDluznik.KlasaDziedzinowa = null;
                }
                catch
                {
                }
                try
                {
                    this.pskDluznik.PlikDLL = "GarmeTor.dll";
                }
                catch
                {
                }                
                try
                {
                    this.pskDluznik.KlasaDziedzinowa = "Infra.GarmeTor.XSlKth";
                }
                catch
                {
                }

                // CzlonPo limits the dictionary to the register named by the parameter.
                this.pskDluznik.CzlonPo = sl.tekstParam;
            }

			infraFormExtender1.ExtendForm();
		}

		/// <summary>
		/// Opens the dictionary search that matches the accounting mode and writes the chosen
		/// symbol into the picker.
		/// </summary>
		private void pskDluznik_OnSzukajClick(object sender, EventArgs args)
		{
            MDTParGlob pg = MDTParGlob.DajObiekt("100ProgFK");
            MDTParGlob staryKatKsiegowy = MDTParGlob.DajObiekt("110SySlow");
            // A missing parameter falls back to the local debtor dictionary. The INFRA branch
            // dereferences the register parameter without a null check.
            if (pg == null || pg.tekstParam != "INFRA")
            {
                CntrlMDTDluznicy c = new CntrlMDTDluznicy(upr);
                MDTDluznicy dluznik = null;

                if (pskDluznik.Text != "")
					try
					{
                        // Non-numeric text only means no starting debtor for the search; the parse
                        // error is ignored.
                        dluznik = MDTDluznicy.DajObiekt(int.Parse(pskDluznik.Text));
					}
					catch { }

                // The search gets the current debtor, or null, as its starting point. A null
                // result leaves the field as it was.
                dluznik = c.Szukaj(dluznik, this);
				if (dluznik != null)
                    pskDluznik.Text = dluznik.symbol + "";
            }
            else
            {
                // The search is limited to the register named by the parameter and starts from the
                // current text. Only a chosen entry updates the text and the stored keys.
                XSlKth slo = new CntrlXSlKth(upr).Szukaj(staryKatKsiegowy.tekstParam, pskDluznik.Text, this);
                if (slo != null)
                {
                    pskDluznik.Text = slo.syKth;
                    sySlow = slo.sySlow;
                    syKth = slo.syKth;
                }
            }
		}

        /// <summary>
        /// Saves the decision, its installment schedule, reminder dates and the accounting payment
        /// date inside one database transaction. Validation runs first, and nothing is written if
        /// it fails. Any exception rolls back the whole transaction, so a half-saved decision never
        /// stays behind.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Validate checks the required flags set by the section handlers and the custom
			// validations of the number fields. On failure the form stays open and nothing is
			// written.
			if(!InfraFormExtender.Validate(this))
                return;

            // A relief outcome without its decision date is rejected here because validation alone
            // does not catch it.
            if ((this.cmbRatyRoztrzygniecie.SelectedIndex >= 0) && (this.dtpRatyDataRozstrzygniecia.Text == ""))
            {
                OknaDialogowe.AsteriskSzablon("Proszę uzupełnić datę rozstrzygnięcia postępowania o ulgę w spłacie");
                return;
            }

            // The debtor field must hold a number here. int.Parse throws on empty or non-numeric
            // text before any database work starts.
            int? dl = int.Parse(this.pskDluznik.Text);
            string syslow = sySlow;
            string sykth = syKth;
			string nrdec = txtNrDec.Text;
            string nrporz = txtNrPorz.Text;
			// The decision and entry dates skip the year test because both controls are marked
			// required, so validation has already demanded a value.
			DateTime? datawyst = dtpDataDec.Value;

            DateTime? datawpr = dtpDataWpr.Value;

            DateTime? dataotrz;
            // An empty date control gives a placeholder value with a very early year rather than
            // null. Any year at or below 1800 is therefore read as "not entered" and stored as
            // null. The same test is repeated for every optional date below.
            if (this.dtpDataOtrz.Value.Year > 1800)
                dataotrz = this.dtpDataOtrz.Value;
            else
                dataotrz = null;

            DateTime? termpl;
            if (this.dtpTermPlat.Value.Year > 1800)
                termpl = this.dtpTermPlat.Value;
            else
                termpl = null;

			// The main amount is always stored. An empty control is saved as its Value, not as
			// null, unlike the stage amounts below.
			decimal? kwotadec = (decimal)this.nudKwotaDec.Value;
            
            // This form always stores the payer as an empty string.
            string platnik = "";

			string nrk = this.txtNrKonta.Text;

            bool? odwol = chkOdwolanie.Checked;

            DateTime? dataWplOdw;
            if (this.dtpOdwolanieDataWpl.Value.Year > 1800)
                dataWplOdw = this.dtpOdwolanieDataWpl.Value;
            else
                dataWplOdw = null;

            DateTime? dataOd;
            if (this.dtpOdwolanieDataRozst.Value.Year > 1800)
                dataOd = this.dtpOdwolanieDataRozst.Value;
            else
                dataOd = null;

            DateTime? termodw;
            if (this.dtpOdwolanieTermPlat.Value.Year > 1800)
                termodw = this.dtpOdwolanieTermPlat.Value;
            else
                termodw = null;

            DateTime? doreczenie;
            if (this.dtpOdwolanieDataDoreczenia.Value.Year > 1800)
                doreczenie = this.dtpOdwolanieDataDoreczenia.Value;
            else
                doreczenie = null;

            // Combo texts are stored as shown. With no selection the text is empty, not null.
            string WynikGITD = cmbOdwolanieRoztrzygniecie.Text;

            string nrGITD = this.txtOdwolanieNrDecGITD.Text;

			decimal? kwotaodw; 
            // Stage amounts are tested on Text, not Value, so a cleared control is saved as null
            // and not as zero.
            if (this.nudOdwolanieKwotaDec.Text != "")
                kwotaodw = (decimal?)this.nudOdwolanieKwotaDec.Value;
            else
                kwotaodw = null;

            bool? sad = chkSad.Checked;

            DateTime? dataUpr;
            if (this.dtpSadDataRozstrzygniecia.Value.Year > 1800)
                dataUpr = this.dtpSadDataRozstrzygniecia.Value;
            else
                dataUpr = null;

            DateTime? tpsad;
            if (this.dtpSadTermPlat.Value.Year > 1800)
                tpsad = this.dtpSadTermPlat.Value;
            else
                tpsad = null;

			string resultSad = cmbSadRoztrzygniecie.Text;

			decimal? kwotaS; 
            if (this.nudSadKwotaDec.Text != "")
               kwotaS = (decimal?)this.nudSadKwotaDec.Value;
            else
                kwotaS = null;

            bool? wstrzymaj = chkWstrzymaj.Checked;
            bool? raty = chkRaty.Checked;

            DateTime? dataWplR;
            if (this.dtpRatyDataWplywu.Value.Year > 1800)
                dataWplR = this.dtpRatyDataWplywu.Value;
            else
                dataWplR = null;

            DateTime? dataRR;
            if (this.dtpRatyDataRozstrzygniecia.Value.Year > 1800)
                dataRR = this.dtpRatyDataRozstrzygniecia.Value;
            else
                dataRR = null;

			string resultRaty = cmbRatyRoztrzygniecie.Text;

			decimal? kwotaRaty; 
            if (this.nudRatyKwotaDec.Text != "")
                kwotaRaty = (decimal?)this.nudRatyKwotaDec.Value;
            else
                kwotaRaty = null;

            bool? tytul = chkTytul.Checked;
			decimal? kwotaT; 
            if (this.nudTytulKwotaDec.Text != "")
                kwotaT = (decimal?)this.nudTytulKwotaDec.Value;
            else
                kwotaT = null;

            DateTime? dataT;
            if (this.dtpTytulData.Value.Year > 1800)
                dataT = this.dtpTytulData.Value;
            else
                dataT = null;

			string tytulNr = this.txtTytulNrTyt.Text;

            // The arguments are positional, and neighbouring ones often share a type (DateTime?,
            // decimal?, string). A reordering would still compile but store values in the wrong
            // fields, so the order must follow the MDTDecyzje constructor. The two title dates use
            // a Text test instead of the year test, so an empty control gives null. The operator
            // login and the current time come last.
            MDTDecyzje dz = new MDTDecyzje(
                dl,
                nrdec,
                nrporz,
                datawyst,
                datawpr,
                dataotrz,
                termpl,
                kwotadec,
                platnik,
                nrk,
                odwol,
                dataWplOdw,
				dataOd,
                termodw,
                doreczenie,
                WynikGITD,
				nrGITD,
                kwotaodw,
                sad,
				dataUpr,
				tpsad,
                resultSad,
                kwotaS,
                wstrzymaj,
                raty,
				dataWplR,
				dataRR,
                resultRaty,
                kwotaRaty,
                tytul,
                kwotaT,
				dataT,
                tytulNr,
                uwagi,
                chkOdsetki.Checked,
                dtpDataUm.Text != "" ? (DateTime?)dtpDataUm.Value : null,
                dtpSkutCzyn.Text != "" ? (DateTime?)dtpSkutCzyn.Value : null,
                upr.Login,
                DateTime.Now);

            // A relief outcome with no schedule rows gets special handling before saving.
            // Refusal-type outcomes need no real schedule, so a single row is generated. Other
            // outcomes only raise a warning and the save still goes on.
            if (chkRaty.Checked && cmbRatyRoztrzygniecie.SelectedIndex >= 0 && ds.MDTRaty.Rows.Count == 0)
            {
                // These tests compare the combo text with three of its items. Renaming an item in
                // the designer list would make the match fail without any error.
                if (cmbRatyRoztrzygniecie.Text == "Zwrot podania" ||
                    cmbRatyRoztrzygniecie.Text == "Dec. o odmowie rat/umorz./odrocz. spłaty" ||
                    cmbRatyRoztrzygniecie.Text == "Dec. o umorz. postęp. ze wzgl. na bezprz.")
                {
                    // The generated row carries the whole relief amount, with index 0 and a paid
                    // amount of 0. Its due date is the decision's final payment term after all
                    // stage changes. If that term were null, .Value would throw.
                    ds.MDTRaty.AddMDTRatyRow(txtNrDec.Text, 0, (decimal)nudRatyKwotaDec.Value,
                        dz.TerminPlatnosciPoZmianach(null).Value, upr.Login, DateTime.Now, 0);
                }
                else
                {
                    OknaDialogowe.AsteriskSzablon("Proszę uzupełnić harmonogram spłat dla decyzji", "Brak danych", this);
                }
            }

            // The connection and transaction are opened here. Both save branches below must end
            // with ZamknijTransakcje(true) on success or ZamknijTransakcje(false) in their catch,
            // so the connection is always closed.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            
            // The branch follows the mode chosen by Modyfikuj or Dopisz, not the contents of the
            // number field.
            if (modyfikowany != null)
			{
				try
				{
                    // Unticking the enforcement title removes any stored title record for this
                    // decision. This happens before the decision row is updated.
                    if (!dz.wskTytul.Value && MDTTytuly.CzyIstnieje(modyfikowany.nrDec))
                    {
                        MDTTytuly.DajObiekt(modyfikowany.nrDec).Usun();
                    }
					// The decision row is located by the number it had when the form opened. That
					// lets a renamed decision number be saved.
					dz.Modyfikuj(modyfikowany.nrDec);
                    // The schedule is replaced, not merged. All stored installments are deleted,
                    // then every non-deleted row in the dataset is inserted again with the current
                    // operator and time stamp.
                    MDTRaty.UsunRatyDecyzji(dz.nrDec);
                    for (int i = 0; i < ds.MDTRaty.Rows.Count; i++)
                    {
                        DSDecyzje.MDTRatyRow wiersz = ds.MDTRaty[i];
                        // Rows marked Deleted are still present in the table until AcceptChanges.
                        // Their field values cannot be read, so they must be skipped.
                        if (wiersz.RowState != DataRowState.Deleted)
                        {
                            MDTRaty d = MDTRaty.DataRow2MDTRaty(wiersz);
                            d.oper = upr.Login;
                            d.dataCzas = DateTime.Now;
                            d.Dopisz();
                        }
                    }
                    // The reminder is rewritten only when at least one shown date differs from the
                    // stored one. An empty date control never clears a stored date.
                    if(txtNrUp.Text != "")
                    {
                        // The reminder number comes from the read-only field filled in Shown, so
                        // this branch runs only for an edited decision that has an active
                        // reminder. Example: if the stored receipt date is null and the control
                        // shows a date, that date is copied and upOk triggers the update.
                        MDTUpomnienia u = MDTUpomnienia.DajObiekt(txtNrUp.Text);
                        bool upOk = false;
                        if (dtpUpDataOtrz.Text != "")
                            if (!u.dataOtrz.HasValue || u.dataOtrz.Value != dtpUpDataOtrz.Value)
                            {
                                u.dataOtrz = dtpUpDataOtrz.Value;
                                upOk = true;
                            }
                        if (dtpUpDataWys.Text != "")
                            if (!u.dataWyst.HasValue || u.dataWyst.Value != dtpUpDataWys.Value)
                            {
                                u.dataWyst = dtpUpDataWys.Value;
                                upOk = true;
                            }
                        if (dtpUpTermPlat.Text != "")
                            if (!u.dataPlat.HasValue || u.dataPlat.Value != dtpUpTermPlat.Value)
                            {
                                u.dataPlat = dtpUpTermPlat.Value;
                                upOk = true;
                            }
                        if (upOk)
                             u.Modyfikuj();
                    }

                    // The commit comes before the connection is closed. wartosc and the dialog
                    // result are set only after both.
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    // wartosc is assigned only after a successful commit, so callers can treat a
                    // non-null value as "saved".
                    wartosc = dz;
					// Setting DialogResult ends ShowDialog in Dopisz or Modyfikuj, which then
					// returns OK to the caller.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch(Exception xe)
				{
                    // After the rollback the form stays open with the entered values, so the user
                    // can correct them and press OK again. A refusal row generated earlier stays
                    // in ds, so a second attempt does not add another one.
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, xe);
					wartosc = null;
				}
			}
			else
			{
				try
				{
					// pobierzNrKol tells the insert whether the ordinal number was generated from
					// the decision date or typed in by the user.
					dz.Dopisz(pobierzNrKol);
                    // A new decision should have no installments yet. The delete still runs so
                    // that rows left over under the same number are not duplicated.
                    MDTRaty.UsunRatyDecyzji(dz.nrDec);
                    for (int i = 0; i < ds.MDTRaty.Rows.Count; i++)
                    {
                        DSDecyzje.MDTRatyRow wiersz = ds.MDTRaty[i];
                        if (wiersz.RowState != DataRowState.Deleted)
                        {
                            MDTRaty d = MDTRaty.DataRow2MDTRaty(wiersz);
                            d.oper = upr.Login;
                            d.dataCzas = DateTime.Now;
                            d.Dopisz();
                        }
                    }

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    wartosc = dz;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch(Exception xe)
				{
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    // Same recovery as in the edit branch, but with the add-failure message.
                    OknaDialogowe.DodawanieNiePowiodloSie(this, xe);
					wartosc = null;
				}
			}
		}

		/// <summary>
		/// Nothing is written. Schedule edits exist only in the form-local ds and are dropped with
		/// the form.
		/// </summary>
		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
			wartosc = null;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Runs whenever the picker's text changes, in either mode, and keeps zagr and the account
		/// requirement in step with the chosen debtor.
		/// </summary>
		private void pskDluznik_OnTextChange(object sender, EventArgs args)
		{
            MDTParGlob pg = MDTParGlob.DajObiekt("100ProgFK");
            if (pg == null || pg.tekstParam != "INFRA")
            {
                // In the local debtor dictionary, a foreign debtor is recognised by the literal
                // "ZAGRANICA" in its post field.
                if (pskDluznik.Wartosc != null && ((MDTDluznicy)pskDluznik.Wartosc).poczta == "ZAGRANICA")
                {
                    // zagr also decides which configured day offset is used for the court payment
                    // term.
                    zagr = true;
                    txtNrKonta._PoleWymagane = false;
                }
                else
                {
                    zagr = false;
                    txtNrKonta._PoleWymagane = true;
                }
            }
            else
            {
                // In this accounting mode a debtor counts as foreign when its symbol is 132 or
                // 5469, or when its country code is missing or not "PL". A foreign debtor does not
                // need a bank account number.
                if (pskDluznik.Wartosc != null && (int.Parse(((XSlKth)pskDluznik.Wartosc).syKth) == 132 
                    || int.Parse(((XSlKth)pskDluznik.Wartosc).syKth) == 5469
                    || String.IsNullOrWhiteSpace(((XSlKth)pskDluznik.Wartosc).syKraj)
                    || ((XSlKth)pskDluznik.Wartosc).syKraj != "PL"))
                {
                    zagr = true;
                    txtNrKonta._PoleWymagane = false;
                }
                else
                {
                    zagr = false;
                    txtNrKonta._PoleWymagane = true;
                }

                if (pskDluznik.Wartosc != null)
                {
                    // The dictionary keys are kept in fields because the save reads them from
                    // there, not from the control.
                    sySlow = ((XSlKth)pskDluznik.Wartosc).sySlow;
                    syKth = ((XSlKth)pskDluznik.Wartosc).syKth;
                }
            }
		}

		private void dtpDataDec_ValueChanged ( object sender, System.EventArgs e )
		{
            // The ordinal number is regenerated only when adding. An edited decision keeps its
            // stored number even if its date changes.
            if (modyfikowany == null)
			{
                // Generation applies only to decision dates after 2015. An empty date, read as a
                // very early year, never triggers it.
                if (this.dtpDataDec.Value.Year > 2015)
                {
                    // A missing parameter defaults to "False", so the number stays unpadded. A
                    // value that bool.Parse rejects throws.
                    bool bForNum = bool.Parse(MDTParGlob.DajWartoscParametru("150ForNum", bool.FalseString));

                    //wyliczanie nrporz
                    this.txtNrPorz.Text = (MDTDecyzje.DajMaxNumerPorz(this.dtpDataDec.Value.Year) + 1).ToString();
                    // The flag is set after the Text assignment on purpose. Assigning Text raises
                    // TextChanged, which clears the flag, so setting it earlier would lose it.
                    pobierzNrKol = true;

                    // With the formatting parameter on, a short number is zero-padded to four
                    // digits and the current year is appended. For example, a maximum of 41 gives
                    // "42", which becomes "0042" followed by the four-digit year, eight characters
                    // in total. Numbers that already have eight or more characters, or already end
                    // with the year, are left unchanged.
                    if (bForNum && this.txtNrPorz.Text.Length < 8)
                        if (!this.txtNrPorz.Text.EndsWith(DateTime.Today.Year.ToString()))
                            this.txtNrPorz.Text = this.txtNrPorz.Text.PadLeft(4, '0') + DateTime.Today.Year.ToString();
                }
			}
		}

		/// <summary>
		/// The payment term is derived from the receipt date, so changing the receipt date
		/// overwrites any term typed earlier. The debtor must already be numeric, because
		/// Convert.ToInt32 throws on empty or non-numeric text and nothing here catches it.
		/// </summary>
		private void dtpDataOtrz_ValueChanged ( object sender, System.EventArgs e )
		{
            if (this.dtpDataOtrz.Value.Year > 1900)
            {
                this.dtpTermPlat.Value = CntrlSpecjalne.COVID19TermPlat(this.dtpDataOtrz.Value, CntrlSpecjalne.TypDec.GITD,
                    CntrlSpecjalne.TypTerm.WITD, Convert.ToInt32(this.pskDluznik.Text));
            }
		}

        /// <summary>
        /// The schedule dialog works on the relief amount. Its result replaces the dataset rows
        /// completely, and they are renumbered from 0 under the current decision number.
        /// </summary>
        private void btnRatyHarmonogram_Click(object sender, EventArgs e)
        {
            if (nudRatyKwotaDec.Text == "")
            {
                Infra.Automaty.InfraToastNotifier.Blad("Proszę wypełnić kwotę do rozłożenia na raty", "");
                return;
            }

            // The dialog receives both the amount and the current ds. Its DSRaty is read only when
            // it returns OK, so cancelling keeps the existing rows.
            using (FrmRaty frm = new FrmRaty(upr, cntrl, (decimal)nudRatyKwotaDec.Value, ds))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    DSDecyzje dsNew = frm.DSRaty;
                    // Example: three rows come back. ds is emptied, and they are added with
                    // indices 0, 1 and 2 under the number currently typed in txtNrDec.
                    ds.MDTRaty.Clear();
                    for (int i = 0; i < dsNew.MDTRaty.Count; i++)
                    {
                        ds.MDTRaty.AddMDTRatyRow(txtNrDec.Text, i,
                            dsNew.MDTRaty[i].KwotaRaty, dsNew.MDTRaty[i].DataRaty,
                            dsNew.MDTRaty[i].Oper, dsNew.MDTRaty[i].DataCzas, dsNew.MDTRaty[i].Zaplacono);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the appeal section consistent with the filing date. A filled date opens the
        /// outcome and the decision date and resets everything after them. An empty date closes
        /// everything except the filing date itself.
        /// </summary>
        private void dtpOdwolanieDataWpl_TextChanged(object sender, EventArgs e)
        {
            // These resets run only while no outcome is chosen, so a chosen outcome keeps its
            // values when the filing date is edited.
            if (cmbOdwolanieRoztrzygniecie.SelectedIndex < 0)
            {
                if (this.dtpOdwolanieDataWpl.Text != "")
                {
                    if (this.dtpOdwolanieTermPlat.Enabled)
                        this.dtpOdwolanieTermPlat.Clear();

                    if (this.dtpOdwolanieDataDoreczenia.Enabled)
                        this.dtpOdwolanieDataDoreczenia.Clear();

                    if (this.nudOdwolanieKwotaDec.Enabled)
                        this.nudOdwolanieKwotaDec.Clear();

                    if (this.txtOdwolanieNrDecGITD.Enabled)
                        this.txtOdwolanieNrDecGITD.Text = "";

                    this.txtOdwolanieNrDecGITD.Enabled = false;
                    this.dtpOdwolanieTermPlat.Enabled = false;
                    this.cmbOdwolanieRoztrzygniecie.Enabled = true;
                    this.nudOdwolanieKwotaDec.Enabled = false;
                    dtpOdwolanieTermPlat._Wymagane = false;
                    cmbOdwolanieRoztrzygniecie._Wymagane = false;
                    nudOdwolanieKwotaDec._Wymagane = false;
                    txtOdwolanieNrDecGITD._PoleWymagane = false;

                    this.dtpOdwolanieDataDoreczenia.Enabled = false;
                    this.dtpOdwolanieDataRozst.Enabled = true;
                    this.dtpOdwolanieDataDoreczenia._Wymagane = false;
                    this.dtpOdwolanieDataRozst._Wymagane = false;

                    if (this.dtpOdwolanieDataRozst.Enabled)
                    {
                        this.dtpOdwolanieDataRozst.Clear();
                    }

                    if (this.cmbOdwolanieRoztrzygniecie.Enabled)
                    {
                        this.cmbOdwolanieRoztrzygniecie.SelectedIndex = -1;
                        this.cmbOdwolanieRoztrzygniecie.Text = "";
                    }
                }
                else
                {
                    // When clearing changes its text, the decision date handler also drops the
                    // required flags on the outcome and on that date.
                    this.dtpOdwolanieDataRozst.Clear();

                    this.cmbOdwolanieRoztrzygniecie.SelectedIndex = -1;
                    this.cmbOdwolanieRoztrzygniecie.Text = "";

                    if (this.dtpOdwolanieTermPlat.Enabled)
                        this.dtpOdwolanieTermPlat.Clear();

                    if (this.dtpOdwolanieDataDoreczenia.Enabled)
                        this.dtpOdwolanieDataDoreczenia.Clear();

                    if (this.nudOdwolanieKwotaDec.Enabled)
                        this.nudOdwolanieKwotaDec.Clear();

                    if (this.txtOdwolanieNrDecGITD.Enabled)
                        this.txtOdwolanieNrDecGITD.Text = "";

                    this.txtOdwolanieNrDecGITD.Enabled = false;
                    this.dtpOdwolanieTermPlat.Enabled = false;
                    this.cmbOdwolanieRoztrzygniecie.Enabled = false;
                    this.nudOdwolanieKwotaDec.Enabled = false;

                    dtpOdwolanieTermPlat._Wymagane = false;
                    cmbOdwolanieRoztrzygniecie._Wymagane = false;
                    nudOdwolanieKwotaDec._Wymagane = false;
                    txtOdwolanieNrDecGITD._PoleWymagane = false;

                    this.dtpOdwolanieDataDoreczenia.Enabled = false;
                    this.dtpOdwolanieDataRozst.Enabled = false;

                    this.dtpOdwolanieDataDoreczenia._Wymagane = false;
                    this.dtpOdwolanieDataRozst._Wymagane = false;
                }

                txtOdwolanieNrDecGITD._ClearErrors();
                dtpOdwolanieTermPlat._ClearErrors();
                cmbOdwolanieRoztrzygniecie._ClearErrors();
                nudOdwolanieKwotaDec._ClearErrors();
                dtpOdwolanieDataDoreczenia._ClearErrors();
                dtpOdwolanieDataRozst._ClearErrors();
            }
        }

        /// <summary>
        /// Sets up the dependent appeal fields for the chosen outcome. Every selection first
        /// enables and empties the term, delivery date and amount, and only then does the switch
        /// fill in defaults. That way a change of outcome never keeps values from the previous one.
        /// </summary>
        private void cmbOdwolanieRoztrzygniecie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbOdwolanieRoztrzygniecie.SelectedIndex >= 0)
            {
                // The parameter text is compared with bool.TrueString, so only the exact text
                // "True" enables the number field for the other outcomes.
                MDTParGlob nrGITDZ = MDTParGlob.DajObiekt("90NrGITDZ");
                // Outcome 3, annulment with a new penalty, requires the GITD decision number. A
                // global parameter can enable that field for every outcome without making it
                // required.
                if (cmbOdwolanieRoztrzygniecie.SelectedIndex == 3 || (nrGITDZ != null && nrGITDZ.tekstParam == bool.TrueString))
                {
                    if (cmbOdwolanieRoztrzygniecie.SelectedIndex == 3)
                        txtOdwolanieNrDecGITD._PoleWymagane = true;
                    this.txtOdwolanieNrDecGITD.Enabled = true;
                }
                else
                {
                    if (this.txtOdwolanieNrDecGITD.Enabled)
                        this.txtOdwolanieNrDecGITD.Text = "";

                    txtOdwolanieNrDecGITD._PoleWymagane = false;
                    this.txtOdwolanieNrDecGITD.Enabled = false;
                }

                this.dtpOdwolanieTermPlat.Enabled = true;
                this.nudOdwolanieKwotaDec.Enabled = true;
              
                this.dtpOdwolanieDataDoreczenia.Enabled = true;

                // ReadOnly is lifted only for the duration of Clear, because the control refuses
                // to clear while read-only. The previous state is then restored.
                if (this.dtpOdwolanieTermPlat.Enabled)
                {
                    bool readOnly = this.dtpOdwolanieTermPlat.ReadOnly;
                    this.dtpOdwolanieTermPlat.ReadOnly = false;
                    this.dtpOdwolanieTermPlat.Clear();
                    this.dtpOdwolanieTermPlat.ReadOnly = readOnly;
                }
                if (this.dtpOdwolanieDataDoreczenia.Enabled)
                {
                    bool readOnly = this.dtpOdwolanieDataDoreczenia.ReadOnly;
                    this.dtpOdwolanieDataDoreczenia.ReadOnly = false;
                    this.dtpOdwolanieDataDoreczenia.Clear();
                    this.dtpOdwolanieDataDoreczenia.ReadOnly = readOnly;
                }
                if (this.nudOdwolanieKwotaDec.Enabled)
                {
                    bool readOnly = this.nudOdwolanieKwotaDec.ReadOnly;
                    this.nudOdwolanieKwotaDec.ReadOnly = false;
                    this.nudOdwolanieKwotaDec.Clear();
                    this.nudOdwolanieKwotaDec.ReadOnly = readOnly;
                }

                if (this.txtOdwolanieNrDecGITD.Enabled)
                    this.txtOdwolanieNrDecGITD.Text = "";

                // The cases depend on the order of the item list the designer gives this combo.
                switch (cmbOdwolanieRoztrzygniecie.SelectedIndex)
                {
                    // Outcome 0 upholds the decision, so the appeal amount equals the original
                    // amount and cannot be edited.
                    case 0:
                        nudOdwolanieKwotaDec.Value = nudKwotaDec.Value;
                        nudOdwolanieKwotaDec.ReadOnly = true;
                        dtpOdwolanieTermPlat.ReadOnly = false;
                        break;
                    // Outcomes 1 and 2 annul without a penalty, so the amount is zero and there is
                    // no payment term.
                    case 1:
                    case 2:
                        nudOdwolanieKwotaDec.Value = 0;
                        nudOdwolanieKwotaDec.ReadOnly = true;
                        dtpOdwolanieTermPlat.ReadOnly = false;
                        dtpOdwolanieTermPlat.Clear();
                        dtpOdwolanieTermPlat.ReadOnly = true;
                        dtpOdwolanieTermPlat._Wymagane = false;
                        break;
                    // Outcome 3 imposes a new penalty. The amount starts from the original but
                    // stays editable.
                    case 3:
                        nudOdwolanieKwotaDec.Value = nudKwotaDec.Value;
                        nudOdwolanieKwotaDec.ReadOnly = false;
                        dtpOdwolanieTermPlat.ReadOnly = false;
                        break;
                    // For outcome 4 the original payment term is carried over and locked, unless
                    // the parameter is present and is not "True".
                    case 4:
                        nudOdwolanieKwotaDec.Value = nudKwotaDec.Value;
                        nudOdwolanieKwotaDec.ReadOnly = true;
                        dtpOdwolanieTermPlat.ReadOnly = false;
                        MDTParGlob uchT = MDTParGlob.DajObiekt("110UchTer");
                        if (uchT == null || uchT.tekstParam == bool.TrueString)
                        {
                            dtpOdwolanieTermPlat.Value = dtpTermPlat.Value;
                            dtpOdwolanieTermPlat.ReadOnly = true;
                        }
                        break;
                }
            }
            else
            {
                // Clearing the outcome removes the stage values, setting them to DB null instead
                // of zero.
                if (this.dtpOdwolanieTermPlat.Enabled)
                    this.dtpOdwolanieTermPlat.ValueIsDbNull = true;

                if (this.dtpOdwolanieDataDoreczenia.Enabled)
                    this.dtpOdwolanieDataDoreczenia.ValueIsDbNull = true;

                if (this.nudOdwolanieKwotaDec.Enabled)
                    this.nudOdwolanieKwotaDec.ValueIsDbNull = true;

                if (this.txtOdwolanieNrDecGITD.Enabled)
                    this.txtOdwolanieNrDecGITD.Text = "";

                this.txtOdwolanieNrDecGITD.Enabled = false;
                this.dtpOdwolanieTermPlat.Enabled = false;
                this.nudOdwolanieKwotaDec.Enabled = false;

                dtpOdwolanieTermPlat._Wymagane = false;
                nudOdwolanieKwotaDec._Wymagane = false;
                txtOdwolanieNrDecGITD._PoleWymagane = false;

                this.dtpOdwolanieDataDoreczenia.Enabled = false;
                dtpOdwolanieDataDoreczenia._Wymagane = false;
            }

            txtOdwolanieNrDecGITD._ClearErrors();
            dtpOdwolanieTermPlat._ClearErrors();
            cmbOdwolanieRoztrzygniecie._ClearErrors();
            nudOdwolanieKwotaDec._ClearErrors();
            dtpOdwolanieDataDoreczenia._ClearErrors();
            dtpOdwolanieDataRozst._ClearErrors();
        }

        /// <summary>
        /// Edit mode copies the stored decision into the controls. Add mode proposes an ordinal
        /// number and today's entry date.
        /// </summary>
        private void FrmDecyzjeDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany != null)
            {
                // Correspondence is shown and opened only for a saved decision. In add mode the
                // button keeps its disabled state from the designer.
                lblKorespondencja.Text = MDTKorespondencja.DajPodsumowanie(modyfikowany.nrDec);
                btnKorespondencja.Enabled = true;
                this.txtNrDec.Text = modyfikowany.nrDec;
                MDTParGlob gKson = MDTParGlob.DajObiekt("100ProgFK");
                // In the "INFRA" mode the debtor is shown by its accounting code. If there is no
                // code, the numeric debtor is left-padded with zeros to the symbol length of the
                // register, so 42 with a length of 5 becomes "00042".
                if (gKson.tekstParam == "INFRA")
                {
                    {
                        // noee supplies dlSymbUzyt, which is the pad width. The register parameter
                        // must exist.
                        XNagObEw noee = XNagObEw.DajXNagObEw(MDTParGlob.DajObiekt("110SySlow").tekstParam);
                        pskDluznik.Text = modyfikowany.dluznik.ToString().PadLeft(noee.dlSymbUzyt, '0');
                    }
                }
                else
                    pskDluznik.Text = modyfikowany.dluznik + "";
                // Assigning the stored number raises TextChanged, which keeps pobierzNrKol false.
                // The decision date handler does not regenerate the number, because modyfikowany
                // is set.
                this.txtNrPorz.Text = modyfikowany.nrPorz;
                // Filling the controls here raises their change handlers, and those handlers may
                // recompute dependent fields. For that reason stored stage values are assigned
                // after the outcome combos that reset them.
                this.dtpDataDec.Value = (DateTime)modyfikowany.dataWystawienia;
                if (modyfikowany.dataWprowadzenia.HasValue)
                    this.dtpDataWpr.Value = modyfikowany.dataWprowadzenia.Value;
                if (modyfikowany.dataOtrzymania.HasValue)
                    this.dtpDataOtrz.Value = modyfikowany.dataOtrzymania.Value;

                try
                {
                    // A null term makes the cast throw, and the catch leaves the control empty.
                    this.dtpTermPlat.Value = (DateTime)modyfikowany.terminPlatnosci;
                }
                catch { }
                this.nudKwotaDec.Value = (decimal)modyfikowany.kwotaDecyzji;
                chkWstrzymaj.Checked = (bool)modyfikowany.wskWstrzymaj;
                this.txtNrKonta.Text = modyfikowany.nrKonta;
                
                if ((bool)modyfikowany.wskGITD)
                {
                    // Ticking raises the appeal checkbox handler, which enables the filing date.
                    // The values below depend on that happening first.
                    chkOdwolanie.Checked = (bool)modyfikowany.wskGITD;

                    // The filing date goes first. With no outcome chosen yet, its handler enables
                    // and clears the decision date, so the stored decision date is assigned after
                    // it.
                    if (modyfikowany.dataWplGITD != null)
                        this.dtpOdwolanieDataWpl.Value = (DateTime)modyfikowany.dataWplGITD;

                    if (modyfikowany.dataRozstGITD != null)
                        this.dtpOdwolanieDataRozst.Value = (DateTime)modyfikowany.dataRozstGITD;

                    // Setting the outcome text raises SelectedIndexChanged, which clears the
                    // appeal term, amount and GITD number. Those fields are therefore loaded after
                    // this line.
                    this.cmbOdwolanieRoztrzygniecie.Text = modyfikowany.wynikGITD;

                    this.txtOdwolanieNrDecGITD.Text = modyfikowany.nrDecGITD;

                    if (modyfikowany.dataOtrzGITD != null)
                        this.dtpOdwolanieDataDoreczenia.Value = (DateTime)modyfikowany.dataOtrzGITD;

                    if (modyfikowany.dataGITD != null)
                        this.dtpOdwolanieTermPlat.Value = (DateTime)modyfikowany.dataGITD;

                    if (modyfikowany.kwotaGITD != null)
                        this.nudOdwolanieKwotaDec.Value = (decimal)modyfikowany.kwotaGITD;
                }

                if ((bool)modyfikowany.wskSad)
                {
                    // Each assignment here triggers the next court handler. The judgment date
                    // computes a default term and amount, the outcome recomputes them, and the
                    // stored term and amount are then written over those defaults.
                    this.chkSad.Checked = (bool)modyfikowany.wskSad;

                    if (modyfikowany.dataRozstSad != null)
                        this.dtpSadDataRozstrzygniecia.Value = (DateTime)modyfikowany.dataRozstSad;

                    if (modyfikowany.wynikSad != null)
                        this.cmbSadRoztrzygniecie.Text = modyfikowany.wynikSad;

                    if (modyfikowany.dataSad != null)
                        this.dtpSadTermPlat.Value = (DateTime)modyfikowany.dataSad;

                    // The term is loaded from the database as it stands, so errors raised while it
                    // was being filled are cleared.
                    this.dtpSadTermPlat._ClearErrors();

                    if (modyfikowany.kwotaSad != null)
                        this.nudSadKwotaDec.Value = (decimal)modyfikowany.kwotaSad;
                }

                if ((bool)modyfikowany.wskRaty)
                {
                    // Same chain as for the court. The entry date opens the outcome and the
                    // decision date. The decision date sets a default amount and enables the
                    // schedule button, and the stored amount then replaces that default.
                    this.chkRaty.Checked = (bool)modyfikowany.wskRaty;

                    if (modyfikowany.dataWplywuRaty != null)
                        this.dtpRatyDataWplywu.Value = (DateTime)modyfikowany.dataWplywuRaty;

                    if (modyfikowany.dataRozstRaty != null)
                        this.dtpRatyDataRozstrzygniecia.Value = (DateTime)modyfikowany.dataRozstRaty;

                    this.cmbRatyRoztrzygniecie.Text = modyfikowany.wynikRaty;

                    if (modyfikowany.kwotaRaty != null)
                        this.nudRatyKwotaDec.Value = (decimal)modyfikowany.kwotaRaty;

                    btnRatyHarmonogram.Enabled = true;
                    // The schedule is loaded into the shared dataset only when relief is stored.
                    // The save then rewrites exactly these rows unless they were changed.
                    LoadRaty();
                }
                else
                    btnRatyHarmonogram.Enabled = false;

                if ((bool)modyfikowany.wskTytul)
                {
                    // Ticking runs the title handler, which enables these fields. Because
                    // modyfikowany is set, it also enables the follow-up titles link.
                    this.chkTytul.Checked = (bool)modyfikowany.wskTytul;

                    if (modyfikowany.kwotaTytul != null)
                        this.nudTytulKwotaDec.Value = (decimal)modyfikowany.kwotaTytul;

                    this.txtTytulNrTyt.Text = modyfikowany.nrTyt;

                    if (modyfikowany.dataTytul != null)
                        this.dtpTytulData.Value = (DateTime)modyfikowany.dataTytul;
                    // Stored dates with a year of 1900 or earlier are treated as empty and are not
                    // shown.
                    if(modyfikowany.dataSkutCzyn.HasValue)
                        if (modyfikowany.dataSkutCzyn.Value.Year > 1900)
                            dtpSkutCzyn.Value = modyfikowany.dataSkutCzyn.Value;
                    if (modyfikowany.dataUmorzenia.HasValue)
                        if (modyfikowany.dataUmorzenia.Value.Year > 1900)
                            dtpDataUm.Value = modyfikowany.dataUmorzenia.Value;
                }

                // Remarks are kept in the field rather than in a control. A null stored value
                // leaves the default empty string.
                if (modyfikowany.uwagi != null) uwagi = modyfikowany.uwagi;

                // Only the active reminder is shown. Its issue date is read with .Value, so it
                // must be set, while the receipt and payment dates are optional.
                MDTUpomnienia u = MDTUpomnienia.DajAktywneUpomnienie(modyfikowany.nrDec);
                if (u != null)
                {
                    txtNrUp.Text = u.nrUpomnienia;
                    dtpUpDataWys.Value = u.dataWyst.Value;
                    if (u.dataOtrz != null)
                        dtpUpDataOtrz.Value = u.dataOtrz.Value;
                    if (u.dataPlat != null)
                        dtpUpTermPlat.Value = u.dataPlat.Value;
                }
                // wskOdsetki must have a value. It overrides the checked default from the
                // designer.
                chkOdsetki.Checked = modyfikowany.wskOdsetki.Value;
            }
            else
            {
                // A new form gets a number based on today's year straight away. The decision date
                // handler replaces it once a date is chosen.
                if (DateTime.Today.Year > 2015)
                {
                    // Same proposal rule as in the decision date handler, but using today's year.
                    // pobierzNrKol stays false, because only that handler sets it, so this number
                    // is inserted as if it had been typed in.
                    bool bForNum = bool.Parse(MDTParGlob.DajWartoscParametru("150ForNum", bool.FalseString));

                    //wyliczanie nrporz
                    this.txtNrPorz.Text = (MDTDecyzje.DajMaxNumerPorz(DateTime.Today.Year) + 1).ToString();

                    if (bForNum && this.txtNrPorz.Text.Length < 8)
                        if (!this.txtNrPorz.Text.EndsWith(DateTime.Today.Year.ToString()))
                            this.txtNrPorz.Text = this.txtNrPorz.Text.PadLeft(4, '0') + DateTime.Today.Year.ToString();
                }
                // New decisions default the entry date to today. The field stays editable.
                dtpDataWpr.Value = DateTime.Today;
            }

            // Reminder fields show the active reminder only. They are edited through the reminder
            // dialog, and the button stays disabled when there is no reminder.
            this.txtNrUp.ReadOnly = true;
            if (txtNrUp.Text == "") button2.Enabled = false;
            this.dtpUpDataOtrz.ReadOnly = true;
            this.dtpUpDataWys.ReadOnly = true;
            this.dtpUpTermPlat.ReadOnly = true;
        }

        private void dtpOdwolanieDataDoreczenia_ValueChanged(object sender, EventArgs e)
        {
            MDTParGlob miasto = MDTParGlob.DajObiekt("50Miasto");
            // The appeal term follows the delivery date, using the same combo index meanings as
            // the outcome handler. For outcomes 1 and 2 the term is kept empty.
            switch (this.cmbOdwolanieRoztrzygniecie.SelectedIndex)
            {
                // Cases 0 and 3 take the term from the delivery date through the shared term rule,
                // passing the debtor number, which must be numeric.
                case 0:
                    this.dtpOdwolanieTermPlat.Value = CntrlSpecjalne.COVID19TermPlat
                        (this.dtpOdwolanieDataDoreczenia.Value, CntrlSpecjalne.TypDec.GITD, CntrlSpecjalne.TypTerm.GITD,
                        Convert.ToInt32(this.pskDluznik.Text));
                    break;

                case 1:
                case 2:
                    this.dtpOdwolanieTermPlat.ReadOnly = false;
                    this.dtpOdwolanieTermPlat.Clear();
                    this.dtpOdwolanieTermPlat.ReadOnly = true;
                    this.dtpOdwolanieTermPlat._ClearErrors();
                    break;

                case 3:
                    this.dtpOdwolanieTermPlat.Value = CntrlSpecjalne.COVID19TermPlat
                        (this.dtpOdwolanieDataDoreczenia.Value, CntrlSpecjalne.TypDec.GITD, CntrlSpecjalne.TypTerm.GITD,
                        Convert.ToInt32(this.pskDluznik.Text));
                    break;

                case 4:
                    // This parameter key has no trailing underscore, unlike the key read in the
                    // outcome handler. The term is computed from delivery only when the parameter
                    // exists and is "False" or empty.
                    MDTParGlob uchT = MDTParGlob.DajObiekt("110UchTer");
                    // A missing parameter leaves the term that the outcome handler copied from the
                    // main decision and locked.
                    if (uchT != null)
                    {
                        if (uchT.tekstParam == bool.FalseString || uchT.tekstParam == "")
                            this.dtpOdwolanieTermPlat.Value = CntrlSpecjalne.COVID19TermPlat
                                (this.dtpOdwolanieDataDoreczenia.Value, CntrlSpecjalne.TypDec.GITD, CntrlSpecjalne.TypTerm.GITD,
                                Convert.ToInt32(this.pskDluznik.Text));
                    }
                    break;
            }
        }

        /// <summary>
        /// Filling in the judgment date opens the outcome, term and amount and makes them required.
        /// Emptying it clears and closes them.
        /// </summary>
        private void dtpSadDataRozstrzygniecia_TextChanged(object sender, EventArgs e)
        {
            if (this.dtpSadDataRozstrzygniecia.Text != "")
            {
                this.cmbSadRoztrzygniecie.Enabled = true;
                this.cmbSadRoztrzygniecie._Wymagane = true;
                this.dtpSadTermPlat.Enabled = true;
                this.dtpSadTermPlat._Wymagane = true;
                this.nudSadKwotaDec.Enabled = true;
                this.nudSadKwotaDec._Wymagane = true;

                // Example: with tSad set to "14", a judgment date gives a term 14 days later. The
                // court outcome handler may replace it afterwards.
                try
                {
                    // The court term is the judgment date plus a configured number of days, using
                    // the foreign-debtor offset when zagr is set. A non-numeric parameter is
                    // swallowed by the catch and the term is left as it was.
                    if (!zagr)
                        this.dtpSadTermPlat.Value = this.dtpSadDataRozstrzygniecia.Value.AddDays(int.Parse(tSad.tekstParam));
                    else
                        this.dtpSadTermPlat.Value = this.dtpSadDataRozstrzygniecia.Value.AddDays(int.Parse(tSadZ.tekstParam));

                    // If the city parameter is missing, reading it throws, and the catch keeps the
                    // term already computed above.
                    MDTParGlob miasto = MDTParGlob.DajObiekt("50Miasto");
                    // For the configured cities the term is moved by the interest module's
                    // payment-date rule.
                    if (miasto.tekstParam.ToUpper().Contains("WROC") ||
                        miasto.tekstParam.ToUpper().Contains("OPOL"))
                    {
                        CntrlOdsetki cOdsetki = new CntrlOdsetki(upr);
                        this.dtpSadTermPlat.Value = cOdsetki.DajDatePlatnosci(this.dtpSadTermPlat.Value, false);
                    }
                }
                catch { }

                //ustawianie kwoty decyzji
                try
                {
                    // The court amount starts from the appeal amount when one was entered,
                    // otherwise from the original amount.
                    decimal kwota = this.nudOdwolanieKwotaDec.Text != "" ? (decimal)this.nudOdwolanieKwotaDec.Value :
                        (decimal)this.nudKwotaDec.Value;

                    // Example: an appeal amount of 300 and an original of 500 give 300. With the
                    // appeal amount empty, the result is 500.
                    this.nudSadKwotaDec.Value = kwota;
                }
                catch { }
            }
            else
            {
                // Emptying the judgment date resets the outcome, term and amount and closes them,
                // whatever outcome was chosen.
                this.cmbSadRoztrzygniecie.SelectedIndex = -1;
                this.cmbSadRoztrzygniecie.Enabled = false;
                cmbSadRoztrzygniecie._Wymagane = false;
                this.dtpSadTermPlat.Clear();
                this.dtpSadTermPlat.Enabled = false;
                dtpSadTermPlat._Wymagane = false;
                this.nudSadKwotaDec.Clear();
                this.nudSadKwotaDec.Enabled = false;
                nudSadKwotaDec._Wymagane = false;
            }
            cmbSadRoztrzygniecie._ClearErrors();
            dtpSadTermPlat._ClearErrors();
            nudSadKwotaDec._ClearErrors();
        }

        /// <summary>
        /// The entry date opens only the outcome and the decision date. The amount waits for the
        /// decision date handler. Clearing the decision date here also empties the amount through
        /// that handler.
        /// </summary>
        private void dtpRatyDataWplywu_TextChanged(object sender, EventArgs e)
        {
            if (this.dtpRatyDataWplywu.Text != "")
            {
                this.cmbRatyRoztrzygniecie.Enabled = true;
                this.dtpRatyDataRozstrzygniecia.Enabled = true;
            }
            else
            {
                this.cmbRatyRoztrzygniecie.SelectedIndex = -1;
                this.cmbRatyRoztrzygniecie.Enabled = false;
                cmbRatyRoztrzygniecie._Wymagane = false;
                this.dtpRatyDataRozstrzygniecia.Clear();
                this.dtpRatyDataRozstrzygniecia.Enabled = false;
                dtpRatyDataRozstrzygniecia._Wymagane = false;
            }
            cmbRatyRoztrzygniecie._ClearErrors();
            dtpRatyDataRozstrzygniecia._ClearErrors();
        }

        private void cmbRatyRoztrzygniecie_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Filling in the decision date makes the outcome and amount required and opens the
        /// schedule button. Emptying it removes the amount and closes the button.
        /// </summary>
        private void dtpRatyDataRozstrzygniecia_TextChanged(object sender, EventArgs e)
        {
            if (this.dtpRatyDataRozstrzygniecia.Text != "")
            {
                this.dtpRatyDataRozstrzygniecia._Wymagane = true;
                this.cmbRatyRoztrzygniecie._Wymagane = true;
                this.nudRatyKwotaDec.Enabled = true;
                this.nudRatyKwotaDec._Wymagane = true;
                this.btnRatyHarmonogram.Enabled = true;

                // The relief amount defaults to the latest stage amount entered: court over appeal
                // over the original decision. It is zero when none is filled.
                decimal kw = 0;
                // Example: an original of 500, an appeal amount of 300 and no court amount give
                // 300.
                if (this.nudKwotaDec.Text != "")
                    kw = (decimal)this.nudKwotaDec.Value;

                if (this.nudOdwolanieKwotaDec.Text != "")
                    kw = (decimal)this.nudOdwolanieKwotaDec.Value;

                if (this.nudSadKwotaDec.Text != "")
                    kw = (decimal)this.nudSadKwotaDec.Value;

                this.nudRatyKwotaDec.Value = kw;
            }
            else
            {
                this.nudRatyKwotaDec.Clear();
                // Text is also set to empty, so the Text tests used for the stage amounts see no
                // value.
                this.nudRatyKwotaDec.Text = "";
                this.nudRatyKwotaDec.Enabled = false;
                nudRatyKwotaDec._Wymagane = false;
                this.btnRatyHarmonogram.Enabled = false;
            }
            nudRatyKwotaDec._ClearErrors();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (FrmUwagi f = new FrmUwagi())
            {
                // Remarks are kept in a field and saved with the decision. Cancelling the dialog
                // leaves them unchanged.
                f.DaneWprowadzoneUwagi = uwagi;
                if (f.ShowDialog(this) == DialogResult.OK)
                    uwagi = f.DaneWprowadzoneUwagi;                
            }
        }


        private void txtNrDec__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Uniqueness is checked only for new decisions or changed numbers, so saving an edit
            // under its own number passes.
            if (this.modyfikowany == null || this.modyfikowany.nrDec != this.txtNrDec.Text)
                if (MDTDecyzje.CzyIstnieje(this.txtNrDec.Text))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Decyzja o podanym numerze już istnieje";
                }
        }

        /// <summary>
        /// A filled appeal decision date makes the outcome required, so validation fails until an
        /// outcome is chosen. Clearing the date lifts both flags.
        /// </summary>
        private void dtpOdwolanieDataRozst_TextChanged(object sender, EventArgs e)
        {
            if (this.dtpOdwolanieDataRozst.Text != "")
            {
                cmbOdwolanieRoztrzygniecie._Wymagane = true;
                dtpOdwolanieDataRozst._Wymagane = true;
            }
            else
            {
                cmbOdwolanieRoztrzygniecie._Wymagane = false;
                dtpOdwolanieDataRozst._Wymagane = false;
            }

            txtOdwolanieNrDecGITD._ClearErrors();
            dtpOdwolanieTermPlat._ClearErrors();
            cmbOdwolanieRoztrzygniecie._ClearErrors();
            nudOdwolanieKwotaDec._ClearErrors();
            dtpOdwolanieDataDoreczenia._ClearErrors();
            dtpOdwolanieDataRozst._ClearErrors();
        }

        private void cmbSadRoztrzygniecie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outcomes 0–2 keep the earlier amount and compute a term from the judgment date.
            // Outcome 3, annulment of the GITD decision, leaves no term. Outcome 4 computes a term
            // but leaves the amount for the user.
            switch (this.cmbSadRoztrzygniecie.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    try
                    {
                        // The term call sits inside try, so an empty or non-numeric debtor leaves
                        // the term from the judgment date handler in place.
                        this.dtpSadTermPlat.Value = CntrlSpecjalne.COVID19TermPlat(this.dtpSadDataRozstrzygniecia.Value, CntrlSpecjalne.TypDec.GITD,
                            CntrlSpecjalne.TypTerm.SAD, Convert.ToInt32(this.pskDluznik.Text));
                    }
                    catch { }

                    this.dtpSadTermPlat.ReadOnly = false;
                    dtpSadTermPlat._Wymagane = true;

                    if (this.nudOdwolanieKwotaDec.Text != "")
                        this.nudSadKwotaDec.Value = this.nudOdwolanieKwotaDec.Value;
                    else
                        this.nudSadKwotaDec.Value = this.nudKwotaDec.Value;

                    break;
                case 3:
                    if (this.nudOdwolanieKwotaDec.Text != "")
                        this.nudSadKwotaDec.Value = this.nudOdwolanieKwotaDec.Value;
                    else
                        this.nudSadKwotaDec.Value = this.nudKwotaDec.Value;

                    this.dtpSadTermPlat.ReadOnly = false;
                    this.dtpSadTermPlat.Clear();
                    this.dtpSadTermPlat.ReadOnly = true;
                    this.dtpSadTermPlat._Wymagane = false;
                    this.dtpSadTermPlat._ClearErrors();
                    break;
                case 4:
                    try
                    {
                        this.dtpSadTermPlat.Value = CntrlSpecjalne.COVID19TermPlat(this.dtpSadDataRozstrzygniecia.Value, CntrlSpecjalne.TypDec.GITD,
                            CntrlSpecjalne.TypTerm.SAD, Convert.ToInt32(this.pskDluznik.Text));
                    }
                    catch { }
                    this.dtpSadTermPlat.ReadOnly = false;
                    dtpSadTermPlat._Wymagane = true;
                    // Outcome 4 empties the amount, which the judgment date handler made required,
                    // so the user must enter it before saving.
                    this.nudSadKwotaDec.Text = "";
                    break;
            }
        }

        private void txtNrUp_TextChanged(object sender, EventArgs e)
        {

        }

        private void dtpDataWpr_ValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the reminder dialog for the shown number. Shown disables this button when there is
        /// none. After OK the returned dates are displayed, and btnOK_Click later compares them
        /// with the stored reminder.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            using (FrmMDTUpomnieniaDM dm = new FrmMDTUpomnieniaDM(new CntrlMDTUpomnienia(upr), upr))
            {
                MDTUpomnienia u = MDTUpomnienia.DajObiekt(txtNrUp.Text);
                if (dm.Modyfikuj(u, this) == DialogResult.OK)
                {
                    // The date controls are unlocked only while the values from the edited
                    // reminder are written into them.
                    this.dtpUpDataOtrz.ReadOnly = false;
                    this.dtpUpDataWys.ReadOnly = false;
                    this.dtpUpTermPlat.ReadOnly = false;
                    // A null result from the dialog leaves the shown dates as they were.
                    u = dm.wartosc;
                    if (u != null)
                    {
                        dtpUpDataWys.Value = u.dataWyst.Value;
                        if (u.dataOtrz != null)
                            dtpUpDataOtrz.Value = u.dataOtrz.Value;
                        if (u.dataPlat != null)
                            dtpUpTermPlat.Value = u.dataPlat.Value;
                    }
                    this.dtpUpDataOtrz.ReadOnly = true;
                    this.dtpUpDataWys.ReadOnly = true;
                    this.dtpUpTermPlat.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Opens the follow-up titles for the stored decision object, not for the unsaved values on
        /// the form.
        /// </summary>
        private void linkTytuly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (modyfikowany != null)
            {
                CntrlMDTKolejneTytuly cDT = new CntrlMDTKolejneTytuly(upr);
                cDT.Pokaz(modyfikowany, this);
            }
        }

        /// <summary>
        /// Example: "12345678" parses and passes. "12a" or an empty field fails with a critical
        /// error.
        /// </summary>
        private void txtNrPorz__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // Only text that int.Parse accepts is allowed. Numbers beyond the int range are
                // rejected too.
                int.Parse(txtNrPorz.Text);
            }
            catch
            {
                e.CriticalError = true;
                e.ErrorMessage = "Numer porządkowy może składać się wyłącznie z cyfr";
            }
        }

        /// <summary>
        /// Any edit of the ordinal number, including one made in code, marks it as no longer
        /// generated.
        /// </summary>
        private void txtNrPorz_TextChanged(object sender, EventArgs e)
        {
            pobierzNrKol = false;
        }

        /// <summary>
        /// The button is enabled only in edit mode, so modyfikowany is set whenever this runs.
        /// </summary>
        private void btnKorespondencja_Click(object sender, EventArgs e)
        {
            CntrlMDTKorespondencja cKor = new CntrlMDTKorespondencja(upr);
            cKor.Pokaz(modyfikowany, this);
        }

		/// <summary>
		/// The designer container is disposed only on an explicit dispose, and then the base form
		/// releases the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout and wires the events. The item order of the three outcome
		/// combos matters: the appeal and court handlers switch on SelectedIndex, and the save
		/// compares the relief item texts. The date controls are set with EmptyAsNull. Inside the
		/// appeal, court, relief and title sections, every field except the checkbox starts
		/// disabled, waiting for the section handlers to open it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeDM));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkOdsetki = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.dtpUpTermPlat = new Infra.Formy.InfraDateEdit();
			this.label31 = new System.Windows.Forms.Label();
			this.dtpUpDataOtrz = new Infra.Formy.InfraDateEdit();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.dtpUpDataWys = new Infra.Formy.InfraDateEdit();
			this.txtNrUp = new Infra.Formy.InfraTextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.dtpDataWpr = new Infra.Formy.InfraDateEdit();
			this.label27 = new System.Windows.Forms.Label();
			this.txtNrPorz = new Infra.Formy.InfraTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtNrKonta = new Infra.Formy.InfraTextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.dtpSkutCzyn = new Infra.Formy.InfraDateEdit();
			this.label33 = new System.Windows.Forms.Label();
			this.dtpDataUm = new Infra.Formy.InfraDateEdit();
			this.label32 = new System.Windows.Forms.Label();
			this.linkTytuly = new System.Windows.Forms.LinkLabel();
			this.dtpTytulData = new Infra.Formy.InfraDateEdit();
			this.label23 = new System.Windows.Forms.Label();
			this.txtTytulNrTyt = new Infra.Formy.InfraTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.nudTytulKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.chkTytul = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.chkWstrzymaj = new System.Windows.Forms.CheckBox();
			this.nudKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpTermPlat = new Infra.Formy.InfraDateEdit();
			this.dtpDataOtrz = new Infra.Formy.InfraDateEdit();
			this.dtpDataDec = new Infra.Formy.InfraDateEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pskDluznik = new Infra.Formy.ProstySlownikKontrolka();
			this.label2 = new System.Windows.Forms.Label();
			this.txtNrDec = new Infra.Formy.InfraTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.lblKorespondencja = new System.Windows.Forms.Label();
			this.btnKorespondencja = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtOdwolanieNrDecGITD = new Infra.Formy.InfraTextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.dtpOdwolanieDataDoreczenia = new Infra.Formy.InfraDateEdit();
			this.label21 = new System.Windows.Forms.Label();
			this.dtpOdwolanieDataRozst = new Infra.Formy.InfraDateEdit();
			this.label20 = new System.Windows.Forms.Label();
			this.dtpOdwolanieDataWpl = new Infra.Formy.InfraDateEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.nudOdwolanieKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbOdwolanieRoztrzygniecie = new Infra.Formy.InfraCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.dtpOdwolanieTermPlat = new Infra.Formy.InfraDateEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.chkOdwolanie = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dtpSadDataRozstrzygniecia = new Infra.Formy.InfraDateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.nudSadKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbSadRoztrzygniecie = new Infra.Formy.InfraCombo();
			this.label12 = new System.Windows.Forms.Label();
			this.dtpSadTermPlat = new Infra.Formy.InfraDateEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.chkSad = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmbRatyRoztrzygniecie = new Infra.Formy.InfraCombo();
			this.label26 = new System.Windows.Forms.Label();
			this.dtpRatyDataRozstrzygniecia = new Infra.Formy.InfraDateEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.dtpRatyDataWplywu = new Infra.Formy.InfraDateEdit();
			this.label24 = new System.Windows.Forms.Label();
			this.btnRatyHarmonogram = new System.Windows.Forms.Button();
			this.nudRatyKwotaDec = new Infra.Formy.InfraNumericEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.chkRaty = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpTermPlat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataOtrz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataWys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataWpr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrPorz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpSkutCzyn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataUm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTytulData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTytulNrTyt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTytulKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataOtrz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrDec)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOdwolanieNrDecGITD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataDoreczenia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataRozst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataWpl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOdwolanieKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieTermPlat)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadDataRozstrzygniecia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSadKwotaDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadTermPlat)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataRozstrzygniecia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataWplywu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRatyKwotaDec)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 595F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(771, 595);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkOdsetki);
			this.groupBox1.Controls.Add(this.groupBox6);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.dtpDataWpr);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.txtNrPorz);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.txtNrKonta);
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.chkWstrzymaj);
			this.groupBox1.Controls.Add(this.nudKwotaDec);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.dtpTermPlat);
			this.groupBox1.Controls.Add(this.dtpDataOtrz);
			this.groupBox1.Controls.Add(this.dtpDataDec);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.pskDluznik);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtNrDec);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(379, 589);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Decyzja";
			// 
			// chkOdsetki
			// 
			this.chkOdsetki.AutoSize = true;
			this.chkOdsetki.Checked = true;
			this.chkOdsetki.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOdsetki.Location = new System.Drawing.Point(131, 276);
			this.chkOdsetki.Name = "chkOdsetki";
			this.chkOdsetki.Size = new System.Drawing.Size(100, 17);
			this.chkOdsetki.TabIndex = 22;
			this.chkOdsetki.Text = "Naliczaj odsetki";
			this.chkOdsetki.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.button2);
			this.groupBox6.Controls.Add(this.dtpUpTermPlat);
			this.groupBox6.Controls.Add(this.label31);
			this.groupBox6.Controls.Add(this.dtpUpDataOtrz);
			this.groupBox6.Controls.Add(this.label30);
			this.groupBox6.Controls.Add(this.label29);
			this.groupBox6.Controls.Add(this.dtpUpDataWys);
			this.groupBox6.Controls.Add(this.txtNrUp);
			this.groupBox6.Controls.Add(this.label28);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox6.Location = new System.Drawing.Point(3, 300);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(373, 139);
			this.groupBox6.TabIndex = 21;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Upomnienie";
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.Location = new System.Drawing.Point(278, 110);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 22;
			this.button2.Text = "Zmień";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// dtpUpTermPlat
			// 
			this.dtpUpTermPlat._NazwaPola = "Termin płatności";
			this.dtpUpTermPlat._Wymagane = false;
			this.dtpUpTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpUpTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.dtpUpTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.dtpUpTermPlat.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpUpTermPlat.EmptyAsNull = true;
			this.dtpUpTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpUpTermPlat.Location = new System.Drawing.Point(128, 87);
			this.dtpUpTermPlat.Name = "dtpUpTermPlat";
			this.dtpUpTermPlat.Size = new System.Drawing.Size(225, 20);
			this.dtpUpTermPlat.TabIndex = 13;
			this.dtpUpTermPlat.Tag = null;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(9, 90);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(86, 13);
			this.label31.TabIndex = 12;
			this.label31.Text = "Termin płatności";
			// 
			// dtpUpDataOtrz
			// 
			this.dtpUpDataOtrz._NazwaPola = "Data otrzymania";
			this.dtpUpDataOtrz._Wymagane = false;
			this.dtpUpDataOtrz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpUpDataOtrz.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.dtpUpDataOtrz.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.dtpUpDataOtrz.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpUpDataOtrz.EmptyAsNull = true;
			this.dtpUpDataOtrz.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpUpDataOtrz.Location = new System.Drawing.Point(128, 63);
			this.dtpUpDataOtrz.Name = "dtpUpDataOtrz";
			this.dtpUpDataOtrz.Size = new System.Drawing.Size(225, 20);
			this.dtpUpDataOtrz.TabIndex = 11;
			this.dtpUpDataOtrz.Tag = null;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(9, 66);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(83, 13);
			this.label30.TabIndex = 10;
			this.label30.Text = "Data otrzymania";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(9, 42);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(90, 13);
			this.label29.TabIndex = 9;
			this.label29.Text = "Data wystawienia";
			// 
			// dtpUpDataWys
			// 
			this.dtpUpDataWys._NazwaPola = "Data wystawienia";
			this.dtpUpDataWys._Wymagane = false;
			this.dtpUpDataWys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpUpDataWys.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
			this.dtpUpDataWys.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
			this.dtpUpDataWys.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpUpDataWys.EmptyAsNull = true;
			this.dtpUpDataWys.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpUpDataWys.Location = new System.Drawing.Point(128, 39);
			this.dtpUpDataWys.Name = "dtpUpDataWys";
			this.dtpUpDataWys.Size = new System.Drawing.Size(225, 20);
			this.dtpUpDataWys.TabIndex = 8;
			this.dtpUpDataWys.Tag = null;
			// 
			// txtNrUp
			// 
			this.txtNrUp._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrUp._NazwaPola = "Numer upomnienia";
			this.txtNrUp._PoleWymagane = false;
			this.txtNrUp._PowiekszajPierwszaLitere = false;
			this.txtNrUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrUp.EditMask = null;
			this.txtNrUp.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrUp.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrUp.ErrorInfo.ShowErrorMessage = false;
			this.txtNrUp.Location = new System.Drawing.Point(128, 15);
			this.txtNrUp.MaxLength = 22;
			this.txtNrUp.Name = "txtNrUp";
			this.txtNrUp.NullText = null;
			this.txtNrUp.ReadOnly = true;
			this.txtNrUp.Size = new System.Drawing.Size(225, 20);
			this.txtNrUp.TabIndex = 3;
			this.txtNrUp.Tag = null;
			this.txtNrUp.Value = "";
			this.txtNrUp.TextChanged += new System.EventHandler(this.txtNrUp_TextChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(9, 18);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(95, 13);
			this.label28.TabIndex = 2;
			this.label28.Text = "Numer upomnienia";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(281, 272);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 20;
			this.button1.Text = "Uwagi";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// dtpDataWpr
			// 
			this.dtpDataWpr._NazwaPola = "Data wprowadzenia";
			this.dtpDataWpr._Wymagane = true;
			this.dtpDataWpr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataWpr.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
			this.dtpDataWpr.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
			this.dtpDataWpr.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpDataWpr.EmptyAsNull = true;
			this.dtpDataWpr.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpDataWpr.Location = new System.Drawing.Point(131, 144);
			this.dtpDataWpr.Name = "dtpDataWpr";
			this.dtpDataWpr.Size = new System.Drawing.Size(225, 20);
			this.dtpDataWpr.TabIndex = 10;
			this.dtpDataWpr.Tag = null;
			this.dtpDataWpr.ValueChanged += new System.EventHandler(this.dtpDataWpr_ValueChanged);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(9, 147);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(101, 13);
			this.label27.TabIndex = 9;
			this.label27.Text = "Data wprowadzenia";
			// 
			// txtNrPorz
			// 
			this.txtNrPorz._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrPorz._NazwaPola = "Numer porządkowy";
			this.txtNrPorz._PoleWymagane = true;
			this.txtNrPorz._PowiekszajPierwszaLitere = false;
			this.txtNrPorz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrPorz.EditMask = null;
			this.txtNrPorz.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrPorz.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrPorz.ErrorInfo.ShowErrorMessage = false;
			this.txtNrPorz.Location = new System.Drawing.Point(131, 46);
			this.txtNrPorz.MaxLength = 22;
			this.txtNrPorz.Name = "txtNrPorz";
			this.txtNrPorz.NullText = null;
			this.txtNrPorz.Size = new System.Drawing.Size(225, 20);
			this.txtNrPorz.TabIndex = 4;
			this.txtNrPorz.Tag = null;
			this.txtNrPorz.Value = "";
			this.txtNrPorz._CustomValidation += new Infra.Formy.ValidateControl(this.txtNrPorz__CustomValidation);
			this.txtNrPorz.TextChanged += new System.EventHandler(this.txtNrPorz_TextChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(9, 49);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(98, 13);
			this.label16.TabIndex = 3;
			this.label16.Text = "Numer porządkowy";
			// 
			// txtNrKonta
			// 
			this.txtNrKonta._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrKonta._NazwaPola = "Numer konta";
			this.txtNrKonta._PoleWymagane = true;
			this.txtNrKonta._PowiekszajPierwszaLitere = false;
			this.txtNrKonta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrKonta.EditMask = null;
			this.txtNrKonta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrKonta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrKonta.ErrorInfo.ShowErrorMessage = false;
			this.txtNrKonta.Location = new System.Drawing.Point(131, 197);
			this.txtNrKonta.MaxLength = 0;
			this.txtNrKonta.Name = "txtNrKonta";
			this.txtNrKonta.NullText = null;
			this.txtNrKonta.Size = new System.Drawing.Size(225, 20);
			this.txtNrKonta.TabIndex = 14;
			this.txtNrKonta.Tag = null;
			this.txtNrKonta.Value = "";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.dtpSkutCzyn);
			this.groupBox5.Controls.Add(this.label33);
			this.groupBox5.Controls.Add(this.dtpDataUm);
			this.groupBox5.Controls.Add(this.label32);
			this.groupBox5.Controls.Add(this.linkTytuly);
			this.groupBox5.Controls.Add(this.dtpTytulData);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Controls.Add(this.txtTytulNrTyt);
			this.groupBox5.Controls.Add(this.label17);
			this.groupBox5.Controls.Add(this.nudTytulKwotaDec);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.chkTytul);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox5.Location = new System.Drawing.Point(3, 439);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(373, 147);
			this.groupBox5.TabIndex = 19;
			this.groupBox5.TabStop = false;
			// 
			// dtpSkutCzyn
			// 
			this.dtpSkutCzyn._NazwaPola = "Tytuł wykonawczy - data tytułu";
			this.dtpSkutCzyn._Wymagane = false;
			this.dtpSkutCzyn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpSkutCzyn.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
			this.dtpSkutCzyn.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage4")));
			this.dtpSkutCzyn.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpSkutCzyn.EmptyAsNull = true;
			this.dtpSkutCzyn.Enabled = false;
			this.dtpSkutCzyn.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpSkutCzyn.Location = new System.Drawing.Point(128, 120);
			this.dtpSkutCzyn.Name = "dtpSkutCzyn";
			this.dtpSkutCzyn.Size = new System.Drawing.Size(225, 20);
			this.dtpSkutCzyn.TabIndex = 16;
			this.dtpSkutCzyn.Tag = null;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(16, 123);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(84, 13);
			this.label33.TabIndex = 15;
			this.label33.Text = "Data skut. czyn.";
			// 
			// dtpDataUm
			// 
			this.dtpDataUm._NazwaPola = "Tytuł wykonawczy - data tytułu";
			this.dtpDataUm._Wymagane = false;
			this.dtpDataUm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataUm.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
			this.dtpDataUm.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage5")));
			this.dtpDataUm.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpDataUm.EmptyAsNull = true;
			this.dtpDataUm.Enabled = false;
			this.dtpDataUm.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpDataUm.Location = new System.Drawing.Point(128, 93);
			this.dtpDataUm.Name = "dtpDataUm";
			this.dtpDataUm.Size = new System.Drawing.Size(225, 20);
			this.dtpDataUm.TabIndex = 14;
			this.dtpDataUm.Tag = null;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(16, 96);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(81, 13);
			this.label32.TabIndex = 13;
			this.label32.Text = "Data umorzenia";
			// 
			// linkTytuly
			// 
			this.linkTytuly.AutoSize = true;
			this.linkTytuly.Enabled = false;
			this.linkTytuly.Location = new System.Drawing.Point(63, 0);
			this.linkTytuly.Name = "linkTytuly";
			this.linkTytuly.Size = new System.Drawing.Size(136, 13);
			this.linkTytuly.TabIndex = 9;
			this.linkTytuly.TabStop = true;
			this.linkTytuly.Text = "Kolejne tytuły wykonawcze";
			this.linkTytuly.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTytuly_LinkClicked);
			// 
			// dtpTytulData
			// 
			this.dtpTytulData._NazwaPola = "Tytuł wykonawczy - data tytułu";
			this.dtpTytulData._Wymagane = false;
			this.dtpTytulData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpTytulData.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
			this.dtpTytulData.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage6")));
			this.dtpTytulData.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpTytulData.EmptyAsNull = true;
			this.dtpTytulData.Enabled = false;
			this.dtpTytulData.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpTytulData.Location = new System.Drawing.Point(128, 67);
			this.dtpTytulData.Name = "dtpTytulData";
			this.dtpTytulData.Size = new System.Drawing.Size(225, 20);
			this.dtpTytulData.TabIndex = 6;
			this.dtpTytulData.Tag = null;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(16, 70);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(60, 13);
			this.label23.TabIndex = 5;
			this.label23.Text = "Data tytułu";
			// 
			// txtTytulNrTyt
			// 
			this.txtTytulNrTyt._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtTytulNrTyt._NazwaPola = "Numer tytułu";
			this.txtTytulNrTyt._PoleWymagane = false;
			this.txtTytulNrTyt._PowiekszajPierwszaLitere = false;
			this.txtTytulNrTyt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTytulNrTyt.EditMask = null;
			this.txtTytulNrTyt.Enabled = false;
			this.txtTytulNrTyt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtTytulNrTyt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtTytulNrTyt.ErrorInfo.ShowErrorMessage = false;
			this.txtTytulNrTyt.Location = new System.Drawing.Point(128, 41);
			this.txtTytulNrTyt.MaxLength = 128;
			this.txtTytulNrTyt.Name = "txtTytulNrTyt";
			this.txtTytulNrTyt.NullText = null;
			this.txtTytulNrTyt.Size = new System.Drawing.Size(225, 20);
			this.txtTytulNrTyt.TabIndex = 4;
			this.txtTytulNrTyt.Tag = null;
			this.txtTytulNrTyt.Value = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(16, 44);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(68, 13);
			this.label17.TabIndex = 3;
			this.label17.Text = "Numer tytułu";
			// 
			// nudTytulKwotaDec
			// 
			this.nudTytulKwotaDec._NazwaPola = "Tytuł - kwota tytułu";
			this.nudTytulKwotaDec._Wymagane = false;
			this.nudTytulKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudTytulKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
			this.nudTytulKwotaDec.Enabled = false;
			this.nudTytulKwotaDec.Location = new System.Drawing.Point(128, 15);
			this.nudTytulKwotaDec.Name = "nudTytulKwotaDec";
			this.nudTytulKwotaDec.Size = new System.Drawing.Size(225, 20);
			this.nudTytulKwotaDec.TabIndex = 2;
			this.nudTytulKwotaDec.Tag = null;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(16, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(67, 13);
			this.label15.TabIndex = 1;
			this.label15.Text = "Kwota tytułu";
			// 
			// chkTytul
			// 
			this.chkTytul.AutoSize = true;
			this.chkTytul.Location = new System.Drawing.Point(6, 0);
			this.chkTytul.Name = "chkTytul";
			this.chkTytul.Size = new System.Drawing.Size(51, 17);
			this.chkTytul.TabIndex = 0;
			this.chkTytul.Text = "Tytuł";
			this.chkTytul.UseVisualStyleBackColor = true;
			this.chkTytul.CheckedChanged += new System.EventHandler(this.chkTytul_CheckedChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(9, 200);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(68, 13);
			this.label18.TabIndex = 13;
			this.label18.Text = "Numer konta";
			// 
			// chkWstrzymaj
			// 
			this.chkWstrzymaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.chkWstrzymaj.AutoSize = true;
			this.chkWstrzymaj.Location = new System.Drawing.Point(131, 0);
			this.chkWstrzymaj.Name = "chkWstrzymaj";
			this.chkWstrzymaj.Size = new System.Drawing.Size(74, 17);
			this.chkWstrzymaj.TabIndex = 0;
			this.chkWstrzymaj.Text = "Wstrzymaj";
			this.chkWstrzymaj.UseVisualStyleBackColor = true;
			// 
			// nudKwotaDec
			// 
			this.nudKwotaDec._NazwaPola = "Kwota decyzji";
			this.nudKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
			this.nudKwotaDec.Location = new System.Drawing.Point(131, 171);
			this.nudKwotaDec.Name = "nudKwotaDec";
			this.nudKwotaDec.Size = new System.Drawing.Size(225, 20);
			this.nudKwotaDec.TabIndex = 12;
			this.nudKwotaDec.Tag = null;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 174);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "Kwota decyzji";
			// 
			// dtpTermPlat
			// 
			this.dtpTermPlat._NazwaPola = "Termin płatności";
			this.dtpTermPlat._Wymagane = false;
			this.dtpTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
			this.dtpTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage7")));
			this.dtpTermPlat.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpTermPlat.EmptyAsNull = true;
			this.dtpTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpTermPlat.Location = new System.Drawing.Point(131, 249);
			this.dtpTermPlat.Name = "dtpTermPlat";
			this.dtpTermPlat.Size = new System.Drawing.Size(225, 20);
			this.dtpTermPlat.TabIndex = 18;
			this.dtpTermPlat.Tag = null;
			// 
			// dtpDataOtrz
			// 
			this.dtpDataOtrz._NazwaPola = "Data otrzymania";
			this.dtpDataOtrz._Wymagane = false;
			this.dtpDataOtrz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataOtrz.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage10")));
			this.dtpDataOtrz.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage8")));
			this.dtpDataOtrz.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpDataOtrz.EmptyAsNull = true;
			this.dtpDataOtrz.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpDataOtrz.Location = new System.Drawing.Point(131, 223);
			this.dtpDataOtrz.Name = "dtpDataOtrz";
			this.dtpDataOtrz.Size = new System.Drawing.Size(225, 20);
			this.dtpDataOtrz.TabIndex = 16;
			this.dtpDataOtrz.Tag = null;
			this.dtpDataOtrz.ValueChanged += new System.EventHandler(this.dtpDataOtrz_ValueChanged);
			// 
			// dtpDataDec
			// 
			this.dtpDataDec._NazwaPola = "Data decyzji";
			this.dtpDataDec._Wymagane = true;
			this.dtpDataDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDataDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage11")));
			this.dtpDataDec.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage9")));
			this.dtpDataDec.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpDataDec.EmptyAsNull = true;
			this.dtpDataDec.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpDataDec.Location = new System.Drawing.Point(131, 118);
			this.dtpDataDec.Name = "dtpDataDec";
			this.dtpDataDec.Size = new System.Drawing.Size(225, 20);
			this.dtpDataDec.TabIndex = 8;
			this.dtpDataDec.Tag = null;
			this.dtpDataDec.ValueChanged += new System.EventHandler(this.dtpDataDec_ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 121);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "Data decyzji";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 226);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Data otrzymania";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 252);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "Termin płatności";
			// 
			// pskDluznik
			// 
			this.pskDluznik._MaskaInfra = false;
			this.pskDluznik._NazwaPola = "Dłużnik";
			this.pskDluznik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pskDluznik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskDluznik.CzlonPo = "";
			this.pskDluznik.CzlonPrzed = "";
			this.pskDluznik.EditMask = null;
			this.pskDluznik.EditorBackColor = System.Drawing.SystemColors.Window;
			this.pskDluznik.KlasaDziedzinowa = "Infra.Mandaty.MDTDluznicy";
			this.pskDluznik.Location = new System.Drawing.Point(131, 72);
			this.pskDluznik.MaxLength = 32767;
			this.pskDluznik.Name = "pskDluznik";
			this.pskDluznik.NullText = null;
			this.pskDluznik.PlikDLL = "Mandaty.dll";
			this.pskDluznik.Size = new System.Drawing.Size(245, 40);
			this.pskDluznik.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
			this.pskDluznik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskDluznik.TabIndex = 6;
			this.pskDluznik.Wartosc = null;
			this.pskDluznik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDluznik_OnSzukajClick);
			this.pskDluznik.OnTextChange += new Infra.Formy.TextChange(this.pskDluznik_OnTextChange);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Dłużnik";
			// 
			// txtNrDec
			// 
			this.txtNrDec._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrDec._NazwaPola = "Numer decyzji";
			this.txtNrDec._PoleWymagane = true;
			this.txtNrDec._PowiekszajPierwszaLitere = false;
			this.txtNrDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNrDec.EditMask = null;
			this.txtNrDec.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrDec.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrDec.ErrorInfo.ShowErrorMessage = false;
			this.txtNrDec.Location = new System.Drawing.Point(131, 21);
			this.txtNrDec.MaxLength = 128;
			this.txtNrDec.Name = "txtNrDec";
			this.txtNrDec.NullText = null;
			this.txtNrDec.Size = new System.Drawing.Size(225, 20);
			this.txtNrDec.TabIndex = 2;
			this.txtNrDec.Tag = null;
			this.txtNrDec.Value = "";
			this.txtNrDec._CustomValidation += new Infra.Formy.ValidateControl(this.txtNrDec__CustomValidation);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Numer decyzji";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.groupBox8, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(385, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(386, 595);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.lblKorespondencja);
			this.groupBox8.Controls.Add(this.btnKorespondencja);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(3, 558);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(380, 34);
			this.groupBox8.TabIndex = 6;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Korespondencja";
			// 
			// lblKorespondencja
			// 
			this.lblKorespondencja.AutoSize = true;
			this.lblKorespondencja.Location = new System.Drawing.Point(16, 16);
			this.lblKorespondencja.Name = "lblKorespondencja";
			this.lblKorespondencja.Size = new System.Drawing.Size(104, 13);
			this.lblKorespondencja.TabIndex = 1;
			this.lblKorespondencja.Text = "Brak korespondencji";
			// 
			// btnKorespondencja
			// 
			this.btnKorespondencja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnKorespondencja.Enabled = false;
			this.btnKorespondencja.Image = global::Infra.Mandaty.Properties.Resources.email;
			this.btnKorespondencja.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnKorespondencja.Location = new System.Drawing.Point(231, 8);
			this.btnKorespondencja.Name = "btnKorespondencja";
			this.btnKorespondencja.Size = new System.Drawing.Size(125, 23);
			this.btnKorespondencja.TabIndex = 0;
			this.btnKorespondencja.Text = "Korespondencja";
			this.btnKorespondencja.UseVisualStyleBackColor = true;
			this.btnKorespondencja.Click += new System.EventHandler(this.btnKorespondencja_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtOdwolanieNrDecGITD);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.dtpOdwolanieDataDoreczenia);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.dtpOdwolanieDataRozst);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.dtpOdwolanieDataWpl);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.nudOdwolanieKwotaDec);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.cmbOdwolanieRoztrzygniecie);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.dtpOdwolanieTermPlat);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.chkOdwolanie);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(380, 214);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// txtOdwolanieNrDecGITD
			// 
			this.txtOdwolanieNrDecGITD._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOdwolanieNrDecGITD._NazwaPola = "Odwołanie GITD - numer decyzji GITD";
			this.txtOdwolanieNrDecGITD._PoleWymagane = false;
			this.txtOdwolanieNrDecGITD._PowiekszajPierwszaLitere = false;
			this.txtOdwolanieNrDecGITD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOdwolanieNrDecGITD.EditMask = null;
			this.txtOdwolanieNrDecGITD.Enabled = false;
			this.txtOdwolanieNrDecGITD.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOdwolanieNrDecGITD.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOdwolanieNrDecGITD.ErrorInfo.ShowErrorMessage = false;
			this.txtOdwolanieNrDecGITD.Location = new System.Drawing.Point(138, 106);
			this.txtOdwolanieNrDecGITD.MaxLength = 128;
			this.txtOdwolanieNrDecGITD.Name = "txtOdwolanieNrDecGITD";
			this.txtOdwolanieNrDecGITD.NullText = null;
			this.txtOdwolanieNrDecGITD.Size = new System.Drawing.Size(218, 20);
			this.txtOdwolanieNrDecGITD.TabIndex = 8;
			this.txtOdwolanieNrDecGITD.Tag = null;
			this.txtOdwolanieNrDecGITD.Value = "";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(16, 109);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(88, 13);
			this.label22.TabIndex = 7;
			this.label22.Text = "Numer dec GITD";
			// 
			// dtpOdwolanieDataDoreczenia
			// 
			this.dtpOdwolanieDataDoreczenia._NazwaPola = "Odwołanie GITD - data doreczenia";
			this.dtpOdwolanieDataDoreczenia._Wymagane = false;
			this.dtpOdwolanieDataDoreczenia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieDataDoreczenia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage12")));
			this.dtpOdwolanieDataDoreczenia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage10")));
			this.dtpOdwolanieDataDoreczenia.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpOdwolanieDataDoreczenia.EmptyAsNull = true;
			this.dtpOdwolanieDataDoreczenia.Enabled = false;
			this.dtpOdwolanieDataDoreczenia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpOdwolanieDataDoreczenia.Location = new System.Drawing.Point(138, 160);
			this.dtpOdwolanieDataDoreczenia.Name = "dtpOdwolanieDataDoreczenia";
			this.dtpOdwolanieDataDoreczenia.Size = new System.Drawing.Size(218, 20);
			this.dtpOdwolanieDataDoreczenia.TabIndex = 12;
			this.dtpOdwolanieDataDoreczenia.Tag = null;
			this.dtpOdwolanieDataDoreczenia.ValueChanged += new System.EventHandler(this.dtpOdwolanieDataDoreczenia_ValueChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(16, 163);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(85, 13);
			this.label21.TabIndex = 11;
			this.label21.Text = "Data doręczenia";
			// 
			// dtpOdwolanieDataRozst
			// 
			this.dtpOdwolanieDataRozst._NazwaPola = "Odwołanie GITD - data rozstrzygnięcia";
			this.dtpOdwolanieDataRozst._Wymagane = false;
			this.dtpOdwolanieDataRozst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieDataRozst.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage13")));
			this.dtpOdwolanieDataRozst.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage11")));
			this.dtpOdwolanieDataRozst.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpOdwolanieDataRozst.EmptyAsNull = true;
			this.dtpOdwolanieDataRozst.Enabled = false;
			this.dtpOdwolanieDataRozst.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpOdwolanieDataRozst.Location = new System.Drawing.Point(138, 49);
			this.dtpOdwolanieDataRozst.Name = "dtpOdwolanieDataRozst";
			this.dtpOdwolanieDataRozst.Size = new System.Drawing.Size(218, 20);
			this.dtpOdwolanieDataRozst.TabIndex = 4;
			this.dtpOdwolanieDataRozst.Tag = null;
			this.dtpOdwolanieDataRozst.TextChanged += new System.EventHandler(this.dtpOdwolanieDataRozst_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(16, 52);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(102, 13);
			this.label20.TabIndex = 3;
			this.label20.Text = "Data rozstrzygnięcia";
			// 
			// dtpOdwolanieDataWpl
			// 
			this.dtpOdwolanieDataWpl._NazwaPola = "Odwołanie GITD - data wpływu";
			this.dtpOdwolanieDataWpl._Wymagane = false;
			this.dtpOdwolanieDataWpl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieDataWpl.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage14")));
			this.dtpOdwolanieDataWpl.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage12")));
			this.dtpOdwolanieDataWpl.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpOdwolanieDataWpl.EmptyAsNull = true;
			this.dtpOdwolanieDataWpl.Enabled = false;
			this.dtpOdwolanieDataWpl.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpOdwolanieDataWpl.Location = new System.Drawing.Point(138, 21);
			this.dtpOdwolanieDataWpl.Name = "dtpOdwolanieDataWpl";
			this.dtpOdwolanieDataWpl.Size = new System.Drawing.Size(218, 20);
			this.dtpOdwolanieDataWpl.TabIndex = 2;
			this.dtpOdwolanieDataWpl.Tag = null;
			this.dtpOdwolanieDataWpl.TextChanged += new System.EventHandler(this.dtpOdwolanieDataWpl_TextChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(16, 24);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(70, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "Data wpływu";
			// 
			// nudOdwolanieKwotaDec
			// 
			this.nudOdwolanieKwotaDec._NazwaPola = "Odwołanie GITD - kwota decyzji";
			this.nudOdwolanieKwotaDec._Wymagane = false;
			this.nudOdwolanieKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudOdwolanieKwotaDec.ButtonImages.DropImage = global::Infra.Mandaty.Properties.Resources.Kalkulator_8_10;
			this.nudOdwolanieKwotaDec.Enabled = false;
			this.nudOdwolanieKwotaDec.Location = new System.Drawing.Point(138, 133);
			this.nudOdwolanieKwotaDec.Name = "nudOdwolanieKwotaDec";
			this.nudOdwolanieKwotaDec.Size = new System.Drawing.Size(218, 20);
			this.nudOdwolanieKwotaDec.TabIndex = 10;
			this.nudOdwolanieKwotaDec.Tag = null;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 135);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "Kwota decyzji";
			// 
			// cmbOdwolanieRoztrzygniecie
			// 
			this.cmbOdwolanieRoztrzygniecie._NazwaPola = "Odwołanie GITD - roztrzygnięcie";
			this.cmbOdwolanieRoztrzygniecie._PierwszaWartosc = -1;
			this.cmbOdwolanieRoztrzygniecie._Wymagane = false;
			this.cmbOdwolanieRoztrzygniecie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbOdwolanieRoztrzygniecie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOdwolanieRoztrzygniecie.Enabled = false;
			this.cmbOdwolanieRoztrzygniecie.FormattingEnabled = true;
			this.cmbOdwolanieRoztrzygniecie.Items.AddRange(new object[] {
            "Utrzymanie dec. w mocy",
            "Uchylenie dec. w całości - ponowne rozpoznanie",
            "Uchylenie dec. w całości - umorzenie",
            "Uchylenie dec. w całości - nałożenie kary",
            "Uchybienie terminu / niedopuszczalność odwołania"});
			this.cmbOdwolanieRoztrzygniecie.Location = new System.Drawing.Point(138, 77);
			this.cmbOdwolanieRoztrzygniecie.MaxLength = 256;
			this.cmbOdwolanieRoztrzygniecie.Name = "cmbOdwolanieRoztrzygniecie";
			this.cmbOdwolanieRoztrzygniecie.NullText = null;
			this.cmbOdwolanieRoztrzygniecie.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbOdwolanieRoztrzygniecie.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbOdwolanieRoztrzygniecie.Size = new System.Drawing.Size(218, 21);
			this.cmbOdwolanieRoztrzygniecie.TabIndex = 6;
			this.cmbOdwolanieRoztrzygniecie.SelectedIndexChanged += new System.EventHandler(this.cmbOdwolanieRoztrzygniecie_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(74, 13);
			this.label9.TabIndex = 5;
			this.label9.Text = "Roztrzygnęcie";
			// 
			// dtpOdwolanieTermPlat
			// 
			this.dtpOdwolanieTermPlat._NazwaPola = "Odwołanie GITD - termin płatności";
			this.dtpOdwolanieTermPlat._Wymagane = false;
			this.dtpOdwolanieTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpOdwolanieTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage15")));
			this.dtpOdwolanieTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage13")));
			this.dtpOdwolanieTermPlat.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpOdwolanieTermPlat.EmptyAsNull = true;
			this.dtpOdwolanieTermPlat.Enabled = false;
			this.dtpOdwolanieTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpOdwolanieTermPlat.Location = new System.Drawing.Point(138, 187);
			this.dtpOdwolanieTermPlat.Name = "dtpOdwolanieTermPlat";
			this.dtpOdwolanieTermPlat.Size = new System.Drawing.Size(218, 20);
			this.dtpOdwolanieTermPlat.TabIndex = 14;
			this.dtpOdwolanieTermPlat.Tag = null;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 190);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(86, 13);
			this.label8.TabIndex = 13;
			this.label8.Text = "Termin płatności";
			// 
			// chkOdwolanie
			// 
			this.chkOdwolanie.AutoSize = true;
			this.chkOdwolanie.Location = new System.Drawing.Point(6, 0);
			this.chkOdwolanie.Name = "chkOdwolanie";
			this.chkOdwolanie.Size = new System.Drawing.Size(107, 17);
			this.chkOdwolanie.TabIndex = 0;
			this.chkOdwolanie.Text = "Odwołanie GITD";
			this.chkOdwolanie.UseVisualStyleBackColor = true;
			this.chkOdwolanie.CheckedChanged += new System.EventHandler(this.chkOdwolanie_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dtpSadDataRozstrzygniecia);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.nudSadKwotaDec);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.cmbSadRoztrzygniecie);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.dtpSadTermPlat);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.chkSad);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(3, 223);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(380, 129);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			// 
			// dtpSadDataRozstrzygniecia
			// 
			this.dtpSadDataRozstrzygniecia._NazwaPola = "Postępowanie sądowe - data rorstrzygnięcia";
			this.dtpSadDataRozstrzygniecia._Wymagane = false;
			this.dtpSadDataRozstrzygniecia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpSadDataRozstrzygniecia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage16")));
			this.dtpSadDataRozstrzygniecia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage14")));
			this.dtpSadDataRozstrzygniecia.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpSadDataRozstrzygniecia.EmptyAsNull = true;
			this.dtpSadDataRozstrzygniecia.Enabled = false;
			this.dtpSadDataRozstrzygniecia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpSadDataRozstrzygniecia.Location = new System.Drawing.Point(138, 18);
			this.dtpSadDataRozstrzygniecia.Name = "dtpSadDataRozstrzygniecia";
			this.dtpSadDataRozstrzygniecia.Size = new System.Drawing.Size(218, 20);
			this.dtpSadDataRozstrzygniecia.TabIndex = 2;
			this.dtpSadDataRozstrzygniecia.Tag = null;
			this.dtpSadDataRozstrzygniecia.TextChanged += new System.EventHandler(this.dtpSadDataRozstrzygniecia_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(116, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Data uprawom. wyroku";
			// 
			// nudSadKwotaDec
			// 
			this.nudSadKwotaDec._NazwaPola = "Postępowanie sądowe - kwota decyzji";
			this.nudSadKwotaDec._Wymagane = false;
			this.nudSadKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSadKwotaDec.ButtonImages.DropImage = global::Infra.Mandaty.Properties.Resources.Kalkulator_8_10;
			this.nudSadKwotaDec.Enabled = false;
			this.nudSadKwotaDec.Location = new System.Drawing.Point(138, 103);
			this.nudSadKwotaDec.Name = "nudSadKwotaDec";
			this.nudSadKwotaDec.Size = new System.Drawing.Size(218, 20);
			this.nudSadKwotaDec.TabIndex = 8;
			this.nudSadKwotaDec.Tag = null;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 106);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 13);
			this.label11.TabIndex = 7;
			this.label11.Text = "Kwota decyzji";
			// 
			// cmbSadRoztrzygniecie
			// 
			this.cmbSadRoztrzygniecie._NazwaPola = "Postępowanie sadowe - roztrzygnięcie";
			this.cmbSadRoztrzygniecie._PierwszaWartosc = -1;
			this.cmbSadRoztrzygniecie._Wymagane = false;
			this.cmbSadRoztrzygniecie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSadRoztrzygniecie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSadRoztrzygniecie.Enabled = false;
			this.cmbSadRoztrzygniecie.FormattingEnabled = true;
			this.cmbSadRoztrzygniecie.Items.AddRange(new object[] {
            "Prawomocne orzecz. o oddaleniu skargi",
            "Odrzucenie skargi",
            "Cofnięcie skargi",
            "Uchylenie decyzji GITD",
            "Inne"});
			this.cmbSadRoztrzygniecie.Location = new System.Drawing.Point(138, 46);
			this.cmbSadRoztrzygniecie.MaxLength = 256;
			this.cmbSadRoztrzygniecie.Name = "cmbSadRoztrzygniecie";
			this.cmbSadRoztrzygniecie.NullText = null;
			this.cmbSadRoztrzygniecie.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbSadRoztrzygniecie.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSadRoztrzygniecie.Size = new System.Drawing.Size(218, 21);
			this.cmbSadRoztrzygniecie.TabIndex = 4;
			this.cmbSadRoztrzygniecie.SelectedIndexChanged += new System.EventHandler(this.cmbSadRoztrzygniecie_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(16, 49);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(74, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Roztrzygnęcie";
			// 
			// dtpSadTermPlat
			// 
			this.dtpSadTermPlat._NazwaPola = "Postępowanie sądowe - termin płatności";
			this.dtpSadTermPlat._Wymagane = false;
			this.dtpSadTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpSadTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage17")));
			this.dtpSadTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage15")));
			this.dtpSadTermPlat.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpSadTermPlat.EmptyAsNull = true;
			this.dtpSadTermPlat.Enabled = false;
			this.dtpSadTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpSadTermPlat.Location = new System.Drawing.Point(138, 75);
			this.dtpSadTermPlat.Name = "dtpSadTermPlat";
			this.dtpSadTermPlat.Size = new System.Drawing.Size(218, 20);
			this.dtpSadTermPlat.TabIndex = 6;
			this.dtpSadTermPlat.Tag = null;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 78);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(86, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "Termin płatności";
			// 
			// chkSad
			// 
			this.chkSad.AutoSize = true;
			this.chkSad.Location = new System.Drawing.Point(6, -1);
			this.chkSad.Name = "chkSad";
			this.chkSad.Size = new System.Drawing.Size(133, 17);
			this.chkSad.TabIndex = 0;
			this.chkSad.Text = "Postępowanie sądowe";
			this.chkSad.UseVisualStyleBackColor = true;
			this.chkSad.CheckedChanged += new System.EventHandler(this.chkSad_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbRatyRoztrzygniecie);
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.dtpRatyDataRozstrzygniecia);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.dtpRatyDataWplywu);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.btnRatyHarmonogram);
			this.groupBox4.Controls.Add(this.nudRatyKwotaDec);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.chkRaty);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(3, 358);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(380, 194);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			// 
			// cmbRatyRoztrzygniecie
			// 
			this.cmbRatyRoztrzygniecie._NazwaPola = "Ulga w spłacie - rozstrzygnięcie";
			this.cmbRatyRoztrzygniecie._PierwszaWartosc = -1;
			this.cmbRatyRoztrzygniecie._Wymagane = false;
			this.cmbRatyRoztrzygniecie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRatyRoztrzygniecie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRatyRoztrzygniecie.Enabled = false;
			this.cmbRatyRoztrzygniecie.FormattingEnabled = true;
			this.cmbRatyRoztrzygniecie.Items.AddRange(new object[] {
            "Dec. o rozłożeniu kary na raty",
            "Odroczenie terminu płatności",
            "Dec. o odmowie rat/umorz./odrocz. spłaty",
            "Dec. o umorz. postęp. ze wzgl. na bezprz.",
            "Zwrot podania"});
			this.cmbRatyRoztrzygniecie.Location = new System.Drawing.Point(138, 67);
			this.cmbRatyRoztrzygniecie.MaxLength = 256;
			this.cmbRatyRoztrzygniecie.Name = "cmbRatyRoztrzygniecie";
			this.cmbRatyRoztrzygniecie.NullText = null;
			this.cmbRatyRoztrzygniecie.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbRatyRoztrzygniecie.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbRatyRoztrzygniecie.Size = new System.Drawing.Size(218, 21);
			this.cmbRatyRoztrzygniecie.TabIndex = 6;
			this.cmbRatyRoztrzygniecie.SelectedIndexChanged += new System.EventHandler(this.cmbRatyRoztrzygniecie_SelectedIndexChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(16, 70);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(74, 13);
			this.label26.TabIndex = 5;
			this.label26.Text = "Roztrzygnęcie";
			// 
			// dtpRatyDataRozstrzygniecia
			// 
			this.dtpRatyDataRozstrzygniecia._NazwaPola = "Ulga w spłacie - data rozstrzygnięcia";
			this.dtpRatyDataRozstrzygniecia._Wymagane = false;
			this.dtpRatyDataRozstrzygniecia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpRatyDataRozstrzygniecia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage18")));
			this.dtpRatyDataRozstrzygniecia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage16")));
			this.dtpRatyDataRozstrzygniecia.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpRatyDataRozstrzygniecia.EmptyAsNull = true;
			this.dtpRatyDataRozstrzygniecia.Enabled = false;
			this.dtpRatyDataRozstrzygniecia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpRatyDataRozstrzygniecia.Location = new System.Drawing.Point(138, 40);
			this.dtpRatyDataRozstrzygniecia.Name = "dtpRatyDataRozstrzygniecia";
			this.dtpRatyDataRozstrzygniecia.Size = new System.Drawing.Size(218, 20);
			this.dtpRatyDataRozstrzygniecia.TabIndex = 4;
			this.dtpRatyDataRozstrzygniecia.Tag = null;
			this.dtpRatyDataRozstrzygniecia.TextChanged += new System.EventHandler(this.dtpRatyDataRozstrzygniecia_TextChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(16, 43);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(102, 13);
			this.label25.TabIndex = 3;
			this.label25.Text = "Data rozstrzygnięcia";
			// 
			// dtpRatyDataWplywu
			// 
			this.dtpRatyDataWplywu._NazwaPola = "Ulga w spłacie - data wpływu";
			this.dtpRatyDataWplywu._Wymagane = false;
			this.dtpRatyDataWplywu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpRatyDataWplywu.ButtonImages.DropImage = global::Infra.Mandaty.Properties.Resources.calendar;
			this.dtpRatyDataWplywu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage17")));
			this.dtpRatyDataWplywu.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
			this.dtpRatyDataWplywu.EmptyAsNull = true;
			this.dtpRatyDataWplywu.Enabled = false;
			this.dtpRatyDataWplywu.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dtpRatyDataWplywu.Location = new System.Drawing.Point(138, 15);
			this.dtpRatyDataWplywu.Name = "dtpRatyDataWplywu";
			this.dtpRatyDataWplywu.Size = new System.Drawing.Size(218, 20);
			this.dtpRatyDataWplywu.TabIndex = 2;
			this.dtpRatyDataWplywu.Tag = null;
			this.dtpRatyDataWplywu.TextChanged += new System.EventHandler(this.dtpRatyDataWplywu_TextChanged);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(16, 18);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(70, 13);
			this.label24.TabIndex = 1;
			this.label24.Text = "Data wpływu";
			// 
			// btnRatyHarmonogram
			// 
			this.btnRatyHarmonogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRatyHarmonogram.Enabled = false;
			this.btnRatyHarmonogram.Image = global::Infra.Mandaty.Properties.Resources.calendar;
			this.btnRatyHarmonogram.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRatyHarmonogram.Location = new System.Drawing.Point(232, 119);
			this.btnRatyHarmonogram.Name = "btnRatyHarmonogram";
			this.btnRatyHarmonogram.Size = new System.Drawing.Size(125, 23);
			this.btnRatyHarmonogram.TabIndex = 9;
			this.btnRatyHarmonogram.Text = "Harmonogram";
			this.btnRatyHarmonogram.UseVisualStyleBackColor = true;
			this.btnRatyHarmonogram.Click += new System.EventHandler(this.btnRatyHarmonogram_Click);
			// 
			// nudRatyKwotaDec
			// 
			this.nudRatyKwotaDec._NazwaPola = "Raty - kwota rozłożona na raty";
			this.nudRatyKwotaDec._Wymagane = false;
			this.nudRatyKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.nudRatyKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage19")));
			this.nudRatyKwotaDec.Enabled = false;
			this.nudRatyKwotaDec.Location = new System.Drawing.Point(138, 95);
			this.nudRatyKwotaDec.Name = "nudRatyKwotaDec";
			this.nudRatyKwotaDec.Size = new System.Drawing.Size(218, 20);
			this.nudRatyKwotaDec.TabIndex = 8;
			this.nudRatyKwotaDec.Tag = null;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(16, 98);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 13);
			this.label14.TabIndex = 7;
			this.label14.Text = "Kwota po uldze";
			// 
			// chkRaty
			// 
			this.chkRaty.AutoSize = true;
			this.chkRaty.Location = new System.Drawing.Point(6, 0);
			this.chkRaty.Name = "chkRaty";
			this.chkRaty.Size = new System.Drawing.Size(97, 17);
			this.chkRaty.TabIndex = 0;
			this.chkRaty.Text = "Ulga w spłacie";
			this.chkRaty.UseVisualStyleBackColor = true;
			this.chkRaty.CheckedChanged += new System.EventHandler(this.chkRaty_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 595);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(771, 39);
			this.panel1.TabIndex = 1;
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(15, 11);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(609, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(690, 8);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// FrmDecyzjeDM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(771, 634);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDecyzjeDM";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Decyzje - ";
			this.Load += new System.EventHandler(this.FrmDecyzjeDM_Load);
			this.Shown += new System.EventHandler(this.FrmDecyzjeDM_Shown);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpTermPlat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataOtrz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpUpDataWys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataWpr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrPorz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpSkutCzyn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataUm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTytulData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTytulNrTyt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTytulKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataOtrz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrDec)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOdwolanieNrDecGITD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataDoreczenia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataRozst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieDataWpl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOdwolanieKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpOdwolanieTermPlat)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadDataRozstrzygniecia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSadKwotaDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSadTermPlat)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataRozstrzygniecia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpRatyDataWplywu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRatyKwotaDec)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
