/*
 * Shared window for lists of report definitions. It binds a read-only grid to the KPRaportyTytuly
 * table of a typed DataSet and gives subclasses a button panel, the selected row and a confirmed
 * delete. Subclasses supply how the list is loaded and how one definition is deleted. The base
 * calls loading at Load and again after every successful delete. Subclasses add their buttons
 * through Przycisk, including btnUsun_Click as the delete handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.RaportyOZatrudnionych
{
    //---------------------------------------------------------------
    //FrmRaportyWykazBaza - wspólna część wykazów definicji raportów operatora
    //(R1-R3 FrmRaportyWykaz, R4 FrmRaportyPlacoweWykaz): siatka raportów, przyciski, usunięcie.
    //---------------------------------------------------------------
    public abstract class FrmRaportyWykazBaza : Form
    {
        protected Uprawnienia upr;
        /// <summary>
        /// Filled by OdswiezWykaz; subclasses also read its other tables.
        /// </summary>
        protected DSRaportyWykaz ds = new DSRaportyWykaz();
        /// <summary>
        /// The Current item of this source is the grid's selected row.
        /// </summary>
        protected BindingSource bds = new BindingSource();
        private DataGridView dgRaporty = new DataGridView();
        private FlowLayoutPanel pnlPrzyciski = new FlowLayoutPanel();

        protected FrmRaportyWykazBaza(Uprawnienia upr, string tytul)
        {
            this.upr = upr;
            Text = tytul;
            Size = new System.Drawing.Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            bds.DataSource = ds;
            bds.DataMember = ds.KPRaportyTytuly.TableName;
            dgRaporty.Dock = DockStyle.Fill;
            dgRaporty.ReadOnly = true;
            dgRaporty.AllowUserToAddRows = false;
            // Full-row, read-only selection keeps bds.Current on a whole report row.
            dgRaporty.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgRaporty.AutoGenerateColumns = false;
            // Only these three fields are shown; with AutoGenerateColumns off, the other fields of
            // the row stay hidden.
            dgRaporty.Columns.Add(Kolumna(ds.KPRaportyTytuly.NrRaportuColumn.ColumnName, "Nr", 50));
            dgRaporty.Columns.Add(Kolumna(ds.KPRaportyTytuly.TytulRaportuColumn.ColumnName, "Tytuł raportu", 380));
            dgRaporty.Columns.Add(Kolumna(ds.KPRaportyTytuly.OperColumn.ColumnName, "Operator", 120));
            dgRaporty.DataSource = bds;
            pnlPrzyciski.Dock = DockStyle.Bottom;
            pnlPrzyciski.Height = 36;
            // The Fill grid is added before the bottom panel, so the panel's strip is docked
            // first.
            Controls.Add(dgRaporty);
            Controls.Add(pnlPrzyciski);
            // Loading waits for Load, by which time the subclass constructor has set what
            // OdswiezWykaz needs, such as the controller and symbol.
            Load += delegate { OdswiezWykaz(); };
        }

        //wczytanie wykazu do ds
        protected abstract void OdswiezWykaz();

        //usunięcie definicji raportu z bazy
        protected abstract void UsunDefinicje(DSRaportyWykaz.KPRaportyTytulyRow raport);

        protected DSRaportyWykaz.KPRaportyTytulyRow WybranyRaport
        {
            // Current is null when the table is empty.
            get { return bds.Current == null ? null : (DSRaportyWykaz.KPRaportyTytulyRow)((DataRowView)bds.Current).Row; }
        }

        //wybrany raport albo null z komunikatem "Nie wybrano pozycji"
        protected DSRaportyWykaz.KPRaportyTytulyRow WybranyRaportZKomunikatem()
        {
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaport;
            if (raport == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji");
            }
            return raport;
        }

        private static DataGridViewTextBoxColumn Kolumna(string pole, string naglowek, int szerokosc)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = pole, HeaderText = naglowek, Width = szerokosc };
        }

        protected void Przycisk(Button btn, string tekst, EventHandler klik)
        {
            // Handlers are added rather than replaced, and buttons flow in the order of the calls.
            btn.Text = tekst;
            btn.Click += klik;
            pnlPrzyciski.Controls.Add(btn);
        }

        protected void btnUsun_Click(object sender, EventArgs e)
        {
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaportZKomunikatem();
            if (raport == null)
            {
                return;
            }
            // Declining the question returns without touching the database.
            if (MessageBox.Show(this, "Usunąć raport \"" + raport.TytulRaportu + "\"?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // If deletion throws, the refresh is skipped and the error is shown instead.
                UsunDefinicje(raport);
                OdswiezWykaz();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy usuwaniu raportu", "Błąd", ex);
            }
        }
    }
}
