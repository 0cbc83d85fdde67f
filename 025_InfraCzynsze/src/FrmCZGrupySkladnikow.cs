/*
 * Shows the component groups, filled into a typed dataset by the controller, in a grid, and lists
 * the components of the current group beside it. Users can add, change or delete groups, edit a
 * group's component list, or pick a group when the form is opened through Szukaj. Rights from
 * Uprawnienia hide the add, change and delete buttons. The Shown handler closes the form when the
 * user lacks the view right. Each action goes through the controller, then DajDane reloads
 * everything and the grid is put back on the edited row or the old row index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
	/// <summary>
	/// Summary description for FrmCZGrupySkladnikow.
	/// </summary>
	public class FrmCZGrupySkladnikow : System.Windows.Forms.Form
	{
		CntrlCZGrupySkladnikow cntrl;
		Uprawnienia upr;
		/// <summary>
		/// Set only by Szukaj. While it is true, a double click on the grid confirms the choice
		/// instead of opening the edit.
		/// </summary>
		bool szukaj;
		/// <summary>
		/// True while the controller refills the dataset, so bds_CurrentChanged ignores the
		/// position changes the reload causes. DajDane refreshes the side list once afterwards
		/// instead.
		/// </summary>
		bool wczytywanieDanych;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip status;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private Infra.Formy.InfraFlexGrid dgMain;
		private System.Windows.Forms.BindingSource bds;
		private Czynsze.DSCZGrupySkladnikow ds;
		private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
		private System.Windows.Forms.Panel panelDolny;
		private System.Windows.Forms.CheckBox checkFiltr;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnSkladniki;
		private System.Windows.Forms.ListBox lbxSkladniki;

		internal FrmCZGrupySkladnikow(Uprawnienia pUpr, CntrlCZGrupySkladnikow pCntrl)
		{
			InitializeComponent();

			cntrl=pCntrl;
			upr=pUpr;
			infraFormExtender1.ExtendForm();

			infraForm4Buttons.btnUsun.Visible=upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
			infraForm4Buttons.btnDopisz.Visible=upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
			infraForm4Buttons.btnZmien.Visible=upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
		}

		/// <summary>
		/// Shows the OK button and opens the form modally. It returns whatever the controller's
		/// czGrupySkladnikow holds once the dialog closes; OkClick sets that field to the picked
		/// group, or to null if the key could not be read.
		/// </summary>
		internal CZGrupySkladnikow Szukaj(IWin32Window oknoRodzica)
		{
			szukaj=true;
			infraForm4Buttons._PokazOK();
			ShowDialog(oknoRodzica);
			return cntrl.czGrupySkladnikow;
		}

		private void checkFiltr_CheckedChanged(object sender, System.EventArgs e)
		{
			dgMain._WidocznyWierszFiltra=checkFiltr.Checked;
		}

		private void FrmCZGrupySkladnikow_Shown(object sender, System.EventArgs e)
		{
			// Checked on Shown, so the dialog closes before any data is loaded.
			if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				Close();
			}
			else DajDane();
		}

		private void DajDane()
		{
			wczytywanieDanych=true;
			cntrl.DajDane(ds);
			wczytywanieDanych=false;

			DajLbxSkladniki();
		}

		private void infraForm4Buttons_DopiszClick(object sender, System.EventArgs e)
		{
			// Row index before the reload, used below when the added group cannot be located.
			int nr=dgMain.Row;
			CZGrupySkladnikow pobrano=cntrl.Dodaj(this);
			DajDane();

			if (pobrano!=null)
			{
				dgMain._UstawNaWierszu(
					"TypGrupy", pobrano.typGrupy.ToString(),
					"GrupaSkladnikow", pobrano.grupaSkladnikow);
			}
			else
			{
				// Falls back to the old index. If the reloaded grid no longer has that index, the
				// setter throws and the cursor goes to the last row instead, e.g. old row 7 with
				// only 6 rows left gives row 5.
				try
				{
					dgMain.Row=nr;
				}
				catch
				{
					dgMain.Row=dgMain.Rows.Count-1;
				}
			}
		}

		private void infraForm4Buttons_OkClick(object sender, System.EventArgs e)
		{
			if (dgMain._BiezacyRekordIndeks==-1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
				return;
			}
			try
			{
				// The key is the first character of TypGrupy plus the group name. Any failure
				// leaves null as the result, and the form closes either way.
				CZGrupySkladnikow grs=CZGrupySkladnikow.DajObiekt(
					dgMain._BiezacyRekord["TypGrupy"].ToString()[0],
					dgMain._BiezacyRekord["GrupaSkladnikow"].ToString());
				cntrl.czGrupySkladnikow=grs;
			}
			catch
			{
				cntrl.czGrupySkladnikow=null;
			}
			Close();	
		}

		private void infraForm4Buttons_UsunClick(object sender, System.EventArgs e)
		{
			if (dgMain._BiezacyRekordIndeks==-1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
				return;
			}

			DialogResult dr=OknaDialogowe.Usunac(this);
			if (dr!=DialogResult.Yes) {return;}

			CZGrupySkladnikow grs=CZGrupySkladnikow.DajObiekt(
				dgMain._BiezacyRekord["TypGrupy"].ToString()[0],
				dgMain._BiezacyRekord["GrupaSkladnikow"].ToString());

			// The components of the group are read by the query for its type F, K or Z. For any
			// other type pom stays empty, so no component is touched.
			DataSet pom=new DataSet();
			if(grs.typGrupy.Value=='F')
			{	pom=CZSkladniki.DajWszystkoGrupaFakt(grs.grupaSkladnikow, pom);		}
			else if (grs.typGrupy.Value=='K')
			{	pom=CZSkladniki.DajWszystkoGrupaKoszt(grs.grupaSkladnikow, pom);	}
			else if (grs.typGrupy.Value=='Z')
			{	pom=CZSkladniki.DajWszystkoGrupaZawiad(grs.grupaSkladnikow, pom);	}

			try
			{
				int nr=dgMain.Row;
				upr.DajDostepBd().OtworzPolaczenie();
				upr.DajDostepBd().OtworzTransakcje();
				// A query that returned no table is treated as an empty row list.
				foreach (DataRow dr1 in (pom.Tables.Count>0 ? pom.Tables[0].Rows : new DataTable().Rows))
				{
					// Each component has its reference to this group's type cleared and saved.
					// This happens in the same transaction as the group deletion, so a failure at
					// any step rolls all of it back.
					CZSkladniki skladnikZObslugi=CZSkladniki.DataRow2CZSkladniki(dr1);
					if (grs.typGrupy.Value=='F')
					{
						skladnikZObslugi.grupaOplatDoFaktury="";
					}
					else if (grs.typGrupy.Value=='K')
					{
						skladnikZObslugi.grupaOplatDoKosztow="";
					}
					else if (grs.typGrupy.Value=='Z')
					{
						skladnikZObslugi.grupaOplatDoZawiad="";
					}
					
					skladnikZObslugi.Modyfikuj();
				}

				grs.Usun();
				upr.DajDostepBd().ZamknijTransakcje(true);
				upr.DajDostepBd().ZamknijPolaczenie();
				// The grid is reloaded only after the transaction is committed and the connection
				// closed.
				DajDane();
				try
				{
					dgMain.Row=nr;
				}
				catch
				{
					dgMain.Row=dgMain.Rows.Count-1;
				}
			}
			catch
			{
				// Any exception in the delete rolls the transaction back and reports the failure.
				// The grid is not reloaded.
				upr.DajDostepBd().ZamknijTransakcje(false);
				upr.DajDostepBd().ZamknijPolaczenie();
				OknaDialogowe.UsuniecieNiePowiodloSie(this);
			}
		}

		private void infraForm4Buttons_ZmienClick(object sender, System.EventArgs e)
		{
			if (dgMain._BiezacyRekordIndeks==-1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
				return;
			}
			try
			{
				CZGrupySkladnikow grs=CZGrupySkladnikow.DajObiekt(
					dgMain._BiezacyRekord["TypGrupy"].ToString()[0],
					dgMain._BiezacyRekord["GrupaSkladnikow"].ToString());
				int nr=dgMain.Row;
				// The controller returns the changed group, or null, in which case the old row
				// index is restored as in DopiszClick.
				grs=cntrl.Modyfikuj(grs, this);
				DajDane();
				if (grs!=null)
				{
					dgMain._UstawNaWierszu(
						"TypGrupy", grs.typGrupy.ToString(),
						"GrupaSkladnikow", grs.grupaSkladnikow);
				}
				else
				{
					try
					{
						dgMain.Row=nr;
					}
					catch
					{
						dgMain.Row=dgMain.Rows.Count-1;
					}
				}
			}
			catch
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
			}
		}

		private void bds_CurrentChanged(object sender, System.EventArgs e)
		{
			if (wczytywanieDanych) {return;}
			// When there is no current row, or the cast fails, the status text is cleared.
			try
			{
				DSCZGrupySkladnikow.CZGrupySkladnikowRow rekord=
					(DSCZGrupySkladnikow.CZGrupySkladnikowRow)((DataRowView)bds.Current).Row;
				status.Items[0].Text="Ostatnia aktualizacja: " +
					rekord.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " +
					upr.DajOpisUzytkownika(rekord.Oper);
				DajLbxSkladniki();
			}
			catch{status.Items[0].Text="";}
		}

		private void DajLbxSkladniki()
		{
			// The binding is removed first, because ListBox.Items cannot be cleared while a
			// DataSource is set.
			lbxSkladniki.DataSource=null;
			lbxSkladniki.Items.Clear();
			try
			{
				DSCZGrupySkladnikow.CZGrupySkladnikowRow rekord=
					(DSCZGrupySkladnikow.CZGrupySkladnikowRow)((DataRowView)bds.Current).Row;
				// The controller builds the component list from the current dataset row. Any
				// failure leaves the list empty.
				ArrayList lista=cntrl.DajSkladniki(rekord);
				lbxSkladniki.DataSource=lista;
			}
			catch{}
		}

		private void dgMain_DoubleClick(object sender, System.EventArgs e)
		{
			// In picker mode a double click confirms the choice. Otherwise it opens the edit of
			// that group for a user with the change right.
			if (szukaj) infraForm4Buttons_OkClick(sender, e);
			else if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA")) infraForm4Buttons_ZmienClick(sender, e);
		}

		private void btnSkladniki_Click(object sender, System.EventArgs e)
		{
			if (dgMain._BiezacyRekordIndeks==-1)
			{
				OknaDialogowe.AsteriskSzablon("Wybierz grupę", "Uwaga");
				return;
			}

			try
			{
				CZGrupySkladnikow grs=CZGrupySkladnikow.DajObiekt(
					dgMain._BiezacyRekord["TypGrupy"].ToString()[0],
					dgMain._BiezacyRekord["GrupaSkladnikow"].ToString());
				int nr=dgMain.Row;
				// Skladniki works on the group stored in the controller's field, so the field must
				// be set before the call.
				cntrl.czGrupySkladnikow=grs;
				cntrl.Skladniki(this);
				DajDane();
				if (grs!=null)
				{
					dgMain._UstawNaWierszu(
						"TypGrupy", grs.typGrupy.ToString(),
						"GrupaSkladnikow", grs.grupaSkladnikow);
				}
				else
				{
					try
					{
						dgMain.Row=nr;
					}
					catch
					{
						dgMain.Row=dgMain.Rows.Count-1;
					}
				}
			}
			catch
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZGrupySkladnikow));
			this.status = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.dgMain = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new Infra.Czynsze.DSCZGrupySkladnikow();
			this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
			this.panelDolny = new System.Windows.Forms.Panel();
			this.checkFiltr = new System.Windows.Forms.CheckBox();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSkladniki = new System.Windows.Forms.Button();
			this.lbxSkladniki = new System.Windows.Forms.ListBox();
			this.status.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.panelDolny.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// status
			// 
			this.status.BackColor = System.Drawing.SystemColors.Control;
			this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.status.Location = new System.Drawing.Point(0, 42);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(737, 22);
			this.status.TabIndex = 2;
			this.status.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// dgMain
			// 
			this.dgMain.AutoSearchDelay = 5;
			this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
			this.dgMain.DataSource = this.bds;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgMain.Location = new System.Drawing.Point(0, 58);
			this.dgMain.Name = "dgMain";
			this.dgMain.OriginalFilter = "";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 17;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new System.Drawing.Size(503, 321);
			this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 21;
			this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
			// 
			// bds
			// 
			this.bds.DataMember = "CZGrupySkladnikow";
			this.bds.DataSource = this.ds;
			this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
			// 
			// ds
			// 
			this.ds.DataSetName = "DSCZGrupySkladnikow";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// infraForm4Buttons
			// 
			this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
			this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(157, 0);
			this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
			this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
			this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
			this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
			this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
			// 
			// infraForm4Buttons.BtnOk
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
			// infraForm4Buttons.BtnUsun
			// 
			this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
			this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(439, 0);
			this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
			this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
			this.infraForm4Buttons.BtnUsun.TabIndex = 4;
			this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
			this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
			// 
			// infraForm4Buttons.BtnZmien
			// 
			this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
			this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(298, 0);
			this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
			this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
			this.infraForm4Buttons.BtnZmien.TabIndex = 3;
			this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
			this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
			this.infraForm4Buttons.Location = new System.Drawing.Point(154, 10);
			this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
			this.infraForm4Buttons.Name = "infraForm4Buttons";
			this.infraForm4Buttons.Size = new System.Drawing.Size(574, 24);
			this.infraForm4Buttons.TabIndex = 1;
			this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
			this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
			this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
			this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
			// 
			// panelDolny
			// 
			this.panelDolny.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDolny.Controls.Add(this.checkFiltr);
			this.panelDolny.Controls.Add(this.status);
			this.panelDolny.Controls.Add(this.infraForm4Buttons);
			this.panelDolny.Controls.Add(this.infraFormExtender1);
			this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDolny.Location = new System.Drawing.Point(0, 379);
			this.panelDolny.Name = "panelDolny";
			this.panelDolny.Size = new System.Drawing.Size(741, 68);
			this.panelDolny.TabIndex = 22;
			// 
			// checkFiltr
			// 
			this.checkFiltr.AutoSize = true;
			this.checkFiltr.Location = new System.Drawing.Point(14, 14);
			this.checkFiltr.Name = "checkFiltr";
			this.checkFiltr.Size = new System.Drawing.Size(42, 17);
			this.checkFiltr.TabIndex = 6;
			this.checkFiltr.Text = "Filtr";
			this.checkFiltr.UseVisualStyleBackColor = true;
			this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(205, 45);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(741, 58);
			this.panel1.TabIndex = 23;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.btnSkladniki);
			this.panel2.Controls.Add(this.lbxSkladniki);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(503, 58);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(238, 321);
			this.panel2.TabIndex = 24;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(133, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Lista składników w grupie:";
			// 
			// btnSkladniki
			// 
			this.btnSkladniki.Location = new System.Drawing.Point(16, 285);
			this.btnSkladniki.Name = "btnSkladniki";
			this.btnSkladniki.Size = new System.Drawing.Size(210, 23);
			this.btnSkladniki.TabIndex = 1;
			this.btnSkladniki.Text = "Edycja listy składników";
			this.btnSkladniki.UseVisualStyleBackColor = true;
			this.btnSkladniki.Click += new System.EventHandler(this.btnSkladniki_Click);
			// 
			// lbxSkladniki
			// 
			this.lbxSkladniki.FormattingEnabled = true;
			this.lbxSkladniki.Location = new System.Drawing.Point(16, 40);
			this.lbxSkladniki.Name = "lbxSkladniki";
			this.lbxSkladniki.Size = new System.Drawing.Size(210, 238);
			this.lbxSkladniki.TabIndex = 0;
			// 
			// FrmCZGrupySkladnikow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(741, 447);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelDolny);
			this.MaximizeBox = false;
			this.Name = "FrmCZGrupySkladnikow";
			this.ShowIcon = false;
			this.Text = "Grupy skladników";
			this.Shown += new System.EventHandler(this.FrmCZGrupySkladnikow_Shown);
			this.status.ResumeLayout(false);
			this.status.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.panelDolny.ResumeLayout(false);
			this.panelDolny.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
