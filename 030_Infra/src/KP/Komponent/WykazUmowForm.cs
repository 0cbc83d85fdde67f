/*
 * Modal dialog that lists one person's contracts from a KPZATRDataSet and returns the one the user
 * picks. InitKomponent binds the grid to the KPKUPiC table through a BindingSource and clears the
 * person; setting RefXKOP fills the read-only person fields and refilters. The filter combines the
 * person's nrEwid with the selected tab: contracts whose type equals the UmowaOPrace symbol on the
 * first tab, every other type on the second. OtworzOkno_GetSelectedKPKUPiC shows the form and
 * returns the row converted on OK, or null when it closes any other way. A HelpButton class in the
 * same file fixes button defaults.
 */
namespace Infra.KP.Komponent
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
    using Infra.KP.Dziedzinowa;
    using Infra.GarmeTor.XKP;
    using Infra.Standardy;
    using Infra.KP.Kadry.KPZATR;

	/// <summary>
	/// Podsumowanie opisu of the WykazUmowForm.
	/// </summary>
	public class WykazUmowForm : System.Windows.Forms.Form
	{
        #region Deklaracja

        /// <summary>
        /// Person whose contracts are listed; null means no person, and the grid then shows no
        /// rows.
        /// </summary>
        XKOP refXKOP = null;
        /// <summary>
        /// Contract built from the selected row when OK succeeds; reset to null at each opening, so
        /// it stays null on cancel.
        /// </summary>
        KPKUPiC retKPKUPiC = null;
        /// <summary>
        /// Set by InitKomponent and null until then; filtering for a non-null person reads its
        /// column names.
        /// </summary>
        KPZATRDataSet dataset;
        #endregion


        #region Konstruktor i destruktor
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public WykazUmowForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent because the extender instance is created there.
            infraFormExtender.ExtendForm();

            // A tab change switches between the two contract groups, so the filter is rebuilt; OK
            // closes the form only after a row converts.
            this.tabUmowy.SelectedIndexChanged += new EventHandler(tabUmowy_SelectedIndexChanged);
            this.buttonOK.Click += new EventHandler(buttonOK_Click);
		}
		#endregion

        #region Zdazenia
        /// <summary>
        /// Zdarzenie związane z kliknięciem funkcji OK formularza 
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A false result leaves the dialog open so the user can choose again.
            if (this.PrzeksztalcenieDoObiektuDziedzinowej())
            {
                this.Close();
            }
        }
        #endregion
        #region tabpage
        private void tabUmowy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FiltrWykazuUmow();
        }
        #endregion
        #region Właściwości

        /// <summary>
        /// Assigning a new person refreshes the header fields and the grid filter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XKOP RefXKOP
        {
            get
            {
                return refXKOP;
            }
            set
            {
                // Assigning the value already held does nothing, so no refresh happens unless the
                // person really changes.
                if (this.RefXKOP == value) 
                                    return ;
                refXKOP = value;
                SetZmianaOsoby();
            }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Must run before RefXKOP is set to a person, since filtering then reads column names from
        /// the data set; a later call rebinds to the new data set and drops the current person.
        /// </summary>
        public void InitKomponent(KPZATRDataSet refdataset)
        {
            dataset = refdataset;
            bindingsource.DataSource = dataset;
            bindingsource.DataMember = dataset.KPKUPiC.TableName;

            gridUmowy.SetDataBinding(bindingsource, "", true); 
            gridUmowy.Cols["_OpisKodZakoncz"].DataMap = dataset.KPSlZUmowyDictionary;
            // Clears the person fields and applies the empty filter; the field is set directly
            // and the refresh is called explicitly, so it runs even when no person was set before.
            refXKOP = null;
            SetZmianaOsoby();
        }

        /// <summary>
        /// Blocks until the form closes; the result is what buttonOK_Click stored, or null after
        /// cancel or a failed conversion.
        /// </summary>
        public KPKUPiC OtworzOkno_GetSelectedKPKUPiC(System.Windows.Forms.IWin32Window owner)
        {
            retKPKUPiC = null;
            this.ShowDialog(owner);
            return retKPKUPiC;
        }

        /// <summary>
        /// Refreshes the person header from RefXKOP and always reapplies the filter, so header and
        /// rows stay in step.
        /// </summary>
        private void SetZmianaOsoby()
        {
            if (this.RefXKOP == null)
            {
                infratextStatus.Text = infratextNrEwid.Text = infratextNazwiskoImiona.Text = "";
            }
            else
            {
                infratextNazwiskoImiona.Text = XKOP.NazwiskoImiona(RefXKOP);
                infratextNrEwid.Text = RefXKOP.nrEwid.ToString();
                infratextStatus.Text = GarmeTor.XKP.StrukturyDanychKP.StatusZatrudnienia.OpisSymbolu(RefXKOP.status);
            }
            FiltrWykazuUmow();
        }
        /// <summary>
        /// Filtrowanie danych w gridu w zależności od wybranego rekordu onsoby i zakładki
        /// </summary>
        private void FiltrWykazuUmow()
        {
            // The string is a DataView row filter expression; "1<0" matches no row, so with no
            // person the grid is empty.
            string filter = "";
            if (this.RefXKOP == null)
                filter = "1<0";
            else
            {
                // Example with nrEwid 123 on the first tab: NrEwid=123 and TypUmowy='S', where the
                // names are the data set's column names and S is the UmowaOPrace symbol; the
                // second tab puts <> in place of =.
                filter = dataset.KPKUPiC.NrEwidColumn.ColumnName + "=" + RefXKOP.nrEwid.ToString();

                filter = filter + " and " + dataset.KPKUPiC.TypUmowyColumn.ColumnName;
                if (this.tabUmowy.SelectedTab == tabpageUmowyOPrace)
                {
                    // Employment contracts hide the NrUmowy column and show _OpisPodstDodat; the
                    // other tab does the reverse.
                    gridUmowy.Cols[dataset.KPKUPiC.NrUmowyColumn.ColumnName].Visible = false;
                    gridUmowy.Cols[dataset.KPKUPiC._OpisPodstDodatColumn.ColumnName].Visible = true;

                    filter = filter + "='" + GarmeTor.XKP.StrukturyDanychKP.TypUmowy.UmowaOPrace.Symbol.ToString() + "'";
                }
                else
                {
                    gridUmowy.Cols[dataset.KPKUPiC.NrUmowyColumn.ColumnName].Visible = true;
                    gridUmowy.Cols[dataset.KPKUPiC._OpisPodstDodatColumn.ColumnName].Visible = false;

                    filter = filter + "<>'" + GarmeTor.XKP.StrukturyDanychKP.TypUmowy.UmowaOPrace.Symbol.ToString() + "'";
                }
            }
            this.SuspendLayout();
            // Grid and binding source receive the same string, so the grid's OriginalFilter
            // matches the rows actually shown.
            gridUmowy.OriginalFilter = filter;
            bindingsource.Filter = filter;

            this.ResumeLayout();
        }
        /// <summary>
        /// Przekształca wybrany rekord grida do zwartości tabeli KPKUPiC (przypisuje zwartość do zmiennej retKPKUPiC)
        /// </summary>
        private bool PrzeksztalcenieDoObiektuDziedzinowej()
        {
            // A negative index means no row is current, for example when the filter hides all
            // rows; a notice is shown and the dialog stays open.
            if (gridUmowy._BiezacyRekordIndeks < 0)
            {
                Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP006(""));        
                return false;
            }

            // A Current that is null or not a DataRowView throws on the cast; that case and a null
            // row fail without any message.
            try
            {
                DataRow row = ((DataRowView)bindingsource.Current).Row;

                if (row == null)
                    return false;
            }
            catch
            {
                return false;
            }
            try
            {
                // retKPKUPiC is assigned only if the conversion returns; an exception is reported
                // in an error dialog instead.
                retKPKUPiC = KPKUPiC.DataRow2KPKUPiC(((DataRowView)bindingsource.Current).Row);
            }
            catch
            {
                OknaDialogowe.ErrorSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP008("wybranej umowy"));
                return false;
            }

            return true;
        }
        #endregion
        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // components owns the extender and the binding source, both created with it in
                // InitializeComponent.
                if ( components != null ) 
                {
                    components.Dispose();
                }

            }

			base.Dispose( disposing );
    
        }
        #endregion

        #region Initialize component


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WykazUmowForm));
            this.groupboxWybranaOsoba = new System.Windows.Forms.GroupBox();
            this.labelNrEwid = new System.Windows.Forms.Label();
            this.infratextNrEwid = new Infra.Formy.InfraTextBox();
            this.infratextNazwiskoImiona = new Infra.Formy.InfraTextBox();
            this.infratextStatus = new Infra.Formy.InfraTextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.Panel();
            this.gridUmowy = new Infra.Formy.InfraFlexGrid();
            this.tabUmowy = new System.Windows.Forms.TabControl();
            this.tabpageUmowyOPrace = new System.Windows.Forms.TabPage();
            this.tabpageUmowyCywilnopr = new System.Windows.Forms.TabPage();
            this.bindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.groupboxWybranaOsoba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infratextNrEwid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infratextNazwiskoImiona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infratextStatus)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUmowy)).BeginInit();
            this.tabUmowy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupboxWybranaOsoba
            // 
            this.groupboxWybranaOsoba.Controls.Add(this.labelNrEwid);
            this.groupboxWybranaOsoba.Controls.Add(this.infratextNrEwid);
            this.groupboxWybranaOsoba.Controls.Add(this.infratextNazwiskoImiona);
            this.groupboxWybranaOsoba.Controls.Add(this.infratextStatus);
            this.groupboxWybranaOsoba.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxWybranaOsoba.Location = new System.Drawing.Point(0, 10);
            this.groupboxWybranaOsoba.Name = "groupboxWybranaOsoba";
            this.groupboxWybranaOsoba.Size = new System.Drawing.Size(694, 46);
            this.groupboxWybranaOsoba.TabIndex = 0;
            this.groupboxWybranaOsoba.TabStop = false;
            this.groupboxWybranaOsoba.Text = "Wybrana osoba";
            // 
            // labelNrEwid
            // 
            this.labelNrEwid.AutoSize = true;
            this.labelNrEwid.Location = new System.Drawing.Point(426, 23);
            this.labelNrEwid.Name = "labelNrEwid";
            this.labelNrEwid.Size = new System.Drawing.Size(41, 13);
            this.labelNrEwid.TabIndex = 6;
            this.labelNrEwid.Text = "nr ewid";
            // 
            // infratextNrEwid
            // 
            this.infratextNrEwid._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.infratextNrEwid._NazwaPola = "";
            this.infratextNrEwid._PoleWymagane = true;
            this.infratextNrEwid._PowiekszajPierwszaLitere = false;
            this.infratextNrEwid.EditMask = null;
            this.infratextNrEwid.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.infratextNrEwid.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.infratextNrEwid.ErrorInfo.ShowErrorMessage = false;
            this.infratextNrEwid.Location = new System.Drawing.Point(471, 19);
            this.infratextNrEwid.Name = "infratextNrEwid";
            this.infratextNrEwid.NullText = "nr ewid";
            this.infratextNrEwid.ReadOnly = true;
            this.infratextNrEwid.Size = new System.Drawing.Size(100, 20);
            this.infratextNrEwid.TabIndex = 5;
            this.infratextNrEwid.Tag = null;
            this.infratextNrEwid.Text = "nr ewid";
            this.infratextNrEwid.Value = "nr ewid";
            // 
            // infratextNazwiskoImiona
            // 
            this.infratextNazwiskoImiona._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.infratextNazwiskoImiona._NazwaPola = "";
            this.infratextNazwiskoImiona._PoleWymagane = true;
            this.infratextNazwiskoImiona._PowiekszajPierwszaLitere = false;
            this.infratextNazwiskoImiona.EditMask = null;
            this.infratextNazwiskoImiona.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.infratextNazwiskoImiona.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.infratextNazwiskoImiona.ErrorInfo.ShowErrorMessage = false;
            this.infratextNazwiskoImiona.Location = new System.Drawing.Point(118, 19);
            this.infratextNazwiskoImiona.Name = "infratextNazwiskoImiona";
            this.infratextNazwiskoImiona.NullText = "nazwisko imiona";
            this.infratextNazwiskoImiona.ReadOnly = true;
            this.infratextNazwiskoImiona.Size = new System.Drawing.Size(294, 20);
            this.infratextNazwiskoImiona.TabIndex = 4;
            this.infratextNazwiskoImiona.Tag = null;
            this.infratextNazwiskoImiona.Text = "nazwisko imiona";
            this.infratextNazwiskoImiona.Value = "nazwisko imiona";
            // 
            // infratextStatus
            // 
            this.infratextStatus._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.infratextStatus._NazwaPola = "";
            this.infratextStatus._PoleWymagane = true;
            this.infratextStatus._PowiekszajPierwszaLitere = false;
            this.infratextStatus.EditMask = null;
            this.infratextStatus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.infratextStatus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.infratextStatus.ErrorInfo.ShowErrorMessage = false;
            this.infratextStatus.Location = new System.Drawing.Point(12, 19);
            this.infratextStatus.Name = "infratextStatus";
            this.infratextStatus.NullText = "status";
            this.infratextStatus.ReadOnly = true;
            this.infratextStatus.Size = new System.Drawing.Size(100, 20);
            this.infratextStatus.TabIndex = 3;
            this.infratextStatus.Tag = null;
            this.infratextStatus.Text = "status";
            this.infratextStatus.Value = "status";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Controls.Add(this.buttonAnuluj);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 232);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(694, 38);
            this.panelButtons.TabIndex = 1;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(3, 13);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(615, 6);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 1;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(534, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.gridUmowy);
            this.panelContent.Controls.Add(this.tabUmowy);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 56);
            this.panelContent.Name = "panelContent";
            this.panelContent.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelContent.Size = new System.Drawing.Size(694, 176);
            this.panelContent.TabIndex = 2;
            // 
            // gridUmowy
            // 
            this.gridUmowy.AutoSearchDelay = 5D;
            this.gridUmowy.ColumnInfo = resources.GetString("gridUmowy.ColumnInfo");
            this.gridUmowy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUmowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridUmowy.Location = new System.Drawing.Point(0, 30);
            this.gridUmowy.Name = "gridUmowy";
            this.gridUmowy.OriginalFilter = "";
            this.gridUmowy.Rows.DefaultSize = 17;
            this.gridUmowy.Rows.Fixed = 2;
            this.gridUmowy.Size = new System.Drawing.Size(694, 146);
            this.gridUmowy.StyleInfo = resources.GetString("gridUmowy.StyleInfo");
            this.gridUmowy.TabIndex = 4;
            // 
            // tabUmowy
            // 
            this.tabUmowy.Controls.Add(this.tabpageUmowyOPrace);
            this.tabUmowy.Controls.Add(this.tabpageUmowyCywilnopr);
            this.tabUmowy.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabUmowy.Location = new System.Drawing.Point(0, 8);
            this.tabUmowy.Name = "tabUmowy";
            this.tabUmowy.SelectedIndex = 0;
            this.tabUmowy.Size = new System.Drawing.Size(694, 22);
            this.tabUmowy.TabIndex = 3;
            // 
            // tabpageUmowyOPrace
            // 
            this.tabpageUmowyOPrace.Location = new System.Drawing.Point(4, 22);
            this.tabpageUmowyOPrace.Name = "tabpageUmowyOPrace";
            this.tabpageUmowyOPrace.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageUmowyOPrace.Size = new System.Drawing.Size(686, 0);
            this.tabpageUmowyOPrace.TabIndex = 0;
            this.tabpageUmowyOPrace.Text = "Umowy o pracę";
            this.tabpageUmowyOPrace.UseVisualStyleBackColor = true;
            // 
            // tabpageUmowyCywilnopr
            // 
            this.tabpageUmowyCywilnopr.Location = new System.Drawing.Point(4, 22);
            this.tabpageUmowyCywilnopr.Name = "tabpageUmowyCywilnopr";
            this.tabpageUmowyCywilnopr.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageUmowyCywilnopr.Size = new System.Drawing.Size(686, 0);
            this.tabpageUmowyCywilnopr.TabIndex = 1;
            this.tabpageUmowyCywilnopr.Text = "Umowy cywilnoprawne";
            this.tabpageUmowyCywilnopr.UseVisualStyleBackColor = true;
            // 
            // WykazUmowForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(694, 270);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.groupboxWybranaOsoba);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(700, 294);
            this.Name = "WykazUmowForm";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Text = "WykazUmowForm";
            this.groupboxWybranaOsoba.ResumeLayout(false);
            this.groupboxWybranaOsoba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infratextNrEwid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infratextNazwiskoImiona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infratextStatus)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUmowy)).EndInit();
            this.tabUmowy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        #region object deklaration

        private GroupBox groupboxWybranaOsoba;

        private Panel panelButtons;
        private Button buttonAnuluj;
        private Button buttonOK;
        private Formy.InfraTextBox infratextStatus;
        private Formy.InfraTextBox infratextNrEwid;
        private Formy.InfraTextBox infratextNazwiskoImiona;
        private Panel panelContent;
        private TabControl tabUmowy;
        private TabPage tabpageUmowyOPrace;
        private TabPage tabpageUmowyCywilnopr;
        private Infra.Formy.InfraFlexGrid gridUmowy;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.BindingSource bindingsource;
        private System.Windows.Forms.Label labelNrEwid;

        #endregion

    }
	
    /// <summary>
    /// Klasa przycisku o ustawionych defaultowych właściwościach (FlatStyle = System, Size = 24x20)
    /// </summary>
    public class HelpButton : Button
    {
        /// <summary>
        /// Get and set just forward to base; the override adds only the designer attributes, and
        /// ReadOnly shows Text as read-only in the property grid.
        /// </summary>
        [DefaultValue("F5")]
        [System.ComponentModel.ReadOnly(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                
                base.Text = value;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HelpButton()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the flat style and 24x20 size named in the class summary and the caption "...".
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HelpButton
            // 
            this.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Name = "HelpButton";
            this.Size = new System.Drawing.Size(24, 20);
            this.Text = "...";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
