/*
 * Shows the company's accounting periods in a master grid, with a child grid of each period's
 * per-module records, and lets the user add, change and delete periods and open or close a period
 * for single modules. Period data comes from the controller through DajDane into the typed
 * dataset. The grids bind to it through bdsXOkresy and the relation-bound bdsXOkresyModuly. The
 * hidden txtOkres, bound to XOkresy.OkresO, supplies the period number that most actions parse.
 * Its TextChanged handler rebuilds the open and close drop-down menus from licences and module
 * records, and after each action the data is reloaded through UstawDane. Szukaj turns the same
 * form into a modal picker that returns the chosen period.
 */
using Infra.Standardy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Formularz okresów obrachunkowych firmy
    /// </summary>
	public class FrmXOkresy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal void UstawDane(DataSet ds)
        {
            // Binds the grid straight to the given dataset's XOkresy table; the true argument
            // keeps the existing column layout, and Rebind(true) refreshes the rows while keeping
            // it.
            dgMain.SetDataBinding(ds,"XOkresy",true);
            dgMain.Rebind(true);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXOkresy));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZamknij = new Infra.Formy.DropDownButton();
            this.btnOtworz = new Infra.Formy.DropDownButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.dgMain = new Infra.Formy.InfraTrueDbGrid();
            this.dgExtend = new Infra.Formy.InfraTrueDbGrid();
            this.bdsXOkresyModuly = new System.Windows.Forms.BindingSource(this.components);
            this.txtOkres = new System.Windows.Forms.TextBox();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.bdsXOkresy = new System.Windows.Forms.BindingSource(this.components);
            this.dsXOkresy = new Infra.GarmeTor.DSXOkresy();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgExtend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXOkresyModuly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXOkresy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXOkresy)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnOtworz);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnChange);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 281);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 28);
            this.panel1.TabIndex = 0;
            // 
            // btnZamknij
            // 
            this.btnZamknij.AkcjaDomyslna = -1;
            this.btnZamknij.ButtonText = "Zamknij okres dla modułu";
            this.btnZamknij.Commands = new string[0];
            this.btnZamknij.Location = new System.Drawing.Point(159, 4);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(150, 23);
            this.btnZamknij.TabIndex = 15;
            this.btnZamknij.Text = "Zamknij okres dla modułu";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.ZawszeRozwijajMenu = true;
            this.btnZamknij.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnZamknij_CommandClick);
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnOtworz
            // 
            this.btnOtworz.AkcjaDomyslna = -1;
            this.btnOtworz.ButtonText = "Otwórz okres dla modułu";
            this.btnOtworz.Commands = new string[0];
            this.btnOtworz.Location = new System.Drawing.Point(3, 4);
            this.btnOtworz.Name = "btnOtworz";
            this.btnOtworz.Size = new System.Drawing.Size(150, 23);
            this.btnOtworz.TabIndex = 14;
            this.btnOtworz.Text = "Otwórz okres dla modułu";
            this.btnOtworz.UseVisualStyleBackColor = true;
            this.btnOtworz.ZawszeRozwijajMenu = true;
            this.btnOtworz.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnOtworz_CommandClick);
            this.btnOtworz.Click += new System.EventHandler(this.btnOtworz_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(316, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&Ok";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.Location = new System.Drawing.Point(400, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "&Dopisz";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnChange
            // 
            this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnChange.Location = new System.Drawing.Point(484, 4);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 12;
            this.btnChange.Text = "&Zmień";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDel.Location = new System.Drawing.Point(568, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 13;
            this.btnDel.Text = "&Usuń";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // dgMain
            // 
            this.dgMain._PoziomRozwijaniaAutomatycznego = 0;
            this.dgMain._RozwijajWiersze = false;
            this.dgMain._SzukanieInkrementacyjne = true; 
            this.dgMain.AllowUpdate = false;
            this.dgMain.AllowUpdateOnBlur = false;
            this.dgMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMain.CaptionHeight = 17;
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.DataSource = this.bdsXOkresy;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.ExtendRightColumn = true;
            this.dgMain.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.dgMain.Images.Add(((System.Drawing.Image)(resources.GetObject("dgMain.Images"))));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.MaintainRowCurrency = true;
            this.dgMain.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.dgMain.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.dgMain.Name = "dgMain";
            this.dgMain.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgMain.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgMain.PreviewInfo.ZoomFactor = 75;
            this.dgMain.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgMain.PrintInfo.PageSettings")));
            this.dgMain.RowHeight = 15;
            this.dgMain.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(dgMain_RowColChange);
            this.dgMain.Size = new System.Drawing.Size(644, 281);
            this.dgMain.TabIndex = 1;
            this.dgMain.Text = "infraTrueDbGrid1";
            this.dgMain.PropBag = resources.GetString("dgMain.PropBag");
            // 
            // dgExtend
            // 
            this.dgExtend._PoziomRozwijaniaAutomatycznego = 0; 
            this.dgExtend._RozwijajWiersze = false;
            this.dgExtend._SzukanieInkrementacyjne = true; 
            this.dgExtend.AllowUpdate = false;
            this.dgExtend.AllowUpdateOnBlur = false;
            this.dgExtend.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgExtend.CaptionHeight = 17;
            this.dgExtend.DataSource = this.bdsXOkresyModuly;
            this.dgExtend.ExtendRightColumn = true;
            this.dgExtend.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.dgExtend.Images.Add(((System.Drawing.Image)(resources.GetObject("dgExtend.Images"))));
            this.dgExtend.Location = new System.Drawing.Point(56, 28);
            this.dgExtend.MaintainRowCurrency = true;
            this.dgExtend.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.dgExtend.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.dgExtend.Name = "dgExtend";
            this.dgExtend.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgExtend.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgExtend.PreviewInfo.ZoomFactor = 75;
            this.dgExtend.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgExtend.PrintInfo.PageSettings")));
            this.dgExtend.RowHeight = 15;
            this.dgExtend.Size = new System.Drawing.Size(552, 200);
            this.dgExtend.TabIndex = 2;
            this.dgExtend.TabStop = false;
            this.dgExtend.Text = "infraTrueDbGrid1";
            this.dgExtend.PropBag = resources.GetString("dgExtend.PropBag");
            // 
            // bdsXOkresyModuly
            // 
            this.bdsXOkresyModuly.DataMember = "XOkresy_XOkresyModuly_FK1";
            this.bdsXOkresyModuly.DataSource = this.bdsXOkresy;
            // 
            // txtOkres
            // 
            this.txtOkres.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsXOkresy, "XOkresy.OkresO", true));
            this.txtOkres.Location = new System.Drawing.Point(488, 232);
            this.txtOkres.Name = "txtOkres";
            this.txtOkres.Size = new System.Drawing.Size(100, 20);
            this.txtOkres.TabIndex = 3;
            this.txtOkres.TabStop = false;
            this.txtOkres.TextChanged += new System.EventHandler(this.txtOkres_TextChanged);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 256);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 16);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 4;
            this.ifeExtender.TabStop = false;
            // 
            // bdsXOkresy
            // 
            this.bdsXOkresy.DataMember = "XOkresy";
            this.bdsXOkresy.DataSource = this.dsXOkresy;
            // 
            // dsXOkresy
            // 
            this.dsXOkresy.DataSetName = "DSXOkresy";
            this.dsXOkresy.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsXOkresy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmXOkresy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(644, 309);
            this.Controls.Add(this.ifeExtender);
            this.Controls.Add(this.dgExtend);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtOkres);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(652, 336);
            this.Name = "FrmXOkresy";
            this.Text = "Okresy obrachunkowe firmy";
            this.Load += new System.EventHandler(this.FrmXOkresy_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgExtend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXOkresyModuly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXOkresy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXOkresy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Used only in picker mode. It resolves the number in txtOkres to a period object. Any
        /// failure, such as empty or non-numeric text or a failed lookup, sets xOkresy to null, so
        /// Szukaj returns null. The form closes in every case.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                xOkresy = cntrl.DajXOkresy(int.Parse(txtOkres.Text));

            }
            catch
            {
                xOkresy = null;
            }

            this.Close();
        }

        /// <summary>
        /// Puts the form into picker mode: only Ok is usable, and every editing and module button
        /// is hidden. It then blocks in ShowDialog and returns whatever btnOk_Click left in
        /// xOkresy. Closing without Ok returns the field's current value, which is null on a fresh
        /// form.
        /// </summary>
        internal XOkresy Szukaj(IWin32Window oknoRodzica)
        {
            btnOk.Enabled = true;
            btnOk.Visible = true;
            // Ok takes Delete's place, so the visible button sits at the right edge where Delete
            // was.
            btnOk.Left = btnDel.Left;
            btnOk.Top = btnDel.Top;
            btnDel.Visible = false;
            btnAdd.Visible = false;
            btnChange.Visible = false;
            btnOtworz.Visible = false;
            btnZamknij.Visible = false;

            ShowDialog(oknoRodzica);

            return xOkresy;
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controller that loads the period list and performs add, modify, delete and lookup by
        /// number.
        /// </summary>
        private CntrlXOkresy cntrl;
        private Panel panel1;
        private Button btnDel;
        private Button btnChange;
        private Button btnAdd;
        private Button btnOk;
        private Formy.InfraTrueDbGrid dgExtend;
        private Formy.InfraTrueDbGrid dgMain;
        private DSXOkresy dsXOkresy;
        /// <summary>
        /// Permissions used to enable buttons; their Login is also stamped onto module period
        /// records.
        /// </summary>
        private Bezpieczenstwo.Uprawnienia upr;
        private TextBox txtOkres;
        private Formy.InfraFormExtender ifeExtender;
        private BindingSource bdsXOkresy;
        private BindingSource bdsXOkresyModuly;
        private Formy.DropDownButton btnOtworz;
        private Formy.DropDownButton btnZamknij;
        /// <summary>
        /// Result of picker mode, set only by btnOk_Click.
        /// </summary>
        private XOkresy xOkresy;

        public FrmXOkresy(Bezpieczenstwo.Uprawnienia upr, CntrlXOkresy cntrl)
        {
            this.InitializeComponent();
            // Makes dgExtend the child view of dgMain; its data follows bdsXOkresy through the
            // XOkresy_XOkresyModuly_FK1 relation.
            this.dgMain.ChildGrid = this.dgExtend;
            this.ifeExtender.ExtendForm();
            this.cntrl = cntrl;
            this.upr = upr;

            // Adding a period and opening a module both need the NOWY right. btnOtworz.Enabled is
            // recomputed in txtOkres_TextChanged, so this value only holds until the first period
            // is bound.
            btnAdd.Enabled = upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "NOWY");
            btnOtworz.Enabled = upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "NOWY");
            btnChange.Enabled = upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "ZMIANA");
            btnDel.Enabled = upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "USUN");
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {

            // Grid row saved before the add, so the selection can be restored if anything fails.
            int temp = dgMain.Row;

            try
            {
                // If Dodaj returns null, the okresO access after the reload throws a
                // NullReferenceException. The catch restores the row and shows no message for that
                // exception type.
                XOkresy okres = cntrl.Dodaj(this);
                if (okres != null)
                {
                    // A newly added period is opened for GarmeTor straight away, before the list is
                    // reloaded.
                    OtworzGarmeTor(okres.okresO);
                }
                UstawDane(cntrl.DajDane(dsXOkresy));
                // Passes the column name and value of the new period so the reloaded grid can be
                // positioned on it.
                dgMain._UstawNaWierszu(new string[] { "OkresO", okres.okresO.ToString() });
            }
            catch (Exception exc)
            {
                // Clamps the saved row to the current row count, e.g. saved row 5 with 4 rows left
                // selects row 3.
                if (temp > dgMain.Splits[0].Rows.Count - 1) dgMain.Row = dgMain.Splits[0].Rows.Count - 1;
                else dgMain.Row = temp;
                if (!(exc is NullReferenceException)) OknaDialogowe.AsteriskSzablon(exc.Message, "Dopisanie okresu", this);
            }
        }

        private void btnChange_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A negative row means nothing is selected.
                if (dgMain.Row < 0) { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji"); return; }
                // Looks up the selected period by the number in txtOkres and hands it to
                // Modyfikuj. A null result ends in the silently ignored NullReferenceException, as
                // in btnAdd_Click.
                XOkresy okres = cntrl.Modyfikuj(cntrl.DajXOkresy(int.Parse(txtOkres.Text)), this);
                UstawDane(cntrl.DajDane(dsXOkresy));
                dgMain._UstawNaWierszu(new string[] { "OkresO", okres.okresO.ToString() });
            }
            catch (Exception exc)
            {
                if (!(exc is NullReferenceException)) OknaDialogowe.AsteriskSzablon(exc.Message, "Modyfikacja okresu", this);
            }
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            int temp = dgMain.Row;

            try
            {
                // This return leaves the method entirely, so the row clamping below does not run
                // when nothing is selected.
                if (dgMain.Row < 0) { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji"); return; }
                cntrl.Usun(cntrl.DajXOkresy(int.Parse(txtOkres.Text)));
                UstawDane(cntrl.DajDane(dsXOkresy));
            }
            catch (Exception exc)
            {
                // A failed delete is reported through the shared deletion-failure dialog, and the
                // data is not reloaded.
                OknaDialogowe.UsuniecieNiePowiodloSie(this, exc);
            }

            // Runs after both success and failure. Deleting row 4 of 5 leaves 4 rows, so the
            // selection moves to the new last row, 3.
            if (temp > dgMain.Splits[0].Rows.Count - 1) dgMain.Row = dgMain.Splits[0].Rows.Count - 1;
            else dgMain.Row = temp;

        }

        private void FrmXOkresy_Load(object sender, EventArgs e)
        {

            UstawDane(cntrl.DajDane(dsXOkresy));
            // Called directly, so the open and close menus are built for the initially bound
            // period without waiting for a text change.
            txtOkres_TextChanged(null, null);
            // Selects the last period; with an empty grid the row is set to 0.
            dgMain.Row = (dgMain.RowCount > 0) ? dgMain.RowCount - 1 : 0;
        }

        private void dgMain_RowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
            // Moves bdsXOkresy, and with it the child source bdsXOkresyModuly, to the row selected
            // in the grid by converting the row index to a bookmark.
            bdsXOkresy.Position = dgMain.RowBookmark(dgMain.Row);
        }

        private void btnOtworz_Click(object sender, EventArgs e)
        {


        }

        private void btnOtworz_CommandClick(object sender, Formy.DropDownClickEventArgs args)
        {
            // The menu entries are module display names built in txtOkres_TextChanged.
            // DajSymbolSystemu maps the chosen name back to a module symbol, and the symbol picks
            // the opening routine.
            switch (DajSymbolSystemu(btnOtworz.Commands[args.Akcja]))
            {
                case "FENLANIX":
                    OtworzFENLANIX();
                    break;
                case "PPK":
                    OtworzPPK();
                    break;
                case "NFK":
                    OtworzNFK();
                    break;
                case "MDT":
                    OtworzMDT();
                    break;
                case "PP":
                    OtworzPP();
                    break;
                case "CZM":
                    OtworzCZYNSZE();
                    break;
                case "KA":
                    OtworzKA();
                    break;
                case "HB":
                    OtworzHB();
                    break;
                case "WB":
                    OtworzWB();
                    break;
                case "BLKB":
                    OtworzBLKB();
                    break;
                case "FAKT":
                    OtworzFAKT();
                    break;
                case "NAM":
                    OtworzNAM();
                    break;
                default:
                    OknaDialogowe.AsteriskSzablon("Brak procedury otwarcia", "Otwarcie okresu", this);
                    break;

            }

            // Reloads after every choice, including the no-procedure message, so the child grid
            // shows the current module statuses.
            UstawDane(cntrl.DajDane(dsXOkresy));

        }

        #region Otwieranie procedur

        private void OtworzFENLANIX()
        {
            int okres = int.Parse(txtOkres.Text);
            // This local cntrl hides the form's controller field; each opening builds a fresh
            // CntrlXOkresyRefleksja from the current permissions.
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresFENLANIX(okres, this);
            // FENLANIX is opened whatever the answer. NFK is only offered, after the fact, when the
            // period has no NFK record.
            if (!XOkresyModuly.CzyIstnieje("NFK", okres) && OknaDialogowe.QuestionSzablon("Do poprawnej pracy moduł Kadrowo Płacowy wymaga także otwarcia okresu dla moduły Finansowo Księgowego. Czy otworzyć okres dla modułu Finansowo Księgowego teraz?", "Uwaga", this) == System.Windows.Forms.DialogResult.Yes)
                OtworzNFK();
        }

        private void OtworzGarmeTor(int okr)
        {
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresGarmeTor(okr, this);
        }

        /// <summary>
        /// Besides the menu, OtworzFENLANIX and OtworzKA call this when the user agrees to open
        /// NFK.
        /// </summary>
        private void OtworzNFK()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresNFK(okres, this);
        }
        private void ZamknijNFK()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.ZamknijOkresNFK(okres, this);
        }

        private void OtworzMDT()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresMandaty(okres);
        }

        private void OtworzNAM()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresZentenor(okres);
        }

        private void OtworzPP()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresPP(okres);
        }

        private void OtworzFAKT()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresFAKT(okres);
        }


        private void OtworzCZYNSZE()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresCZYNSZE(okres);
        }

        private void OtworzCRM()
        {
            int okres = int.Parse(txtOkres.Text);
            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresCRM(okres);
        }

        private void OtworzKA()
        {
            // Period number comes from the selected row's txtOkres, like the other module openers.
            int okres = int.Parse(txtOkres.Text);

            //Najpierw sprawdzenie czy otwarty NFK
            if (!XOkresyModuly.CzyIstnieje("NFK", okres))
            {
                // Kasa is opened only when an NFK record already exists or the user agrees to open
                // NFK first. Answering no aborts without opening Kasa.
                if (OknaDialogowe.QuestionSzablon("Do poprawnej pracy moduł Kasa wymaga także otwarcia okresu dla moduły Finansowo Księgowego. Czy otworzyć okres dla modułu Finansowo Księgowego teraz?", "Uwaga", this) == System.Windows.Forms.DialogResult.Yes)
                    OtworzNFK();
                else return;
            }

            CntrlXOkresyRefleksja cntrl = new CntrlXOkresyRefleksja(upr);
            cntrl.OtworzOkresKasa(okres, this);
        }

        private void OtworzHB()
        {
            int okres = int.Parse(txtOkres.Text);

            // An existing HB record for this period is reopened in place: the opener and modifier
            // fields get the current login and time, and the status is set to "O".
            if (XOkresyModuly.CzyIstnieje("HB", okres))
            {
                XOkresyModuly XOkreM = XOkresyModuly.DajOkres(okres, "HB");
                //wymagana modyfikacja tylko jak istnieje i jest zamknięty
                XOkreM.operOtw = upr.Login;
                XOkreM.dataOtw = DateTime.Now;
                XOkreM.oper = upr.Login;
                XOkreM.dataCzas = DateTime.Now;
                XOkreM.status = "O";

                XOkreM.Modyfikuj(upr);

            }
            else
            {
                // With no record yet, a new one is built with status "O", taking its year and
                // month from the period's dataOd; the close-related fields start as NullData and
                // empty strings.
                XOkresy XOkr = XOkresy.DajXOkres(okres);
                XOkresyModuly XOkrM = new XOkresyModuly("HB",
                                                        okres,
                                                        XOkr.dataOd.Year,
                                                        XOkr.dataOd.Month,
                                                        "O",
                                                        upr.Login,
                                                        DateTime.Now,
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        upr.Login,
                                                        DateTime.Now);

                //tawrzenie licencji
                if (XModuly.DajObiekt("HB") == null)
                {
                    // A module row for HB is written only when none exists, and this happens
                    // before the period record is added with DopiszOtworz.
                    XModuly Mod = new XModuly("HB", 33, 33, "INFRA - Homebank", 1, 0, char.MinValue, DateTime.Now);
                    Mod.Dopisz();
                }
                XOkrM.DopiszOtworz(upr);
            }
        }

        private void OtworzWB()
        {
            int okres = int.Parse(txtOkres.Text);

            // Same flow as OtworzHB for the WB symbol: reopen an existing record, or create one,
            // adding the WB module row first if missing.
            if (XOkresyModuly.CzyIstnieje("WB", okres))
            {
                XOkresyModuly XOkreM = XOkresyModuly.DajOkres(okres, "WB");
                //wymagana modyfikacja tylko jak istnieje i jest zamknięty
                XOkreM.operOtw = upr.Login;
                XOkreM.dataOtw = DateTime.Now;
                XOkreM.oper = upr.Login;
                XOkreM.dataCzas = DateTime.Now;
                XOkreM.status = "O";

                XOkreM.Modyfikuj(upr);

            }
            else
            {
                XOkresy XOkr = XOkresy.DajXOkres(okres);
                XOkresyModuly XOkrM = new XOkresyModuly("WB",
                                                        okres,
                                                        XOkr.dataOd.Year,
                                                        XOkr.dataOd.Month,
                                                        "O",
                                                        upr.Login,
                                                        DateTime.Now,
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        upr.Login,
                                                        DateTime.Now);

                //tawrzenie licencji
                if (XModuly.DajObiekt("WB") == null)
                {
                    XModuly Mod = new XModuly("WB", 36, 36, "INFRA - Wyciągi Bankowe", 1, 0, char.MinValue, DateTime.Now);
                    Mod.Dopisz();
                }
                XOkrM.DopiszOtworz(upr);
            }
        }

        private void OtworzBLKB()
        {
            int okres = int.Parse(txtOkres.Text);

            // Same flow as OtworzHB for the BLKB symbol, with its own module row created when
            // missing.
            if (XOkresyModuly.CzyIstnieje("BLKB", okres))
            {
                XOkresyModuly XOkreM = XOkresyModuly.DajOkres(okres, "BLKB");
                //wymagana modyfikacja tylko jak istnieje i jest zamknięty
                XOkreM.operOtw = upr.Login;
                XOkreM.dataOtw = DateTime.Now;
                XOkreM.oper = upr.Login;
                XOkreM.dataCzas = DateTime.Now;
                XOkreM.status = "O";

                XOkreM.Modyfikuj(upr);

            }
            else
            {
                XOkresy XOkr = XOkresy.DajXOkres(okres);
                XOkresyModuly XOkrM = new XOkresyModuly("BLKB",
                                                        okres,
                                                        XOkr.dataOd.Year,
                                                        XOkr.dataOd.Month,
                                                        "O",
                                                        upr.Login,
                                                        DateTime.Now,
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        upr.Login,
                                                        DateTime.Now);

                //tawrzenie licencji
                if (XModuly.DajObiekt("BLKB") == null)
                {
                    XModuly Mod = new XModuly("BLKB", 38, 38, "INFRA - Biała lista kont bankowych", 1, 0, char.MinValue, DateTime.Now);
                    Mod.Dopisz();
                }
                XOkrM.DopiszOtworz(upr);
            }
        }
        private void OtworzPPK()
        {
            int okres = int.Parse(txtOkres.Text);

            // Same flow as OtworzHB for the PPK symbol, with its own module row created when
            // missing.
            if (XOkresyModuly.CzyIstnieje("PPK", okres))
            {
                XOkresyModuly XOkreM = XOkresyModuly.DajOkres(okres, "PPK");
                //wymagana modyfikacja tylko jak istnieje i jest zamknięty
                XOkreM.operOtw = upr.Login;
                XOkreM.dataOtw = DateTime.Now;
                XOkreM.oper = upr.Login;
                XOkreM.dataCzas = DateTime.Now;
                XOkreM.status = "O";

                XOkreM.Modyfikuj(upr);

            }
            else
            {
                XOkresy XOkr = XOkresy.DajXOkres(okres);
                XOkresyModuly XOkrM = new XOkresyModuly("PPK",
                                                        okres,
                                                        XOkr.dataOd.Year,
                                                        XOkr.dataOd.Month,
                                                        "O",
                                                        upr.Login,
                                                        DateTime.Now,
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        "",
                                                        XOkresyModuly.NullData,
                                                        upr.Login,
                                                        DateTime.Now);

                //tawrzenie licencji
                if (XModuly.DajObiekt("PPK") == null)
                {
                    XModuly Mod = new XModuly("PPK", 31, 31, "INFRA - Pracownicze Plany Kapitałowe", 1, 0, char.MinValue, DateTime.Now);
                    Mod.Dopisz();
                }
                XOkrM.DopiszOtworz(upr);
            }

        }
        #endregion Otwieranie procedur


        /// <summary>
        /// Linear search of the loaded XModuly table by symbol. An unknown symbol is returned
        /// unchanged, so the result is empty only for an empty symbol or an empty Nazwa.
        /// </summary>
        private string DajOpisSystemu(string symbol)
        {
            foreach (DSXOkresy.XModulyRow wr in dsXOkresy.XModuly.Rows)
            {
                if (wr.SymbolModulu == symbol) return wr.Nazwa;
            }
            return symbol;
        }
        /// <summary>
        /// Inverse of DajOpisSystemu. A name with no matching row passes through unchanged, which
        /// is how a bare "NFK" menu entry still maps to the NFK case.
        /// </summary>
        private string DajSymbolSystemu(string nazwa)
        {
            foreach (DSXOkresy.XModulyRow wr in dsXOkresy.XModuly.Rows)
            {
                if (wr.Nazwa == nazwa) return wr.SymbolModulu;
            }
            return nazwa;
        }


        /// <summary>
        /// Builds two menus for the current period from the licensed modules. l collects modules
        /// with no period record, which can be opened. lz collects modules whose record status is
        /// "" or "O", which can be closed. Records with any other status appear in neither menu.
        /// </summary>
        private void txtOkres_TextChanged(object sender, EventArgs e)
        {
            // An empty text means no period row is bound; the buttons keep their previous state.
            if (txtOkres.Text == "") return;
            int okres = int.Parse(txtOkres.Text);

            List<string> l = new List<string>();
            List<string> lz = new List<string>();

            try
            {
                bool czyFK = false;
                foreach (string s in CntrlXOkresy.licencje)
                {
                    string os = DajOpisSystemu(s);
                    if (os != "")
                    {
                        // Notes whether NFK is among the licences, so it is not added a second
                        // time below.
                        if (s == "NFK") czyFK = true;
                        XOkresyModuly okk = XOkresyModuly.DajOkres(okres, s);

                        if (okk == null) l.Add(os);
                        else if (okk.status == "" || okk.status == "O") lz.Add(os);
                    }
                }

                //Na samo koniec dodajemy NFK
                if (!czyFK)
                {
                    // When NFK is not licensed, its bare symbol is appended to the open menu
                    // without looking up its record for this period.
                    l.Add("NFK");
                }

                if (l.Count > 0)
                {
                    // Enabled is overwritten here, so the NOWY permission is checked again instead
                    // of being taken from the constructor.
                    btnOtworz.Enabled = upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "NOWY");
                    btnOtworz.Commands = l.ToArray();
                }
                else btnOtworz.Enabled = false;

                if (lz.Count > 0)
                {
                    // Close is enabled whenever at least one module is open or has an empty
                    // status.
                    btnZamknij.Enabled = true;
                    btnZamknij.Commands = lz.ToArray();
                }
                else btnZamknij.Enabled = false;
            }
            catch (Exception exc)
            {
                // If a lookup fails, both module buttons are disabled before the error is shown.
                btnOtworz.Enabled = false;
                btnZamknij.Enabled = false;
                OknaDialogowe.AsteriskSzablon(exc.Message, "Okresy modułów", this);
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {


        }

        private void btnZamknij_CommandClick(object sender, Formy.DropDownClickEventArgs args)
        {
            // Only NFK has a closing routine; every other module in the close menu gets the
            // no-procedure message.
            switch (DajSymbolSystemu(btnZamknij.Commands[args.Akcja]))
            {

                case "NFK":
                    ZamknijNFK();
                    break;

                default:
                    OknaDialogowe.AsteriskSzablon("Brak procedury zamknięcia", "Zamknięcie okresu", this);
                    break;

            }

            // Reloads so the child grid and the menus show the changed status.
            UstawDane(cntrl.DajDane(dsXOkresy));


        }
    }
}
