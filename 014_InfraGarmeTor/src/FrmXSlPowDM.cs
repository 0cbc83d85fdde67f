/*
 * A modal dialog for adding or modifying one XSlPow record through CntrlXSlPow. Dodaj and
 * Modyfikuj first load the XSlWoj data with SetData, then show the form and return xSlPow. That
 * field is filled only when btnOk saves successfully, so it stays null on cancel or on a failed
 * save. Picking an entry in cmbWoj moves the grid to the matching row and rewrites the first two
 * characters of the GUS code field. Double-clicking a grid row sets cmbWoj in turn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    public class FrmXSlPowDM : Form
    {
        private Uprawnienia upr;
        private CntrlXSlPow cntrl;
        private XSlPow xSlPow;
        private bool modyfikacja = false;
        private XSlPow modyfikowany;

        private System.ComponentModel.IContainer components;
        private InfraFormExtender ifeExtender;
        private Panel panel1;
        private Panel panel2;
        private InfraFlexGrid dgMain;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button btnOk;
        private Button btnAnuluj;
        private DSWojewodztwa dsWojewodztwa1;
        private FilterCheckBox filterCheckBox1;
        private InfraTextBox txtNazwa;
        private Label label1;
        private Label label2;
        private Label label3;
        private InfraCombo cmbWoj;
        private Button btnSzukaj;
        private InfraTextBox txtGus;

        internal FrmXSlPowDM(Uprawnienia upr, CntrlXSlPow cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            ifeExtender.ExtendForm();
        }

        private void SetData()
        {
            // Remembers the grid row before reloading. If that index no longer exists after the
            // reload, the catch falls back to the last row.
            int current = dgMain.Row;          
            cntrl.GetDataModyfikacja(dsWojewodztwa1);
            try
            {
                dgMain.Row = current;
            }
            catch
            {
                dgMain.Row = dgMain.Rows.Count-1;
            }
            
            // The grid is bound to a copy while cmbWoj stays bound to dsWojewodztwa1, so the two
            // controls do not share rows.
            DataSet nds = dsWojewodztwa1.Copy();

            dgMain.DataSource = nds;
            dgMain.DataMember = "XSlWoj";
        }

        internal XSlPow Dodaj(IWin32Window oknoRodzica)
        {
            SetData();
            Text += "dodawanie";
            txtNazwa.Select();
            ShowDialog(oknoRodzica);
            // Null unless btnOk completed a successful add on this form.
            return xSlPow;
        }

        internal XSlPow Modyfikuj(XSlPow ent, IWin32Window oknoRodzica)
        {
            SetData();
            Text += "modyfikacja";
            // The flag must be set before ShowDialog. Otherwise the VisibleChanged handler, which
            // fires on showing, would clear the combo that was just filled from ent.
            modyfikacja = true;
            txtNazwa.Text = ent.nPowiat;
            cmbWoj.SelectedValue = ent.RegionCode;
            txtGus.Text = ent.GusCode;
            modyfikowany = ent;
            txtNazwa.Select();

            ShowDialog(oknoRodzica);
            return xSlPow;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this)) return;

            if (modyfikacja)
            {
                // Keeps lpPow and status from the edited record. The old GusCode is passed
                // separately, so the controller receives both the old and the new code.
                xSlPow = new XSlPow(txtNazwa.Text, cmbWoj.SelectedValue.ToString(), modyfikowany.lpPow, modyfikowany.status, txtGus.Text , upr.Login, DateTime.Now);
                try
                {
                    cntrl.IntModyfikuj(xSlPow, modyfikowany.GusCode); 
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    // Clearing xSlPow and returning without Close leaves the dialog open for
                    // correction, and the caller gets null if the user then cancels.
                    xSlPow = null;
                    return;
                }
            }
            else
            {
                // OTWARCIE (status = "") - rekord do dodania. Bierzemy lp = 0
                xSlPow = new XSlPow(txtNazwa.Text, cmbWoj.SelectedValue.ToString(), 0, "", txtGus.Text, upr.Login, DateTime.Now);
                try
                {
                    cntrl.IntDodaj(xSlPow);                        
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    xSlPow = null;
                    return;
                }
            }

            Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmXSlPowDM_VisibleChanged(object sender, EventArgs e)
        {
            if (!modyfikacja)
            {
                // In add mode the voivodeship combo starts empty and without leftover validation
                // errors each time the form is shown.
                cmbWoj.Text = "";
                cmbWoj._ClearErrors();
            }
        }

        private void cmbWoj__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // When the typed text matches no list item, SelectedValue is null and ToString
                // throws. The catch turns that into the validation error.
                string s = cmbWoj.SelectedValue.ToString();
            }
            catch
            {
                e.ErrorMessage = "Proszę wpisać poprawną wartość";
            }
        }

        private void cmbWoj_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {                
                // Moves the grid to the row whose SyWoj equals the selection. Failures, such as no
                // selection, are ignored.
                dgMain._UstawNaWierszu("SyWoj", cmbWoj.SelectedValue.ToString());                    
            }
            catch { }

            try
            {
                XSlWoj woj = XSlWoj.DajObiekt(cmbWoj.SelectedValue.ToString());
                if (woj != null)
                {
                    string maskaTekst = "";
                    string maskaGus = "" ;

                    // Replaces the first two mask and text characters with kodGus. For example,
                    // kodGus 12 with mask "####" and text "____" gives mask "12##" and text
                    // "12__". Substring throws on values shorter than four characters, and the
                    // outer catch swallows it.
                    maskaTekst = woj.kodGus.ToString() + txtGus.EditMask.Substring(2, 2);

                    maskaGus = woj.kodGus.ToString() + txtGus.Text.Substring(2, 2);

                    txtGus.EditMask = maskaTekst;

                    txtGus.Text = maskaGus;
                }
            }
            catch { }
        }

        private void btnSzukaj_Click(object sender, EventArgs e)
        {
            CntrlXSlWoj cntrlXSlWoj = new CntrlXSlWoj(upr);
            XSlWoj wojSlownik = cntrlXSlWoj.Szukaj(this);

            // Reloads the data after the search dialog closes so the grid and combo are current
            // before the returned syWoj is selected.
            SetData();

            if(wojSlownik != null)            
                cmbWoj.SelectedValue = wojSlownik.syWoj;            
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // A negative index means no data row is under the cursor. The catch covers a null
            // SelectedValue by assigning the row's SyWoj directly.
            if (dgMain._BiezacyRekordIndeks < 0) return;
            
            try
            {
                if (cmbWoj.SelectedValue.ToString() != dgMain._BiezacyRekord["SyWoj"].ToString())
                {
                    cmbWoj.SelectedValue = dgMain._BiezacyRekord["SyWoj"].ToString();
                }
            }
            catch
            {
                cmbWoj.SelectedValue = dgMain._BiezacyRekord["SyWoj"].ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXSlPowDM));
            this.ifeExtender = new InfraFormExtender(this.components);
            this.panel1 = new Panel();
            this.filterCheckBox1 = new FilterCheckBox();
            this.dgMain = new InfraFlexGrid();
            this.dsWojewodztwa1 = new DSWojewodztwa();
            this.btnOk = new Button();
            this.btnAnuluj = new Button();
            this.panel2 = new Panel();
            this.groupBox2 = new GroupBox();
            this.txtGus = new InfraTextBox();
            this.btnSzukaj = new Button();
            this.cmbWoj = new InfraCombo();
            this.label3 = new Label();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.txtNazwa = new InfraTextBox();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWojewodztwa1)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGus)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.SuspendLayout();
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(77, 167);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 16);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 0;
            this.ifeExtender.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 34);
            this.panel1.TabIndex = 1;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgMain;
            this.filterCheckBox1.Location = new System.Drawing.Point(3, 10);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 6;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // dgMain
            // 
            this.dgMain._PozwalajNaNiezaznaczoneWiersze = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.Cursor = Cursors.Default;
            this.dgMain.DataMember = "XSlWoj";
            this.dgMain.DataSource = this.dsWojewodztwa1.XSlWoj;
            this.dgMain.Dock = DockStyle.Right;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(367, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(294, 232);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 5;
            this.dgMain.DoubleClick += new EventHandler(this.dgMain_DoubleClick);
            // 
            // dsWojewodztwa1
            // 
            this.dsWojewodztwa1.DataSetName = "DSWojewodztwa";
            this.dsWojewodztwa1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(502, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(583, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 8;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.dgMain);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 232);
            this.panel2.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtGus);
            this.groupBox2.Controls.Add(this.btnSzukaj);
            this.groupBox2.Controls.Add(this.cmbWoj);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(3, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(358, 136);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Przynależność administracyjna";
            // 
            // txtGus
            // 
            this.txtGus._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGus._NazwaPola = "Kod wg. GUS";
            this.txtGus._PoleWymagane = true;
            this.txtGus._PowiekszajPierwszaLitere = false;
            this.txtGus.EditMask = "####";
            this.txtGus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGus.ErrorInfo.ShowErrorMessage = false;
            this.txtGus.Location = new System.Drawing.Point(86, 93);
            this.txtGus.MaxLength = 4;
            this.txtGus.Name = "txtGus";
            this.txtGus.NullText = null;
            this.txtGus.Size = new System.Drawing.Size(100, 20);
            this.txtGus.TabIndex = 4;
            this.txtGus.Tag = null;
            this.txtGus.Text = "____";
            this.txtGus.TextDetached = true;
            this.txtGus.Value = "";
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.FlatStyle = FlatStyle.System;
            this.btnSzukaj.Location = new System.Drawing.Point(291, 36);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(24, 19);
            this.btnSzukaj.TabIndex = 3;
            this.btnSzukaj.Text = "...";
            this.btnSzukaj.Click += new EventHandler(this.btnSzukaj_Click);
            // 
            // cmbWoj
            // 
            this.cmbWoj._NazwaPola = "Województwo";
            this.cmbWoj._PierwszaWartosc = 0;
            this.cmbWoj._Wymagane = true;
            this.cmbWoj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbWoj.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbWoj.DataSource = this.dsWojewodztwa1;
            this.cmbWoj.DisplayMember = "XSlWoj.NWojew";
            this.cmbWoj.FormattingEnabled = true;
            this.cmbWoj.Location = new System.Drawing.Point(86, 35);
            this.cmbWoj.Name = "cmbWoj";
            this.cmbWoj.NullText = null;
            this.cmbWoj.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWoj.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWoj.Size = new System.Drawing.Size(246, 21);
            this.cmbWoj.TabIndex = 2;
            this.cmbWoj.ValueMember = "XSlWoj.SyWoj";
            this.cmbWoj.SelectedIndexChanged += new EventHandler(this.cmbWoj_SelectedIndexChanged);
            this.cmbWoj._CustomValidation += new ValidateControl(this.cmbWoj__CustomValidation);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kod wg. GUS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Województwo";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNazwa);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 72);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Powiat";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(49, 26);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(283, 20);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Tag = null;
            this.txtNazwa.TextDetached = true;
            this.txtNazwa.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa";
            // 
            // FrmXSlPowDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(661, 266);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ifeExtender);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmXSlPowDM";
            this.ShowInTaskbar = false;
            this.Text = "Słownik powiatów - ";
            this.VisibleChanged += new EventHandler(this.FrmXSlPowDM_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWojewodztwa1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGus)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
