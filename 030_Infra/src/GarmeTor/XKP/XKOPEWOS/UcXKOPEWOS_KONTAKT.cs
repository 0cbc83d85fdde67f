/*
 * A WinForms user control that shows the contacts of one person record from a shared dataset and
 * lets the operator add, change, delete and print them. InicjalizujKontrolke has to run before any
 * button is used, because every handler reads the host objects it stores. Contacts come through
 * bdsKontakty, which follows the XKOP_XMedia relation of bdsXKOP, so moving bdsXKOP to another
 * person changes the rows in the grid. After an add, change or delete succeeds, that person's
 * contact rows are cleared from the dataset and reloaded through the selected-person window.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;
using Infra.DzialaniaBazyDanych;
using Infra.GarmeTor;
using static Infra.GarmeTor.XOkresy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class UcXKOPEWOS_KONTAKT : UserControl
    {
        // kontrolki innych okien w aplikacji dostepne dla tej kontrolki
        ICtrlOknoWybranaOsobaXKOP cntrlWybranaOsoba;
        /// <summary>
        /// Host objects set by InicjalizujKontrolke; they stay null until it runs, and the button
        /// handlers and the refresh step dereference them.
        /// </summary>
        ICtrlXKOPEWOS cntrlXKOPEWOS;

        // kontorlki programowe wykorzystywane przez te kontrolke
        Infra.GarmeTor.CntrlXMedia cntrlXMedia;

        [DefaultValue(false)]
        [Category("Infra")]
        public bool ReadOnly
        {
            get { return readOnly; }
            // Only a change of value touches the button bar, and it hides the whole bar at once.
            set { if (readOnly != value)
                {
                    readOnly = value;
                    infraForm5Buttons1.Visible = !readOnly;
                }
            }
            
        }
        private bool readOnly;

        [Category("Infra")]
        [Description("Zdarzenie zglaszane gdy zmieniono wybrany kontakt (lecz nie jego wartosc)")]
        public event EventHandler BiezacyKontaktChanged;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Infra.GarmeTor.XMedia BiezacyKontakt
        {
            // The contact is rebuilt from the grid's current row on every read, and it is null
            // when no row is selected.
            get { return BiezacyXMedia; }
        }

        public UcXKOPEWOS_KONTAKT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scans the XKOP table for the row matching both SySlow and NrEwid and moves bdsXKOP to
        /// it, which through the relation switches the contacts shown. If nothing matches, the
        /// position stays unchanged. The table index is used as the binding position, so the two
        /// line up only while bdsXKOP shows the table in its own row order.
        /// </summary>
        public void PokazDaneOsoby(KluczXKOP klucz)
        {
            XKOPEWOSDataSet.XKOPDataTable xkopTable = ((XKOPEWOSDataSet)bdsXKOP.DataSource).XKOP;
            for (int i = 0; i < xkopTable.Count; i++)
            {
                XKOPEWOSDataSet.XKOPRow wiersz = xkopTable[i];
                if (wiersz.SySlow == klucz.SySlow && wiersz.NrEwid == klucz.NrEwid)
                {
                    bdsXKOP.Position = i;
                    return;
                }
            }
        }

        public void InicjalizujKontrolke(ICtrlXKOPEWOS cntrlXKOPEWOS, ICtrlOknoWybranaOsobaXKOP cntrlWybranaOsoba)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            this.cntrlWybranaOsoba = cntrlWybranaOsoba;
            // This binding must be in place before the next line, because CntrlXMedia is given
            // bdsXKOP.
            this.bdsXKOP.DataSource = cntrlXKOPEWOS.EWOSDataSet;

            cntrlXMedia = new CntrlXMedia(Infra.GarmeTor.CntrlXMedia.Slownik.OsobaFizycznaKP, cntrlXKOPEWOS.UprawnieniaOperatora, bdsXKOP); 
            // Hides buttons the operator has no right to use. The click handlers repeat the same
            // checks, and DRUK is checked only when printing is clicked.
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "NOWY"))
            {
                infraForm5Buttons1.BtnDopisz.Visible = false;
            }
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "ZMIANA"))
            {
                infraForm5Buttons1.BtnZmien.Visible = false;
            }
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "USUN"))
            {
                infraForm5Buttons1.BtnUsun.Visible = false;
            }
        }

        private XMedia BiezacyXMedia
        {
            get
            {
                if (bdsKontakty.Current == null)
                    return null;
                // The cast yields null for a row of another type, so that case returns null just
                // like having no current row.
                XKOPEWOSDataSet.XMediaRow wiersz = ((DataRowView)bdsKontakty.Current).Row as XKOPEWOSDataSet.XMediaRow;
                if (wiersz != null)
                    return XMedia.DataRow2XMedia(wiersz);
                return null;
            }

        }

        private XKOP BiezacyXKOP
        {
            get
            {
                // Same pattern as BiezacyXMedia, but for the current person row.
                if (bdsXKOP.Current == null)
                    return null;
                XKOPEWOSDataSet.XKOPRow wiersz = ((DataRowView)bdsXKOP.Current).Row as XKOPEWOSDataSet.XKOPRow;
                if (wiersz != null)
                    return XKOP.DataRow2XKOP(wiersz);
                return null;
            }
        }

        
        private void OdswierzKontaktyWybranejOsoby()
        {
            // Removes the selected person's contact rows, keyed by SymbolXNagObEw and NrEwid, so
            // that the reload on the next line starts from no contact rows for that person.
            cntrlXKOPEWOS.EWOSDataSet.XMedia.WyczyscDaneOsoby(cntrlWybranaOsoba.WybranaOsoba.SymbolXNagObEw, 
                cntrlWybranaOsoba.WybranaOsoba.NrEwid);
            cntrlWybranaOsoba.WczytanieDanychWybranejOsobyDataSet();
        }

        protected void OnBiezacyKontaktChanged()
        {
            if (BiezacyKontaktChanged != null)
                BiezacyKontaktChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Add: the right is checked again even though the button may be hidden. Only a non-null
        /// XMedia from Dopisz triggers a reload, and exceptions are shown in the add-failed dialog.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "NOWY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            try
            {
                XMedia wLista = cntrlXMedia.Dopisz(FindForm()) as XMedia;
                if (wLista != null)
                    OdswierzKontaktyWybranejOsoby();
            }
            catch (Exception wyjatek)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(FindForm(), wyjatek);
            }


        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "ZMIANA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // Change needs a selected contact; without one, only the "nothing selected" message is
            // shown.
            XMedia wXMedia = BiezacyXMedia;
            if (wXMedia != null)
            {
                try
                {
                    XMedia xSiedziba = cntrlXMedia.Modyfikuj(wXMedia, FindForm()) as XMedia;
                    if (xSiedziba != null)
                        OdswierzKontaktyWybranejOsoby();
                }
                catch (Exception wyjatek)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(FindForm(), wyjatek);
                }
            }
            else
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
 
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "USUN"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            Infra.GarmeTor.XMedia wKontakt = BiezacyXMedia;
            if (wKontakt != null)
            {
                // Deletion runs only after the user answers Yes. The refresh is skipped if UsunInt
                // throws, because control jumps straight to the failure dialog.
                if (OknaDialogowe.Usunac(FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlXMedia.UsunInt(wKontakt);
                        OdswierzKontaktyWybranejOsoby();
                    }
                    catch (Exception wyjatek)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(FindForm(), wyjatek);
                    }
                }
            }
            else
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB",
                "KONTAKT", "DRUK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The person for the subtitle comes from cntrlXKOPEWOS, not from cntrlWybranaOsoba.
            WybranaOsobaXKOP xWybrOsoba = cntrlXKOPEWOS.WybranaOsoba;
            string strTytul = "Ewidencja osobowa. Kontakty.";
            // Trim drops the trailing space when Imie2 is empty; for example, "Nazwisko Imie1 "
            // becomes "Nazwisko Imie1".
            string strOsoba = string.Format("{0} {1} {2}",
                    xWybrOsoba.Nazwisko, xWybrOsoba.Imie1, xWybrOsoba.Imie2).Trim();
            string strPodtytul = "Pracownik: " + strOsoba;
            XFirmaCechy xFirma = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // Prints gridKontakty through bdsKontakty as currently shown. The firm name is null
            // when no default firm data is returned.
            new Infra.Formy.DrukowanieGrida(gridKontakty, bdsKontakty)
            {
                Tytul = strTytul,
                Podtytul = strPodtytul,
                NazwaFirmy = xFirma == null ? null : xFirma.naSkrFirmy
            }.PokazPodgladWydruku(FindForm());
        }

        private void bdsKontakty_CurrentChanged(object sender, EventArgs e)
        {
            // Raised for every change of the current contact row, including one caused by
            // switching person, but not for edits of the row's values.
            OnBiezacyKontaktChanged();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFlexGrid gridKontakty;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private System.Windows.Forms.BindingSource bdsKontakty;
        private System.Windows.Forms.BindingSource bdsXKOP;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;

        /// <summary>
        /// Disposing components also disposes both binding sources, since they were created with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dataset created here gives the bindings their schema at design time.
        /// InicjalizujKontrolke replaces it with the host's dataset, while bdsKontakty keeps
        /// following the XKOP_XMedia relation of whatever bdsXKOP holds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            XKOPEWOSDataSet xKOPEWOSDataSet;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcXKOPEWOS_KONTAKT));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridKontakty = new Infra.Formy.InfraFlexGrid();
            this.bdsKontakty = new System.Windows.Forms.BindingSource(this.components);
            this.bdsXKOP = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            xKOPEWOSDataSet = new XKOPEWOSDataSet();
            ((System.ComponentModel.ISupportInitialize)(xKOPEWOSDataSet)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKontakty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKontakty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xKOPEWOSDataSet
            // 
            xKOPEWOSDataSet.DataSetName = "XKOPEWOSDataSet";
            xKOPEWOSDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridKontakty);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(546, 295);
            this.panel1.TabIndex = 0;
            // 
            // gridKontakty
            // 
            this.gridKontakty.AutoSearchDelay = 5D;
            this.gridKontakty.ColumnInfo = resources.GetString("gridKontakty.ColumnInfo");
            this.gridKontakty.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridKontakty.DataSource = this.bdsKontakty;
            this.gridKontakty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKontakty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridKontakty.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridKontakty.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridKontakty.Location = new System.Drawing.Point(0, 0);
            this.gridKontakty.Name = "gridKontakty";
            this.gridKontakty.OriginalFilter = "";
            this.gridKontakty.Rows.Count = 2;
            this.gridKontakty.Rows.DefaultSize = 17;
            this.gridKontakty.Rows.Fixed = 2;
            this.gridKontakty.Size = new System.Drawing.Size(546, 295);
            this.gridKontakty.StyleInfo = resources.GetString("gridKontakty.StyleInfo");
            this.gridKontakty.TabIndex = 0;
            // 
            // bdsKontakty
            // 
            this.bdsKontakty.DataMember = "XKOP_XMedia";
            this.bdsKontakty.DataSource = this.bdsXKOP;
            this.bdsKontakty.Filter = "";
            this.bdsKontakty.CurrentChanged += new System.EventHandler(this.bdsKontakty_CurrentChanged);
            // 
            // bdsXKOP
            // 
            this.bdsXKOP.DataMember = "XKOP";
            this.bdsXKOP.DataSource = xKOPEWOSDataSet;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.infraForm5Buttons1);
            this.panel2.Controls.Add(this.filterCheckBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 295);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(546, 38);
            this.panel2.TabIndex = 1;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.gridKontakty;
            this.filterCheckBox1.Location = new System.Drawing.Point(5, 11);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 1;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOkVisible = false;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(142, 6);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 2;
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            // 
            // UcXKOPEWOS_KONTAKT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "UcXKOPEWOS_KONTAKT";
            this.Size = new System.Drawing.Size(546, 333);
            ((System.ComponentModel.ISupportInitialize)(xKOPEWOSDataSet)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKontakty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKontakty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
