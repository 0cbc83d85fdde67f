/*
 * A Windows Forms window that lists one person's foreign-language entries and lets the operator
 * add, change, delete or print them through the controller passed in. Two chained binding sources
 * drive the grid: bdsKPKOP walks the KPKOP table of the controller's shared data set, and
 * bdsJezyki follows the KPKOP_KPKOPJezyki relation, so the grid shows only the languages of the
 * current KPKOP row. WczytanieDanychWybranejOsoby loads data through the controller and moves
 * bdsKPKOP onto the selected person. After each successful edit, OdswierzJezykiWybranejOsoby
 * reloads that person's rows. On Load, buttons are hidden according to the operator's rights.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
	/// <summary>
	/// Okno do prezentacji i wprowadzania danych o znajomości języków obcych.
	/// </summary>
	public class FrmXKOPEWOS_JEZYKI : OknoWybranaOsobaXKOP
	{
		/// <summary>
		/// Obiekt kontrolujący okno.
		/// </summary>
		private CtrlXKOPEWOS_JEZYKI cntrlJezyki;

		private System.ComponentModel.IContainer components;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel lblKontaktyDataCzas;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private ToolStripStatusLabel lblKontaktyOper;
		private Panel panel2;
		private Panel panel1;
		private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
		private Formy.FilterCheckBox filterCheckBox1;
		/// <summary>
		/// Bound to the KPKOP_KPKOPJezyki relation of bdsKPKOP, so its rows always belong to
		/// whichever KPKOP row is current there.
		/// </summary>
		private BindingSource bdsJezyki;
		private Formy.InfraFlexGrid infraFlexGrid1;
		/// <summary>
		/// Bound at design time to a local data set. The controller constructor rebinds it to the
		/// controller's EWOSDataSet.
		/// </summary>
		private BindingSource bdsKPKOP;

		/// <summary>
		/// Konstruktor bezparametrowy -- nie używany
		/// </summary>
		public FrmXKOPEWOS_JEZYKI()
		{
			InitializeComponent();

			this.infraFormExtender.ExtendForm();
		}


		/// <summary>
		/// Konstruktor okna z jednym argumentem
		/// </summary>
		/// <param name="cntrlJezyki">Kontroler dostarczający danych 
		/// do wyświetlenia w oknie.</param>
		public FrmXKOPEWOS_JEZYKI(CtrlXKOPEWOS_JEZYKI cntrlJezyki)
			: base(cntrlJezyki)
		{
			InitializeComponent();

			this.infraFormExtender.ExtendForm();

			// The field must be set here because every later method and event handler reads the
			// controller from it.
			this.cntrlJezyki = cntrlJezyki;

			// Rebinding to the controller's data set lets the grid show the rows the controller
			// loads. bdsJezyki follows automatically because it is chained to this source.
			bdsKPKOP.DataSource = cntrlJezyki.CntrlXKOPEWOS.EWOSDataSet;
		}


        /// <summary>
        /// Otwiera okno danych o zaznaczonej osobie.
        /// </summary>
        /// <param name="oknowywolujace">Okno, w którym umieszczone będzie to okno.</param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The public entry point always opens the window in Edycja_wykonaj_powrot mode.
            OtworzOknoDoEdycji(oknowywolujace, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.Edycja_wykonaj_powrot);
        }

        /// <summary>
        /// Daje aktualny Język zaznaczony w GridView.
        /// </summary>
        public KPKOPJezyki WybranyKPKOPJezyki
        {
            get
            {
                KPKOPJezyki pracodawcaKonia = null;

                if (bdsJezyki.Current != null)
                {
                    // Casts the current DataRowView to the typed row and converts it. The property
                    // yields null when the grid has no current row, for example when it is empty.
                    pracodawcaKonia = KPKOPJezyki.DataRow2KPKOPJezyki((XKOPEWOSDataSet.KPKOPJezykiRow)((DataRowView)bdsJezyki.Current).Row);
                }
                return pracodawcaKonia;
            }
        }


        /// <summary>
        /// Sets the mode, reloads the data, and merges this window's menu into the caller's menu
        /// only while AllowMerge is true. Merging is then switched off, so repeated openings do not
        /// merge again.
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;

            WczytanieDanychWybranejOsoby(); //odświeżanie
            if (this.MainMenuStrip != null)
            {
                if (this.MainMenuStrip.AllowMerge) // sklejanie par z okienek dziedziczących - nie obsługiwane
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                this.MainMenuStrip.AllowMerge = false; // wyłączone obsługa widoczności menu w przypadku wywoływania ze współdziałających przez AllowMerge okienek
            }
            // An already visible window is only brought to front. Otherwise it is shown owned by
            // the calling window.
            if (this.Visible)
                this.Activate();
            else
                this.Show(oknowywolujace);
        }


		/// <summary>
		/// Wczytuje dane wybranej osoby i prezentuje je w oknie.
		/// </summary>
		public override void WczytanieDanychWybranejOsoby()
		{
			// Wczytujemy dane do DataSet-u.
			cntrlJezyki.WczytanieDanychWybranejOsobyDataSet();

			// Prezentujemy ogólne dane osoby.
			XKOP xkopWybranegoPacj = cntrlJezyki.WybranyXKOP;

			// The header text boxes are filled only when the controller returns a person;
			// otherwise they keep their previous values.
			if (xkopWybranegoPacj != null)
			{
				nrewidTextBox.Text = xkopWybranegoPacj.nrEwid.ToString();
				imie1TextBox.Text = xkopWybranegoPacj.imie1;
				imie2TextBox.Text = xkopWybranegoPacj.imie2;
				nazwiskoTextBox.Text = xkopWybranegoPacj.nazwisko;
			}

			// Ustawiamy kursor w odpowiednim miejscu.
			XKOPEWOSDataSet.KPKOPDataTable pacjKPKOP1 = ((XKOPEWOSDataSet)bdsKPKOP.DataSource).KPKOP;
			// Linear search by NrEwid. Setting Position makes bdsJezyki switch to that person's
			// languages; for example, a match at index 2 gives Position 2. With no match, the
			// position stays unchanged.
			for (int i = 0; i < pacjKPKOP1.Count; ++i)
			{
				if (pacjKPKOP1[i].NrEwid == this.WybranaOsoba.NrEwid)
				{
					bdsKPKOP.Position = i;
					break;
				}
			}
		}


		/// <summary>
		/// Odświeża dane o znajomości języków obcych zaznaczonej osoby
		/// (usuwa je i wczytuje od nowa)
		/// </summary>
		private void OdswierzJezykiWybranejOsoby()
		{
			// Removes this person's language rows from the shared table before the controller
			// loads them again.
			cntrlJezyki.CntrlXKOPEWOS.EWOSDataSet.KPKOPJezyki.WyczyscDaneOsoby(this.WybranaOsoba.NrEwid);
			cntrlJezyki.WczytanieDanychWybranejOsobyDataSet();
		}


		private void FrmXKOPEWOS_JEZYKI_Load(object sender, EventArgs e)
		{
			Infra.Bezpieczenstwo.Uprawnienia uprawnienia = cntrlJezyki.CntrlXKOPEWOS.UprawnieniaOperatora;

			// The EDYCJA right keeps all three edit buttons. Without it, NOWY, ZMIANA and USUN are
			// each checked separately. Printing is checked independently below.
			if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "EDYCJA"))
			{
				if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "NOWY"))
					this.infraForm5Buttons1.BtnDopisz.Visible = false;
				if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "ZMIANA"))
					this.infraForm5Buttons1.BtnZmien.Visible = false;
				if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "USUN"))
					this.infraForm5Buttons1.BtnUsun.Visible = false;
			}
			if (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI", "DRUK"))
			{
				this.infraForm5Buttons1.BtnDrukuj.Visible = false;
			}
		}

		private void bdsJezyki_CurrentChanged(object sender, EventArgs e)
		{
			KPKOPJezyki aktualneDane = this.WybranyKPKOPJezyki;

			if (aktualneDane != null)
			{
				// A null modification time is shown as "(brak)", the same text used when nothing
				// is selected.
				lblKontaktyDataCzas.Text = aktualneDane.dataCzas.HasValue ? aktualneDane.dataCzas.Value.ToString() : "(brak)";
				lblKontaktyOper.Text = cntrlJezyki.CntrlXKOPEWOS.UprawnieniaOperatora.DajOpisUzytkownika(aktualneDane.oper);
			}
			else
			{
				lblKontaktyDataCzas.Text = "(brak)";
				lblKontaktyOper.Text = "(brak)";
			}
		}


		private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
		{
			try
			{
				// Refresh happens only when Dopisz returns a non-null result. A missing right
				// shows the no-permission dialog; any other exception shows the add-failed dialog.
				if (cntrlJezyki.Dopisz(this) != null)
				{
					OdswierzJezykiWybranejOsoby();
				}
			}
			catch (BrakUprawnienException)
			{
				Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
			catch (Exception err)
			{
				Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), err);
			}
		}

		private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
		{
			// Editing needs a selected row; without one, only an informational message is shown.
			KPKOPJezyki wierszWidokuBilansu = this.WybranyKPKOPJezyki;
			if (wierszWidokuBilansu != null)
			{
				try
				{
					if (cntrlJezyki.Modyfikuj(wierszWidokuBilansu, this) != null)
					{
						OdswierzJezykiWybranejOsoby();
					}
				}
				catch (BrakUprawnienException)
				{
					Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
				}
				catch (Exception err)
				{
					Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), err);
				}
			}
			else
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
			}
		}

		private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
		{
			KPKOPJezyki wierszWidokuBilansu = this.WybranyKPKOPJezyki;
			if (wierszWidokuBilansu != null)
			{
				// Deletion proceeds only when the user answers Yes in the confirmation dialog. The
				// rows are then reloaded for the same person.
				if (Infra.Standardy.OknaDialogowe.Usunac(this.FindForm()) == System.Windows.Forms.DialogResult.Yes)
				{
					try
					{
						cntrlJezyki.UsunInt(wierszWidokuBilansu);
						OdswierzJezykiWybranejOsoby();
					}
					catch (BrakUprawnienException)
					{
						Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
					}
					catch (Exception err)
					{
						Infra.Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), err);
					}
				}
			}
			else
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
			}
		}

		private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
		{
			try
			{
				// The grid and its binding source are handed to the controller. Only the
				// missing-rights exception is caught here, so other exceptions from printing
				// propagate.
				cntrlJezyki.Drukuj(this.infraFlexGrid1, this.bdsJezyki, this);
			}
			catch (BrakUprawnienException)
			{
				Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}




        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns both binding sources, before
            // the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKOPEWOS_JEZYKI));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
			this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
			this.bdsJezyki = new System.Windows.Forms.BindingSource(this.components);
			this.bdsKPKOP = new System.Windows.Forms.BindingSource(this.components);
			this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
			this.panel2 = new System.Windows.Forms.Panel();
			XKOPEWOSDataSet xKOPEWOSDataSet;
			groupNazwiskoImiona.SuspendLayout();
			toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			panelNazwiskoImiona.SuspendLayout();
			panelFormularz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
			xKOPEWOSDataSet = new XKOPEWOSDataSet();
			((System.ComponentModel.ISupportInitialize)(xKOPEWOSDataSet)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsKPKOP)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupNazwiskoImiona
			// 
			groupNazwiskoImiona.Size = new System.Drawing.Size(592, 100);
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(592, 340);
			this.toolStripContainer.Size = new System.Drawing.Size(592, 390);
			// 
			// panelNazwiskoImiona
			// 
			this.panelNazwiskoImiona.Size = new System.Drawing.Size(592, 100);
			// 
			// panelFormularz
			// 
			this.panelFormularz.Controls.Add(this.panel2);
			this.panelFormularz.Controls.Add(this.panel1);
			this.panelFormularz.Controls.Add(this.statusStrip1);
			this.panelFormularz.Size = new System.Drawing.Size(592, 240);
			this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
			this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
			this.panelFormularz.Controls.SetChildIndex(this.panel2, 0);
			this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
			// 
			// xKOPEWOSDataSet
			// 
			xKOPEWOSDataSet.DataSetName = "XKOPEWOSDataSet";
			xKOPEWOSDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
			this.statusStrip1.Location = new System.Drawing.Point(0, 218);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusStrip1.Size = new System.Drawing.Size(592, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(147, 17);
			this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
			// 
			// lblKontaktyDataCzas
			// 
			this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
			this.lblKontaktyDataCzas.Size = new System.Drawing.Size(38, 17);
			this.lblKontaktyDataCzas.Text = "(brak)";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(72, 17);
			this.toolStripStatusLabel3.Text = "Wprowadził:";
			// 
			// lblKontaktyOper
			// 
			this.lblKontaktyOper.Name = "lblKontaktyOper";
			this.lblKontaktyOper.Size = new System.Drawing.Size(38, 17);
			this.lblKontaktyOper.Text = "(brak)";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.filterCheckBox1);
			this.panel1.Controls.Add(this.infraForm5Buttons1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 184);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 34);
			this.panel1.TabIndex = 2;
			// 
			// filterCheckBox1
			// 
			this.filterCheckBox1.AutoSize = true;
			this.filterCheckBox1.Grid = this.infraFlexGrid1;
			this.filterCheckBox1.Location = new System.Drawing.Point(12, 9);
			this.filterCheckBox1.Name = "filterCheckBox1";
			this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
			this.filterCheckBox1.TabIndex = 1;
			this.filterCheckBox1.TabStop = false;
			this.filterCheckBox1.Text = "&Filtr";
			this.filterCheckBox1.UseVisualStyleBackColor = true;
			// 
			// infraFlexGrid1
			// 
			this.infraFlexGrid1.AutoResize = true;
			this.infraFlexGrid1.AutoSearchDelay = 5D;
			this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
			this.infraFlexGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.infraFlexGrid1.DataSource = this.bdsJezyki;
			this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
			this.infraFlexGrid1.Name = "infraFlexGrid1";
			this.infraFlexGrid1.OriginalFilter = "";
			this.infraFlexGrid1.Rows.Count = 2;
			this.infraFlexGrid1.Rows.DefaultSize = 17;
			this.infraFlexGrid1.Rows.Fixed = 2;
			this.infraFlexGrid1.Size = new System.Drawing.Size(592, 184);
			this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
			this.infraFlexGrid1.TabIndex = 0;
			// 
			// bdsJezyki
			// 
			this.bdsJezyki.DataMember = "KPKOP_KPKOPJezyki";
			this.bdsJezyki.DataSource = this.bdsKPKOP;
			this.bdsJezyki.Filter = "";
			this.bdsJezyki.CurrentChanged += new System.EventHandler(this.bdsJezyki_CurrentChanged);
			// 
			// bdsKPKOP
			// 
			this.bdsKPKOP.DataMember = "KPKOP";
			this.bdsKPKOP.DataSource = xKOPEWOSDataSet;
			// 
			// infraForm5Buttons1
			// 
			this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm5Buttons1.BtnOkVisible = false;
			this.infraForm5Buttons1.Location = new System.Drawing.Point(184, 5);
			this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
			this.infraForm5Buttons1.Name = "infraForm5Buttons1";
			this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
			this.infraForm5Buttons1.TabIndex = 0;
			this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
			this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
			this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
			this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.infraFlexGrid1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(592, 184);
			this.panel2.TabIndex = 3;
			// 
			// FrmXKOPEWOS_JEZYKI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(592, 414);
			this.Name = "FrmXKOPEWOS_JEZYKI";
			this.Text = "Języki obce";
			this.Load += new System.EventHandler(this.FrmXKOPEWOS_JEZYKI_Load);
			groupNazwiskoImiona.ResumeLayout(false);
			groupNazwiskoImiona.PerformLayout();
			toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			panelNazwiskoImiona.ResumeLayout(false);
			panelFormularz.ResumeLayout(false);
			panelFormularz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xKOPEWOSDataSet)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsKPKOP)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
