/*
 * Edits which realization statuses each operator may change from (input list) and to (output
 * list). On load the operator grid is filled through the controller. Selecting a grid row first
 * saves the two CheckedListBoxes for the previously shown operator, then loads the new one's
 * assignments, and closing the form saves once more. Item 0, "Wszystkie", stands for all statuses:
 * an operator with no stored rows of a kind shows everything checked, and saving with item 0
 * checked stores no rows of that kind. operatZmieniany links the grid handler, the save and the
 * closing handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
namespace CRM
{
    public class FrmCrmStatusyOperatora : Form
    {
        /// <summary>
        /// Supplies the operator list; upr supplies the database access used for the save
        /// transaction.
        /// </summary>
        private CntrlCRMStatusyRealizacji cntrl;
        private Uprawnienia upr;
        private IContainer components;
        private InfraFormExtender infraFormExtender1;
        private DSCRMStatusyRealizacji ds;
        private InfraFlexGrid dgMain;
        private Panel panel2;
        private BindingSource bdsOperat;
        private CheckedListBox clbStatusyIn;
        private CheckedListBox clbStatusyOut;
        private Label label3;
        private Label label2;
        private Label label1;

        public FrmCrmStatusyOperatora(Uprawnienia pUpr, CntrlCRMStatusyRealizacji pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
        }
        void DajDane()
        {
            // Fills the typed dataset whose Operatorzy table feeds the grid through bdsOperat.
            ds = cntrl.DajOperatorow(ds);

        }

        /// <summary>
        /// Rebuilds both lists from scratch, loading all statuses and the operator's input and
        /// output assignments into one temporary DataSet.
        /// </summary>
        void DajStatusyOperatora(string oper)
        {
           clbStatusyIn.Items.Clear();
           clbStatusyOut.Items.Clear();
            // pobieram wszystkie
           System.Data.DataSet dsTotal = new System.Data.DataSet();
           CRMStatusyRealizacji.DajWszystko(dsTotal);
           CRMStatusyOperatora.DajStatusyInOperatora(oper, dsTotal);
           CRMStatusyOperatora.DajStatusyOutOperatora(oper, dsTotal);

           // statusy wejściowe
           bool czyWszystkie = dsTotal.Tables["CRMStatusyInOperatora"].Rows.Count <= 0;
           clbStatusyIn.Items.Add("Wszystkie", czyWszystkie);
           // poszczególne statusy

           foreach (System.Data.DataRow dr in dsTotal.Tables["CRMStatusyRealizacji"].Rows)
           {
               CRMStatusyRealizacji statusRealizacji = CRMStatusyRealizacji.DataRow2CRMStatusyRealizacji(dr);
               // Apostrophes are doubled so a symbol such as O'K cannot break the filter
               // expression; a null symbol is matched as empty text.
               bool Czy = (czyWszystkie || dsTotal.Tables["CRMStatusyInOperatora"].Select("StatusSymbol='" + (statusRealizacji.statusSymbol ?? "").Replace("'", "''") + "'").Length > 0);
               // The "symbol - name" text is what ZapamietajZmiany later cuts at the first " - "
               // to recover the symbol.
               clbStatusyIn.Items.Add(statusRealizacji.statusSymbol + " - " +statusRealizacji.nazwa, Czy);
           }

           // statusy wyjściowe
           czyWszystkie = dsTotal.Tables["CRMStatusyOutOperatora"].Rows.Count <= 0;
           clbStatusyOut.Items.Add("Wszystkie", czyWszystkie);
           // poszczególne statusy
           foreach (System.Data.DataRow dr in dsTotal.Tables["CRMStatusyRealizacji"].Rows)
           {
               CRMStatusyRealizacji statusRealizacji = CRMStatusyRealizacji.DataRow2CRMStatusyRealizacji(dr);
               bool Czy = (czyWszystkie || dsTotal.Tables["CRMStatusyOutOperatora"].Select("StatusSymbol='" + (statusRealizacji.statusSymbol ?? "").Replace("'", "''") + "'").Length > 0);
               clbStatusyOut.Items.Add(statusRealizacji.statusSymbol + " - " + statusRealizacji.nazwa, Czy);
           }
        }

        private void FrmCrmStatusyOperatora_Load(object sender, EventArgs e)
        {
            DajDane();
        }

        /// <summary>
        /// Empty until the first row selection, so nothing is saved before an operator has been
        /// shown.
        /// </summary>
        string operatZmieniany = "";
        /// <summary>
        /// The save has to run before operatZmieniany is overwritten, since ZapamietajZmiany writes
        /// the lists under that login.
        /// </summary>
        private void dgMain_RowColChange(object sender, EventArgs e)
        {
            // zapamiętuje zmiany kupionkiem
            if (!string.IsNullOrWhiteSpace(operatZmieniany))
                ZapamietajZmiany();          

            // pobieram statusy aktualnie wybranego operatora
            operatZmieniany = dgMain.Rows[dgMain.RowSel]["Login"].ToString();
            DajStatusyOperatora(operatZmieniany);
        }

        /// <summary>
        /// ItemCheck fires before the state changes, hence e.NewValue. Checking item 0 checks every
        /// other item; unchecking any single item clears item 0. The nested SetItemChecked calls
        /// re-raise this event with values matching neither branch, so there is no recursion.
        /// </summary>
        private void clbStatusy_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index == 0 && e.NewValue == CheckState.Checked)
            {
                for (int i = 1; i < ((CheckedListBox)sender).Items.Count; i++)
                {
                    ((CheckedListBox)sender).SetItemChecked(i, true);
                }
            }
            else if (e.Index > 0 && e.NewValue == CheckState.Unchecked)
            {
                ((CheckedListBox)sender).SetItemChecked(0, false); 
            }
        }

        /// <summary>
        /// Deletes all of the operator's status rows, then inserts one per checked item, in a
        /// transaction; on failure it rolls back and shows a message instead of rethrowing.
        /// </summary>
        void ZapamietajZmiany()
        {
            // Pobieram polaczenie i transakcje
            Infra.Bazy.DostepBd dostep = upr.DajDostepBd();
            dostep.OtworzPolaczenie();
            dostep.OtworzTransakcje();

            try
            {
                // usuwam wszystkie statusy dla operatora
                CRMStatusyOperatora.UsunOpratora(operatZmieniany);
                // status wejściowy
                if (clbStatusyIn.GetItemCheckState(0) != CheckState.Checked)
                {
                    // beda zapisane tylko poszczegolne statusy
                    for (int i = 1; i < clbStatusyIn.Items.Count; i++)
                    {
                        if (clbStatusyIn.GetItemCheckState(i) == CheckState.Checked)
                        {
                            string item = clbStatusyIn.Items[i].ToString();
                            // Every item built in DajStatusyOperatora contains " - "; without it
                            // IndexOf gives -1, Substring throws and the save is rolled back.
                            string symbol = item.Substring(0, item.IndexOf(" - "));
                            // statusStartowy true marks input-list rows; the output list below
                            // stores false.
                            CRMStatusyOperatora statusOperatora = new CRMStatusyOperatora(){dataCzas = DateTime.Now, oper = "", operat = operatZmieniany, statusStartowy = true,  statusSymbol = symbol};
                            statusOperatora.Dopisz();
                        }
                    }
                }
                // status wyjściowy
                if (clbStatusyOut.GetItemCheckState(0) != CheckState.Checked)
                {
                    // beda zapisane tylko poszczegolne statusy
                    for (int i = 1; i < clbStatusyOut.Items.Count; i++)
                    {
                        if (clbStatusyOut.GetItemCheckState(i) == CheckState.Checked)
                        {
                            string item = clbStatusyOut.Items[i].ToString();
                            string symbol = item.Substring(0, item.IndexOf(" - "));
                            CRMStatusyOperatora statusOperatora = new CRMStatusyOperatora() { dataCzas = DateTime.Now, oper = "", operat = operatZmieniany, statusStartowy = false, statusSymbol = symbol };
                            statusOperatora.Dopisz();
                        }
                    }
                }

                dostep.ZamknijTransakcje(true);
                dostep.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                dostep.ZamknijTransakcje(false);
                dostep.ZamknijPolaczenie();
                MessageBox.Show("Zapisanie zmian nie powiodło się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Saves the last shown operator; a failed save is only reported and does not cancel
        /// closing.
        /// </summary>
        private void FrmCrmStatusyOperatora_FormClosing(object sender, FormClosingEventArgs e)
        {
            // zapamiętuje zmiany kupionkiem
            if (!string.IsNullOrWhiteSpace(operatZmieniany))
                ZapamietajZmiany();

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
        /// Both lists share clbStatusy_ItemCheck, and the grid is bound to the Operatorzy table
        /// through bdsOperat.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCrmStatusyOperatora));
            this.infraFormExtender1 = new InfraFormExtender(this.components);
            this.dgMain = new InfraFlexGrid();
            this.bdsOperat = new BindingSource(this.components);
            this.ds = new DSCRMStatusyRealizacji();
            this.panel2 = new Panel();
            this.clbStatusyOut = new CheckedListBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.clbStatusyIn = new CheckedListBox();
            ((ISupportInitialize)(this.dgMain)).BeginInit();
            ((ISupportInitialize)(this.bdsOperat)).BeginInit();
            ((ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new Point(-185, 421);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // dgMain
            // 
            this.dgMain._WylaczAcceptButtonICancelButtonWEdycji = false;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bdsOperat;
            this.dgMain.Dock = DockStyle.Fill;
            this.dgMain.DoubleClickAkceptujeOkno = false;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 18;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new Size(477, 472);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 7;
            this.dgMain.RowColChange += new EventHandler(this.dgMain_RowColChange);
            // 
            // bdsOperat
            // 
            this.bdsOperat.DataMember = "Operatorzy";
            this.bdsOperat.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMStatusyRealizacji";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.clbStatusyOut);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.clbStatusyIn);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(477, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(293, 472);
            this.panel2.TabIndex = 8;
            // 
            // clbStatusyOut
            // 
            this.clbStatusyOut.CheckOnClick = true;
            this.clbStatusyOut.FormattingEnabled = true;
            this.clbStatusyOut.Location = new Point(32, 280);
            this.clbStatusyOut.Name = "clbStatusyOut";
            this.clbStatusyOut.Size = new Size(232, 169);
            this.clbStatusyOut.TabIndex = 5;
            this.clbStatusyOut.ItemCheck += new ItemCheckEventHandler(this.clbStatusy_ItemCheck);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new Point(29, 261);
            this.label3.Name = "label3";
            this.label3.Size = new Size(194, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Statusy na które można zmienić";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(29, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(212, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Statusy które mogą być zmienione";
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(5, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(274, 36);
            this.label1.TabIndex = 2;
            this.label1.Text = "Wykaz statusów które może zmienić operator:";
            // 
            // clbStatusyIn
            // 
            this.clbStatusyIn.CheckOnClick = true;
            this.clbStatusyIn.FormattingEnabled = true;
            this.clbStatusyIn.Location = new Point(29, 72);
            this.clbStatusyIn.Name = "clbStatusyIn";
            this.clbStatusyIn.Size = new Size(232, 169);
            this.clbStatusyIn.TabIndex = 1;
            this.clbStatusyIn.ItemCheck += new ItemCheckEventHandler(this.clbStatusy_ItemCheck);
            // 
            // FrmCrmStatusyOperatora
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(770, 472);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel2);
            this.Name = "FrmCrmStatusyOperatora";
            this.Text = "Statusy operatora";
            this.FormClosing += new FormClosingEventHandler(this.FrmCrmStatusyOperatora_FormClosing);
            this.Load += new EventHandler(this.FrmCrmStatusyOperatora_Load);
            ((ISupportInitialize)(this.dgMain)).EndInit();
            ((ISupportInitialize)(this.bdsOperat)).EndInit();
            ((ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
