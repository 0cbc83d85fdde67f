/*
 * Shows absence rows picked for an optional absence-date range and lets the user run an automatic
 * repair of their contract numbers. Access needs the KP/NAPRAWCZE/ABSENCJE permission. OdswiezDane
 * asks the absence controller to fill dsAbsencjeZlyNrUmowyWgDaty1, which bds binds to the grid
 * through its KPAbsenc table. The list is reloaded on Load, on the refresh button and after every
 * repair attempt. The repair uses the same date range as the list.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Standardy;
using Infra.Testy;
using C1.Win.C1FlexGrid;

namespace Infra.KP.Diagnostyczne
{
	public class FrmZleNrAbsWgDaty : Form
	{
		#region Pola, metody/zmienne pomocnicze, konstruktor

		private Uprawnienia upr;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Infra.Formy.InfraDateEdit ideDataDo;
		private System.Windows.Forms.Label label2;
		private Infra.Formy.InfraDateEdit ideDataOd;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraFlexGrid infraFlexGrid1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnUruchom;
		private Infra.KP.Kadry.KPEKP.Model.DSAbsencjeZlyNrUmowyWgDaty dsAbsencjeZlyNrUmowyWgDaty1;
		private System.Windows.Forms.BindingSource bds;
		private System.Windows.Forms.Button btnOdswiez;
		private Infra.Formy.InfraFormExtender infraFormExtender1;

		/// <summary>
		/// Throws BrakUprawnienException when the permission check fails, so callers must expect
		/// construction itself to fail. The check runs after InitializeComponent.
		/// </summary>
		public FrmZleNrAbsWgDaty(Uprawnienia upr)
		{
			InitializeComponent();
			if (!upr.CzyUprawniony("KP", "NAPRAWCZE", "ABSENCJE"))
				throw new BrakUprawnienException();
			this.upr = upr;
			infraFormExtender1.ExtendForm();
		}

		/// <summary>
		/// Passes null for an empty date editor and the date part otherwise. For example, with only
		/// "do" set the call gets (null, that day), and the controller refills the bound dataset in
		/// place.
		/// </summary>
		private void OdswiezDane()
		{
			// The controller is resolved from IoC on every call rather than held in a field.
			ICntrlAbsencje c = IoC.DajObiekt<ICntrlAbsencje>();
			DateTime? od = null;
			DateTime? _do = null;
			if (!ideDataOd.ValueIsDbNull)
				od = ideDataOd.Value.Date;
			if (!ideDataDo.ValueIsDbNull)
				_do = ideDataDo.Value.Date;

			c.NaprawdzaDajAbsencjeZlyNrUmowyWgdatyAbsencji(od, _do, dsAbsencjeZlyNrUmowyWgDaty1);
		}

		#endregion

		#region Eventy

		private void FrmZleNrAbsWgDaty_Load(object sender, EventArgs e)
		{
			OdswiezDane();
		}

		private void btnUruchom_Click(object sender, EventArgs e)
		{
			// Warns that only rows whose whole absence lies under a wrong contract are fixed. Any
			// other row needs a manual change.
			string mess = "Naprawa polega na poprawieniu nr umowy dla tych wierszy absencji, dla których absencja" +
				" w całości została przypisana do złej umowy. Pozostałe absencje trzeba poprawić ręcznie." + Environment.NewLine +
				"Czy kontynuować?";
			DialogResult dr = MessageBox.Show(mess, "Naprawa danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				try
				{
					ICntrlAbsencje c = IoC.DajObiekt<ICntrlAbsencje>();
					DateTime? od = null;
					DateTime? _do = null;
					if (!ideDataOd.ValueIsDbNull)
						od = ideDataOd.Value.Date;
					if (!ideDataDo.ValueIsDbNull)
						_do = ideDataDo.Value.Date;

					// Uses the same null-or-date rule as OdswiezDane, so the repair covers the
					// range the user is looking at.
					c.NaprawczaAbsencjePoprawNrUmowyWgDatyAbsencji(od, _do);
				}
				catch (Exception eee)
				{
					OknaDialogowe.ErrorSzablon("Wystąpił błąd w procedurze naprawdzej", "Błąd", eee);
				}
				// Runs after both success and a caught error, so the grid shows what remains
				// wrong.
				OdswiezDane();
			}
		}

		private void btnOdswiez_Click(object sender, EventArgs e)
		{
			OdswiezDane();
		}

		#endregion

		#region Kod projektanta formularza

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZleNrAbsWgDaty));
			this.panel1 = new System.Windows.Forms.Panel();
			this.ideDataDo = new Infra.Formy.InfraDateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.ideDataOd = new Infra.Formy.InfraDateEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.dsAbsencjeZlyNrUmowyWgDaty1 = new Infra.KP.Kadry.KPEKP.Model.DSAbsencjeZlyNrUmowyWgDaty();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnUruchom = new System.Windows.Forms.Button();
			this.btnOdswiez = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ideDataDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataOd)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAbsencjeZlyNrUmowyWgDaty1)).BeginInit();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOdswiez);
			this.panel1.Controls.Add(this.ideDataDo);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.ideDataOd);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(947, 37);
			this.panel1.TabIndex = 0;
			// 
			// ideDataDo
			// 
			this.ideDataDo._NazwaPola = "";
			this.ideDataDo._Wymagane = false;
			this.ideDataDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideDataDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.ideDataDo.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideDataDo.EmptyAsNull = true;
			this.ideDataDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataDo.Location = new System.Drawing.Point(427, 6);
			this.ideDataDo.Name = "ideDataDo";
			this.ideDataDo.Size = new System.Drawing.Size(200, 20);
			this.ideDataDo.TabIndex = 3;
			this.ideDataDo.Tag = null;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(323, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Data absencji do:";
			// 
			// ideDataOd
			// 
			this.ideDataOd._NazwaPola = "";
			this.ideDataOd._Wymagane = false;
			this.ideDataOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.ideDataOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.ideDataOd.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideDataOd.EmptyAsNull = true;
			this.ideDataOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataOd.Location = new System.Drawing.Point(105, 6);
			this.ideDataOd.Name = "ideDataOd";
			this.ideDataOd.Size = new System.Drawing.Size(200, 20);
			this.ideDataOd.TabIndex = 1;
			this.ideDataOd.Tag = null;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Data absencji od:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.infraFlexGrid1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 37);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(947, 423);
			this.panel2.TabIndex = 1;
			// 
			// infraFlexGrid1
			// 
			this.infraFlexGrid1.AutoSearchDelay = 5D;
			this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
			this.infraFlexGrid1.DataSource = this.bds;
			this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
			this.infraFlexGrid1.Name = "infraFlexGrid1";
			this.infraFlexGrid1.OriginalFilter = "";
			this.infraFlexGrid1.Rows.Count = 2;
			this.infraFlexGrid1.Rows.DefaultSize = 17;
			this.infraFlexGrid1.Rows.Fixed = 2;
			this.infraFlexGrid1.Size = new System.Drawing.Size(947, 423);
			this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
			this.infraFlexGrid1.TabIndex = 0;
			// 
			// bds
			// 
			this.bds.DataMember = "KPAbsenc";
			this.bds.DataSource = this.dsAbsencjeZlyNrUmowyWgDaty1;
			this.bds.Filter = "";
			// 
			// dsAbsencjeZlyNrUmowyWgDaty1
			// 
			this.dsAbsencjeZlyNrUmowyWgDaty1.DataSetName = "DSAbsencjeZlyNrUmowyWgDaty";
			this.dsAbsencjeZlyNrUmowyWgDaty1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.infraFormExtender1);
			this.panel3.Controls.Add(this.btnUruchom);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 460);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(947, 34);
			this.panel3.TabIndex = 2;
			// 
			// btnUruchom
			// 
			this.btnUruchom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUruchom.Image = global::Infra.KP.Properties.Resources.generuj;
			this.btnUruchom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnUruchom.Location = new System.Drawing.Point(795, 6);
			this.btnUruchom.Name = "btnUruchom";
			this.btnUruchom.Size = new System.Drawing.Size(140, 23);
			this.btnUruchom.TabIndex = 0;
			this.btnUruchom.Text = "Uruchom naprawę";
			this.btnUruchom.UseVisualStyleBackColor = true;
			this.btnUruchom.Click += new System.EventHandler(this.btnUruchom_Click);
			// 
			// btnOdswiez
			// 
			this.btnOdswiez.Image = global::Infra.KP.Properties.Resources.refresh;
			this.btnOdswiez.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOdswiez.Location = new System.Drawing.Point(642, 4);
			this.btnOdswiez.Name = "btnOdswiez";
			this.btnOdswiez.Size = new System.Drawing.Size(108, 23);
			this.btnOdswiez.TabIndex = 4;
			this.btnOdswiez.Text = "Odśwież";
			this.btnOdswiez.UseVisualStyleBackColor = true;
			this.btnOdswiez.Click += new System.EventHandler(this.btnOdswiez_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(65, 13);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 1;
			this.infraFormExtender1.TabStop = false;
			// 
			// FrmZleNrAbsWgDaty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(947, 494);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Name = "FrmZleNrAbsWgDaty";
			this.Text = "Naprawa nr umowy do okresów absencji";
			this.Load += new System.EventHandler(this.FrmZleNrAbsWgDaty_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ideDataDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataOd)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAbsencjeZlyNrUmowyWgDaty1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
