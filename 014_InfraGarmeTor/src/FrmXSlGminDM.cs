/*
 * Shows a modal WinForms dialog that adds or edits a gmina record: its name, its owning powiat and
 * a seven-digit GUS code. Dodaj or Modyfikuj loads the lookup tables into the shared dataset
 * through the controller, shows the form, and returns the record built on OK, or null when the
 * dialog is cancelled. The voivodeship combo, powiat combo, powiat grid and both search buttons
 * all go through UpdateAll. UpdateAll filters the powiat list and grid by voivodeship, syncs both
 * combos and rewrites the GUS prefix. OK validates the form, then hands the record to the
 * controller's add or modify call.
 */
namespace Infra.GarmeTor
{
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmXSlGminDM : Form
    {
        private IContainer components;
        private DSPowiaty ds;
        /// <summary>
        /// Voivodeship code used to filter the powiat combo and grid; an empty string means no
        /// filter.
        /// </summary>
        private string filter = "";
        private CntrlXSlGmin cntrl;
        private InfraFormExtender ifeExtend;
        private Label label2;
        private InfraFlexGrid dgPow;
        private BindingSource bdsGrid;
        /// <summary>
        /// True in edit mode; picks the modify path on OK and stops VisibleChanged from clearing
        /// the combos.
        /// </summary>
        private bool modyfikacja;
        /// <summary>
        /// Record being edited; its status and lpGmina are carried unchanged into the saved record.
        /// </summary>
        private XSlGmin modyfikowany;
        private Panel panel1;
        private Button btnOk;
        private Button btnAnuluj;
        private GroupBox groupBox1;
        private InfraTextBox txtNazwa;
        private Label label1;
        private GroupBox groupBox2;
        private InfraTextBox txtGus;
        private Button btnSzukajPow;
        private Button btnSzukajWoj;
        private InfraCombo cmbPow;
        private InfraCombo cmbWoj;
        private Label label4;
        private Label label3;
        private FilterCheckBox filterCheckBox1;
        private BindingSource bdsWoj;
        private BindingSource bdsPow;
        private Uprawnienia upr;
        /// <summary>
        /// Re-entrancy guard for UpdateAll, since the combo changes it makes raise TextChanged,
        /// which calls UpdateAll again.
        /// </summary>
        private bool zmiana;
        /// <summary>
        /// Result handed back to the caller; stays null unless a save succeeded.
        /// </summary>
        private XSlGmin xSlGmin;

        internal FrmXSlGminDM(Uprawnienia upr, CntrlXSlGmin cntrl)
        {
            this.InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            // Runs after InitializeComponent because ifeExtend is only created there.
            this.ifeExtend.ExtendForm();
        }

        private void SetData()
        {
            // Fills ds, which bdsWoj, bdsPow and bdsGrid read, so the combos and grid show the
            // loaded rows.
            this.cntrl.GetDataModyfikacja(this.ds);
        }

        internal XSlGmin Dodaj(IWin32Window oknoRodzica)
        {
            this.SetData();
            this.Text = this.Text + "dodawanie";
            this.txtNazwa.Select();
            // Blocks until a button handler calls Close.
            this.ShowDialog(oknoRodzica);
            return this.xSlGmin;
        }

        internal XSlGmin Modyfikuj(XSlGmin ent, IWin32Window oknoRodzica)
        {
            this.SetData();
            this.Text += "modyfikacja";
            // Set before ShowDialog so the VisibleChanged handler leaves the preselected combos
            // alone.
            this.modyfikacja = true;
            this.txtNazwa.Text = ent.nGmina;
            // Mode 1 selects the record's powiat and its voivodeship, applies the filter and
            // rewrites txtGus; the next lines then place the grid row and overwrite txtGus with
            // the stored code, so the saved code wins.
            this.UpdateAll(ent.lpPow.ToString(), 1);
            this.dgPow._UstawNaWierszu(new string[] { "LpPow", ent.lpPow.ToString() });
            this.txtGus.Text = ent.kodGus;
            this.modyfikowany = ent;
            this.txtNazwa.Select();
            this.ShowDialog(oknoRodzica);
            return this.xSlGmin;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The powiat id is parsed from cmbPow.SelectedValue, which the combo's custom
            // validation requires to be non-null.
            if (InfraFormExtender.Validate(this))
            {
                if (this.modyfikacja)
                {
                    this.xSlGmin = new XSlGmin(this.txtNazwa.Text, this.modyfikowany.status, this.modyfikowany.lpGmina, int.Parse(this.cmbPow.SelectedValue.ToString()), this.txtGus.Text, this.upr.Login, DateTime.Now);
                    try
                    {
                        this.cntrl.IntModyfikuj(this.xSlGmin);
                    }
                    catch (Exception exception)
                    {
                        // On a failed save the result is cleared and the form stays open, so the
                        // user can retry or cancel.
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exception);
                        this.xSlGmin = null;
                        return;
                    }
                    this.Close();
                }
                else
                {
                    // A new record gets an empty status and id 0.
                    this.xSlGmin = new XSlGmin(this.txtNazwa.Text, "", 0, int.Parse(this.cmbPow.SelectedValue.ToString()), this.txtGus.Text, this.upr.Login, DateTime.Now);
                    try
                    {
                        this.cntrl.IntDodaj(this.xSlGmin);
                    }
                    catch (Exception exception2)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, exception2);
                        this.xSlGmin = null;
                        return;
                    }
                    this.Close();
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbWoj__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // SelectedValue is null when the typed text matches no list item, so ToString
                // throws and the error message is set.
                this.cmbWoj.SelectedValue.ToString();
            }
            catch
            {
                e.ErrorMessage = "Proszę wpisać poprawną wartość";
            }
        }

        private void cmbPow__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                this.cmbPow.SelectedValue.ToString();
            }
            catch
            {
                e.ErrorMessage = "Proszę wpisać poprawną wartość";
            }
        }

        private void btnSzukajWoj_Click(object sender, EventArgs e)
        {
            var wybrany = new CntrlXSlWoj(this.upr).Szukaj(this);
            if (wybrany != null)
            {
                // Reloads the dataset, then applies the picked voivodeship code in mode 0.
                this.SetData();
                this.UpdateAll(wybrany.syWoj, 0);
            }
        }

        private void btnSzukajPow_Click(object sender, EventArgs e)
        {
            var wybrany = new CntrlXSlPow(this.upr).Szukaj(this);
            if (wybrany != null)
            {
                this.SetData();
                this.UpdateAll(wybrany.lpPow.ToString(), 1);
            }
        }

        private void txtGus__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // The first four characters must equal the selected powiat's GusCode, and no mask
                // placeholder may remain. For example, with GusCode 1465, "1465011" passes and
                // "1465_1_" fails on the underscore. Any exception, such as no powiat being
                // selected, leaves ErrorMessage unset.
                var powiat = XSlPow.GetByNumber(int.Parse(this.cmbPow.SelectedValue.ToString()));
                if (this.txtGus.Text.Substring(0, 4) != powiat.GusCode)
                {
                    e.ErrorMessage = "Kod GUS musi zaczynać się od sekwencji " + powiat.GusCode + " dla tego powiatu.";
                }
                else if (this.txtGus.Text.Contains("_"))
                {
                    e.ErrorMessage = "Proszę wypełnić poprawną wartością";
                }
            }
            catch
            {
            }
        }

        private void FrmXSlGminDM_VisibleChanged(object sender, EventArgs e)
        {
            // Only in add mode: clears both combos and their errors and reapplies the current
            // filter.
            if (!this.modyfikacja)
            {
                this.cmbWoj.Text = "";
                this.cmbPow.Text = "";
                this.cmbWoj._ClearErrors();
                this.cmbPow._ClearErrors();
                this.UpdateFilter();
            }
        }

        private void UpdateFilter()
        {
            if (this.filter != "")
            {
                // Builds a DataView row filter on the SyWoj column; filter "14" gives
                // "SyWoj='14'", so only that voivodeship's powiats are listed.
                this.bdsPow.Filter = "SyWoj='" + this.filter + "'";
                this.bdsGrid.Filter = "SyWoj='" + this.filter + "'";
            }
            else
            {
                this.bdsPow.Filter = "";
                this.bdsGrid.Filter = "";
            }
        }

        /// <summary>
        /// tryb 0 takes a voivodeship code; tryb 1 and 2 take a powiat number. Mode 1 also moves
        /// the grid to that powiat's row, while mode 2 skips that because it comes from a
        /// double-click on that row. Nested calls while zmiana is set do nothing. Any exception,
        /// such as an unknown code or an unparsable number, is swallowed, and zmiana is reset
        /// afterwards.
        /// </summary>
        private void UpdateAll(string wartosc, int tryb)
        {
            if (!this.zmiana)
            {
                this.zmiana = true;
                try
                {
                    switch (tryb)
                    {
                        case 0:
                            if (wartosc == "")
                            {
                                // An empty voivodeship removes the filter and blanks the powiat.
                                this.filter = "";
                                this.UpdateFilter();
                                this.cmbPow.Text = "";
                            }
                            else
                            {
                                var wojewodztwo = XSlWoj.DajObiekt(wartosc);
                                this.filter = wojewodztwo.syWoj;
                                this.UpdateFilter();
                                this.cmbWoj.SelectedValue = wojewodztwo.syWoj;
                                this.cmbWoj.Text = wojewodztwo.nWojew;
                                // The powiat is blanked because the previous one may belong to
                                // another voivodeship.
                                this.cmbPow.Text = "";
                            }
                            break;

                        case 1:
                            {
                                // An empty powiat leaves the voivodeship and its filter as they
                                // are.
                                if (wartosc == "")
                                {
                                    this.cmbPow.Text = "";
                                    break;
                                }
                                var powiat = XSlPow.GetByNumber(int.Parse(wartosc));
                                // The voivodeship is derived from the powiat, so picking a powiat
                                // alone also fixes the voivodeship combo and filter.
                                var wojewodztwo = XSlWoj.DajObiekt(powiat.RegionCode);
                                this.filter = wojewodztwo.syWoj;
                                // The filter is applied before selecting the powiat, so the powiat
                                // is already in the combo's filtered list when SelectedValue is
                                // set.
                                this.UpdateFilter();
                                this.cmbWoj.SelectedValue = wojewodztwo.syWoj;
                                this.cmbWoj.Text = wojewodztwo.nWojew;
                                this.cmbPow.SelectedValue = powiat.lpPow;
                                this.cmbPow.Text = powiat.nPowiat;
                                this.dgPow._UstawNaWierszu(new string[] { "LpPow", powiat.lpPow.ToString() });
                                this.UpdateGUS(powiat);
                                break;
                            }

                        case 2:
                            {
                                if (wartosc == "")
                                {
                                    this.cmbPow.Text = "";
                                    break;
                                }
                                var powiat = XSlPow.GetByNumber(int.Parse(wartosc));
                                var wojewodztwo = XSlWoj.DajObiekt(powiat.RegionCode);
                                this.filter = wojewodztwo.syWoj;
                                this.UpdateFilter();
                                this.cmbWoj.SelectedValue = wojewodztwo.syWoj;
                                this.cmbWoj.Text = wojewodztwo.nWojew;
                                this.cmbPow.SelectedValue = powiat.lpPow;
                                this.cmbPow.Text = powiat.nPowiat;
                                this.UpdateGUS(powiat);
                                break;
                            }
                    }
                }
                catch
                {
                }
                this.zmiana = false;
            }
        }

        private void cmbWoj_TextChanged(object sender, EventArgs e)
        {
            if (this.cmbWoj.Text == "")
            {
                this.UpdateAll("", 0);
            }
            else
            {
                try
                {
                    // Text matching no item leaves SelectedValue null; the resulting exception is
                    // caught and nothing is updated.
                    this.UpdateAll(this.cmbWoj.SelectedValue.ToString(), 0);
                }
                catch
                {
                }
            }
        }

        private void cmbPow_TextChanged(object sender, EventArgs e)
        {
            if (this.cmbPow.Text == "")
            {
                this.UpdateAll("", 1);
            }
            else
            {
                try
                {
                    this.UpdateAll(this.cmbPow.SelectedValue.ToString(), 1);
                }
                catch
                {
                }
            }
        }

        private void dgPow_DoubleClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current row.
            if (this.dgPow._BiezacyRekordIndeks > -1)
            {
                try
                {
                    this.UpdateAll(this.dgPow._BiezacyRekord["LpPow"].ToString(), 2);
                }
                catch
                {
                }
            }
        }

        private void UpdateGUS(XSlPow p)
        {
            // Keeps characters 4 to 6 of the seven-character masked text and replaces the first
            // four with the powiat's GusCode. With GusCode 1465, "_______" becomes "1465___" and
            // "0201011" becomes "1465011". Text shorter than seven characters throws, which
            // UpdateAll catches.
            this.txtGus.Text = p.GusCode + this.txtGus.Text.Substring(4, 3);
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
        /// Builds the layout and binds bdsWoj, bdsPow and bdsGrid to tables in ds. The combos use
        /// SyWoj and LpPow as value members, which UpdateAll sets through SelectedValue. txtGus
        /// gets a seven-digit mask starting as "_______", the form that UpdateGUS and the GUS
        /// validation expect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmXSlGminDM));
            this.panel1 = new Panel();
            this.ifeExtend = new InfraFormExtender(this.components);
            this.filterCheckBox1 = new FilterCheckBox();
            this.dgPow = new InfraFlexGrid();
            this.bdsGrid = new BindingSource(this.components);
            this.ds = new DSPowiaty();
            this.btnOk = new Button();
            this.btnAnuluj = new Button();
            this.groupBox1 = new GroupBox();
            this.txtNazwa = new InfraTextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.txtGus = new InfraTextBox();
            this.btnSzukajPow = new Button();
            this.btnSzukajWoj = new Button();
            this.cmbPow = new InfraCombo();
            this.bdsPow = new BindingSource(this.components);
            this.cmbWoj = new InfraCombo();
            this.bdsWoj = new BindingSource(this.components);
            this.label2 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dgPow).BeginInit();
            ((ISupportInitialize)this.bdsGrid).BeginInit();
            ((ISupportInitialize)this.ds).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.txtNazwa).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.txtGus).BeginInit();
            ((ISupportInitialize)this.bdsPow).BeginInit();
            ((ISupportInitialize)this.bdsWoj).BeginInit();
            this.SuspendLayout();
            // panel1
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 346);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(724, 31);
            this.panel1.TabIndex = 0;
            // ifeExtend
            this.ifeExtend.Location = new Point(90, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 6;
            this.ifeExtend.TabStop = false;
            // filterCheckBox1
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgPow;
            this.filterCheckBox1.Location = new Point(3, 7);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new Size(42, 17);
            this.filterCheckBox1.TabIndex = 8;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // dgPow
            this.dgPow.AutoSearchDelay = 5D;
            this.dgPow.ColumnInfo = resources.GetString("dgPow.ColumnInfo");
            this.dgPow.Cursor = Cursors.Default;
            this.dgPow.DataSource = this.bdsGrid;
            this.dgPow.Dock = DockStyle.Right;
            this.dgPow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dgPow.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgPow.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgPow.Location = new Point(406, 0);
            this.dgPow.Name = "dgPow";
            this.dgPow.OriginalFilter = "";
            this.dgPow.Rows.Count = 2;
            this.dgPow.Rows.DefaultSize = 17;
            this.dgPow.Rows.Fixed = 2;
            this.dgPow.Size = new Size(318, 346);
            this.dgPow.StyleInfo = resources.GetString("dgPow.StyleInfo");
            this.dgPow.TabIndex = 7;
            this.dgPow.DoubleClick += new EventHandler(this.dgPow_DoubleClick);
            // bdsGrid
            this.bdsGrid.DataMember = "PowiatyGrid";
            this.bdsGrid.DataSource = this.ds;
            this.bdsGrid.Filter = "";
            // ds
            this.ds.DataSetName = "DSPowiaty";
            this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // btnOk
            this.btnOk.Location = new Point(565, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // btnAnuluj
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Location = new Point(646, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new Size(75, 23);
            this.btnAnuluj.TabIndex = 10;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.txtNazwa);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(388, 77);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gmina";
            // txtNazwa
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new Point(68, 29);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new Size(295, 20);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Tag = null;
            this.txtNazwa.TextDetached = true;
            this.txtNazwa.Value = "";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nazwa";
            // groupBox2
            this.groupBox2.Controls.Add(this.txtGus);
            this.groupBox2.Controls.Add(this.btnSzukajPow);
            this.groupBox2.Controls.Add(this.btnSzukajWoj);
            this.groupBox2.Controls.Add(this.cmbPow);
            this.groupBox2.Controls.Add(this.cmbWoj);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new Point(12, 95);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(388, 244);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Przynależność administracyjna";
            // txtGus
            this.txtGus._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGus._NazwaPola = "Kod wg. GUS";
            this.txtGus._PoleWymagane = true;
            this.txtGus._PowiekszajPierwszaLitere = false;
            this.txtGus.EditMask = "#######";
            this.txtGus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGus.ErrorInfo.ShowErrorMessage = false;
            this.txtGus.Location = new Point(101, 189);
            this.txtGus.MaxLength = 20;
            this.txtGus.Name = "txtGus";
            this.txtGus.NullText = null;
            this.txtGus.Size = new Size(100, 20);
            this.txtGus.TabIndex = 6;
            this.txtGus.Tag = null;
            this.txtGus.Text = "_______";
            this.txtGus.TextDetached = true;
            this.txtGus.Value = "";
            this.txtGus._CustomValidation += new ValidateControl(this.txtGus__CustomValidation);
            // btnSzukajPow
            this.btnSzukajPow.FlatStyle = FlatStyle.System;
            this.btnSzukajPow.Location = new Point(322, 110);
            this.btnSzukajPow.Name = "btnSzukajPow";
            this.btnSzukajPow.Size = new Size(24, 19);
            this.btnSzukajPow.TabIndex = 5;
            this.btnSzukajPow.Text = "...";
            this.btnSzukajPow.Click += new EventHandler(this.btnSzukajPow_Click);
            // btnSzukajWoj
            this.btnSzukajWoj.FlatStyle = FlatStyle.System;
            this.btnSzukajWoj.Location = new Point(322, 32);
            this.btnSzukajWoj.Name = "btnSzukajWoj";
            this.btnSzukajWoj.Size = new Size(24, 19);
            this.btnSzukajWoj.TabIndex = 3;
            this.btnSzukajWoj.Text = "...";
            this.btnSzukajWoj.Click += new EventHandler(this.btnSzukajWoj_Click);
            // cmbPow
            this.cmbPow._NazwaPola = "Powiat";
            this.cmbPow._PierwszaWartosc = -1;
            this.cmbPow._Wymagane = true;
            this.cmbPow.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbPow.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbPow.DataSource = this.bdsPow;
            this.cmbPow.DisplayMember = "NPowiat";
            this.cmbPow.FormattingEnabled = true;
            this.cmbPow.Location = new Point(101, 109);
            this.cmbPow.Name = "cmbPow";
            this.cmbPow.NullText = null;
            this.cmbPow.ReadOnlyBackColor = SystemColors.Control;
            this.cmbPow.ReadOnlyForeColor = SystemColors.WindowText;
            this.cmbPow.Size = new Size(262, 21);
            this.cmbPow.TabIndex = 4;
            this.cmbPow.ValueMember = "LpPow";
            this.cmbPow._CustomValidation += new ValidateControl(this.cmbPow__CustomValidation);
            this.cmbPow.TextChanged += new EventHandler(this.cmbPow_TextChanged);
            // bdsPow
            this.bdsPow.DataMember = "XSlPow";
            this.bdsPow.DataSource = this.ds;
            // cmbWoj
            this.cmbWoj._NazwaPola = "Województwo";
            this.cmbWoj._PierwszaWartosc = -1;
            this.cmbWoj._Wymagane = true;
            this.cmbWoj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbWoj.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbWoj.DataSource = this.bdsWoj;
            this.cmbWoj.DisplayMember = "NWojew";
            this.cmbWoj.FormattingEnabled = true;
            this.cmbWoj.Location = new Point(101, 31);
            this.cmbWoj.Name = "cmbWoj";
            this.cmbWoj.NullText = null;
            this.cmbWoj.ReadOnlyBackColor = SystemColors.Control;
            this.cmbWoj.ReadOnlyForeColor = SystemColors.WindowText;
            this.cmbWoj.Size = new Size(262, 21);
            this.cmbWoj.TabIndex = 2;
            this.cmbWoj.ValueMember = "SyWoj";
            this.cmbWoj._CustomValidation += new ValidateControl(this.cmbWoj__CustomValidation);
            this.cmbWoj.TextChanged += new EventHandler(this.cmbWoj_TextChanged);
            // bdsWoj
            this.bdsWoj.DataMember = "XSlWoj";
            this.bdsWoj.DataSource = this.ds;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Województwo";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(18, 112);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Powiat";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 192);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Kod wg. GUS";
            // FrmXSlGminDM
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new Size(724, 377);
            this.ControlBox = false;
            this.Controls.Add(this.dgPow);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmXSlGminDM";
            this.ShowInTaskbar = false;
            this.Text = "Słownik gmin - ";
            this.VisibleChanged += new EventHandler(this.FrmXSlGminDM_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dgPow).EndInit();
            ((ISupportInitialize)this.bdsGrid).EndInit();
            ((ISupportInitialize)this.ds).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.txtNazwa).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.txtGus).EndInit();
            ((ISupportInitialize)this.bdsPow).EndInit();
            ((ISupportInitialize)this.bdsWoj).EndInit();
            this.ResumeLayout(false);
        }
    }
}
