/*
 * Shows a modal WinForms dialog that adds, edits or just displays one warehouse record
 * (EMMagazyny). The caller builds the form with permissions, a controller and the dictionary
 * header nagObEw, then calls one of three entry points: Dodaj, Modyfikuj or Metryczka. Each entry
 * point sets up the controls and blocks in ShowDialog. The ent field is the result handed back by
 * Dodaj and Modyfikuj; btnOk_Click sets it only after validation and a save that does not throw,
 * so cancelling or a failed save leaves it null. The dodawanie flag chooses the add or modify path
 * in both validation and saving, and nagObEw supplies the symbol mask, length, range and
 * auto-numbering rules.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Konwersje;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.NEM
{
    public class FrmEMMagazynyDM : Form
    {
        private System.ComponentModel.IContainer components;
        private InfraFormExtender ifeExtend;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private ProstySlownikKontrolka sloSyZak;
        private TextBox txtSySlowNzSlow;
        private Label lblOpisOper;
        private Label lblOpisDataCzas;
        private CheckBox chkEtapy;
        private InfraTextBox txtSyMag;
        private TextBox txtOper;
        private TextBox txtDataCzas;
        private InfraCombo cmbMetodaWyceny;
        private Button btnOk;
        private Button btnAnuluj;
        private Label lblKomentarz;
        private TextBox txtDataInwent;
        private InfraTextBox txtLokalizacja;
        private InfraTextBox txtNaMag;
        private InfraTextBox txtOpis;
        private Uprawnienia upr;
        /// <summary>
        /// Controller whose DodajInt or ModyfikujInt persists the record built in btnOk_Click.
        /// </summary>
        private CntrlEMMagazyny cntrl;
        /// <summary>
        /// Result returned by Dodaj and Modyfikuj; it stays null unless a save completed without
        /// throwing.
        /// </summary>
        private EMMagazyny ent;
        /// <summary>
        /// Record being edited; it is set only by Modyfikuj, and the modify branch of btnOk_Click
        /// copies its key and status fields.
        /// </summary>
        private EMMagazyny modyfikowany;
        /// <summary>
        /// Dictionary header giving the symbol mask, symbol length, symbol type, allowed range and
        /// whether numbers are assigned automatically.
        /// </summary>
        private XNagObEw nagObEw;
        /// <summary>
        /// True only after Dodaj is called; custom validation and btnOk_Click branch on it.
        /// </summary>
        private bool dodawanie;

        /// <summary>
        /// Konstruktor
        /// </summary>
        internal FrmEMMagazynyDM(Uprawnienia upr, CntrlEMMagazyny cntrl, XNagObEw nagObEw)
        {
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.nagObEw = nagObEw;
            // Zakład szukany w okresie firmy: klucz XZaklady to okres i symbol.
            sloSyZak.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();

            // Item order matters because the selected index is stored as a character and read back
            // with int.Parse. For example, index 2 is saved as '2' and shown again as index 2.
            cmbMetodaWyceny.Items.AddRange(EMMagazyny.MetodaWycenyNapisy);
        }

        /// <summary>
        /// Odpowiada za przygotowanie kontrolek przydatnych przy Dodawaniu i Modyfikowaniu
        /// </summary>
        private void PrzygotujTxtSyMag()
        {
            txtSyMag.MaskInfo.EditMask = nagObEw.obraz;
            txtSyMag.MaxLength = nagObEw.dlSymbUzyt;

            // With automatic numbering the user types nothing. The field shows "0" and is neither
            // editable nor required, because the real symbol is assigned in btnOk_Click.
            if (nagObEw.nrAuto)
            {
                txtSyMag.EditMask = "9";
                txtSyMag.Text = "0";
                txtSyMag.ReadOnly = true;
                txtSyMag._PoleWymagane = false;
                lblKomentarz.Visible = true;
            }
        }

        private void FrmEMMagazynyDM_Load(object sender, EventArgs e)
        {
            // Shows the dictionary symbol and name joined by a space.
            txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
        }

        /// <summary>
        /// Przepisuje dane Entity do kontrolek na formie.
        /// </summary>
        private void PrzepiszDaneDoKontrolek(EMMagazyny ent)
        {
            txtSyMag.Text = ent.syMag;

            //Oczywiście jeżeli kod zakładu nie jest pusty to odpowiadający mu opis musi być wyszukiwalny
            XZaklady zaklad = XZaklady.DajObiekt(ent.okresO, ent.syZak);

            sloSyZak.Wartosc = zaklad;

            txtNaMag.Text = ent.naMag;
            txtLokalizacja.Text = ent.lokalizacja;
            // A stored method '1' becomes the string "1" and then selects index 1.
            cmbMetodaWyceny.SelectedIndex = int.Parse(ent.metodaWyceny.ToString());
            // A null etapy value shows as unchecked.
            chkEtapy.Checked = (ent.etapy.HasValue) ? ent.etapy.Value : false;

            // When there is no inventory date, the field stays blank.
            if (ent.dataInwent.HasValue)
            {
                txtDataInwent.Text = ent.dataInwent.Value.ToShortDateString();
            }

            txtOpis.Text = ent.opis;
            txtDataCzas.Text = ent.dataCzas.ToString();
            // Shows the operator's description instead of the raw login.
            txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
        }

        /// <summary>
        /// Funkcja zwraca syMag ewentualnie dopełniony zerami, w zależności od typu symbolu ustawionego w całej dziedzinie.
        /// </summary>
        private string PoprawSyMag(string syMag)
        {
            string _syMag = syMag;

            // Only numeric symbol types are padded. For example, "7" with dlSymbUzyt 3 is padded
            // with zeros to three characters, so symbols typed with or without leading zeros
            // compare equal.
            if (nagObEw.typSymb == 'N')
            {
                _syMag = Strings.DopZerami(syMag, nagObEw.dlSymbUzyt);
            }

            return _syMag;
        }

        /// <summary>
        /// Dodaje nową entitkę magazynu
        /// </summary>
        internal EMMagazyny Dodaj(IWin32Window oknoRodzica)
        {
            // This must be set before ShowDialog so that validation and saving take the add path.
            dodawanie = true;

            // A new record has no last-edit time or operator yet, so those fields are hidden.
            lblOpisDataCzas.Visible = false;
            txtDataCzas.Visible = false;
            lblOpisOper.Visible = false;
            txtOper.Visible = false;

            PrzygotujTxtSyMag();

            // Appends the mode to the designer title "Cechy magazynu - ".
            Text += "dodawanie";

            //Preinicjalizacja pól tekstowych zakładu
            string syZak = new CntrlXZaklady(upr).PodpowiedzSyZak(CntrlXOkresy.okresFirmy.okresO);

            // If a plant symbol is suggested, it is prefilled and focus moves to the symbol field;
            // otherwise the user starts at the plant field.
            if (syZak != string.Empty)
            {
                sloSyZak.Text = syZak;
                txtSyMag.Select();
            }
            else
            {
                sloSyZak.Select();
            }

            // Blocks until the form closes; ent then holds the saved record or null.
            ShowDialog(oknoRodzica);

            return ent;
        }

        /// <summary>
        /// Modyfikuje wybrany obiekt
        /// </summary>
        internal EMMagazyny Modyfikuj(EMMagazyny magazyn, IWin32Window oknoRodzica)
        {
            modyfikowany = magazyn;

            PrzepiszDaneDoKontrolek(magazyn);

            // The symbol is the record key and cannot change. Because dodawanie stays false, the
            // range and uniqueness checks are also skipped.
            txtSyMag.ReadOnly = true;

            //Skok do pierwszego użytecznego pola
            String syZak = new CntrlXZaklady(upr).PodpowiedzSyZak(CntrlXOkresy.okresFirmy.okresO);

            // The plant field is already filled from the record, so the suggestion here only
            // decides where focus starts.
            if (syZak != String.Empty)
            {
                txtNaMag.Select();
            }
            else
            {
                sloSyZak.Select();
            }

            Text += "modyfikacja";

            ShowDialog(oknoRodzica);

            return ent;
        }

        /// <summary>
        /// Otwiera formatkę w charakterze metryczki
        /// </summary>
        internal void Metryczka(EMMagazyny ent, IWin32Window oknoRodzica)
        {
            PrzepiszDaneDoKontrolek(ent);

            // Every editable control becomes read-only or disabled; the ReadOnlyChanged handlers
            // also drop them from tab order.
            txtSyMag.ReadOnly = true;
            sloSyZak.ReadOnly = true;
            txtNaMag.ReadOnly = true;
            txtLokalizacja.ReadOnly = true;
            cmbMetodaWyceny.ReadOnly = true;
            chkEtapy.Enabled = false;
            txtOpis.ReadOnly = true;

            // The only button left closes through btnAnuluj_Click, so ent ends as null and nothing
            // is returned.
            btnAnuluj.Text = "&Ok";
            btnOk.Visible = false;

            Text += "metryczka";

            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Waliduje pole edycyjne symbolu magazynu - powiązane z kontrolką CustomValidation
        /// </summary>
        private void txtSyMag__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Runs only when adding with manually entered symbols. The symbol is padded first,
            // then checked against the range and then for an existing record in the firm's period.
            if (dodawanie && !nagObEw.nrAuto)
            {
                //Poprawiamy sobie to co wprowadził user w syMag i od razu robimy mu walidację
                //jeżeli syMag mamy numeryczny to dopełniamy go zerami
                String syMag = PoprawSyMag(txtSyMag.Value.ToString());

                //Sprawdzenie zakresu
                if (!nagObEw.CzySymbolWZakresie(syMag))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Symbol magazynu spoza ustalonego zakresu (\"{0}\" do \"{1}\").", nagObEw.ZakresOd, nagObEw.ZakresDo);
                }
                //Popatrzymy czy taki jest rzeczywiście jeszcze w systemie
                else
                {
                    // Existence is checked with the padded symbol, so a record saved as a padded
                    // symbol is found even when the user typed it without leading zeros.
                    if (EMMagazyny.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, syMag))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Symbol magazynu już występuje.";
                    }
                }
            }
        }

        /// <summary>
        /// Waliduje comboboxa metody wyceny
        /// </summary>
        private void cmbMetodaWyceny__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The designer sets _PierwszaWartosc to -1, so an untouched combo fails here.
            if (cmbMetodaWyceny.SelectedIndex < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Niepoprawna wartość";
            }
        }

        private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraTextBox txt = sender as InfraTextBox;

            if (txt != null)
            {
                // Read-only fields are skipped when tabbing; editable ones are reachable again.
                txt.TabStop = !txt.ReadOnly;
            }
        }

        private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
        {
            ProstySlownikKontrolka sloSyZak = sender as ProstySlownikKontrolka;

            if (sloSyZak != null)
            {
                sloSyZak.TabStop = !sloSyZak.ReadOnly;
            }
        }

        private void cmbMetodaWyceny_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Uses the field directly because only this combo is wired to this handler.
            cmbMetodaWyceny.TabStop = !cmbMetodaWyceny.ReadOnly;
        }

        /// <summary>
        /// Obsługuje zdarzenie utraty focusa dla syMag
        /// </summary>
        private void txtSyMag_Leave(object sender, EventArgs e)
        {
            //Poprawiamy syMag wprowadzony przez usera
            string syMag = PoprawSyMag(txtSyMag.Value.ToString());
            //Uzupełniamy raz jeszcze poprawne zera
            txtSyMag.MaskInfo.Content = syMag;
        }

        /// <summary>
        /// "Odpalenie" okna wyszukiwania symbolu zakładu
        /// </summary>
        private void sloSyZak_OnSzukajClick(object sender, EventArgs args)
        {
            // When the search dialog returns null, the plant field is left as it was.
            XZaklady zaklad = new CntrlXZaklady(upr).Szukaj(this);

            if (zaklad != null)
            {
                sloSyZak.Text = zaklad.syZak;
            }
        }

        /// <summary>
        /// Ustawia wartość ent na null i zamyka okno
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clearing ent makes Dodaj or Modyfikuj return null after a cancel.
            ent = null;
            Close();
        }

        /// <summary>
        /// Z wartości kontrolek na formie tworzy obiekt entity
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //Walidacja kontrolek
            if (InfraFormExtender.Validate(this))
            {
                //DODAWANIE
                if (dodawanie)
                {
                    String syMag = null;

                    if (nagObEw.nrAuto)
                    {
                        // Takes the next number from storage and raises it to the range start when
                        // lower. For example, 5 with ZakresOd "100" becomes 100, which is then
                        // padded to dlSymbUzyt.
                        Int32 maxSyMag = EMMagazyny.DajNumerKolejny(CntrlXOkresy.okresFirmy.okresO);

                        if (maxSyMag < int.Parse(nagObEw.ZakresOd))
                        {
                            maxSyMag = int.Parse(nagObEw.ZakresOd);
                        }

                        syMag = Strings.DopZerami(maxSyMag.ToString(), nagObEw.dlSymbUzyt);
                    }
                    else
                    {
                        syMag = PoprawSyMag(txtSyMag.Value.ToString());     //syMag dopełniony zerami dla symboli numerycznych
                    }

                    // A new record starts with status "000", lpENat 1 and no inventory date.
                    String status = "000";
                    int lpENat = 1;
                    DateTime? dataInwent = null;

                    // The cast requires sloSyZak.Wartosc to hold an XZaklady. The method index is
                    // saved as the first character of its decimal string.
                    ent = new EMMagazyny(CntrlXOkresy.okresFirmy.okresO, "XSM", ((XZaklady)sloSyZak.Wartosc).syZak, syMag, txtNaMag.Text,
                        txtLokalizacja.Text, cmbMetodaWyceny.SelectedIndex.ToString()[0], chkEtapy.Checked, lpENat, dataInwent, txtOpis.Text, status,
                        upr.Login, DateTime.Now);

                    try
                    {
                        // The dialog closes only after the save returns. If it throws, ent is
                        // cleared and the form stays open so the user can correct the data and
                        // retry.
                        cntrl.DodajInt(ent);

                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else //MODYFIKACJA
                {
                    //"ustalenie" statusu
                    String status = modyfikowany.status;

                    ent = new EMMagazyny(modyfikowany.okresO, modyfikowany.sySlow, ((XZaklady)sloSyZak.Wartosc).syZak, modyfikowany.syMag,
                        txtNaMag.Text, txtLokalizacja.Text, cmbMetodaWyceny.SelectedIndex.ToString()[0], chkEtapy.Checked, modyfikowany.lpDz,
                        modyfikowany.dataInwent, txtOpis.Text, status, upr.Login, DateTime.Now);

                    try
                    {
                        cntrl.ModyfikujInt(ent);

                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.txtLokalizacja = new Infra.Formy.InfraTextBox();
            this.txtNaMag = new Infra.Formy.InfraTextBox();
            this.txtDataInwent = new System.Windows.Forms.TextBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.cmbMetodaWyceny = new Infra.Formy.InfraCombo();
            this.chkEtapy = new System.Windows.Forms.CheckBox();
            this.txtSyMag = new Infra.Formy.InfraTextBox();
            this.sloSyZak = new Infra.Formy.ProstySlownikKontrolka();
            this.txtSySlowNzSlow = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLokalizacja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaMag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyMag)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 32);
            this.panel1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(348, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(429, 5);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtLokalizacja);
            this.groupBox1.Controls.Add(this.txtNaMag);
            this.groupBox1.Controls.Add(this.txtDataInwent);
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.cmbMetodaWyceny);
            this.groupBox1.Controls.Add(this.chkEtapy);
            this.groupBox1.Controls.Add(this.txtSyMag);
            this.groupBox1.Controls.Add(this.sloSyZak);
            this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.label9);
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
            this.groupBox1.Size = new System.Drawing.Size(507, 286);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane magazynu";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis cech magazynu";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(169, 232);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(318, 20);
            this.txtOpis.TabIndex = 18;
            this.txtOpis.Tag = null;
            this.txtOpis.TextDetached = true;
            this.txtOpis.Value = "";
            this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtLokalizacja
            // 
            this.txtLokalizacja._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtLokalizacja._NazwaPola = "Lokalizacja magazynu";
            this.txtLokalizacja._PoleWymagane = true;
            this.txtLokalizacja._PowiekszajPierwszaLitere = false;
            this.txtLokalizacja.EditMask = null;
            this.txtLokalizacja.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtLokalizacja.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtLokalizacja.ErrorInfo.ShowErrorMessage = false;
            this.txtLokalizacja.Location = new System.Drawing.Point(169, 130);
            this.txtLokalizacja.MaxLength = 50;
            this.txtLokalizacja.Name = "txtLokalizacja";
            this.txtLokalizacja.NullText = null;
            this.txtLokalizacja.Size = new System.Drawing.Size(318, 20);
            this.txtLokalizacja.TabIndex = 10;
            this.txtLokalizacja.Tag = null;
            this.txtLokalizacja.TextDetached = true;
            this.txtLokalizacja.Value = "";
            this.txtLokalizacja.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtNaMag
            // 
            this.txtNaMag._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaMag._NazwaPola = "Nazwa magazynu";
            this.txtNaMag._PoleWymagane = true;
            this.txtNaMag._PowiekszajPierwszaLitere = false;
            this.txtNaMag.EditMask = null;
            this.txtNaMag.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaMag.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaMag.ErrorInfo.ShowErrorMessage = false;
            this.txtNaMag.Location = new System.Drawing.Point(169, 104);
            this.txtNaMag.MaxLength = 30;
            this.txtNaMag.Name = "txtNaMag";
            this.txtNaMag.NullText = null;
            this.txtNaMag.Size = new System.Drawing.Size(318, 20);
            this.txtNaMag.TabIndex = 8;
            this.txtNaMag.Tag = null;
            this.txtNaMag.TextDetached = true;
            this.txtNaMag.Value = "";
            this.txtNaMag.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtDataInwent
            // 
            this.txtDataInwent.Location = new System.Drawing.Point(169, 206);
            this.txtDataInwent.Name = "txtDataInwent";
            this.txtDataInwent.ReadOnly = true;
            this.txtDataInwent.Size = new System.Drawing.Size(108, 20);
            this.txtDataInwent.TabIndex = 16;
            this.txtDataInwent.TabStop = false;
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(222, 81);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 6;
            this.lblKomentarz.Text = "Nadany automatycznie";
            this.lblKomentarz.Visible = false;
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(339, 258);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(148, 20);
            this.txtOper.TabIndex = 22;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(169, 258);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(108, 20);
            this.txtDataCzas.TabIndex = 20;
            this.txtDataCzas.TabStop = false;
            // 
            // cmbMetodaWyceny
            // 
            this.cmbMetodaWyceny._NazwaPola = "Metoda wyceny";
            this.cmbMetodaWyceny._PierwszaWartosc = -1;
            this.cmbMetodaWyceny._Wymagane = true;
            this.cmbMetodaWyceny.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbMetodaWyceny.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMetodaWyceny.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMetodaWyceny.FormattingEnabled = true;
            this.cmbMetodaWyceny.Location = new System.Drawing.Point(169, 156);
            this.cmbMetodaWyceny.Name = "cmbMetodaWyceny";
            this.cmbMetodaWyceny.NullText = null;
            this.cmbMetodaWyceny.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbMetodaWyceny.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMetodaWyceny.Size = new System.Drawing.Size(125, 21);
            this.cmbMetodaWyceny.TabIndex = 12;
            this.cmbMetodaWyceny.ReadOnlyChanged += new System.EventHandler(this.cmbMetodaWyceny_ReadOnlyChanged);
            this.cmbMetodaWyceny._CustomValidation += new Infra.Formy.ValidateControl(this.cmbMetodaWyceny__CustomValidation);
            // 
            // chkEtapy
            // 
            this.chkEtapy.AutoSize = true;
            this.chkEtapy.Location = new System.Drawing.Point(169, 184);
            this.chkEtapy.Name = "chkEtapy";
            this.chkEtapy.Size = new System.Drawing.Size(15, 14);
            this.chkEtapy.TabIndex = 14;
            this.chkEtapy.UseVisualStyleBackColor = true;
            // 
            // txtSyMag
            // 
            this.txtSyMag._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyMag._MaskaINFRA = true;
            this.txtSyMag._NazwaPola = "Symbol magazynu";
            this.txtSyMag._PoleWymagane = true;
            this.txtSyMag._PowiekszajPierwszaLitere = false;
            this.txtSyMag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSyMag.EditMask = null;
            this.txtSyMag.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyMag.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyMag.ErrorInfo.ShowErrorMessage = false;
            this.txtSyMag.Location = new System.Drawing.Point(169, 78);
            this.txtSyMag.MaxLength = 3;
            this.txtSyMag.Name = "txtSyMag";
            this.txtSyMag.NullText = null;
            this.txtSyMag.Size = new System.Drawing.Size(50, 20);
            this.txtSyMag.TabIndex = 5;
            this.txtSyMag.Tag = null;
            this.txtSyMag.TextDetached = true;
            this.txtSyMag.Value = "";
            this.txtSyMag.Leave += new System.EventHandler(this.txtSyMag_Leave);
            this.txtSyMag.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtSyMag._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyMag__CustomValidation);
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
            this.sloSyZak.Location = new System.Drawing.Point(169, 52);
            this.sloSyZak.MaxLength = 3;
            this.sloSyZak.Name = "sloSyZak";
            this.sloSyZak.NullText = null;
            this.sloSyZak.PlikDLL = "GarmeTor.dll";
            this.sloSyZak.Size = new System.Drawing.Size(318, 20);
            this.sloSyZak.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.sloSyZak.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.sloSyZak.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.sloSyZak.TabIndex = 3;
            this.sloSyZak.Wartosc = null;
            this.sloSyZak.OnSzukajClick += new Infra.Formy.Szukaj(this.sloSyZak_OnSzukajClick);
            this.sloSyZak.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            // 
            // txtSySlowNzSlow
            // 
            this.txtSySlowNzSlow.Location = new System.Drawing.Point(169, 26);
            this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
            this.txtSySlowNzSlow.ReadOnly = true;
            this.txtSySlowNzSlow.Size = new System.Drawing.Size(318, 20);
            this.txtSySlowNzSlow.TabIndex = 1;
            this.txtSySlowNzSlow.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(282, 261);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 21;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 261);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 19;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 235);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Opis cech magazynu:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Data ostatniej inwentaryzacji:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Etapowe przetwarzanie:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Metoda wyceny:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Lokalizacja magazynu:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nazwa magazynu:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Symbol magazynu:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 54);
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
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(41, 166);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            // 
            // FrmEMMagazynyDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 318);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ifeExtend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmEMMagazynyDM";
            this.ShowInTaskbar = false;
            this.Text = "Cechy magazynu - ";
            this.Load += new System.EventHandler(this.FrmEMMagazynyDM_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLokalizacja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaMag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyMag)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
