using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using C1.Win.C1Report;
using System.Windows.Forms;

namespace Faktura
{
   public class FrmSprzedazWgFormPlatnosci : Form
   {
      private Uprawnienia upr;
      private CntrlWydruki cntrl;
      internal FrmSprzedazWgFormPlatnosci(Uprawnienia pUpr, CntrlWydruki pCntrl)
      {
         InitializeComponent();
         upr = pUpr;
         cntrl = pCntrl;
         ifeExtender.ExtendForm();
      }

      private void FrmSprzedazWgFormPlatnosci_Shown(object sender, EventArgs e)
      {
         lblSlad.Text = "";
         lblSlad.Refresh();
         DajRejestry();
         datDataSprzedazyOd.Value = DateTime.Today;
      }

      private void btnAnuluj_Click(object sender, EventArgs e)
      {
         Close();
      }

      private void DajRejestry()
      {

         dsRejFakt.FARejFakt.Clear();
         dsRejFakt.FARejFakt.AddFARejFaktRow("", "Wszystkie rejestry", "", "", "", false, false, false, false, false, false, 0, false, "", "", DateTime.Today);
         FARejFakt.DajWszystko(dsRejFakt);
         foreach (DSRejFakt.FARejFaktRow rejestr in dsRejFakt.FARejFakt.Rows)
         {
            rejestr.Nazwa = rejestr.RejestrFaktur + (string.IsNullOrEmpty(rejestr.RejestrFaktur) ? "" : " - ") + rejestr.Nazwa;
         }


         try
         {
            cbbRejestr.SelectedIndex = 0;
         }
         catch
         {
            cbbRejestr.SelectedIndex = -1;
         }
 
      }

      private void datDataSprzedazyOd_ValueChanged(object sender, EventArgs e)
      {
         if (datDataSprzedazyOd.Value > datDataSprzedazyDo.Value)
            datDataSprzedazyDo.Value = datDataSprzedazyOd.Value;
      }

      private void datDataSprzedazyDo_Leave(object sender, EventArgs e)
      {
         if (datDataSprzedazyOd.Value > datDataSprzedazyDo.Value)
            datDataSprzedazyDo.Value = datDataSprzedazyOd.Value;
      }

      private void rbnFaktury_CheckedChanged(object sender, EventArgs e)
      {
         if (rbnFaktury.Checked) { cbxPozycje.Enabled = true; cbxPozycje.Checked = true; return; }
         cbxPozycje.Checked = false;
         cbxPozycje.Enabled = false;
      }

      private void btnOk_Click(object sender, EventArgs e)
      {
         DateTime firstDateSpr = datDataSprzedazyOd.Value;
         DateTime lastDateSpr = datDataSprzedazyDo.Value;

         System.Data.DataSet ds = new System.Data.DataSet();
         cntrl.DajDaneWgPlatnosci(cbbRejestr.SelectedValue.ToString(), firstDateSpr, lastDateSpr, ds, lblSlad);

         string nazwaRejestru = "";
         nazwaRejestru += "Rejestr " + cbbRejestr.Text + ".";
         if (rbnZbiorowka.Checked)
         {
            nazwaRejestru += " Tylko sumy zbiorcze.";
         }
         nazwaRejestru += Environment.NewLine + " Data wystawienia od " + datDataSprzedazyOd.Text + " do " + datDataSprzedazyDo.Text;
         repRaportWyboru.Fields["Linia1"].Text = nazwaRejestru;
         repRaportWyboru.Fields["Linia2"].Text = "";


         var naglowki = dsFaktNagPoz.FAFaktPoz.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName).ToArray();

         repDetale.Fields["PozReport"].Visible = cbxPozycje.Checked;
         if (rbnZbiorowka.Checked)
         {
            repDetale.Sections["Detail"].Visible = false;
            repDetale.Sections["RejestrFaktur_Group_Header"].Visible = false;
            repDetale.Sections["RejestrFaktur_Group_Footer"].Visible = false;
            repDetale.Sections["SposobZaplaty_Group_Header"].Visible = false;
         }
         var fwydruk = new Wydruki.Prezentacja.FrmWydruk(this, upr, "FAKT", "FA-WYDRSP-04", repRaportWyboru
             , null, repTabelaNazw, repTabelaNumerow, repDetale, null, bds, null, naglowki);
         if (fwydruk.Anuluj) return;
         repDetale.DataSource.Recordset = ds;
         repDetale.DataSource.Recordset = ds.Tables["FAFaktNag"];
         repDetale.Fields["PozReport"].Subreport.DataSource.Recordset = ds.Tables["FAFaktPoz"];
         new SkalowanieRaportow().DostusujSzerokoscDoStrony(fwydruk.RaportGlowny);
         fwydruk.RaportGlowny.Layout.MarginLeft = 800;
         fwydruk.RaportGlowny.Layout.MarginTop = 100;

