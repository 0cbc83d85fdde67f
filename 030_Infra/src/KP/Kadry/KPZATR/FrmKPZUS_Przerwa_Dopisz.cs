/*
 * Runs a modal dialog for adding, editing or viewing one ZUS break period inside an
 * additional-insurance period. Each of `Dopisz`, `Modyfikuj` and `Pokaz` copies the passed
 * record's identifiers and date bounds into fields, fills the controls, clears
 * `inicjowanieKontrolek` and shows the form. The two date validators check the typed dates against
 * those bounds. On OK, `btnOk_Click` builds a new record, which callers read through the
 * `KPKUPiCUZUS` property after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
    public class FrmKPZUS_Przerwa_Dopisz : Form
    {
        private KPKUPiCUZUS wynik;
        private Uprawnienia upr;
        private CtrlKPZUS_OKUB cntrlKpzusOkub;
        /// <summary>
        /// Stays null unless OK passed validation, so after Cancel it holds whatever the earlier OK
        /// produced, or null.
        /// </summary>
        public KPKUPiCUZUS KPKUPiCUZUS
        {
            get { return this.wynik; }
        }
        /// <summary>
        /// Key fields and the allowed date range. They are copied from the record given to the show
        /// methods. The `.Value` reads there throw if that record has null key or date fields.
        /// </summary>
        private int nrEwid;
        private char typUmowy;
        private string nrUmowy;
        private DateTime validDataOd;
        private DateTime validDataDo;
        /// <summary>
        /// While true, both date validators accept anything. It is cleared only after the bounds
        /// fields are set, so the checks never run against default bounds.
        /// </summary>
        private bool inicjowanieKontrolek = true;
        private FrmKPZUS_Przerwa_Dopisz()
        {
            InitializeComponent();
        }
        public FrmKPZUS_Przerwa_Dopisz(Uprawnienia upr, CtrlKPZUS_OKUB cntrl)
            : this()
        {            
            this.upr = upr;
            this.cntrlKpzusOkub = cntrl;
            inicjowanieKontrolek = true;
            
        }
        /// <summary>
        /// Starts from the enclosing period. Both break dates default to its whole range, and the
        /// description gets a fixed default text.
        /// </summary>
        public DialogResult Dopisz(KPKUPiCUZUS wybranyOkres, IWin32Window oknoRodzica)
        {
            this.nrEwid = wybranyOkres.nrEwid.Value;
            this.typUmowy = wybranyOkres.typUmowy.Value;
            this.nrUmowy = wybranyOkres.nrUmowy;
            this.validDataOd = wybranyOkres.okresOd.Value;
            this.validDataDo = wybranyOkres.okresDo.Value;                        
            this.pskTytulUbezpieczenia.Text = wybranyOkres.kodUbZUS;
            this.ideDataPrzerwyOd.Value = (DateTime)wybranyOkres.okresOd;
            this.ideDataPrzerwyDo.Value = (DateTime)wybranyOkres.okresDo;
            this.txtBoxKodZusPrzerwy.Text = wybranyOkres.kodZUSPrzerwy;
            this.txtBoxOpisPrzyczyny.Text = "Inne świadczenia i przerwy";
            inicjowanieKontrolek = false; 
            this.ShowDialog(oknoRodzica);
            return this.DialogResult;

        }

        /// <summary>
        /// Same as `Dopisz`, except that the description comes from the edited break. The break's
        /// own dates also become the allowed bounds.
        /// </summary>
        public DialogResult Modyfikuj(KPKUPiCUZUS wybranaPrzerwa, IWin32Window oknoRodzica)
        {
            this.nrEwid = wybranaPrzerwa.nrEwid.Value;
            this.typUmowy = wybranaPrzerwa.typUmowy.Value;
            this.nrUmowy = wybranaPrzerwa.nrUmowy;
            this.validDataOd = wybranaPrzerwa.okresOd.Value;
            this.validDataDo = wybranaPrzerwa.okresDo.Value;
            this.pskTytulUbezpieczenia.Text = wybranaPrzerwa.kodUbZUS;
            this.ideDataPrzerwyOd.Value = (DateTime)wybranaPrzerwa.okresOd;
            this.ideDataPrzerwyDo.Value = (DateTime)wybranaPrzerwa.okresDo;
            this.txtBoxKodZusPrzerwy.Text = wybranaPrzerwa.kodZUSPrzerwy;
            this.txtBoxOpisPrzyczyny.Text = wybranaPrzerwa.opisPrzyczynyUbDod;
            inicjowanieKontrolek = false;
            this.ShowDialog(oknoRodzica);
            return this.DialogResult;                     
        }

        /// <summary>
        /// Read-only view: every input and OK are disabled, so only Cancel, which carries
        /// `DialogResult.Cancel`, can close it.
        /// </summary>
        public DialogResult Pokaz(KPKUPiCUZUS wybranaPrzerwa, IWin32Window oknoRodzica)
        {
            this.nrEwid = wybranaPrzerwa.nrEwid.Value;
            this.typUmowy = wybranaPrzerwa.typUmowy.Value;
            this.nrUmowy = wybranaPrzerwa.nrUmowy;
            this.validDataOd = wybranaPrzerwa.okresOd.Value;
            this.validDataDo = wybranaPrzerwa.okresDo.Value;
            this.pskTytulUbezpieczenia.Text = wybranaPrzerwa.kodUbZUS;
            this.ideDataPrzerwyOd.Value = (DateTime)wybranaPrzerwa.okresOd;
            this.ideDataPrzerwyDo.Value = (DateTime)wybranaPrzerwa.okresDo;
            this.txtBoxKodZusPrzerwy.Text = wybranaPrzerwa.kodZUSPrzerwy;
            this.txtBoxOpisPrzyczyny.Text = wybranaPrzerwa.opisPrzyczynyUbDod;
            inicjowanieKontrolek = false;
            this.pskTytulUbezpieczenia.Enabled = false;
            this.ideDataPrzerwyOd.Enabled = false;
            this.ideDataPrzerwyDo.Enabled = false;
            this.txtBoxKodZusPrzerwy.Enabled = false;
            this.txtBoxOpisPrzyczyny.Enabled = false;
            this.btnOk.Enabled = false;
            this.ShowDialog(oknoRodzica);
            return this.DialogResult;                     
        }

        /// <summary>
        /// The whole-form validation runs the custom date handlers and required-field checks first;
        /// nothing is built if any fails.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // Dates before year 1900 are treated as empty and become `XKPConst.DataMinimalna`.
                // The remaining character and date arguments are fixed for every break. The
                // current login and time stamp the record.
                this.wynik = new KPKUPiCUZUS(this.typUmowy, this.nrEwid, this.nrUmowy,
                    this.pskTytulUbezpieczenia.Text,
                    (this.ideDataPrzerwyOd.Value.Date.Year >= 1900) ? this.ideDataPrzerwyOd.Value.Date : XKPConst.DataMinimalna,
                    (this.ideDataPrzerwyDo.Value.Date.Year >= 1900) ? this.ideDataPrzerwyDo.Value.Date : XKPConst.DataMinimalna,
                    'P', "",
                    'D', '1', XKPConst.DataMinimalna, XKPConst.DataMinimalna,
                    this.txtBoxKodZusPrzerwy.Text, "",
                    this.txtBoxOpisPrzyczyny.Text,
                    this.upr.Login, DateTime.Now);
                // Turns the minimum-date placeholders back into nulls. For example, a cleared end
                // date becomes `DataMinimalna` and then null, meaning an open end. The start date
                // is not nulled, because that control is required.
                if (this.wynik.okresDo == XKPConst.DataMinimalna) this.wynik.okresDo = null;
                if (this.wynik.dataDokZglosz == XKPConst.DataMinimalna) this.wynik.dataDokZglosz = null;                
                if (this.wynik.dataDokWyrej == XKPConst.DataMinimalna) this.wynik.dataDokWyrej = null;                                               
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Start must lie within `validDataOd` to `validDataDo`, boundaries included. For example,
        /// with bounds 2020-01-01 to 2020-12-31, 2019-12-31 is rejected and 2020-01-01 passes.
        /// </summary>
        private void ideDataPrzerwyOd__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (inicjowanieKontrolek) return;
            
            DateTime dtmWpisany = (DateTime)this.ideDataPrzerwyOd.Value;

            if (dtmWpisany.CompareTo(validDataOd) < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Data musi być późniejsza niż " + validDataOd.ToShortDateString();
                return;
            }

            if (dtmWpisany.CompareTo(validDataDo) > 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Data musi być wcześniejsza niż " + validDataDo.ToShortDateString();
                return;
            }

            // The start-versus-end check is skipped when the end date is empty (year below 1900).
            if (this.ideDataPrzerwyDo.Value.Year >= 1900 && dtmWpisany.CompareTo(this.ideDataPrzerwyDo.Value) > 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Data musi być wcześniejsza lub równa dacie zakończenia";
                return;
            }
        }

        /// <summary>
        /// An empty end date (year below 1900) is accepted outright. Otherwise it must fall within
        /// the same bounds and not be earlier than the start date.
        /// </summary>
        private void ideDataPrzerwyDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {

            if (inicjowanieKontrolek) return;

            DateTime dtmWpisany = (DateTime)this.ideDataPrzerwyDo.Value;
            if (dtmWpisany.Year < 1900) return;

            if (dtmWpisany.CompareTo(validDataOd) < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Data musi być późniejsza niż " + validDataOd.ToShortDateString();
                return;
            }

            if (dtmWpisany.CompareTo(validDataDo) > 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Data musi być wcześniejsza niż " + validDataDo.ToShortDateString();
                return;
            }

            if (dtmWpisany.CompareTo(this.ideDataPrzerwyOd.Value) < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Data musi być późniejsza lub równa dacie rozpoczęcia";
                return;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, which holds the form extender, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It marks the start date and the ZUS break code as required and wires
        /// both `_CustomValidation` handlers. It also sets Cancel's `DialogResult`, so that button
        /// closes the form without code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZUS_Przerwa_Dopisz));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBoxOpisPrzyczyny = new Infra.Formy.InfraTextBox();
            this.txtBoxKodZusPrzerwy = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ideDataPrzerwyDo = new Infra.Formy.InfraDateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.ideDataPrzerwyOd = new Infra.Formy.InfraDateEdit();
            this.pskTytulUbezpieczenia = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxOpisPrzyczyny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxKodZusPrzerwy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataPrzerwyDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataPrzerwyOd)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBoxOpisPrzyczyny);
            this.groupBox1.Controls.Add(this.txtBoxKodZusPrzerwy);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ideDataPrzerwyDo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ideDataPrzerwyOd);
            this.groupBox1.Controls.Add(this.pskTytulUbezpieczenia);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ubezpieczenie dodatkowe";
            // 
            // txtBoxOpisPrzyczyny
            // 
            this.txtBoxOpisPrzyczyny._ErrorText = "";
            this.txtBoxOpisPrzyczyny._NazwaPola = "Opis Przyczyny";
            this.txtBoxOpisPrzyczyny._PoleWymagane = false;
            this.txtBoxOpisPrzyczyny._PowiekszajPierwszaLitere = true;
            this.txtBoxOpisPrzyczyny.EditMask = null;
            this.txtBoxOpisPrzyczyny.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtBoxOpisPrzyczyny.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtBoxOpisPrzyczyny.ErrorInfo.ShowErrorMessage = false;
            this.txtBoxOpisPrzyczyny.Location = new System.Drawing.Point(304, 81);
            this.txtBoxOpisPrzyczyny.Name = "txtBoxOpisPrzyczyny";
            this.txtBoxOpisPrzyczyny.NullText = null;
            this.txtBoxOpisPrzyczyny.Size = new System.Drawing.Size(263, 20);
            this.txtBoxOpisPrzyczyny.TabIndex = 15;
            this.txtBoxOpisPrzyczyny.Tag = null;
            this.txtBoxOpisPrzyczyny.Value = "";
            // 
            // txtBoxKodZusPrzerwy
            // 
            this.txtBoxKodZusPrzerwy._ErrorText = "To pole nie może być puste";
            this.txtBoxKodZusPrzerwy._NazwaPola = "Kod ZUS przerwy";
            this.txtBoxKodZusPrzerwy._PoleWymagane = true;
            this.txtBoxKodZusPrzerwy._PowiekszajPierwszaLitere = false;
            this.txtBoxKodZusPrzerwy.EditMask = null;
            this.txtBoxKodZusPrzerwy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtBoxKodZusPrzerwy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtBoxKodZusPrzerwy.ErrorInfo.ShowErrorMessage = false;
            this.txtBoxKodZusPrzerwy.Location = new System.Drawing.Point(155, 81);
            this.txtBoxKodZusPrzerwy.Name = "txtBoxKodZusPrzerwy";
            this.txtBoxKodZusPrzerwy.NullText = null;
            this.txtBoxKodZusPrzerwy.Size = new System.Drawing.Size(106, 20);
            this.txtBoxKodZusPrzerwy.TabIndex = 14;
            this.txtBoxKodZusPrzerwy.Tag = null;
            this.txtBoxKodZusPrzerwy.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 84);
            this.label3.MaximumSize = new System.Drawing.Size(100, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 26);
            this.label3.TabIndex = 13;
            this.label3.Text = "Kod świadczenia przerwy";
            // 
            // ideDataPrzerwyDo
            // 
            this.ideDataPrzerwyDo._NazwaPola = "Okres przerwy do";
            this.ideDataPrzerwyDo._Wymagane = false;
            this.ideDataPrzerwyDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataPrzerwyDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataPrzerwyDo.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideDataPrzerwyDo.EmptyAsNull = true;
            this.ideDataPrzerwyDo.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataPrzerwyDo.Location = new System.Drawing.Point(305, 54);
            this.ideDataPrzerwyDo.Name = "ideDataPrzerwyDo";
            this.ideDataPrzerwyDo.Size = new System.Drawing.Size(177, 20);
            this.ideDataPrzerwyDo.TabIndex = 6;
            this.ideDataPrzerwyDo.Tag = null;
            this.ideDataPrzerwyDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataPrzerwyDo__CustomValidation);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(282, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "do";
            // 
            // ideDataPrzerwyOd
            // 
            this.ideDataPrzerwyOd._NazwaPola = "Okres przerwy od";
            this.ideDataPrzerwyOd._Wymagane = true;
            this.ideDataPrzerwyOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataPrzerwyOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataPrzerwyOd.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideDataPrzerwyOd.EmptyAsNull = true;
            this.ideDataPrzerwyOd.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataPrzerwyOd.Location = new System.Drawing.Point(155, 54);
            this.ideDataPrzerwyOd.Name = "ideDataPrzerwyOd";
            this.ideDataPrzerwyOd.Size = new System.Drawing.Size(129, 20);
            this.ideDataPrzerwyOd.TabIndex = 5;
            this.ideDataPrzerwyOd.Tag = null;
            this.ideDataPrzerwyOd._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataPrzerwyOd__CustomValidation);
            // 
            // pskTytulUbezpieczenia
            // 
            this.pskTytulUbezpieczenia._MaskaInfra = false;
            this.pskTytulUbezpieczenia._NazwaPola = "Tytuł ubezpieczenia";
            this.pskTytulUbezpieczenia.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskTytulUbezpieczenia.CzlonPo = "";
            this.pskTytulUbezpieczenia.CzlonPrzed = "";
            this.pskTytulUbezpieczenia.EditMask = null;
            this.pskTytulUbezpieczenia.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlTytUZUS";
            this.pskTytulUbezpieczenia.Location = new System.Drawing.Point(155, 27);
            this.pskTytulUbezpieczenia.MaxLength = 7;
            this.pskTytulUbezpieczenia.Name = "pskTytulUbezpieczenia";
            this.pskTytulUbezpieczenia.NullText = null;
            this.pskTytulUbezpieczenia.PlikDLL = "kpnet.dll";
            this.pskTytulUbezpieczenia.Size = new System.Drawing.Size(412, 20);
            this.pskTytulUbezpieczenia.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTytulUbezpieczenia.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTytulUbezpieczenia.TabIndex = 1;
            this.pskTytulUbezpieczenia.Wartosc = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Okres przerwy od";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tytuł ubezpieczenia";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(589, 180);
            this.panel1.TabIndex = 2;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 152);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(91, 17);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 13;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(425, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(506, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 12;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 145);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(589, 35);
            this.panel2.TabIndex = 3;
            // 
            // FrmKPZUS_Przerwa_Dopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 180);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPZUS_Przerwa_Dopisz";
            this.Text = "ZUS ubezpieczenie dodatkowe - przerwa Dopisywanie";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxOpisPrzyczyny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxKodZusPrzerwy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataPrzerwyDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataPrzerwyOd)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Both date controls treat an emptied field as null (`EmptyAsNull`); the validators and
        /// `btnOk_Click` recognise empty by a year below 1900.
        /// </summary>
        private Infra.Formy.InfraDateEdit ideDataPrzerwyDo;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit ideDataPrzerwyOd;
        /// <summary>
        /// Dictionary-backed insurance title code, limited to 7 characters; its text is copied into
        /// the record as is.
        /// </summary>
        private Infra.Formy.ProstySlownikKontrolka pskTytulUbezpieczenia;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraTextBox txtBoxKodZusPrzerwy;
        private Infra.Formy.InfraTextBox txtBoxOpisPrzyczyny;
        /// <summary>
        /// Supplies `InfraFormExtender.Validate`, which `btnOk_Click` calls before building the
        /// result.
        /// </summary>
        private Infra.Formy.InfraFormExtender infraFormExtender1;
    }
}
