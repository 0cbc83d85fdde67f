using Infra.Formy;
using Infra.KP.Slowniki;
using Infra.NFK;
using Infra.GarmeTor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static Infra.GarmeTor.KPSKLPLDataSet;

namespace Infra.KP.Slowniki
{
	public class FormModyfikacjaZestawu : Form
    {
		// Required designer variable.
		private System.ComponentModel.IContainer components;
        internal KPSKLPLDataSet.XSlSkPlDataTable dtSklAll;
        internal KPSKLPLDataSet.XSlSkPlDataTable dtSklAkt;

		public FormModyfikacjaZestawu(KPSKLPLDataSet.XSlSkPlDataTable dtSklAll, KPSKLPLDataSet.XSlSkPlDataTable dtSklAkt, KPSlRodzPrzy ent,CntrlKPSlRodzPrzy cntrl)
		{
            this.dtSklAll = dtSklAll;
            this.dtSklAkt = dtSklAkt;
            this.ent = ent;
            this.cntrl = cntrl;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        internal bool isOK;

        KPSlRodzPrzy ent;
        CntrlKPSlRodzPrzy cntrl;

		private void FormModyfikacjaZestawu_Load(object sender, EventArgs e)
		{
            this.kpSlRodzPrzyDS1 = new Infra.GarmeTor.KPSKLPLDataSet();

            foreach (DataRow row in this.dtSklAll)
            {
                this.kpSlRodzPrzyDS1.XSlSkPl.ImportRow(row);
            }

            this.kpSlRodzPrzyDS2 = new Infra.GarmeTor.KPSKLPLDataSet();

            foreach (DataRow row in this.dtSklAkt)
            {
                this.kpSlRodzPrzyDS2.XSlSkPl.ImportRow(row);
            }

            this.lblNazwaRodzajuPrzych.Text = this.ent.nazwa;
            this.groupRight.Text += this.ent.kodPrzych; 

            this.bindingSrcAll.DataSource = this.kpSlRodzPrzyDS1;
            this.bindingSrcAll.DataMember = "XSlSkPl";

            this.bindingSrcAkt.DataSource = this.kpSlRodzPrzyDS2;
            this.bindingSrcAkt.DataMember = "XSlSkPl";

            this.gridAll.SetDataBinding(this.bindingSrcAll, "XSlSkPl");

            this.gridAkt.SetDataBinding(this.bindingSrcAkt, "XSlSkPl");

        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.isOK = false;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.isOK = true;

            this.dtSklAkt = this.kpSlRodzPrzyDS2.XSlSkPl;
            this.dtSklAll = this.kpSlRodzPrzyDS1.XSlSkPl;

            this.Close();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            if (this.bindingSrcAll.Current != null)
            {
                XSlSkPlRow row = (XSlSkPlRow)((DataRowView)this.bindingSrcAll.Current).Row;

                int rowIndex = this.gridAll.Row;
                
                this.kpSlRodzPrzyDS2.XSlSkPl.ImportRow(row);

                this.gridAkt.Row = this.gridAkt.Rows.Count-1;

                XSlSkPlRow rowToRemove = XSlSkPl.FindByKodSkl(this.kpSlRodzPrzyDS1.XSlSkPl, row.KodSkl);
                try
                {
                    this.kpSlRodzPrzyDS1.XSlSkPl.Rows.Remove(rowToRemove);
                }
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon(ex.Message, ex);
                }
                try
                {
                    this.gridAll.Row = rowIndex - 1;
                }
                catch
                {
                    this.gridAll.Row = this.gridAll.Rows.Count;
                }
               
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (this.bindingSrcAkt.Current != null)
            {
                XSlSkPlRow row = (XSlSkPlRow)((DataRowView)this.bindingSrcAkt.Current).Row;

                int rowIndex = this.gridAkt.Row;

                this.kpSlRodzPrzyDS1.XSlSkPl.ImportRow(row);

                this.gridAll.Row = this.gridAll.Rows.Count - 1;

                XSlSkPlRow rowToRemove = this.kpSlRodzPrzyDS2.XSlSkPl.FindByKodSklSySlowSkPl(row.KodSkl, row.SySlowSkPl);
                try
                {
                    this.kpSlRodzPrzyDS2.XSlSkPl.Rows.Remove(rowToRemove);
                }
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon(ex.Message, ex);
                }
                try
                {
                    this.gridAkt.Row = rowIndex - 1;
                }
                catch
                {
                    this.gridAkt.Row = this.gridAkt.Rows.Count;
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModyfikacjaZestawu));
            this.groupLeft = new System.Windows.Forms.GroupBox();
            this.gridAll = new Infra.Formy.InfraFlexGrid();
            this.bindingSrcAll = new System.Windows.Forms.BindingSource(this.components);
            this.kpSlRodzPrzyDS1 = new Infra.GarmeTor.KPSKLPLDataSet();
            this.groupRight = new System.Windows.Forms.GroupBox();
            this.gridAkt = new Infra.Formy.InfraFlexGrid();
            this.bindingSrcAkt = new System.Windows.Forms.BindingSource(this.components);
            this.kpSlRodzPrzyDS2 = new Infra.GarmeTor.KPSKLPLDataSet();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNazwaRodzajuPrzych = new System.Windows.Forms.Label();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSrcAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpSlRodzPrzyDS1)).BeginInit();
            this.groupRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSrcAkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpSlRodzPrzyDS2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLeft
            // 
            this.groupLeft.Controls.Add(this.gridAll);
            this.groupLeft.Location = new System.Drawing.Point(13, 13);
            this.groupLeft.Name = "groupLeft";
            this.groupLeft.Size = new System.Drawing.Size(309, 387);
            this.groupLeft.TabIndex = 0;
            this.groupLeft.TabStop = false;
            this.groupLeft.Text = "Składniki płac możliwe do wybrania";
            // 
            // gridAll
            // 
            this.gridAll.AutoSearchDelay = 5D;
            this.gridAll.ColumnInfo = "3,1,0,0,0,85,Columns:0{Width:20;AllowEditing:False;}\t1{Name:\"KodSkl\";Caption:\"Kod" +
    "\";}\t2{Name:\"NazwaSkr\";Caption:\"Nazwa skrócona\";}\t";
            this.gridAll.DataSource = this.bindingSrcAll;
            this.gridAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridAll.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridAll.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.Leave;
            this.gridAll.Location = new System.Drawing.Point(3, 16);
            this.gridAll.Name = "gridAll";
            this.gridAll.OriginalFilter = "";
            this.gridAll.Rows.Count = 2;
            this.gridAll.Rows.DefaultSize = 17;
            this.gridAll.Rows.Fixed = 2;
            this.gridAll.Size = new System.Drawing.Size(303, 368);
            this.gridAll.StyleInfo = resources.GetString("gridAll.StyleInfo");
            this.gridAll.TabIndex = 0;
            // 
            // bindingSrcAll
            // 
            this.bindingSrcAll.DataMember = "XSlSkPl";
            this.bindingSrcAll.DataSource = this.kpSlRodzPrzyDS1;
            this.bindingSrcAll.Filter = "";
            // 
            // kpSlRodzPrzyDS1
            // 
            this.kpSlRodzPrzyDS1.DataSetName = "KPSKLPLDataSet";
            this.kpSlRodzPrzyDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupRight
            // 
            this.groupRight.Controls.Add(this.gridAkt);
            this.groupRight.Controls.Add(this.panel1);
            this.groupRight.Location = new System.Drawing.Point(409, 13);
            this.groupRight.Name = "groupRight";
            this.groupRight.Size = new System.Drawing.Size(310, 387);
            this.groupRight.TabIndex = 1;
            this.groupRight.TabStop = false;
            this.groupRight.Text = "Składniki zakwalifikowane do ";
            // 
            // gridAkt
            // 
            this.gridAkt.AutoSearchDelay = 5D;
            this.gridAkt.ColumnInfo = "3,1,0,0,0,85,Columns:0{Width:20;AllowEditing:False;}\t1{Name:\"KodSkl\";Caption:\"Kod" +
    "\";}\t2{Name:\"NazwaSkr\";Caption:\"Nazwa skrócona\";}\t";
            this.gridAkt.DataSource = this.bindingSrcAkt;
            this.gridAkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridAkt.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridAkt.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.Leave;
            this.gridAkt.Location = new System.Drawing.Point(3, 63);
            this.gridAkt.Name = "gridAkt";
            this.gridAkt.OriginalFilter = "";
            this.gridAkt.Rows.Count = 2;
            this.gridAkt.Rows.DefaultSize = 17;
            this.gridAkt.Rows.Fixed = 2;
            this.gridAkt.Size = new System.Drawing.Size(304, 321);
            this.gridAkt.StyleInfo = resources.GetString("gridAkt.StyleInfo");
            this.gridAkt.TabIndex = 2;
            // 
            // bindingSrcAkt
            // 
            this.bindingSrcAkt.DataMember = "XSlSkPl";
            this.bindingSrcAkt.DataSource = this.kpSlRodzPrzyDS2;
            this.bindingSrcAkt.Filter = "";
            // 
            // kpSlRodzPrzyDS2
            // 
            this.kpSlRodzPrzyDS2.DataSetName = "KPSKLPLDataSet";
            this.kpSlRodzPrzyDS2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNazwaRodzajuPrzych);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 47);
            this.panel1.TabIndex = 1;
            // 
            // lblNazwaRodzajuPrzych
            // 
            this.lblNazwaRodzajuPrzych.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNazwaRodzajuPrzych.Location = new System.Drawing.Point(0, 0);
            this.lblNazwaRodzajuPrzych.Name = "lblNazwaRodzajuPrzych";
            this.lblNazwaRodzajuPrzych.Size = new System.Drawing.Size(304, 47);
            this.lblNazwaRodzajuPrzych.TabIndex = 0;
            this.lblNazwaRodzajuPrzych.Text = "label1";
            // 
            // btnDodaj
            // 
            this.btnDodaj.Image = global::Infra.KP.Properties.Resources.Move_right;
            this.btnDodaj.Location = new System.Drawing.Point(328, 166);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 2;
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Move_left;
            this.btnUsun.Location = new System.Drawing.Point(328, 226);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 3;
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(563, 419);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(644, 419);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 5;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // FormModyfikacjaZestawu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 475);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnUsun);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.groupRight);
            this.Controls.Add(this.groupLeft);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModyfikacjaZestawu";
            this.Text = "Modyfikacja zestawu składników dla rodzajów przychodów";
            this.Load += new System.EventHandler(this.FormModyfikacjaZestawu_Load);
            this.groupLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSrcAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpSlRodzPrzyDS1)).EndInit();
            this.groupRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSrcAkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpSlRodzPrzyDS2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private GroupBox groupLeft;
        private GroupBox groupRight;
        private Button btnDodaj;
        private Button btnUsun;
        private Button btnOK;
        private Button btnAnuluj;
        private Label lblNazwaRodzajuPrzych;
        public InfraFlexGrid gridAll;
        private Panel panel1;
        public InfraFlexGrid gridAkt;
        private BindingSource bindingSrcAll;
        private BindingSource bindingSrcAkt;
        private KPSKLPLDataSet kpSlRodzPrzyDS1;
        private KPSKLPLDataSet kpSlRodzPrzyDS2;
    }

}
