#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.Standardy;

using Infra.GarmeTor.XKPSlowniki;

#endregion

namespace Infra.GarmeTor.XKPSlowniki
{
	public class SlKlZalKopiujOpis : Form
	{
		private CtrlKPKlZal refCtrlKPKlZal;
		private KPSlKlZal nowyopisKPSl;
		private KPSlKlZal returnKPSl;

		#region zainicjowanie
		private SlKlZalKopiujOpis()
		{
			InitializeComponent();
		}

		public SlKlZalKopiujOpis(CtrlKPKlZal ctrl)
		{
			InitializeComponent();
			refCtrlKPKlZal = ctrl;
			InitBindings();

			// event handlers
			buttonOK.Click += new EventHandler(buttonOK_Click);
		}

		#region event handlers
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (PrzeksztalcenieDoKPSlKlZal())
			{
				if (refCtrlKPKlZal.KopiowanieKlucza(nowyopisKPSl, returnKPSl))
				{
					this.Close();
				}
				else
				{
					returnKPSl = null;
					OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP030("KOPIOWANIE OPISU KLUCZA ZALICZENIA"));
				}
			}
		}
		#endregion

		#region private

		#region inicjalizacja datasetu i danych
		private void InitBindings()
		{
			this.bindingsourceListaSlKlZal.SuspendBinding();
			bindingsourceListaSlKlZal.DataSource = refCtrlKPKlZal.KPSklPlDataSet;
			bindingsourceListaSlKlZal.DataMember = refCtrlKPKlZal.KPSklPlDataSet.KPSlKlZal.TableName;
			this.bindingsourceListaSlKlZal.ResumeBinding();
		}
		#endregion
		#endregion

		#region public
		public KPSlKlZal OtworzOkno(KPSlKlZal kpslklzal_nowyopis, IWin32Window owner)
		{
			this.SuspendLayout();
			returnKPSl = null;
			nowyopisKPSl = kpslklzal_nowyopis;
			symbolTextBox.Text = kpslklzal_nowyopis.kodKlucza;
			nazwaTextBox.Text = kpslklzal_nowyopis.nazwaSkr;

			string FilterOrg = "";
			FilterOrg = refCtrlKPKlZal.KPSklPlDataSet.KPSlKlZal.KodKluczaColumn.ColumnName + "<>'" + kpslklzal_nowyopis.kodKlucza + "'";
			grid.OriginalFilter = FilterOrg;
			bindingsourceListaSlKlZal.Filter = FilterOrg;
			bindingsourceListaSlKlZal.Position = 0;
			this.ResumeLayout();
			this.ShowDialog(owner);
			return returnKPSl;
		}

		private bool PrzeksztalcenieDoKPSlKlZal()
		{
			DataRow dtr = null;
			try
			{
				dtr = ((DataRowView)bindingsourceListaSlKlZal.Current).Row;
			}
			catch
			{
			}
			if (dtr == null)
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP015(""), "Uwaga!");
				return false;
			}
			else 
			{ 
				KPSKLPLDataSet.KPOpisKlZalDataTable dt = refCtrlKPKlZal.KPSklPlDataSet.KPOpisKlZal;
				try
				{
					returnKPSl = KPSlKlZal.DajObiekt(dtr[dt.KodKluczaColumn.ColumnName].ToString());
				}
				catch
				{
					returnKPSl = null;
					return false;
				}
				return true;
			}
		}
		#endregion

		#endregion

		#region Designer generated code

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlKlZalKopiujOpis));
			this.groupOpis = new System.Windows.Forms.GroupBox();
			this.panelNazwa = new System.Windows.Forms.Panel();
			this.nazwaTextBox = new System.Windows.Forms.TextBox();
			this.symbolTextBox = new System.Windows.Forms.TextBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAnuluj = new System.Windows.Forms.Button();
			this.groupContent = new System.Windows.Forms.GroupBox();
			this.grid = new Infra.Formy.InfraFlexGrid();
			this.bindingsourceListaSlKlZal = new System.Windows.Forms.BindingSource(this.components);
			this.label = new System.Windows.Forms.Label();
			this.groupOpis.SuspendLayout();
			this.panelNazwa.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.groupContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingsourceListaSlKlZal)).BeginInit();
			this.SuspendLayout();
			// 
			// groupOpis
			// 
			this.groupOpis.Controls.Add(this.panelNazwa);
			this.groupOpis.Controls.Add(this.symbolTextBox);
			this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupOpis.Location = new System.Drawing.Point(4, 4);
			this.groupOpis.Name = "groupOpis";
			this.groupOpis.Padding = new System.Windows.Forms.Padding(8);
			this.groupOpis.Size = new System.Drawing.Size(376, 51);
			this.groupOpis.TabIndex = 0;
			this.groupOpis.TabStop = false;
			this.groupOpis.Text = "nowy opis klucza";
			// 
			// panelNazwa
			// 
			this.panelNazwa.Controls.Add(this.nazwaTextBox);
			this.panelNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNazwa.Location = new System.Drawing.Point(88, 21);
			this.panelNazwa.Name = "panelNazwa";
			this.panelNazwa.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.panelNazwa.Size = new System.Drawing.Size(280, 22);
			this.panelNazwa.TabIndex = 1;
			// 
			// nazwaTextBox
			// 
			this.nazwaTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nazwaTextBox.Location = new System.Drawing.Point(8, 0);
			this.nazwaTextBox.Name = "nazwaTextBox";
			this.nazwaTextBox.ReadOnly = true;
			this.nazwaTextBox.Size = new System.Drawing.Size(272, 20);
			this.nazwaTextBox.TabIndex = 2;
			// 
			// symbolTextBox
			// 
			this.symbolTextBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.symbolTextBox.Location = new System.Drawing.Point(8, 21);
			this.symbolTextBox.Name = "symbolTextBox";
			this.symbolTextBox.ReadOnly = true;
			this.symbolTextBox.Size = new System.Drawing.Size(80, 20);
			this.symbolTextBox.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Controls.Add(this.buttonAnuluj);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(4, 331);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(376, 40);
			this.panelButtons.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(215, 6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonAnuluj
			// 
			this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnuluj.Location = new System.Drawing.Point(296, 6);
			this.buttonAnuluj.Name = "buttonAnuluj";
			this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
			this.buttonAnuluj.TabIndex = 0;
			this.buttonAnuluj.Text = "&Anuluj";
			this.buttonAnuluj.UseVisualStyleBackColor = true;
			// 
			// groupContent
			// 
			this.groupContent.Controls.Add(this.grid);
			this.groupContent.Controls.Add(this.label);
			this.groupContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupContent.Location = new System.Drawing.Point(4, 55);
			this.groupContent.Name = "groupContent";
			this.groupContent.Size = new System.Drawing.Size(376, 276);
			this.groupContent.TabIndex = 2;
			this.groupContent.TabStop = false;
			this.groupContent.Text = "wg zestawu składników z klucza wzorcowego";
			// 
			// grid
			// 
			this.grid.AutoSearchDelay = 5D;
			this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
			this.grid.Cursor = System.Windows.Forms.Cursors.Default;
			this.grid.DataSource = this.bindingsourceListaSlKlZal;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.grid.Location = new System.Drawing.Point(3, 44);
			this.grid.Name = "grid";
			this.grid.OriginalFilter = "";
			this.grid.Rows.Count = 2;
			this.grid.Rows.DefaultSize = 17;
			this.grid.Rows.Fixed = 2;
			this.grid.Size = new System.Drawing.Size(370, 229);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 1;
			// 
			// bindingsourceListaSlKlZal
			// 
			this.bindingsourceListaSlKlZal.Filter = "";
			// 
			// label
			// 
			this.label.Dock = System.Windows.Forms.DockStyle.Top;
			this.label.Location = new System.Drawing.Point(3, 16);
			this.label.Name = "label";
			this.label.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.label.Size = new System.Drawing.Size(370, 28);
			this.label.TabIndex = 0;
			this.label.Text = "wybierz z listy symbol klucza zaliczenia którego opis zostanie skopiowany";
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SlKlZalKopiujOpis
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnuluj;
			this.ClientSize = new System.Drawing.Size(384, 375);
			this.Controls.Add(this.groupContent);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.groupOpis);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SlKlZalKopiujOpis";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Text = "Kopiowanie opisu klucza zaliczenia";
			this.groupOpis.ResumeLayout(false);
			this.groupOpis.PerformLayout();
			this.panelNazwa.ResumeLayout(false);
			this.panelNazwa.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.groupContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingsourceListaSlKlZal)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupOpis;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAnuluj;
		private System.Windows.Forms.GroupBox groupContent;
		private System.Windows.Forms.Label label;
		private Infra.Formy.InfraFlexGrid grid;
		private System.Windows.Forms.BindingSource bindingsourceListaSlKlZal;
		private System.Windows.Forms.Panel panelNazwa;
		private System.Windows.Forms.TextBox nazwaTextBox;
		private System.Windows.Forms.TextBox symbolTextBox;
		#endregion
	}	
}
