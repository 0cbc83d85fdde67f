/*
 * Runs a modal dialog that adds or edits one XStanKosz record in the current company period. Dodaj
 * or ShowForEdit prepares the controls and blocks in ShowDialog. btnOk_Click then validates the
 * form, builds a fresh XStanKosz and passes it to the controller's DodajInt or ModyfikujInt. That
 * object, kept in ent, is what the opening method returns. The dodawanie flag picks the save
 * branch and turns symbol checks on or off, while nagObEw supplies the symbol rules: automatic
 * numbering, mask, length and allowed range.
 */
namespace Infra.GarmeTor
{
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Konwersje;
    using Infra.Standardy;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class FrmXStanKoszDM : Form
    {
        private CntrlXStanKosz cntrl;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set to true only by Dodaj; while false, OK takes the edit branch and the symbol
        /// validation does nothing.
        /// </summary>
        private bool dodawanie;
        /// <summary>
        /// The dialog's result. It stays null if the dialog closes without a successful save, and
        /// is reset to null on cancel or on a failed save.
        /// </summary>
        private XStanKosz ent;
        private InfraFormExtender ifeExtend;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label lblKomentarz;
        private Label lblOpisDataCzas;
        private Label lblOpisOper;
        /// <summary>
        /// The record being edited; its period, sySlow, syStan and status are carried unchanged
        /// into the saved object.
        /// </summary>
        private XStanKosz modyfikowany;
        private DictionaryHeader nagObEw;
        private Panel panel1;
        private ProstySlownikKontrolka sloSyZak;
        private TextBox txtDataCzas;
        private InfraTextBox txtLokalizacja;
        private TextBox txtOper;
        private InfraTextBox txtOpis;
        private InfraTextBox txtSySlowNzSlow;
        private InfraTextBox txtSyStan;
        private InfraTextBox txtNaStan;
        private Uprawnienia upr;
        private CheckBox chkAktywny;
        private CheckBox chkZlecenie;
        private Button btnOK;
        private Button btnAnuluj;
        private GroupBox groupBox1;

        public FrmXStanKoszDM(Uprawnienia upr, CntrlXStanKosz cntrl, DictionaryHeader nagObEw)
        {
            this.InitializeComponent();
            this.ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.nagObEw = nagObEw;
            // Gives the plant lookup control the current period number as its CzlonPrzed.
            sloSyZak.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();
        }

        /// <summary>
        /// Hides the last-edit date and operator fields, which a new record does not have yet. If
        /// PodpowiedzSyZak finds a single plant, it pre-fills that plant and moves focus to the
        /// symbol field.
        /// </summary>
        internal XStanKosz Dodaj(IWin32Window oknoRodzica)
        {
            this.dodawanie = true;
            this.lblOpisDataCzas.Visible = false;
            this.txtDataCzas.Visible = false;
            this.lblOpisOper.Visible = false;
            this.txtOper.Visible = false;
            this.PrzygotujTxtSyStan();
            base.Text = base.Text + "dodawanie";

            string podpowiedz = PodpowiedzSyZak();
            if (podpowiedz != string.Empty)
            {
                sloSyZak.Text = podpowiedz;
                txtSyStan.Select();
            }
            else
            {
                sloSyZak.Select();
            }
            this.ShowDialog(oknoRodzica);
            return this.ent;
        }

        /// <summary>
        /// The symbol box is read-only because the save path takes syStan from modyfikowany, not
        /// from the text box.
        /// </summary>
        internal XStanKosz ShowForEdit(XStanKosz stanKosz, IWin32Window oknoRodzica)
        {
            this.modyfikowany = stanKosz;
            this.PrzepiszDaneDoKontrolek(stanKosz);
            this.txtSyStan.ReadOnly = true;

            CntrlXZaklady cntrl = new CntrlXZaklady(upr);
            if (cntrl.PodpowiedzSyZak(CntrlXOkresy.okresFirmy.okresO) != string.Empty)
            {
                txtNaStan.Select();
            }
            else
            {
                sloSyZak.Select();
            }

            base.Text = base.Text + "modyfikacja";
            this.ShowDialog(oknoRodzica);
            return this.ent;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.ent = null;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (this.dodawanie)
                {
                    string stanAuto = null;
                    string status;
                    // With automatic numbering, the next number from DajNumerKolejny is raised to
                    // ZakresOd when it is lower. For example, 7 with ZakresOd "10" becomes 10,
                    // which is then formatted by DopZerami to dlSymbUzyt characters.
                    if (nagObEw.nrAuto)
                    {
                        int nmax = XStanKosz.DajNumerKolejny(CntrlXOkresy.okresFirmy.okresO);
                        if (nmax < int.Parse(nagObEw.ZakresOd))
                        {
                            nmax = int.Parse(nagObEw.ZakresOd);
                        }
                        
                        
                        stanAuto = Strings.DopZerami(nmax.ToString(), nagObEw.dlSymbUzyt);
                    }
                    else
                    {
                        stanAuto = this.PoprawSyStan(txtSyStan.Value.ToString());
                    }
                    // New records always start with status "001" and "XST" in the sySlow slot;
                    // edits keep the original values.
                    status = "001";
                    this.ent = new XStanKosz(CntrlXOkresy.okresFirmy.okresO, "XST", ((XZaklady)this.sloSyZak.Wartosc).syZak,
                        stanAuto, txtNaStan.Text, txtLokalizacja.Text,
                        chkZlecenie.Checked, txtOpis.Text, chkAktywny.Checked, status, this.upr.Login, System.DateTime.Now);
                    try
                    {
                        this.cntrl.DodajInt(this.ent);
                        base.Close();
                    }
                    catch (Exception exception)
                    {
                        // On failure, the dialog stays open so the user can correct the data or
                        // cancel, and ent is cleared so a later cancel returns null.
                        this.ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, exception);
                    }
                }
                else
                {
                    // Only the plant, name, location, the two flags and the description come from
                    // the controls; operator and timestamp are refreshed.
                    string str2 = this.modyfikowany.status;
                    this.ent = new XStanKosz(this.modyfikowany.okresO, this.modyfikowany.sySlow, ((XZaklady) this.sloSyZak.Wartosc).syZak,
                        this.modyfikowany.syStan, this.txtNaStan.Text, this.txtLokalizacja.Text, 
                        chkZlecenie.Checked, this.txtOpis.Text, chkAktywny.Checked, str2, this.upr.Login, System.DateTime.Now);
                    try
                    {
                        this.cntrl.ModyfikujInt(this.ent);
                        base.Close();
                    }
                    catch (Exception exception2)
                    {
                        this.ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exception2);
                    }
                }
            }
        }

        private void FrmXStanKoszDM_Load(object sender, EventArgs e)
        {
            txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
        }

        /// <summary>
        /// A read-only box is removed from the tab order and put back when it becomes editable.
        /// </summary>
        private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraTextBox box = sender as InfraTextBox;
            if (box != null)
            {
                box.TabStop = !box.ReadOnly;
            }
        }

        /// <summary>
        /// Only symbols of type 'N' go through DopZerami to dlSymbUzyt; any other type is returned
        /// unchanged. Save, Leave and validation all call this, so the checked and stored symbol
        /// have the same form.
        /// </summary>
        private string PoprawSyStan(string syStan)
        {
            string mask = syStan;
            if (this.nagObEw.typSymb == 'N')
            {
                mask = Strings.DopZerami(syStan, this.nagObEw.dlSymbUzyt);
            }
            return mask;
        }

        /// <summary>
        /// Returns the plant symbol only when the period has exactly one plant, read from the first
        /// row of the first table; otherwise it returns an empty string, and Dodaj then focuses the
        /// lookup instead.
        /// </summary>
        private string PodpowiedzSyZak()
        {
            int okres = CntrlXOkresy.okresFirmy.okresO;
            string str2 = string.Empty;
            if( XZaklady.DajIloscZakladow(okres) == 1)
            {
                DataSet zaklady = new DataSet();
                XZaklady.DajWszystko( zaklady );
                str2 = zaklady.Tables[0].Rows[0]["SyZak"].ToString();
            }
            return str2;
        }

        private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
        {
            ProstySlownikKontrolka kontrolka = sender as ProstySlownikKontrolka;
            if (kontrolka != null)
            {
                kontrolka.TabStop = !kontrolka.ReadOnly;
            }
        }

        /// <summary>
        /// A null zlecenie or aktywna flag shows as unchecked, and the operator id is shown through
        /// upr.DajOpisUzytkownika as a description.
        /// </summary>
        private void PrzepiszDaneDoKontrolek(XStanKosz ent)
        {
            XZaklady wartosc = XZaklady.DajObiekt(ent.okresO, ent.syZak);
            this.sloSyZak.Wartosc = wartosc;

            this.txtSyStan.Text = ent.syStan;
            this.txtNaStan.Text = ent.naStan;
            this.txtLokalizacja.Text = ent.lokalizacja;
            this.chkZlecenie.Checked = ent.zlecenie.HasValue ? ent.zlecenie.Value : false;
            this.chkAktywny.Checked = ent.aktywna.HasValue ? ent.aktywna.Value : false;
            this.txtOpis.Text = ent.opis;
            this.txtDataCzas.Text = ent.dataCzas.ToString();
            this.txtOper.Text = this.upr.DajOpisUzytkownika(ent.oper);
        }

        /// <summary>
        /// The mask and MaxLength come from the header first. In auto mode the box shows a
        /// placeholder "0" and is neither editable nor required, because the real number is
        /// assigned only when OK is clicked.
        /// </summary>
        private void PrzygotujTxtSyStan()
        {
            this.txtSyStan.MaskInfo.EditMask = this.nagObEw.obraz;
            this.txtSyStan.MaxLength = this.nagObEw.dlSymbUzyt;
            if (this.nagObEw.nrAuto)
            {
                this.txtSyStan.EditMask = "9";
                this.txtSyStan.Text = "0";
                this.txtSyStan.ReadOnly = true;
                this.txtSyStan._PoleWymagane = false;
                this.lblKomentarz.Visible = true;
            }
        }

        /// <summary>
        /// If the search returns null, the current plant text is left as it is.
        /// </summary>
        private void sloSyZak_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlXZaklady cntrl = new CntrlXZaklady(this.upr);

            XZaklady wynik = cntrl.Szukaj(this);
            
            if (wynik != null)
            {
                this.sloSyZak.Text = wynik.syZak;
            }
        }
        
        /// <summary>
        /// Writes the normalized symbol back when focus leaves the box, so the user sees the form
        /// that will be checked and saved.
        /// </summary>
        private void txtSyRoAs_Leave(object sender, EventArgs e)
        {
            string mask = this.PoprawSyStan(this.txtSyStan.Value.ToString());
            this.txtSyStan.MaskInfo.Content = mask;
        }

        /// <summary>
        /// Runs only when adding with manual numbering. The range check comes before the uniqueness
        /// check in the current period, and either failure sets CriticalError.
        /// </summary>
        private void txtSyStan__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.dodawanie && !this.nagObEw.nrAuto)
            {
                string syStan = this.PoprawSyStan(this.txtSyStan.Value.ToString());
                if (!this.nagObEw.CzySymbolWZakresie(syStan))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = string.Format("Symbol stanowiska kosztów spoza ustalonego zakresu (\"{0}\" do \"{1}\").", this.nagObEw.ZakresOd, this.nagObEw.ZakresDo);
                }
                else if (XStanKosz.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, syStan))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Symbol stanowiska kosztów już występuje.";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both check boxes start checked, so a new record is active and flagged for orders by
        /// default. The symbol box converts input to upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.chkZlecenie = new System.Windows.Forms.CheckBox();
            this.sloSyZak = new Infra.Formy.ProstySlownikKontrolka();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.txtLokalizacja = new Infra.Formy.InfraTextBox();
            this.txtNaStan = new Infra.Formy.InfraTextBox();
            this.txtSyStan = new Infra.Formy.InfraTextBox();
            this.txtSySlowNzSlow = new Infra.Formy.InfraTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLokalizacja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaStan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyStan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSySlowNzSlow)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.chkZlecenie);
            this.groupBox1.Controls.Add(this.sloSyZak);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtLokalizacja);
            this.groupBox1.Controls.Add(this.txtNaStan);
            this.groupBox1.Controls.Add(this.txtSyStan);
            this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(521, 265);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stanowiska kosztów";
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(299, 81);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 6;
            this.lblKomentarz.Text = "Nadany automatycznie";
            this.lblKomentarz.Visible = false;
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(349, 234);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(148, 20);
            this.txtOper.TabIndex = 20;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(178, 234);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(108, 20);
            this.txtDataCzas.TabIndex = 18;
            this.txtDataCzas.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(292, 237);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 19;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 237);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 17;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(180, 184);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 14;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // chkZlecenie
            // 
            this.chkZlecenie.AutoSize = true;
            this.chkZlecenie.Checked = true;
            this.chkZlecenie.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkZlecenie.Location = new System.Drawing.Point(180, 159);
            this.chkZlecenie.Name = "chkZlecenie";
            this.chkZlecenie.Size = new System.Drawing.Size(15, 14);
            this.chkZlecenie.TabIndex = 12;
            this.chkZlecenie.UseVisualStyleBackColor = true;
            // 
            // sloSyZak
            // 
            this.sloSyZak._MaskaInfra = false;
            this.sloSyZak._NazwaPola = "Symbol zakładu";
            this.sloSyZak.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.sloSyZak.CzlonPo = "";
            this.sloSyZak.CzlonPrzed = "";
            this.sloSyZak.EditMask = null;
            this.sloSyZak.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
            this.sloSyZak.Location = new System.Drawing.Point(179, 52);
            this.sloSyZak.MaxLength = 3;
            this.sloSyZak.Name = "sloSyZak";
            this.sloSyZak.NullText = null;
            this.sloSyZak.PlikDLL = "GarmeTor.dll";
            this.sloSyZak.Size = new System.Drawing.Size(318, 20);
            this.sloSyZak.StosunekDlugosci = ((long)(3));
            this.sloSyZak.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.sloSyZak.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.sloSyZak.TabIndex = 3;
            this.sloSyZak.Wartosc = null;
            this.sloSyZak.OnSzukajClick += new Infra.Formy.Szukaj(this.sloSyZak_OnSzukajClick);
            this.sloSyZak.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(179, 208);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(318, 20);
            this.txtOpis.TabIndex = 16;
            this.txtOpis.Tag = null;
            this.txtOpis.Value = "";
            this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtLokalizacja
            // 
            this.txtLokalizacja._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtLokalizacja._NazwaPola = "Lokalizacja";
            this.txtLokalizacja._PoleWymagane = false;
            this.txtLokalizacja._PowiekszajPierwszaLitere = false;
            this.txtLokalizacja.EditMask = null;
            this.txtLokalizacja.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtLokalizacja.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtLokalizacja.ErrorInfo.ShowErrorMessage = false;
            this.txtLokalizacja.Location = new System.Drawing.Point(179, 130);
            this.txtLokalizacja.MaxLength = 50;
            this.txtLokalizacja.Name = "txtLokalizacja";
            this.txtLokalizacja.NullText = null;
            this.txtLokalizacja.Size = new System.Drawing.Size(318, 20);
            this.txtLokalizacja.TabIndex = 10;
            this.txtLokalizacja.Tag = null;
            this.txtLokalizacja.Value = "";
            this.txtLokalizacja.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtNaStan
            // 
            this.txtNaStan._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaStan._NazwaPola = "Nazwa stanowiska kosztów";
            this.txtNaStan._PoleWymagane = true;
            this.txtNaStan._PowiekszajPierwszaLitere = false;
            this.txtNaStan.EditMask = null;
            this.txtNaStan.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaStan.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaStan.ErrorInfo.ShowErrorMessage = false;
            this.txtNaStan.Location = new System.Drawing.Point(179, 104);
            this.txtNaStan.MaxLength = 30;
            this.txtNaStan.Name = "txtNaStan";
            this.txtNaStan.NullText = null;
            this.txtNaStan.Size = new System.Drawing.Size(318, 20);
            this.txtNaStan.TabIndex = 8;
            this.txtNaStan.Tag = null;
            this.txtNaStan.Value = "";
            this.txtNaStan.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtSyStan
            // 
            this.txtSyStan._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyStan._NazwaPola = "Symbol stanowiska kosztów";
            this.txtSyStan._PoleWymagane = true;
            this.txtSyStan._PowiekszajPierwszaLitere = false;
            this.txtSyStan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSyStan.EditMask = null;
            this.txtSyStan.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyStan.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyStan.ErrorInfo.ShowErrorMessage = false;
            this.txtSyStan.Location = new System.Drawing.Point(179, 78);
            this.txtSyStan.MaxLength = 10;
            this.txtSyStan.Name = "txtSyStan";
            this.txtSyStan.NullText = null;
            this.txtSyStan.Size = new System.Drawing.Size(117, 20);
            this.txtSyStan.TabIndex = 5;
            this.txtSyStan.Tag = null;
            this.txtSyStan.Value = "";
            this.txtSyStan._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyStan__CustomValidation);
            this.txtSyStan.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtSyStan.Leave += new System.EventHandler(this.txtSyRoAs_Leave);
            // 
            // txtSySlowNzSlow
            // 
            this.txtSySlowNzSlow._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSySlowNzSlow._NazwaPola = "";
            this.txtSySlowNzSlow._PoleWymagane = false;
            this.txtSySlowNzSlow._PowiekszajPierwszaLitere = false;
            this.txtSySlowNzSlow.EditMask = null;
            this.txtSySlowNzSlow.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSySlowNzSlow.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSySlowNzSlow.ErrorInfo.ShowErrorMessage = false;
            this.txtSySlowNzSlow.Location = new System.Drawing.Point(179, 26);
            this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
            this.txtSySlowNzSlow.NullText = null;
            this.txtSySlowNzSlow.ReadOnly = true;
            this.txtSySlowNzSlow.Size = new System.Drawing.Size(318, 20);
            this.txtSySlowNzSlow.TabIndex = 1;
            this.txtSySlowNzSlow.TabStop = false;
            this.txtSySlowNzSlow.Tag = null;
            this.txtSySlowNzSlow.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Opis:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Aktywny:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(162, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Obsługuje zlecenia produkcyjne:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Lokalizacja stanowiska kosztów:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(141, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nazwa stanowiska kosztów:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Symbol stanowiska kosztów:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Symbol zakładu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cechy słownika:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 265);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(521, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(434, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(353, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            this.ifeExtend.TabStop = false;
            // 
            // FrmXStanKoszDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(521, 299);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmXStanKoszDM";
            this.ShowInTaskbar = false;
            this.Text = "Stanowiska kosztów - ";
            this.Load += new System.EventHandler(this.FrmXStanKoszDM_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLokalizacja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaStan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyStan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSySlowNzSlow)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