         fwydruk.PokazSlownik();
      }

      #region System.ComponentModel
      #region protected override void Dispose(bool disposing)
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSprzedazWgFormPlatnosci));
         this.label2 = new System.Windows.Forms.Label();
         this.cbbRejestr = new Infra.Formy.InfraCombo();
         this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
         this.dsRejFakt = new DSRejFakt();
         this.datDataSprzedazyDo = new Infra.Formy.InfraDateEdit();
         this.datDataSprzedazyOd = new Infra.Formy.InfraDateEdit();
         this.label6 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.btnAnuluj = new System.Windows.Forms.Button();
         this.btnOk = new System.Windows.Forms.Button();
         this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
         this.rbnZbiorowka = new System.Windows.Forms.RadioButton();
         this.lblSlad = new System.Windows.Forms.Label();
         this.bds = new System.Windows.Forms.BindingSource(this.components);
         this.repRaportWyboru = new C1.Win.C1Report.C1Report();
         this.repTabelaNazw = new C1.Win.C1Report.C1Report();
         this.repDetale = new C1.Win.C1Report.C1Report();
         this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
         this.dsFaktNagPoz = new DSFaktNagPoz();
         this.rbnFaktury = new System.Windows.Forms.RadioButton();
         this.cbxPozycje = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyDo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyOd)).BeginInit();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).BeginInit();
         this.SuspendLayout();
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(11, 10);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(40, 13);
         this.label2.TabIndex = 90;
         this.label2.Text = "Rejestr";
         // 
         // cbbRejestr
         // 
         this.cbbRejestr._NazwaPola = "";
         this.cbbRejestr._PierwszaWartosc = -1;
         this.cbbRejestr._Wymagane = false;
         this.cbbRejestr.DataSource = this.bdsRejFakt;
         this.cbbRejestr.DisplayMember = "Nazwa";
         this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbbRejestr.FormattingEnabled = true;
         this.cbbRejestr.Location = new System.Drawing.Point(57, 7);
         this.cbbRejestr.Name = "cbbRejestr";
         this.cbbRejestr.NullText = null;
         this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
         this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
         this.cbbRejestr.Size = new System.Drawing.Size(339, 21);
         this.cbbRejestr.TabIndex = 1;
         this.cbbRejestr.ValueMember = "RejestrFaktur";
         // 
         // bdsRejFakt
         // 
         this.bdsRejFakt.DataMember = "FARejFakt";
         this.bdsRejFakt.DataSource = this.dsRejFakt;
         // 
         // dsRejFakt
         // 
         this.dsRejFakt.DataSetName = "DSRejFakt";
         this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // datDataSprzedazyDo
         // 
         this.datDataSprzedazyDo._NazwaPola = "";
         this.datDataSprzedazyDo._Wymagane = false;
         this.datDataSprzedazyDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
         this.datDataSprzedazyDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
         this.datDataSprzedazyDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
         this.datDataSprzedazyDo.DisplayFormat.CustomFormat = "dd-MM-yyyy";
         this.datDataSprzedazyDo.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
         this.datDataSprzedazyDo.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
                     | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
         this.datDataSprzedazyDo.DisplayFormat.NullText = "        ";
         this.datDataSprzedazyDo.EditFormat.CustomFormat = "dd-MM-yyyy";
         this.datDataSprzedazyDo.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.FormatType | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
                     | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
                     | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
                     | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
         this.datDataSprzedazyDo.EmptyAsNull = true;
         this.datDataSprzedazyDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
         this.datDataSprzedazyDo.Location = new System.Drawing.Point(186, 66);
         this.datDataSprzedazyDo.Name = "datDataSprzedazyDo";
         this.datDataSprzedazyDo.Size = new System.Drawing.Size(110, 20);
         this.datDataSprzedazyDo.Tag = null;
         this.datDataSprzedazyDo.TabIndex = 3;
         this.datDataSprzedazyDo.Value = new System.DateTime(((long)(0)));
         this.datDataSprzedazyDo.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
         this.datDataSprzedazyDo.Leave += new System.EventHandler(this.datDataSprzedazyDo_Leave);
         // 
         // datDataSprzedazyOd
         // 
         this.datDataSprzedazyOd._NazwaPola = "";
         this.datDataSprzedazyOd._Wymagane = false;
         this.datDataSprzedazyOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
         this.datDataSprzedazyOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
         this.datDataSprzedazyOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
         this.datDataSprzedazyOd.DisplayFormat.CustomFormat = "dd-MM-yyyy";
         this.datDataSprzedazyOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
         this.datDataSprzedazyOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
                     | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
         this.datDataSprzedazyOd.DisplayFormat.NullText = "        ";
         this.datDataSprzedazyOd.EditFormat.CustomFormat = "dd-MM-yyyy";
         this.datDataSprzedazyOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.FormatType | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
                     | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
                     | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
                     | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
         this.datDataSprzedazyOd.EmptyAsNull = true;
         this.datDataSprzedazyOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
         this.datDataSprzedazyOd.Location = new System.Drawing.Point(186, 40);
         this.datDataSprzedazyOd.Name = "datDataSprzedazyOd";
         this.datDataSprzedazyOd.Size = new System.Drawing.Size(110, 20);
         this.datDataSprzedazyOd.Tag = null;
         this.datDataSprzedazyOd.TabIndex = 2;
         this.datDataSprzedazyOd.Value = new System.DateTime(((long)(0)));
         this.datDataSprzedazyOd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
         this.datDataSprzedazyOd.ValueChanged += new System.EventHandler(this.datDataSprzedazyOd_ValueChanged);
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(158, 69);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(25, 13);
         this.label6.TabIndex = 101;
         this.label6.Text = " do:";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(158, 43);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(25, 13);
         this.label5.TabIndex = 100;
         this.label5.Text = " od:";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(11, 43);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(148, 13);
         this.label1.TabIndex = 99;
         this.label1.Text = "Faktury wystawione w okresie";
         // 
         // panel1
         // 
         this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
         this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel1.Controls.Add(this.btnAnuluj);
         this.panel1.Controls.Add(this.btnOk);
         this.panel1.Controls.Add(this.ifeExtender);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.panel1.Location = new System.Drawing.Point(0, 184);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(464, 49);
         this.panel1.TabIndex = 10;
         // 
         // btnAnuluj
         // 
         this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
         this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnAnuluj.Location = new System.Drawing.Point(362, 10);
         this.btnAnuluj.Name = "btnAnuluj";
         this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
         this.btnAnuluj.TabIndex = 14;
         this.btnAnuluj.Text = "&Powrót";
         this.btnAnuluj.UseVisualStyleBackColor = true;
         this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
         // 
         // btnOk
         // 
         this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
         this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnOk.Location = new System.Drawing.Point(262, 10);
         this.btnOk.Name = "btnOk";
         this.btnOk.Size = new System.Drawing.Size(94, 23);
         this.btnOk.TabIndex = 12;
         this.btnOk.Text = "&OK";
         this.btnOk.UseVisualStyleBackColor = true;
         this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
         // 
         // ifeExtender
         // 
         this.ifeExtender.Location = new System.Drawing.Point(31, 15);
         this.ifeExtender.Name = "ifeExtender";
         this.ifeExtender.Size = new System.Drawing.Size(274, 18);
         this.ifeExtender.SupressKeyEvents = false;
         this.ifeExtender.TabIndex = 50;
         this.ifeExtender.TabStop = false;
         // 
         // rbnZbiorowka
         // 
         this.rbnZbiorowka.AutoSize = true;
         this.rbnZbiorowka.Location = new System.Drawing.Point(186, 144);
         this.rbnZbiorowka.Name = "rbnZbiorowka";
         this.rbnZbiorowka.Size = new System.Drawing.Size(221, 17);
         this.rbnZbiorowka.TabIndex = 6;
         this.rbnZbiorowka.Text = "Drukować tylko sumy na sposoby zapłaty";
         this.rbnZbiorowka.UseVisualStyleBackColor = true;
         // 
         // lblSlad
         // 
         this.lblSlad.AutoSize = true;
         this.lblSlad.Location = new System.Drawing.Point(381, 167);
         this.lblSlad.Name = "lblSlad";
         this.lblSlad.Size = new System.Drawing.Size(26, 13);
         this.lblSlad.TabIndex = 106;
         this.lblSlad.Text = "ślad";
         // 
         // bds
         // 
         this.bds.DataMember = "FAFaktPoz";
         // 
         // repRaportWyboru
         // 
         this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
         this.repRaportWyboru.ReportName = "New Report";
         // 
         // repTabelaNazw
         // 
         this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
         this.repTabelaNazw.ReportName = "New Report";
         // 
         // repDetale
         // 
         this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
         this.repDetale.ReportName = "FAFaktPoz Report";
         // 
         // repTabelaNumerow
         // 
         this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
         this.repTabelaNumerow.ReportName = "New Report";
         // 
         // dsFaktNagPoz
         // 
         this.dsFaktNagPoz.DataSetName = "DSFaktNagPoz";
         this.dsFaktNagPoz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // rbnFaktury
         // 
         this.rbnFaktury.AutoSize = true;
         this.rbnFaktury.Checked = true;
         this.rbnFaktury.Location = new System.Drawing.Point(186, 113);
         this.rbnFaktury.Name = "rbnFaktury";
         this.rbnFaktury.Size = new System.Drawing.Size(109, 17);
         this.rbnFaktury.TabIndex = 107;
         this.rbnFaktury.TabStop = true;
         this.rbnFaktury.Text = "Drukować faktury";
         this.rbnFaktury.UseVisualStyleBackColor = true;
         this.rbnFaktury.CheckedChanged += new System.EventHandler(this.rbnFaktury_CheckedChanged);
         // 
         // cbxPozycje
         // 
         this.cbxPozycje.AutoSize = true;
         this.cbxPozycje.Checked = true;
         this.cbxPozycje.CheckState = System.Windows.Forms.CheckState.Checked;
         this.cbxPozycje.Location = new System.Drawing.Point(302, 113);
         this.cbxPozycje.Name = "cbxPozycje";
         this.cbxPozycje.Size = new System.Drawing.Size(93, 17);
         this.cbxPozycje.TabIndex = 108;
         this.cbxPozycje.Text = "Pozycje faktur";
         this.cbxPozycje.UseVisualStyleBackColor = true;
         // 
         // FrmSprzedazWgFormPlatnosci
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AcceptButton = this.btnOk;
         this.CancelButton = this.btnAnuluj;
         this.ClientSize = new System.Drawing.Size(464, 233);
         this.Controls.Add(this.cbxPozycje);
         this.Controls.Add(this.rbnFaktury);
         this.Controls.Add(this.rbnZbiorowka);
         this.Controls.Add(this.lblSlad);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.datDataSprzedazyDo);
         this.Controls.Add(this.datDataSprzedazyOd);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.cbbRejestr);
         this.Name = "FrmSprzedazWgFormPlatnosci";
         this.Text = "Sprzedaż wg form płatności";
         this.Shown += new System.EventHandler(this.FrmSprzedazWgFormPlatnosci_Shown);
         ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyDo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyOd)).EndInit();
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      #endregion

      private IContainer components;
      private Label label2;
      private InfraCombo cbbRejestr;
      private InfraDateEdit datDataSprzedazyDo;
      private InfraDateEdit datDataSprzedazyOd;
      private Label label6;
      private Label label5;
      private Label label1;
      private Panel panel1;
      private Button btnAnuluj;
      private Button btnOk;
      private InfraFormExtender ifeExtender;
      private RadioButton rbnZbiorowka;
      private Label lblSlad;
      private BindingSource bdsRejFakt;
      private DSRejFakt dsRejFakt;
      private BindingSource bds;
      private C1Report repRaportWyboru;
      private C1Report repTabelaNazw;
      private C1Report repDetale;
      private C1Report repTabelaNumerow;
      private DSFaktNagPoz dsFaktNagPoz;
      private RadioButton rbnFaktury;
      private CheckBox cbxPozycje;
   }
}
