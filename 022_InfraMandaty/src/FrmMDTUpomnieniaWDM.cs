/*
 * Modal dialog that adds, edits or cancels one MDTUpomnieniaW record linked to a
 * DebtDecisionRecord. Callers open it through Dopisz or Modyfikuj; only Modyfikuj sets
 * modyfikowany, and that choice decides whether OK updates or inserts and whether the cancellation
 * button is shown. On OK the form builds a fresh MDTUpomnieniaW from the controls and saves it
 * inside one database transaction taken from upr. In that transaction it may also deactivate other
 * records and, for interest-bearing decisions, rebuild the interest rows. After ShowDialog
 * returns, the caller reads the saved entity from wartosc.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Standardy.Slowniki;
using Infra.Formy;
using Infra.Mandaty.Odsetki;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    public class FrmMDTUpomnieniaWDM : Form
    {
        /// <summary>
        /// Used only in btnOK_Click, where DajUpomnieniaOdsetki supplies the interest rows to
        /// write.
        /// </summary>
        private CntrlMDTUpomnieniaW cntrl;

        /// <summary>
        /// Provides the login stamped on every written record and the database access whose
        /// connection and transaction wrap each save.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Holds the saved entity after a committed OK, and null after cancel or a failed save.
        /// </summary>
        public MDTUpomnieniaW wartosc;

        /// <summary>
        /// Non-null only after Modyfikuj; it selects the update path and the cancellation button.
        /// </summary>
        public MDTUpomnieniaW modyfikowany;

        /// <summary>
        /// btnOK_Click overwrites this from pskDecyzja.Wartosc before reading it, so the value set
        /// by Dopisz is not what the save uses.
        /// </summary>
        private DebtDecisionRecord dec;

        private IContainer components;

        private Panel panel2;

        private Button btnOK;

        private Button btnAnuluj;

        private InfraFormExtender infraFormExtender1;

        private InfraTextBox txtNrUp;

        private Label label1;

        private ProstySlownikKontrolka pskDecyzja;

        private Label label2;

        private InfraNumericEdit nudKoszt;

        private Label label7;

        private InfraDateEdit dtpTermPlat;

        private InfraDateEdit dtpDataOtrz;

        private InfraDateEdit dtpDataWys;

        private Label label6;

        private Label label5;

        private Label label4;

        private CheckBox chkAktywne;

        private Button btnAnulowanie;

        public FrmMDTUpomnieniaWDM(CntrlMDTUpomnieniaW cntrl, Uprawnienia upr)
		{
			this.cntrl = cntrl;
            this.upr = upr;
			this.InitializeComponent();
		}

		/// <summary>
		/// Tries to load the decision whose number is typed so the search starts from it; a lookup
		/// error is swallowed and the search starts from null. The field changes only when the user
		/// picks a record.
		/// </summary>
		private void pskDecyzja_OnSzukajClick(object sender, EventArgs args)
		{
            Infra.Mandaty.DecyzjeW.CntrlDecyzjeW c = new Infra.Mandaty.DecyzjeW.CntrlDecyzjeW(upr);
            DebtDecisionRecord d = null;
			if (this.pskDecyzja.Text != "")
			{
				try
				{
                    d = DebtDecisionRecord.GetByNumber(this.pskDecyzja.Text);
				}
				catch
				{
				}
			}
            d = c.Szukaj(d, this);
			if (d != null)
			{
                this.pskDecyzja.Text = d.nrDec.ToString();
			}
		}

		public DialogResult Dopisz(IWin32Window parent)
		{
			this.Text += "dopisywanie";
			return base.ShowDialog(parent);
		}

		/// <summary>
		/// Fixes the decision to the one given and makes the field read-only.
		/// </summary>
		public DialogResult Dopisz(DebtDecisionRecord decyzja, IWin32Window parent)
		{
			this.Text += "dopisywanie";
			this.pskDecyzja.Text = decyzja.nrDec;
			this.pskDecyzja.ReadOnly = true;
			this.dec = decyzja;
			return base.ShowDialog(parent);
		}

		/// <summary>
		/// dataWyst, koszt and aktywne are read with .Value, so they must not be null here.
		/// dataOtrz is set before dataPlat, which matters because setting dataOtrz fires
		/// dtpDataOtrz_ValueChanged and recomputes the payment term. The stored dataPlat then
		/// overwrites that result.
		/// </summary>
		public DialogResult Modyfikuj(MDTUpomnieniaW ent, IWin32Window parent)
		{
			this.Text += "modyfikacja";
			this.modyfikowany = ent;
			this.txtNrUp.Text = ent.nrUpomnienia;
			this.pskDecyzja.Text = ent.nrDec;
			this.dtpDataWys.Value = ent.dataWyst.Value;
			this.nudKoszt.Value = ent.koszt.Value;
			if (ent.dataOtrz.HasValue)
			{
                this.dtpDataOtrz.Value = ent.dataOtrz.Value;
			}
			if (ent.dataPlat.HasValue)
			{
                this.dtpTermPlat.Value = ent.dataPlat.Value;
			}
            this.txtNrUp.Enabled = false;
            this.chkAktywne.Checked = ent.aktywne.Value;
			return base.ShowDialog(parent);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!InfraFormExtender.Validate(this))
			{
				return;
            }

            // The question is asked only when Aktywne is checked and CzySaUpomnienia reports a
            // match for this decision and number. Answering No returns to editing. Answering Yes
            // continues, and DezaktywujInneUpomnienia does the deactivation later.
            if (chkAktywne.Checked && MDTUpomnieniaW.CzySaUpomnienia(this.pskDecyzja.Text,this.txtNrUp.Text) && OknaDialogowe.QuestionSzablon("Aktywne może być tylko jedno upomnienie dla jednej decyzji. Czy kontynuować? Naciśnij TAK by kontynuować i zdezaktywować inne upomnienia lub naciśnij NIE by powrócić do edycji", "Uwaga!", this) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
			this.dec = (DebtDecisionRecord)this.pskDecyzja.Wartosc;

			string text = this.txtNrUp.Text;
			DateTime? dataWyst = new DateTime?(this.dtpDataWys.Value);
			DateTime? dataOtrz;
			// Only a year above 1800 counts as an entered date; for example DateTime.MinValue
			// (year 1) is stored as null.
			if (this.dtpDataOtrz.Value.Year > 1800)
			{
				dataOtrz = new DateTime?(this.dtpDataOtrz.Value);
			}
			else
			{
				dataOtrz = null;
			}
			DateTime? dataPlat;
			if (this.dtpTermPlat.Value.Year > 1800)
			{
				dataPlat = new DateTime?(this.dtpTermPlat.Value);
			}
			else
			{
				dataPlat = null;
			}
            // The entity is built anew from the controls and stamped with upr.Login and the
            // current time, and both paths below save it.
            MDTUpomnieniaW mDTUpomnieniaW = new MDTUpomnieniaW(text, dataWyst, dataOtrz, dataPlat, this.pskDecyzja.Text, new Decimal?((decimal)this.nudKoszt.Value), new Boolean?(this.chkAktywne.Checked), upr.Login, new DateTime?(DateTime.Now));
			// Opened once before the branch. Each branch commits and closes on success, or rolls
			// back, closes and reports on any exception, leaving the dialog open.
			upr.DajDostepBd().OtworzPolaczenie();
			upr.DajDostepBd().OtworzTransakcje();
			if (this.modyfikowany != null)
			{
				try
				{
                    mDTUpomnieniaW.Modyfikuj();
                    if (chkAktywne.Checked)
                        mDTUpomnieniaW.DezaktywujInneUpomnienia();
					// dec.InterestFlag is read inside the try, so an error here rolls back the
					// whole save. Existing interest rows for this record are deleted and replaced
					// by the rows cntrl computes, each stamped with login and time.
					if (dec.InterestFlag.Value)
					{
                        MDTUpomnieniaOdsetkiW.Usun(mDTUpomnieniaW);
                        foreach (object obj in cntrl.DajUpomnieniaOdsetki(mDTUpomnieniaW,dec).MDTUpomnieniaOdsetkiW.Rows)
						{
							MDTUpomnieniaOdsetkiW mDTUpomnieniaOdsetkiW = MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW((DSUpomnieniaW.MDTUpomnieniaOdsetkiWRow)obj);
                            mDTUpomnieniaOdsetkiW.oper=upr.Login;
							mDTUpomnieniaOdsetkiW.dataCzas = new DateTime?(DateTime.Now);
							mDTUpomnieniaOdsetkiW.Dopisz();
						}
					}
					upr.DajDostepBd().ZamknijTransakcje(true);
					upr.DajDostepBd().ZamknijPolaczenie();
                    this.wartosc = mDTUpomnieniaW;
					// The OK result is set only after the commit succeeds.
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
				catch (Exception exc)
				{
					upr.DajDostepBd().ZamknijTransakcje(false);
					upr.DajDostepBd().ZamknijPolaczenie();
					OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
                    this.wartosc = null;
				}
			}
			else
			{
				try
				{
					mDTUpomnieniaW.Dopisz();
                    if (chkAktywne.Checked)
                        mDTUpomnieniaW.DezaktywujInneUpomnienia();
					if (dec.InterestFlag.Value)
					{
                        MDTUpomnieniaOdsetkiW.Usun(mDTUpomnieniaW);
                        foreach (DSUpomnieniaW.MDTUpomnieniaOdsetkiWRow i in cntrl.DajUpomnieniaOdsetki(mDTUpomnieniaW, dec).MDTUpomnieniaOdsetkiW.Rows)
						{
							MDTUpomnieniaOdsetkiW mDTUpomnieniaOdsetkiW2 = MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(i);
                            mDTUpomnieniaOdsetkiW2.oper = upr.Login;
							mDTUpomnieniaOdsetkiW2.dataCzas = new DateTime?(DateTime.Now);
							mDTUpomnieniaOdsetkiW2.Dopisz();
						}
					}
					upr.DajDostepBd().ZamknijTransakcje(true);
					upr.DajDostepBd().ZamknijPolaczenie();
					this.wartosc = mDTUpomnieniaW;
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
				catch (Exception exc2)
				{
					upr.DajDostepBd().ZamknijTransakcje(false);
					upr.DajDostepBd().ZamknijPolaczenie();
					OknaDialogowe.DodawanieNiePowiodloSie(this, exc2);
					this.wartosc = null;
				}
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			this.wartosc = null;
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
		{
			this.infraFormExtender1.ExtendForm();
		}

		/// <summary>
		/// When adding, the cost is prefilled from global parameter "100KosztUpom", parsed with
		/// Convert.ToDecimal under the current culture. When editing, the cancellation button is
		/// shown instead.
		/// </summary>
		private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
		{
			if (this.modyfikowany == null)
			{
				MDTParGlob mDTParGlob = MDTParGlob.DajObiekt("100KosztUpom");
				this.nudKoszt.Value = Convert.ToDecimal(mDTParGlob.tekstParam);
				return;
            }
            this.btnAnulowanie.Visible = true;
		}

		/// <summary>
		/// The payment term is the receipt date plus the day count in "50TermPlatUpW"; for example,
		/// 10 March plus 14 gives 24 March. When "50Miasto" contains "WROC" in any letter case,
		/// CntrlOdsetki.DajDatePlatnosci then adjusts that date.
		/// </summary>
		private void dtpDataOtrz_ValueChanged(object sender, EventArgs e)
		{
			if (this.dtpDataOtrz.Text != "")
			{
				MDTParGlob mDTParGlob = MDTParGlob.DajObiekt("50TermPlatUpW");
                this.dtpTermPlat.Value = this.dtpDataOtrz.Value.AddDays((double)Convert.ToInt32(mDTParGlob.tekstParam));

                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {                    
                    CntrlOdsetki c = new CntrlOdsetki(upr);
                    this.dtpTermPlat.Value=c.DajDatePlatnosci(this.dtpTermPlat.Value, false);
                }
			}
		}

		private void pskDecyzja_OnTextChange(object sender, EventArgs args)
		{
		}

        
        /// <summary>
        /// Copies modyfikowany into MDTUpomnieniaAnulowaneW with today's date, login and time, then
        /// deletes its interest rows and the record itself, all in one transaction. Close without
        /// an explicit DialogResult makes ShowDialog return Cancel, and wartosc keeps its prior
        /// value.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (OknaDialogowe.QuestionSzablon("Anulować upomnienie? Operacja nie może być cofnięta","Anulować upomnienie?",this)==DialogResult.Yes)
            {
                try
                {
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();

                    MDTUpomnieniaAnulowaneW a=new MDTUpomnieniaAnulowaneW(modyfikowany.nrUpomnienia, modyfikowany.dataWyst, modyfikowany.dataOtrz, modyfikowany.dataPlat, modyfikowany.nrDec, modyfikowany.koszt, modyfikowany.aktywne, DateTime.Today,upr.Login,DateTime.Now);
                    a.Dopisz();

                    MDTUpomnieniaOdsetkiW.Usun(modyfikowany);
                    modyfikowany.Usun();

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    this.Close();
                }
                catch (Exception ee)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ee);
                }
            }

        }




		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: Aktywne starts checked, and btnAnulowanie starts hidden until the Shown
		/// handler runs in edit mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTUpomnieniaWDM));
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAnulowanie = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.txtNrUp = new Infra.Formy.InfraTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pskDecyzja = new Infra.Formy.ProstySlownikKontrolka();
			this.label2 = new System.Windows.Forms.Label();
			this.nudKoszt = new Infra.Formy.InfraNumericEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpTermPlat = new Infra.Formy.InfraDateEdit();
			this.dtpDataOtrz = new Infra.Formy.InfraDateEdit();
			this.dtpDataWys = new Infra.Formy.InfraDateEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkAktywne = new System.Windows.Forms.CheckBox();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNrUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudKoszt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataOtrz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataWys)).BeginInit();
			base.SuspendLayout();
			this.panel2.Controls.Add(this.btnAnulowanie);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 275);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(375, 34);
			this.panel2.TabIndex = 13;
			this.btnAnulowanie.Image = global::Infra.Mandaty.Properties.Resources.Edit_UndoHS;
			this.btnAnulowanie.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnulowanie.Location = new System.Drawing.Point(3, 6);
			this.btnAnulowanie.Name = "btnAnulowanie";
			this.btnAnulowanie.Size = new System.Drawing.Size(150, 23);
			this.btnAnulowanie.TabIndex = 3;
			this.btnAnulowanie.Text = "Anuluj upomnienie";
			this.btnAnulowanie.UseVisualStyleBackColor = true;
			this.btnAnulowanie.Visible = false;
			this.btnAnulowanie.Click += new System.EventHandler(this.button1_Click);
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(216, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnAnuluj.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(297, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			this.infraFormExtender1.Location = new System.Drawing.Point(3, 13);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			this.txtNrUp._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrUp._NazwaPola = "Numer upomnienia";
			this.txtNrUp._PoleWymagane = true;
			this.txtNrUp._PowiekszajPierwszaLitere = false;
			this.txtNrUp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtNrUp.EditMask = null;
			this.txtNrUp.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrUp.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrUp.ErrorInfo.ShowErrorMessage = false;
			this.txtNrUp.Location = new System.Drawing.Point(118, 9);
			this.txtNrUp.MaxLength = 22;
			this.txtNrUp.Name = "txtNrUp";
			this.txtNrUp.NullText = null;
			this.txtNrUp.Size = new System.Drawing.Size(243, 20);
			this.txtNrUp.TabIndex = 1;
			this.txtNrUp.Tag = null;
			this.txtNrUp.Value = "";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Numer upomnienia";
			this.pskDecyzja._MaskaInfra = false;
			this.pskDecyzja._NazwaPola = "Decyzja";
			this.pskDecyzja.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.pskDecyzja.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskDecyzja.CzlonPo = "";
			this.pskDecyzja.CzlonPrzed = "";
			this.pskDecyzja.EditMask = null;
			this.pskDecyzja.EditorBackColor = System.Drawing.SystemColors.Window;
			this.pskDecyzja.KlasaDziedzinowa = "Infra.Mandaty.DebtDecisionRecord";
			this.pskDecyzja.Location = new System.Drawing.Point(118, 45);
			this.pskDecyzja.MaxLength = 128;
			this.pskDecyzja.Name = "pskDecyzja";
			this.pskDecyzja.NullText = null;
			this.pskDecyzja.PlikDLL = "Mandaty.dll";
			this.pskDecyzja.Size = new System.Drawing.Size(263, 40);
			this.pskDecyzja.StosunekDlugosci = new decimal(new int[]
			{
				2,
                0,
                0,
                0
			});
			this.pskDecyzja.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskDecyzja.TabIndex = 3;
			this.pskDecyzja.Wartosc = null;
			this.pskDecyzja.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDecyzja_OnSzukajClick);
			this.pskDecyzja.OnTextChange += new Infra.Formy.TextChange(this.pskDecyzja_OnTextChange);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Decyzja";
			this.nudKoszt._NazwaPola = "Koszt";
			this.nudKoszt.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.nudKoszt.ButtonImages.DropImage = (System.Drawing.Image)resources.GetObject("resource.DropImage");
			this.nudKoszt.Location = new System.Drawing.Point(118, 104);
			this.nudKoszt.Name = "nudKoszt";
			this.nudKoszt.Size = new System.Drawing.Size(243, 20);
			this.nudKoszt.TabIndex = 5;
			this.nudKoszt.Tag = null;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 107);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(33, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Koszt";
			this.dtpTermPlat._NazwaPola = "Termin płatności";
			this.dtpTermPlat._Wymagane = false;
			this.dtpTermPlat.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dtpTermPlat.ButtonImages.DropImage = (System.Drawing.Image)resources.GetObject("resource.DropImage1");
			this.dtpTermPlat.ButtonImages.ModalImage = (System.Drawing.Image)resources.GetObject("resource.ModalImage");
			this.dtpTermPlat.Calendar.UIStrings.Content = new string[]
			{
				"&Clear:&Wyczyść",
				"&Today:&Dziś"
			};
			this.dtpTermPlat.EmptyAsNull = true;
			this.dtpTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDateShortTime;
			this.dtpTermPlat.Location = new System.Drawing.Point(118, 221);
			this.dtpTermPlat.Name = "dtpTermPlat";
			this.dtpTermPlat.Size = new System.Drawing.Size(243, 20);
			this.dtpTermPlat.TabIndex = 11;
			this.dtpTermPlat.Tag = null;
			this.dtpDataOtrz._NazwaPola = "Data otrzymania";
			this.dtpDataOtrz._Wymagane = false;
			this.dtpDataOtrz.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dtpDataOtrz.ButtonImages.DropImage = (System.Drawing.Image)resources.GetObject("resource.DropImage2");
			this.dtpDataOtrz.ButtonImages.ModalImage = (System.Drawing.Image)resources.GetObject("resource.ModalImage1");
			this.dtpDataOtrz.Calendar.UIStrings.Content = new string[]
			{
				"&Clear:&Wyczyść",
				"&Today:&Dziś"
			};
			this.dtpDataOtrz.EmptyAsNull = true;
			this.dtpDataOtrz.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDateShortTime;
			this.dtpDataOtrz.Location = new System.Drawing.Point(118, 180);
			this.dtpDataOtrz.Name = "dtpDataOtrz";
			this.dtpDataOtrz.Size = new System.Drawing.Size(243, 20);
			this.dtpDataOtrz.TabIndex = 9;
			this.dtpDataOtrz.Tag = null;
			this.dtpDataOtrz.ValueChanged += new System.EventHandler(this.dtpDataOtrz_ValueChanged);
			this.dtpDataWys._NazwaPola = "Data wystawienia";
			this.dtpDataWys._Wymagane = true;
			this.dtpDataWys.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dtpDataWys.ButtonImages.DropImage = (System.Drawing.Image)resources.GetObject("resource.DropImage3");
			this.dtpDataWys.ButtonImages.ModalImage = (System.Drawing.Image)resources.GetObject("resource.ModalImage2");
			this.dtpDataWys.Calendar.UIStrings.Content = new string[]
			{
				"&Clear:&Wyczyść",
				"&Today:&Dziś"
			};
			this.dtpDataWys.EmptyAsNull = true;
			this.dtpDataWys.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDateShortTime;
			this.dtpDataWys.Location = new System.Drawing.Point(118, 141);
			this.dtpDataWys.Name = "dtpDataWys";
			this.dtpDataWys.Size = new System.Drawing.Size(243, 20);
			this.dtpDataWys.TabIndex = 7;
			this.dtpDataWys.Tag = null;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 144);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Data wystawienia";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 183);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Data otrzymania";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 224);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Termin płatności";
			this.chkAktywne.AutoSize = true;
			this.chkAktywne.Checked = true;
			this.chkAktywne.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAktywne.Location = new System.Drawing.Point(118, 253);
			this.chkAktywne.Name = "chkAktywne";
			this.chkAktywne.Size = new System.Drawing.Size(67, 17);
			this.chkAktywne.TabIndex = 12;
			this.chkAktywne.Text = "Aktywne";
			this.chkAktywne.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(375, 309);
			base.ControlBox = false;
			base.Controls.Add(this.chkAktywne);
			base.Controls.Add(this.dtpTermPlat);
			base.Controls.Add(this.dtpDataOtrz);
			base.Controls.Add(this.dtpDataWys);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.nudKoszt);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.pskDecyzja);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txtNrUp);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.panel2);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmMDTUpomnieniaWDM";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.Text = "Upomnienie - Ważenie - ";
			base.Load += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Load);
			base.Shown += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Shown);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtNrUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudKoszt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataOtrz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDataWys)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
