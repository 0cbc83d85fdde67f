/*
 * A modal dialog for adding or editing one contact entry (XMedia) that belongs to one of five
 * owner kinds chosen by CntrlXMedia.Slownik. The constructor puts the matching owner control into
 * pnlCntrl, extends the title and fills the dataset ds through cntrl.GetDataDM. The caller then
 * calls Dopisz or Modyfikuj, which block in ShowDialog and return ret. On OK, btnOK_Click
 * validates the form, builds an XMedia from the fields, saves it through cntrl.DopiszInt or
 * ModyfikujInt and closes the dialog. The binding-source handlers keep the group names, the
 * content label and the default contact name matched to the combo selections.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    public class FrmXMediaDM : Form
    {
        /// <summary>
        /// Controller used both to fill ds and to save the finished record.
        /// </summary>
        CntrlXMedia cntrl;

        /// <summary>
        /// Owner kind. It picks the owner control in the constructor and, in add mode, which owner
        /// field and numbering routine btnOK_Click uses.
        /// </summary>
        CntrlXMedia.Slownik tryb;

        /// <summary>
        /// Its Login is stamped on saved records, and it is passed to each search controller.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Result handed back by Dopisz and Modyfikuj. It is null until a save succeeds and is
        /// reset to null on cancel or on a failed save.
        /// </summary>
        XMedia ret;
        /// <summary>
        /// Set only by Modyfikuj. It selects the edit branch in btnOK_Click and stops
        /// bdsSlMedia_CurrentChanged from overwriting the name.
        /// </summary>
        bool modyfikacja=false;

        /// <summary>
        /// Record being edited. Its keys, group, symbol and owner fields are copied unchanged into
        /// the saved record.
        /// </summary>
        XMedia modyfikowany;

        /// <summary>
        /// Owner identifiers. For XKOP, syKlucz must parse as an int, otherwise int.Parse throws in
        /// the constructor and in btnOK_Click.
        /// </summary>
        string sySlow = "", syKlucz = "";

        public FrmXMediaDM(string sySlow, string syKlucz, CntrlXMedia cntrl, CntrlXMedia.Slownik slownik, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();

            this.sySlow = sySlow;
            this.syKlucz = syKlucz;

            this.cntrl = cntrl;
            this.tryb = slownik;
            this.upr = upr;

            // The title ends with an owner suffix, and Dopisz or Modyfikuj then appends the mode.
            // A slownik value with no case leaves the panel empty and the title unchanged.
            switch (slownik)
            {
                case CntrlXMedia.Slownik.XFirmaCechy:
                    CtrXFirmaCechy ctrFC = new CtrXFirmaCechy(sySlow,syKlucz); ctrFC.Parent = pnlCntrl; ctrFC.Visible = true;
                    this.Text += "wewnątrzorganizacyjne - ";
                    break;
                case CntrlXMedia.Slownik.XKOP:
                    CtrXKOP ctrXKOP = new CtrXKOP(sySlow,int.Parse(syKlucz)); ctrXKOP.Parent = pnlCntrl; ctrXKOP.Visible = true;
                    this.Text += "z pracownikami - ";
                    break;
                case CntrlXMedia.Slownik.XSlBank:
                    CtrXSlBank ctrXSlBank = new CtrXSlBank(syKlucz); ctrXSlBank.Parent = pnlCntrl; ctrXSlBank.Visible = true;
                    this.Text += "z bankami - ";
                    break;
                case CntrlXMedia.Slownik.XSlKth:
                    CtrXSlKth ctrXSlKth = new CtrXSlKth(sySlow, syKlucz); ctrXSlKth.Parent = pnlCntrl; ctrXSlKth.Visible = true;
                    this.Text += "z kontrahentami - ";
                    break;
                case CntrlXMedia.Slownik.XSlUS:
                    CtrXSlUS ctrXSlUS = new CtrXSlUS(syKlucz); ctrXSlUS.Parent = pnlCntrl; ctrXSlUS.Visible = true;
                    this.Text += "z urzędami skarbowymi - ";
                    break;
            }
            
            // Runs after InitializeComponent because the combos are bound to tables of ds, which
            // SetData fills.
            SetData();

            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Reloads ds while keeping the three combo selections. Each read is wrapped in try because
        /// ToString on a null SelectedValue throws; the exception is swallowed and that saved value
        /// stays null.
        /// </summary>
        private void SetData()
        {
            string gr = null;
            try { gr = cmbGrupa.SelectedValue.ToString(); } catch { }
            string sy = null;
            try { sy = cmbSymbol.SelectedValue.ToString(); }catch { }
            string kat = null;
            try { kat = cmbKategoria.SelectedValue.ToString(); } catch { }

            cntrl.GetDataDM(ds);

            // Restores each saved value after the reload and clears any validation error that the
            // reload raised.
            try { cmbGrupa.SelectedValue = gr; cmbGrupa._ClearErrors(); } catch { }
            try { cmbSymbol.SelectedValue = sy; cmbSymbol._ClearErrors(); } catch { }
            try { cmbKategoria.SelectedValue = kat; cmbKategoria._ClearErrors(); } catch { }
           
        }


        /// <summary>
        /// Add mode. The return value is ret as left by btnOK_Click, so it is null when the dialog
        /// was cancelled.
        /// </summary>
        internal XMedia Dopisz(IWin32Window oknoRodzica)
        {
            this.Text += "dopisywanie";
            ShowDialog(oknoRodzica);
            this.cmbGrupa.Select();
            return ret;
        }

        /// <summary>
        /// Edit mode. The fields are filled from ent before ShowDialog so that the dialog opens
        /// showing the stored values.
        /// </summary>
        internal XMedia Modyfikuj(XMedia ent, IWin32Window oknoRodzica)
        {
            this.Text += "modyfikacja";
            modyfikacja = true;

            modyfikowany = ent;

            // Group and symbol are locked, so in edit mode only the descriptive fields can change.
            cmbGrupa.ReadOnly = true; cmbGrupa.TabStop = false;
            cmbSymbol.ReadOnly = true; cmbSymbol.TabStop = false;

            cmbGrupa.SelectedValue = modyfikowany.grMedia;
            cmbSymbol.SelectedValue = modyfikowany.syMedia;
            txtStanowisko.Text = modyfikowany.stanowisko;
            txtNazwisko.Text = modyfikowany.nazwisko;
            txtImie.Text = modyfikowany.imie;
            cmbKategoria.SelectedValue = modyfikowany.kategoriaM;
            chkPoufny.Checked = (bool)modyfikowany.poufny;
            txtOpis.Text = modyfikowany.opis;
            txtZawartosc.Text = modyfikowany.zawartosc;
            txtNazwa.Text = modyfikowany.naMedia;

            // Focus starts on the name because the first two combos are skipped by Tab.
            txtNazwa.Select();

            ShowDialog(oknoRodzica);

            return ret;

        }


        /// <summary>
        /// Clearing ret makes the caller receive null. Esc also reaches this handler because
        /// btnAnuluj is the form's CancelButton.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ret = null;
            this.Close();            
        }

        /// <summary>
        /// btnOK has no DialogResult, so the dialog closes only through Close after a successful
        /// save. If validation fails or an exception is thrown, the dialog stays open for another
        /// try.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (modyfikacja)
                {
                    try
                    {
                        // Keys, group, symbol and owner fields come from modyfikowany, and the
                        // rest come from the controls. When Poufny is checked, the current login
                        // fills the argument after opis, otherwise that argument is an empty
                        // string; the login and DateTime.Now follow it.
                        ret = new XMedia(modyfikowany.sySlow, modyfikowany.syKlucz, modyfikowany.idMedia, modyfikowany.syMedia, cmbKategoria.SelectedValue.ToString(), modyfikowany.grMedia, txtNazwa.Text, txtStanowisko.Text, txtNazwisko.Text, txtImie.Text,
                            txtZawartosc.Text, chkPoufny.Checked, modyfikowany.syKth,modyfikowany.nrBanku, modyfikowany.syPodm, modyfikowany.nrEwid, modyfikowany.nrUS, txtOpis.Text, chkPoufny.Checked ? upr.Login : "", upr.Login, DateTime.Now);
                        cntrl.ModyfikujInt(ret);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        // The dialog stays open. ret is cleared so that a later Cancel still
                        // returns null.
                        ret = null;
                    }
                }
                else
                {
                    try
                    {
                        // Starts with an empty idMedia and all five owner fields null. The switch
                        // then fills the single owner field that matches tryb and asks XMedia for
                        // the next number for that owner.
                        ret = new XMedia(sySlow, syKlucz, "", cmbSymbol.SelectedValue.ToString(), cmbKategoria.SelectedValue.ToString(), cmbGrupa.SelectedValue.ToString(), txtNazwa.Text, txtStanowisko.Text, txtNazwisko.Text, txtImie.Text,
                            txtZawartosc.Text, chkPoufny.Checked, null, null, null, null, null, txtOpis.Text, chkPoufny.Checked ? upr.Login : "", upr.Login, DateTime.Now);
                        switch (this.tryb)
                        {
                            case CntrlXMedia.Slownik.XFirmaCechy:
                                ret.syPodm = this.syKlucz; 
                                ret.idMedia = XMedia.DajNumerXFirmaCechy(this.syKlucz);
                                break;
                            case CntrlXMedia.Slownik.XKOP:
                                // A non-numeric key throws here, and the catch below reports the
                                // failure.
                                ret.nrEwid = int.Parse(this.syKlucz);
                                ret.idMedia = XMedia.DajNumerXKOP(this.sySlow,this.syKlucz);
                                break;
                            case CntrlXMedia.Slownik.XSlBank:
                                ret.nrBanku = this.syKlucz;
                                ret.idMedia = XMedia.DajNumerXSlBank(this.syKlucz);
                                break;
                            case CntrlXMedia.Slownik.XSlKth:
                                ret.syKth = this.syKlucz;
                                ret.idMedia = XMedia.DajNumerXSlKth(this.sySlow,this.syKlucz);
                                break;
                            case CntrlXMedia.Slownik.XSlUS:
                                ret.nrUS = this.syKlucz;
                                ret.idMedia = XMedia.DajNumerXSlUS(this.syKlucz);
                                break;
                        }
                        // An empty number from the numbering routine becomes "1".
                        if (ret.idMedia == "") { ret.idMedia = "1"; }                        
                        cntrl.DopiszInt(ret);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        ret = null;
                    }
                }

            }
        }

        /// <summary>
        /// Opens the group search dialog and selects the group it returns. Unlike the other two
        /// search handlers, this one does not reload ds first.
        /// </summary>
        private void cmbGrupa_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXMediaInstal cntrl = new CntrlXMediaInstal(upr);
            XMediaInstal s = cntrl.Search(this);
            if (s != null)
            {
                cmbGrupa.SelectedValue = s.grMedia;
            }
        }

        private void cmbSymbol_BtnSzukajClick(object sender, EventArgs e)
        {
            // This local cntrl shadows the form's field within the handler.
            CntrlXSlMedia cntrl = new CntrlXSlMedia(upr);
            XSlMedia s = cntrl.Search(this);
            if (s != null)
            {
                // Reloads the lookup tables, keeping the current selections, before selecting the
                // returned symbol.
                SetData();
                cmbSymbol.SelectedValue = s.syMedia;                
            }
        }

        private void cmbKategoria_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXMediaKategorie cntrl = new CntrlXMediaKategorie(upr);
            XMediaKategorie s = cntrl.Szukaj(this);
            if (s != null)
            {
                SetData();
                cmbKategoria.SelectedValue = s.kategoriaM;                
            }
        }

        /// <summary>
        /// When the group changes, this fills the read-only group names and retitles the content
        /// field from the group code. For example, "40EMAIL" gives the label "Adres E-Mail:", and
        /// an unlisted code keeps the generic text. If there is no current row, the catch clears
        /// both names, and the label is still reset afterwards.
        /// </summary>
        private void bdsMediaInstal_CurrentChanged(object sender, EventArgs e)
        {
            string lblZawartoscTxt = "Zawartość (nr. tel, adres, email, itp)";
            try
            {
                DSXMediaDM.XMediaInstalRow wMdInstal = (DSXMediaDM.XMediaInstalRow)((DataRowView)bdsMediaInstal.Current).Row;
                txtGrupaNazwa.Text = wMdInstal.NaGrMedia;
                txtGrupaNaSkr.Text = wMdInstal.NaSkrMed;
                switch (wMdInstal.GrMedia)
                {
                    case "40EMAIL":
                        lblZawartoscTxt = "Adres E-Mail";
                        break;
                    case "20Fax":
                        lblZawartoscTxt = "Nr fax-u";
                        break;
                    case "30TelKom":
                    case "50TelSat":
                    case "10TelStacj":
                        lblZawartoscTxt = "Nr telefonu";
                        break;
                    case "41WWW":
                        lblZawartoscTxt = "Adres URL";
                        break;
                }
            }
            catch
            {
                txtGrupaNazwa.Text = "";
                txtGrupaNaSkr.Text = "";
            }
            lblZawartosc.Text = lblZawartoscTxt + ":";
            // Validation messages for the content field use the same text as the label.
            txtZawartosc._NazwaPola = lblZawartoscTxt;
            txtZawartosc._ClearErrors();
        }

        /// <summary>
        /// In add mode only, selecting a symbol copies its dictionary name into txtNazwa, which the
        /// user can then edit.
        /// </summary>
        private void bdsSlMedia_CurrentChanged(object sender, EventArgs e)
        {
            if (!this.modyfikacja)
            {
                try
                {
                    DSXMediaDM.XSlMediaRow wSlMedia = (DSXMediaDM.XSlMediaRow)((DataRowView)bdsSlMedia.Current).Row;
                    txtNazwa.Text = wSlMedia.NaMedia;
                }
                catch { }
            }
        }

        private void bdsKategorie_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void FrmXMediaDM_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Container for the binding sources and the form extender, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds cmbGrupa, cmbSymbol and cmbKategoria through their binding
        /// sources to the XMediaInstal, XSlMedia and XMediaKategorie tables of ds. The combos
        /// display names and use the GrMedia, SyMedia and KategoriaM codes as values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.pnlCntrl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblZawartosc = new System.Windows.Forms.Label();
            this.txtZawartosc = new Infra.Formy.InfraTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGrupaNaSkr = new Infra.Formy.InfraTextBox();
            this.cmbSymbol = new Infra.Formy.InfraCombo();
            this.bdsSlMedia = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSXMediaDM();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.chkPoufny = new Infra.Formy.InfraCheckBox();
            this.cmbKategoria = new Infra.Formy.InfraCombo();
            this.bdsKategorie = new System.Windows.Forms.BindingSource(this.components);
            this.txtImie = new Infra.Formy.InfraTextBox();
            this.txtNazwisko = new Infra.Formy.InfraTextBox();
            this.txtStanowisko = new Infra.Formy.InfraTextBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.txtGrupaNazwa = new Infra.Formy.InfraTextBox();
            this.cmbGrupa = new Infra.Formy.InfraCombo();
            this.bdsMediaInstal = new System.Windows.Forms.BindingSource(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtZawartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupaNaSkr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSlMedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategorie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwisko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStanowisko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupaNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMediaInstal)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(294, 287);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // pnlCntrl
            // 
            this.pnlCntrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCntrl.Location = new System.Drawing.Point(0, 0);
            this.pnlCntrl.Name = "pnlCntrl";
            this.pnlCntrl.Size = new System.Drawing.Size(675, 129);
            this.pnlCntrl.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Controls.Add(this.pnlCntrl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(675, 450);
            this.panel2.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblZawartosc);
            this.groupBox1.Controls.Add(this.txtZawartosc);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtGrupaNaSkr);
            this.groupBox1.Controls.Add(this.cmbSymbol);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.chkPoufny);
            this.groupBox1.Controls.Add(this.cmbKategoria);
            this.groupBox1.Controls.Add(this.txtImie);
            this.groupBox1.Controls.Add(this.txtNazwisko);
            this.groupBox1.Controls.Add(this.txtStanowisko);
            this.groupBox1.Controls.Add(this.txtNazwa);
            this.groupBox1.Controls.Add(this.txtGrupaNazwa);
            this.groupBox1.Controls.Add(this.cmbGrupa);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(675, 321);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kontakt";
            // 
            // lblZawartosc
            // 
            this.lblZawartosc.Location = new System.Drawing.Point(7, 90);
            this.lblZawartosc.Name = "lblZawartosc";
            this.lblZawartosc.Size = new System.Drawing.Size(137, 27);
            this.lblZawartosc.TabIndex = 6;
            this.lblZawartosc.Text = "Zawartość (nr. tel, adres, email, itp)";
            this.lblZawartosc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtZawartosc
            // 
            this.txtZawartosc._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtZawartosc._NazwaPola = "Zawartość";
            this.txtZawartosc._PoleWymagane = true;
            this.txtZawartosc._PowiekszajPierwszaLitere = false;
            this.txtZawartosc.EditMask = null;
            this.txtZawartosc.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtZawartosc.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtZawartosc.ErrorInfo.ShowErrorMessage = false;
            this.txtZawartosc.Location = new System.Drawing.Point(150, 94);
            this.txtZawartosc.MaxLength = 50;
            this.txtZawartosc.Name = "txtZawartosc";
            this.txtZawartosc.NullText = null;
            this.txtZawartosc.Size = new System.Drawing.Size(323, 20);
            this.txtZawartosc.TabIndex = 7;
            this.txtZawartosc.Tag = null;
            this.txtZawartosc.Value = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(118, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Nazwa skrócona media";
            // 
            // txtGrupaNaSkr
            // 
            this.txtGrupaNaSkr._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGrupaNaSkr._NazwaPola = "Nazwa skrócona media";
            this.txtGrupaNaSkr._PoleWymagane = false;
            this.txtGrupaNaSkr._PowiekszajPierwszaLitere = false;
            this.txtGrupaNaSkr.EditMask = null;
            this.txtGrupaNaSkr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGrupaNaSkr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGrupaNaSkr.ErrorInfo.ShowErrorMessage = false;
            this.txtGrupaNaSkr.Location = new System.Drawing.Point(150, 68);
            this.txtGrupaNaSkr.Name = "txtGrupaNaSkr";
            this.txtGrupaNaSkr.NullText = null;
            this.txtGrupaNaSkr.ReadOnly = true;
            this.txtGrupaNaSkr.Size = new System.Drawing.Size(323, 20);
            this.txtGrupaNaSkr.TabIndex = 5;
            this.txtGrupaNaSkr.TabStop = false;
            this.txtGrupaNaSkr.Tag = null;
            this.txtGrupaNaSkr.Value = "";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol._NazwaPola = "Symbol kontaktu";
            this.cmbSymbol._PierwszaWartosc = -1;
            this.cmbSymbol._Wymagane = true;
            this.cmbSymbol.BtnSzukajVisible = true;
            this.cmbSymbol.DataSource = this.bdsSlMedia;
            this.cmbSymbol.DisplayMember = "NaMedia";
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(150, 119);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.NullText = null;
            this.cmbSymbol.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbSymbol.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSymbol.Size = new System.Drawing.Size(323, 21);
            this.cmbSymbol.TabIndex = 9;
            this.cmbSymbol.ValueMember = "SyMedia";
            this.cmbSymbol.BtnSzukajClick += new System.EventHandler(this.cmbSymbol_BtnSzukajClick);
            // 
            // bdsSlMedia
            // 
            this.bdsSlMedia.DataMember = "XSlMedia";
            this.bdsSlMedia.DataSource = this.ds;
            this.bdsSlMedia.CurrentChanged += new System.EventHandler(this.bdsSlMedia_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXMediaDM";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 295);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Opis kontaktu";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 245);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Kategoria";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 222);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Imię";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Nazwisko";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Stanowisko podmiotu";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Nazwa kontaktu";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Symbol kontaktu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwa grupy media";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupa media/kontaktu";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis kontaktu";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(150, 292);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(511, 20);
            this.txtOpis.TabIndex = 22;
            this.txtOpis.Tag = null;
            this.txtOpis.Value = "";
            // 
            // chkPoufny
            // 
            this.chkPoufny._NazwaPola = "";
            this.chkPoufny.AutoSize = true;
            this.chkPoufny.Location = new System.Drawing.Point(150, 269);
            this.chkPoufny.Name = "chkPoufny";
            this.chkPoufny.ReadOnly = false;
            this.chkPoufny.Size = new System.Drawing.Size(59, 17);
            this.chkPoufny.TabIndex = 20;
            this.chkPoufny.Text = "Poufny";
            this.chkPoufny.UseVisualStyleBackColor = true;
            // 
            // cmbKategoria
            // 
            this.cmbKategoria._NazwaPola = "Kategoria";
            this.cmbKategoria._PierwszaWartosc = -1;
            this.cmbKategoria._Wymagane = true;
            this.cmbKategoria.BtnSzukajVisible = true;
            this.cmbKategoria.DataSource = this.bdsKategorie;
            this.cmbKategoria.DisplayMember = "KategoriaM";
            this.cmbKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKategoria.FormattingEnabled = true;
            this.cmbKategoria.Location = new System.Drawing.Point(150, 242);
            this.cmbKategoria.Name = "cmbKategoria";
            this.cmbKategoria.NullText = null;
            this.cmbKategoria.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKategoria.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.Size = new System.Drawing.Size(323, 21);
            this.cmbKategoria.TabIndex = 19;
            this.cmbKategoria.ValueMember = "KategoriaM";
            this.cmbKategoria.BtnSzukajClick += new System.EventHandler(this.cmbKategoria_BtnSzukajClick);
            // 
            // bdsKategorie
            // 
            this.bdsKategorie.DataMember = "XMediaKategorie";
            this.bdsKategorie.DataSource = this.ds;
            this.bdsKategorie.CurrentChanged += new System.EventHandler(this.bdsKategorie_CurrentChanged);
            // 
            // txtImie
            // 
            this.txtImie._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtImie._NazwaPola = "Imię";
            this.txtImie._PoleWymagane = false;
            this.txtImie._PowiekszajPierwszaLitere = false;
            this.txtImie.EditMask = null;
            this.txtImie.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtImie.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtImie.ErrorInfo.ShowErrorMessage = false;
            this.txtImie.Location = new System.Drawing.Point(150, 219);
            this.txtImie.MaxLength = 15;
            this.txtImie.Name = "txtImie";
            this.txtImie.NullText = null;
            this.txtImie.Size = new System.Drawing.Size(323, 20);
            this.txtImie.TabIndex = 17;
            this.txtImie.Tag = null;
            this.txtImie.Value = "";
            // 
            // txtNazwisko
            // 
            this.txtNazwisko._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwisko._NazwaPola = "Nazwisko";
            this.txtNazwisko._PoleWymagane = false;
            this.txtNazwisko._PowiekszajPierwszaLitere = false;
            this.txtNazwisko.EditMask = null;
            this.txtNazwisko.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwisko.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwisko.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwisko.Location = new System.Drawing.Point(150, 194);
            this.txtNazwisko.MaxLength = 50;
            this.txtNazwisko.Name = "txtNazwisko";
            this.txtNazwisko.NullText = null;
            this.txtNazwisko.Size = new System.Drawing.Size(323, 20);
            this.txtNazwisko.TabIndex = 15;
            this.txtNazwisko.Tag = null;
            this.txtNazwisko.Value = "";
            // 
            // txtStanowisko
            // 
            this.txtStanowisko._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtStanowisko._NazwaPola = "Stanowisko podmiotu";
            this.txtStanowisko._PoleWymagane = false;
            this.txtStanowisko._PowiekszajPierwszaLitere = false;
            this.txtStanowisko.EditMask = null;
            this.txtStanowisko.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtStanowisko.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtStanowisko.ErrorInfo.ShowErrorMessage = false;
            this.txtStanowisko.Location = new System.Drawing.Point(150, 169);
            this.txtStanowisko.MaxLength = 50;
            this.txtStanowisko.Name = "txtStanowisko";
            this.txtStanowisko.NullText = null;
            this.txtStanowisko.Size = new System.Drawing.Size(323, 20);
            this.txtStanowisko.TabIndex = 13;
            this.txtStanowisko.Tag = null;
            this.txtStanowisko.Value = "";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa kontaktu";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(150, 144);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(323, 20);
            this.txtNazwa.TabIndex = 11;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // txtGrupaNazwa
            // 
            this.txtGrupaNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGrupaNazwa._NazwaPola = "Nazwa grupy media";
            this.txtGrupaNazwa._PoleWymagane = false;
            this.txtGrupaNazwa._PowiekszajPierwszaLitere = false;
            this.txtGrupaNazwa.EditMask = null;
            this.txtGrupaNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGrupaNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGrupaNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtGrupaNazwa.Location = new System.Drawing.Point(150, 44);
            this.txtGrupaNazwa.Name = "txtGrupaNazwa";
            this.txtGrupaNazwa.NullText = null;
            this.txtGrupaNazwa.ReadOnly = true;
            this.txtGrupaNazwa.Size = new System.Drawing.Size(323, 20);
            this.txtGrupaNazwa.TabIndex = 3;
            this.txtGrupaNazwa.TabStop = false;
            this.txtGrupaNazwa.Tag = null;
            this.txtGrupaNazwa.Value = "";
            // 
            // cmbGrupa
            // 
            this.cmbGrupa._NazwaPola = "Grupa media/kontaktu";
            this.cmbGrupa._PierwszaWartosc = -1;
            this.cmbGrupa._Wymagane = true;
            this.cmbGrupa.BtnSzukajVisible = true;
            this.cmbGrupa.DataSource = this.bdsMediaInstal;
            this.cmbGrupa.DisplayMember = "NaGrMedia";
            this.cmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupa.FormattingEnabled = true;
            this.cmbGrupa.Location = new System.Drawing.Point(150, 19);
            this.cmbGrupa.Name = "cmbGrupa";
            this.cmbGrupa.NullText = null;
            this.cmbGrupa.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbGrupa.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbGrupa.Size = new System.Drawing.Size(323, 21);
            this.cmbGrupa.TabIndex = 1;
            this.cmbGrupa.ValueMember = "GrMedia";
            this.cmbGrupa.BtnSzukajClick += new System.EventHandler(this.cmbGrupa_BtnSzukajClick);
            // 
            // bdsMediaInstal
            // 
            this.bdsMediaInstal.DataMember = "XMediaInstal";
            this.bdsMediaInstal.DataSource = this.ds;
            this.bdsMediaInstal.CurrentChanged += new System.EventHandler(this.bdsMediaInstal_CurrentChanged);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(597, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 450);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 28);
            this.panel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(516, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmXMediaDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(675, 478);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXMediaDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Kontakty ";
            this.Load += new System.EventHandler(this.FrmXMediaDM_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtZawartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupaNaSkr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSlMedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategorie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwisko)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStanowisko)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupaNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMediaInstal)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel pnlCntrl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Typed dataset shared by the three binding sources and refilled by each SetData call.
        /// </summary>
        private DSXMediaDM ds;
        private Infra.Formy.InfraTextBox txtOpis;
        private Infra.Formy.InfraCheckBox chkPoufny;
        private Infra.Formy.InfraCombo cmbKategoria;
        private Infra.Formy.InfraTextBox txtImie;
        private Infra.Formy.InfraTextBox txtNazwisko;
        private Infra.Formy.InfraTextBox txtStanowisko;
        private Infra.Formy.InfraTextBox txtNazwa;
        private Infra.Formy.InfraTextBox txtGrupaNazwa;
        private Infra.Formy.InfraCombo cmbGrupa;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsMediaInstal;
        private System.Windows.Forms.BindingSource bdsSlMedia;
        private Infra.Formy.InfraCombo cmbSymbol;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraTextBox txtGrupaNaSkr;
        private System.Windows.Forms.BindingSource bdsKategorie;
        private System.Windows.Forms.Label lblZawartosc;
        private Infra.Formy.InfraTextBox txtZawartosc;
    }
}
