/*
 * Modal dialog that adds or edits one language translation of a product parameter. It uses the
 * parameter held in the controller's crmProduktyPar for its header text and key fields. Dodaj and
 * Modyfikuj prepare the controls and block on ShowDialog. btnOk_Click writes to the database and
 * stores the saved entity, which the opening method then returns. The modyfikacja flag, set only
 * by Modyfikuj, chooses between inserting and updating.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using C1.Win.C1Input;
using C1.Win.C1List;
using Infra;
using Infra.GarmeTor;
using Infra.SQL;
using Infra.Exceptions;
using Infra.BazaWynikow;


namespace CRM
{
    public class FrmCRMProduktyParJezDM : Form
    {
        /// <summary>
        /// Starts as a new empty entity, so an add dialog closed with Powrót returns this unsaved
        /// instance.
        /// </summary>
        private CRMProduktyParJez crmProduktyParJez = new CRMProduktyParJez();
        private Uprawnienia upr;
        private CntrlCRMProduktyPar cntrl;
        private bool modyfikacja;

        private System.ComponentModel.IContainer components;
        private InfraTextBox txtNazwa;
        private Label label1;
        private Label lblStatus;
        private ComboBox cbJezyk;
        private Label label5;
        private Panel panel1;
        private Button btnAnuluj;
        private InfraFormExtender ifeExtender;
        private Button btnOk;
        private DSXTabVat dsXTabVat;
        private BindingSource bdsXTabVat;

        public FrmCRMProduktyParJezDM(Uprawnienia pUpr, CntrlCRMProduktyPar pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
            // The language list is loaded into dsXTabVat and bound through bdsXTabVat, whose
            // DataMember is XJezyki. The combo both shows and returns the SyJezyka column.
            dsXTabVat = (DSXTabVat)XJezyki.DajWszystko(dsXTabVat);
            bdsXTabVat.DataSource = dsXTabVat;
            cbJezyk.DataSource = bdsXTabVat;
        }

        internal CRMProduktyParJez Dodaj(IWin32Window oknoRodzica)
        {
          this.Text = this.Text + " - Dopisywanie";
          lblStatus.Text = cntrl.crmProduktyPar.kodGrupy + " " + cntrl.crmProduktyPar.kodProduktu + " " + cntrl.crmProduktyPar.nazwa;
          txtNazwa.Select();
          this.ShowDialog(oknoRodzica);

             return crmProduktyParJez;
        }

        internal CRMProduktyParJez Modyfikuj(CRMProduktyParJez pEnt, IWin32Window oknoRodzica)
        {
          crmProduktyParJez = pEnt;
          this.Text = this.Text + " - Modyfikacja";
          modyfikacja = true;          
          lblStatus.Text = cntrl.crmProduktyPar.kodGrupy + " " + cntrl.crmProduktyPar.kodProduktu + " " + cntrl.crmProduktyPar.nazwa;
          // The language is shown but cannot be changed while editing; the update path saves only
          // the name.
          cbJezyk.SelectedValue = crmProduktyParJez.jezyk;
          cbJezyk.Enabled = false;  
          txtNazwa.Text = crmProduktyParJez.nazwa;
          txtNazwa.Select();
          this.ShowDialog(oknoRodzica);

          return crmProduktyParJez;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
          if (!InfraFormExtender.Validate(this))
          {
            return;
          }

          CRMProduktyParJez ent = new CRMProduktyParJez();

          // A new entry takes its language from the combo and its kod, kodGrupy and kodProduktu
          // from the controller's current product parameter.
          if (!modyfikacja)
          {
            ent.jezyk = cbJezyk.SelectedValue.ToString();
            ent.nazwa = txtNazwa.Text;
            ent.kod = cntrl.crmProduktyPar.kod;
            ent.kodGrupy = cntrl.crmProduktyPar.kodGrupy;
            ent.kodProduktu  = cntrl.crmProduktyPar.kodProduktu;

            ent.Dopisz();
          }
          else
          {
            // Editing changes the passed-in entity itself, so the caller's object holds the new
            // name after Modyfikuj returns.
            ent = crmProduktyParJez;
            ent.nazwa = txtNazwa.Text;
            
            ent.Modyfikuj();
          }

            crmProduktyParJez = ent;
            Close();
        }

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
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbJezyk = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.dsXTabVat = new DSXTabVat();
            this.bdsXTabVat = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(157, 87);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(669, 20);
            this.txtNazwa.TabIndex = 17;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Nazwa";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(66, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = "Status";
            // 
            // cbJezyk
            // 
            this.cbJezyk.DisplayMember = "SyJezyka";
            this.cbJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJezyk.FormattingEnabled = true;
            this.cbJezyk.Location = new System.Drawing.Point(157, 49);
            this.cbJezyk.Name = "cbJezyk";
            this.cbJezyk.Size = new System.Drawing.Size(184, 21);
            this.cbJezyk.TabIndex = 14;
            this.cbJezyk.ValueMember = "SyJezyka";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(15, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Tłumaczenie na język:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 148);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 50);
            this.panel1.TabIndex = 18;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(795, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ifeExtender.Location = new System.Drawing.Point(73, 17);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 24;
            this.ifeExtender.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(714, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dsXTabVat
            // 
            this.dsXTabVat.DataSetName = "DSXTabVat";
            this.dsXTabVat.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsXTabVat
            // 
            this.bdsXTabVat.DataMember = "XJezyki";
            this.bdsXTabVat.DataSource = this.dsXTabVat;
            // 
            // FrmCRMProduktyParJezDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 198);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cbJezyk);
            this.Controls.Add(this.label5);
            this.Name = "FrmCRMProduktyParJezDM";
            this.Text = "Parametry produktów - tłumaczenia";
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
