/*
 * Modal dialog for adding or editing one Systemy record. Dodaj or Modyfikuj fills the fields,
 * shows the form and returns ent once it closes. The OK handler validates the inputs, builds a new
 * Systemy from the text boxes and passes it to the controller's DodajInt or ModyfikujInt,
 * depending on the modyfikacja flag. ent ends up as the saved entity, or null after Cancel or a
 * failed save.
 */
using System;
using Infra.Bazy;

using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Data.SqlClient;
using System.Data;

namespace Infra.Licencje
{
    public class FrmSystemyDM : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        CntrlSystemy cntrl;
        /// <summary>
        /// Result returned by Dodaj and Modyfikuj; only the button handlers set it.
        /// </summary>
        Systemy ent;
        Systemy modyfikowany;
        /// <summary>
        /// Stays false unless Modyfikuj ran, so btnOk_Click takes the insert branch by default.
        /// </summary>
        bool modyfikacja;

        private System.ComponentModel.IContainer components = null;
        private NumbersTextBox txtId;
        private InfraFormExtender infraFormExtender1;
        private Button button2;
        private Button button1;
        private Label label2;
        private Label label1;
        private InfraTextBox txtNazwa;
        private Label label3;
        private InfraTextBox txtKod;

        internal FrmSystemyDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlSystemy cntrl)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because that is where infraFormExtender1 is
            // created.
            this.infraFormExtender1.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        internal Systemy Dodaj()
        {
            this.Text += "dodawanie";
            txtId.ReadOnly = true;
            // This placeholder is never parsed: the add branch of btnOk_Click gives the next free id.
            txtId.Text = "Automatycznie";
            txtKod.Select();
            // Blocks until a button handler closes the form, so ent holds its final value on
            // return.
            this.ShowDialog();
            return ent;
        }
        
        internal Systemy Modyfikuj(Systemy ent)
        {
            this.Text += "modyfikacja";
            txtNazwa.Text = ent.nazwa;
            txtId.Text = ent.id.ToString();
            // Kept read-only because the update branch parses this text back as the record's key.
            txtId.ReadOnly = true;
            txtKod.Text = ent.kod;
            this.modyfikowany = ent;
            this.modyfikacja = true;
            txtNazwa.Select();
            this.ShowDialog();
            return this.ent;
        }
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            if (!modyfikacja) //stworz nowy
            {
                ent = new Systemy(Systemy.DajNastepneId(), txtNazwa.Text, txtKod.Text);
                try
                {
                    cntrl.DodajInt(ent);
                    this.Close();
                }
                catch (Exception ex)
                {
                    // On failure the form stays open, so the user can correct the data and retry,
                    // or cancel.
                    ent = null;
                    Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                }
            }
            else //modyfikujemy
            {
                ent = new Systemy(int.Parse(txtId.Text), txtNazwa.Text, txtKod.Text);
                try
                {
                    cntrl.ModyfikujInt(ent);
                    this.Close();
                }
                catch (Exception ex)
                {
                    ent = null;
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ent = null;
            this.Close();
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
        /// ControlBox is off, so the dialog closes only through the OK and Anuluj buttons, and each
        /// of them sets ent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtId = new NumbersTextBox();
            this.infraFormExtender1 = new InfraFormExtender(this.components);
            this.button2 = new Button();
            this.button1 = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtNazwa = new InfraTextBox();
            this.label3 = new Label();
            this.txtKod = new InfraTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            this.SuspendLayout();
            // 
            // txtId
            // 
            this.txtId._NazwaPola = "Id";
            this.txtId.FieldReference = "";
            this.txtId.Location = new System.Drawing.Point(64, 3);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 0;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(7, 86);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(355, 98);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "&OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.btnOk_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(436, 98);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "&Anuluj";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.btnAnuluj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Id";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(64, 63);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(427, 20);
            this.txtNazwa.TabIndex = 2;
            this.txtNazwa.Tag = null;
            this.txtNazwa.TextDetached = true;
            this.txtNazwa.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Kod";
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "Kod";
            this.txtKod._PoleWymagane = true;
            this.txtKod._PowiekszajPierwszaLitere = false;
            this.txtKod.CharacterCasing = CharacterCasing.Upper;
            this.txtKod.EditMask = null;
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(64, 33);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(100, 20);
            this.txtKod.TabIndex = 1;
            this.txtKod.Tag = null;
            this.txtKod.TextDetached = true;
            this.txtKod.Value = "";
            // 
            // FrmSystemyDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 123);
            this.ControlBox = false;
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.infraFormExtender1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNazwa);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSystemyDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Słownik systemów - ";
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
