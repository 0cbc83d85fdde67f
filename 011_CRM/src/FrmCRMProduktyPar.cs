/*
 * Lets a user browse, add, change and delete the parameters of a product, picked by group and then
 * by product, and can also be opened modally to pick one parameter. Four BindingSources are
 * chained over dataset relations: groups feed the group combo, that group's products feed the
 * product combo, that product's parameters feed the main grid, and the current parameter's
 * language rows feed the lower grid. The controller passed in holds the current group and product
 * codes, loads the data and performs each add, change, delete and lookup. After every change,
 * SetData reloads the data, rebinds the chain and writes the chosen codes back to the controller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
    public class FrmCRMProduktyPar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controller whose kodGrupy and kodProduktu serve as the form's shared current selection;
        /// the combo and binding handlers below overwrite them whenever the current row changes.
        /// </summary>
        private CntrlCRMProduktyPar cntrl;
        /// <summary>
        /// Permissions used to decide which buttons are shown, and to describe the user who last
        /// changed the current row in the status bar.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Result returned by Szukaj; only the OK handler assigns it, and a failed lookup there
        /// leaves it null.
        /// </summary>
        private CRMProduktyPar crmProduktyPar;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbProdukty;
        private System.Windows.Forms.CheckBox checkFiltr;
        private System.Windows.Forms.Panel panelDolny;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel tekst;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cbGrupaProduktow;
        private System.Windows.Forms.BindingSource bdsGrupy;
        private System.Windows.Forms.BindingSource bdsProdukty;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox tbWyrazenie;
        private Infra.Formy.InfraFlexGrid dgJezyki;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource bdsJezyki;
        /// <summary>
        /// Created in InitializeComponent as the root of bdsGrupy; SetData passes it to the
        /// controller's GetData and keeps whatever comes back.
        /// </summary>
        private DSCRMProduktyPar ds;

        public FrmCRMProduktyPar(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlCRMProduktyPar pCntrl)
        {
            InitializeComponent();
            this.cntrl = pCntrl;
            this.upr = pUpr;
            infraFormExtender1.ExtendForm();

            // Giving the highlight the normal colours makes the current row of the language grid
            // look like every other row.
            dgJezyki.Styles.Highlight.BackColor = dgJezyki.Styles.Normal.BackColor;
            dgJezyki.Styles.Highlight.ForeColor = dgJezyki.Styles.Normal.ForeColor;

            // Each button is shown only when its permission is granted; OK stays hidden, as the
            // designer set it, until Szukaj shows it.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        private void FrmCRMProduktyPar_Load(object sender, EventArgs e)
        {
            // Emptied before the first load; bds_CurrentChanged fills it from the current
            // parameter row.
            tbWyrazenie.Text = "";
            SetData();
        }

        private void SetData()
        {
            // The codes are copied before the reload, because the reload moves the binding
            // positions and the CurrentChanged handlers then overwrite the controller's codes.
            string kodGrupa;
            string kodProdukt;

            if (cntrl.kodGrupy != null)
            {
                kodGrupa = cntrl.kodGrupy.ToString();
            }
            else
            {
                kodGrupa = null;
            }

            if (cntrl.kodProduktu != null)
            {
                kodProdukt = cntrl.kodProduktu.ToString();
            }
            else
                kodProdukt = null;

            ds = cntrl.GetData(ds);

            //Ukryj przyciski jeżeli brak produktów lub grup produktów
            if (ds.CRMGrupyProduktow.Rows.Count <= 0 || ds.CRMProdukty.Rows.Count <= 0)
            {
                // With no groups or no products, all four buttons are hidden and the rebinding
                // below is skipped.
                infraForm4Buttons.Visible = false;
                return;
            }

            // Mono drops in InitializeComponent the relations of the BindingSources over a BindingSource not yet initialized
            // (bds keeps its name, listing bdsProdukty itself): the chain is bound again from the groups down.
            bdsJezyki.DataMember = "";
            bds.DataMember = "";
            bdsProdukty.DataMember = "CRMGrupyProduktow_CRMProdukty";
            bds.DataMember = "CRMGrupyProdukty_CRMProduktyPar";
            bdsJezyki.DataMember = "CRMProduktyPar_CRMProduktyParJez";
            // Mono leaves the combos, bound before their rows came, with no item chosen: they show the current group and product.
            cbGrupaProduktow.SelectedIndex = bdsGrupy.Position;
            cbProdukty.SelectedIndex = bdsProdukty.Position;

            //Ustawienie na wcześniej wybranej grupie
            if (kodGrupa != null && kodProdukt != null)
            {
                // The group is set first so that the product combo already lists that group's
                // products when the product is chosen.
                cbGrupaProduktow.SelectedValue = kodGrupa;
                cbProdukty.SelectedValue = kodProdukt;
            }
            else
                if (cntrl.kodGrupy != null && cntrl.kodProduktu.Length > 0)
                {
                    // Reached when either copied code was null; it uses the controller's codes as
                    // they stand after the reload.
                    cbGrupaProduktow.SelectedValue = cntrl.kodGrupy;
                    cbProdukty.SelectedValue = cntrl.kodProduktu;
                }

            // Reassigning the source and the grid binding makes the grid show the parameters of
            // the product now chosen.
            bds.DataSource = bdsProdukty;
            dgMain.DataSource = bds;

            // Leaves the controller holding the codes actually on screen after the restore, which
            // the add handler also sets before it calls Dodaj.
            cntrl.kodGrupy = cbGrupaProduktow.SelectedValue.ToString();
            cntrl.kodProduktu = cbProdukty.SelectedValue.ToString();
        }

        /// <summary>
        /// Shows the OK button, opens the form modally and returns what the OK handler stored, or
        /// null if no lookup succeeded.
        /// </summary>
        internal CRMProduktyPar Szukaj()
        {
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            ShowDialog();
            return crmProduktyPar;
        }

        //Dopisanie nowego rekordu
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row is remembered so the cursor can return to it when nothing is added.
            int indeks = dgMain.Row;

            cntrl.kodGrupy = cbGrupaProduktow.SelectedValue.ToString();
            cntrl.kodProduktu = cbProdukty.SelectedValue.ToString();

            CRMProduktyPar crmProduktyPar = cntrl.Dodaj(this);
            SetData();

            // A new record is found again by its three key columns. Otherwise the old index is
            // restored, and if setting it throws, for example because the grid now has fewer rows,
            // the last row is used.
            if (crmProduktyPar != null)
                dgMain._UstawNaWierszu(new string[] { "KodGrupy", crmProduktyPar.kodGrupy, "KodProduktu", crmProduktyPar.kodProduktu, "Kod", crmProduktyPar.kod });
            else
                try
                {
                    dgMain.Row = indeks;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }

        //Kliknięcie OK
        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // The key is the group, product and code of the current row; any failure stores
                // null, and the form closes either way.
                crmProduktyPar = cntrl.DajObiekt(dgMain._BiezacyRekord["KodGrupy"].ToString(), dgMain._BiezacyRekord["KodProduktu"].ToString(), dgMain._BiezacyRekord["Kod"].ToString());
            }
            catch
            {
                crmProduktyPar = null;
            }

            this.Close();
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Read for the product whose codes the controller holds, which bds_CurrentChanged
            // keeps in step with the current row. When this flag is set, the rows ZZZ_CENA and
            // ZZZ_WALUTA cannot be deleted.
            bool blokadaCalkowitej = CRMProdukty.DajObiekt(cntrl.kodGrupy, cntrl.kodProduktu).wyliczCene.Value;
            /*Zapobiega usunięciu pól Cena i Waluta jezeli produkt ma byc liczony na podstawie tych wartosci*/
            if (blokadaCalkowitej)
            {
                if (dgMain._BiezacyRekord["Kod"].ToString() == "ZZZ_CENA")
                {
                    MessageBox.Show("Usuniecie tej pozycji jest niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                if (dgMain._BiezacyRekord["Kod"].ToString() == "ZZZ_WALUTA")
                {
                    MessageBox.Show("Usuniecie tej pozycji jest niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

            }

            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;

            try
            {
                CRMProduktyPar crmProduktyPar = cntrl.DajObiekt(dgMain._BiezacyRekord["KodGrupy"].ToString(),
                    dgMain._BiezacyRekord["KodProduktu"].ToString(), dgMain._BiezacyRekord["Kod"].ToString());
                // After the reload, the same index lands on the row that followed the deleted one.
                // If the deleted row was the last, setting it throws and the catch moves to the
                // new last row.
                int indeks = dgMain.Row;
                cntrl.Usun(crmProduktyPar);
                SetData();
                try
                {
                    dgMain.Row = indeks;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                // A failure in the lookup, the delete or the reload is reported as a failed
                // delete.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CRMProduktyPar crmProduktyPar = cntrl.DajObiekt(dgMain._BiezacyRekord["KodGrupy"].ToString(),
                    dgMain._BiezacyRekord["KodProduktu"].ToString(), dgMain._BiezacyRekord["Kod"].ToString());
                int indeks = dgMain.Row;

                // The controller's own crmProduktyPar is set by a second lookup of the same key,
                // alongside the copy passed to Modyfikuj.
                cntrl.crmProduktyPar = cntrl.DajObiekt(dgMain._BiezacyRekord["KodGrupy"].ToString(),
                    dgMain._BiezacyRekord["KodProduktu"].ToString(), dgMain._BiezacyRekord["Kod"].ToString());
                crmProduktyPar = cntrl.Modyfikuj(crmProduktyPar, this);
                SetData();

                // A non-null result is selected by its key after the reload; otherwise the old
                // index or the last row is used, as in the add handler.
                if (crmProduktyPar != null)
                    dgMain._UstawNaWierszu(new string[] { "KodGrupy", crmProduktyPar.kodGrupy, "KodProduktu", crmProduktyPar.kodProduktu, "Kod", crmProduktyPar.kod});
                else
                    try
                    {
                        dgMain.Row = indeks;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        /// <summary>
        /// Shows who last changed the current parameter and when, shows its expression, and copies
        /// its group and product codes into the controller.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (bds.Current != null)
            {
                try
                {
                    DSCRMProduktyPar.CRMProduktyParRow drw = (DSCRMProduktyPar.CRMProduktyParRow)((DataRowView)(this.bds.Current)).Row;
                    status.Items[0].Text = "Ostatnia aktualizacja: " + drw.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(drw.Oper);

                    tbWyrazenie.Text = drw.Wyrazenie;

                    cntrl.kodGrupy = drw.KodGrupy;
                    cntrl.kodProduktu = drw.KodProduktu;
                }
                catch
                {
                    // A typed row property throws when its column holds null; the status text is
                    // then cleared, and the expression and codes keep their previous values.
                    status.Items[0].Text = "";
                }
            }
        }

        /// <summary>
        /// Mono reads a list's current row for the relation of the list bound under it while the list is being
        /// replaced, before its row is chosen ('list position' when the new group has fewer products, or the new
        /// product has parameters and the old one none): before the group or product changes, the lists under it
        /// leave their relation, bound again once the row is chosen (the languages once the parameters' list is reset).
        /// </summary>
        private void bdsGrupy_CurrentChanged(object sender, EventArgs e)
        {
            bdsJezyki.DataMember = "";
            bds.DataMember = "";
        }

        /// <summary>
        /// Only the languages are unbound here, because bds is bound again at once to the new
        /// product's parameters. The languages are bound back in bds_ListChanged when that list
        /// resets.
        /// </summary>
        private void bdsProdukty_CurrentChanged(object sender, EventArgs e)
        {
            bdsJezyki.DataMember = "";
            bds.DataMember = "CRMGrupyProdukty_CRMProduktyPar";
        }

        private void bds_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The DataMember check means the reset caused by bdsGrupy_CurrentChanged, which leaves
            // bds unbound, does not bind the languages again.
            if (e.ListChangedType == ListChangedType.Reset && bds.DataMember.Length > 0)
                bdsJezyki.DataMember = "CRMProduktyPar_CRMProduktyParJez";
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the grid's filter row.
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        private void cbGrupaProduktow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono's ComboBox drops its choice when its list becomes the new group's products; it shows the list's
            // current row, as on .NET.
            cbProdukty.SelectedIndex = bdsProdukty.Position;
            // The codes are stored and the parameters sorted by LpPrezentacji only when both
            // combos have a value.
            if (cbGrupaProduktow.SelectedValue != null && cbProdukty.SelectedValue != null)
            {
                cntrl.kodGrupy = cbGrupaProduktow.SelectedValue.ToString();
                cntrl.kodProduktu = cbProdukty.SelectedValue.ToString();

                bds.Sort = "LpPrezentacji";
            }
        }

        //Pobranie kodu wybranego produktu
        private void cbProdukty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the product code changes; the group code stays as the group combo set it.
            if (cbProdukty.SelectedValue != null)
            {
                cntrl.kodProduktu = cbProdukty.SelectedValue.ToString();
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

        /// <summary>
        /// Builds the controls and the binding chain: groups from the dataset, products by relation
        /// from groups, parameters by relation from products, and languages by relation from
        /// parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCRMProduktyPar));
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbGrupaProduktow = new System.Windows.Forms.ComboBox();
            this.bdsGrupy = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSCRMProduktyPar();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbProdukty = new System.Windows.Forms.ComboBox();
            this.bdsProdukty = new System.Windows.Forms.BindingSource(this.components);
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.panelDolny = new System.Windows.Forms.Panel();
            this.status = new System.Windows.Forms.StatusStrip();
            this.tekst = new System.Windows.Forms.ToolStripStatusLabel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgJezyki = new Infra.Formy.InfraFlexGrid();
            this.bdsJezyki = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbWyrazenie = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdukty)).BeginInit();
            this.panelDolny.SuspendLayout();
            this.status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbGrupaProduktow);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbProdukty);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(935, 42);
            this.panel2.TabIndex = 11;
            // 
            // cbGrupaProduktow
            // 
            this.cbGrupaProduktow.DataSource = this.bdsGrupy;
            this.cbGrupaProduktow.DisplayMember = "Nazwa";
            this.cbGrupaProduktow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupaProduktow.FormattingEnabled = true;
            this.cbGrupaProduktow.Location = new System.Drawing.Point(67, 11);
            this.cbGrupaProduktow.Name = "cbGrupaProduktow";
            this.cbGrupaProduktow.Size = new System.Drawing.Size(263, 21);
            this.cbGrupaProduktow.TabIndex = 3;
            this.cbGrupaProduktow.ValueMember = "Kod";
            this.cbGrupaProduktow.SelectedIndexChanged += new System.EventHandler(this.cbGrupaProduktow_SelectedIndexChanged);
            // 
            // bdsGrupy
            // 
            this.bdsGrupy.DataMember = "CRMGrupyProduktow";
            this.bdsGrupy.DataSource = this.ds;
            this.bdsGrupy.CurrentChanged += new System.EventHandler(this.bdsGrupy_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMProduktyPar";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Grupa:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(476, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Produkt:";
            // 
            // cbProdukty
            // 
            this.cbProdukty.DataSource = this.bdsProdukty;
            this.cbProdukty.DisplayMember = "Nazwa";
            this.cbProdukty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProdukty.FormattingEnabled = true;
            this.cbProdukty.Location = new System.Drawing.Point(531, 12);
            this.cbProdukty.Name = "cbProdukty";
            this.cbProdukty.Size = new System.Drawing.Size(392, 21);
            this.cbProdukty.TabIndex = 0;
            this.cbProdukty.ValueMember = "KodProduktu";
            this.cbProdukty.SelectedIndexChanged += new System.EventHandler(this.cbProdukty_SelectedIndexChanged);
            // 
            // bdsProdukty
            // 
            this.bdsProdukty.DataMember = "CRMGrupyProduktow_CRMProdukty";
            this.bdsProdukty.DataSource = this.bdsGrupy;
            this.bdsProdukty.CurrentChanged += new System.EventHandler(this.bdsProdukty_CurrentChanged);
            // 
            // checkFiltr
            // 
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(16, 18);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 6;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // panelDolny
            // 
            this.panelDolny.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelDolny.Controls.Add(this.checkFiltr);
            this.panelDolny.Controls.Add(this.status);
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 634);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(935, 70);
            this.panelDolny.TabIndex = 10;
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tekst});
            this.status.Location = new System.Drawing.Point(0, 48);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(935, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // tekst
            // 
            this.tekst.Name = "tekst";
            this.tekst.Size = new System.Drawing.Size(0, 17);
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            // 
            // 
            // 
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(330, 18);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(91, 37);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(935, 312);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 4;
            // 
            // bds
            // 
            this.bds.DataMember = "CRMGrupyProdukty_CRMProduktyPar";
            this.bds.DataSource = this.bdsProdukty;
            this.bds.Sort = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            this.bds.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bds_ListChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 42);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgJezyki);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(935, 592);
            this.splitContainer1.SplitterDistance = 312;
            this.splitContainer1.TabIndex = 12;
            // 
            // dgJezyki
            // 
            this.dgJezyki.AutoGenerateColumns = true;
            this.dgJezyki.AutoSearchDelay = 5D;
            this.dgJezyki.ColumnInfo = resources.GetString("dgJezyki.ColumnInfo");
            this.dgJezyki.DataSource = this.bdsJezyki;
            this.dgJezyki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgJezyki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgJezyki.Location = new System.Drawing.Point(0, 161);
            this.dgJezyki.Name = "dgJezyki";
            this.dgJezyki.OriginalFilter = "";
            this.dgJezyki.Rows.Count = 2;
            this.dgJezyki.Rows.DefaultSize = 17;
            this.dgJezyki.Rows.Fixed = 2;
            this.dgJezyki.Size = new System.Drawing.Size(935, 115);
            this.dgJezyki.StyleInfo = resources.GetString("dgJezyki.StyleInfo");
            this.dgJezyki.TabIndex = 4;
            // 
            // bdsJezyki
            // 
            this.bdsJezyki.DataMember = "CRMProduktyPar_CRMProduktyParJez";
            this.bdsJezyki.DataSource = this.bds;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbWyrazenie);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(935, 161);
            this.panel1.TabIndex = 2;
            // 
            // tbWyrazenie
            // 
            this.tbWyrazenie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWyrazenie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbWyrazenie.Location = new System.Drawing.Point(75, 6);
            this.tbWyrazenie.Multiline = true;
            this.tbWyrazenie.Name = "tbWyrazenie";
            this.tbWyrazenie.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbWyrazenie.Size = new System.Drawing.Size(844, 152);
            this.tbWyrazenie.TabIndex = 1;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(9, 6);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "Wyrażenie:";
            // 
            // FrmCRMProduktyPar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 704);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelDolny);
            this.Name = "FrmCRMProduktyPar";
            this.Text = "Parametry produktów";
            this.Load += new System.EventHandler(this.FrmCRMProduktyPar_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdukty)).EndInit();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
