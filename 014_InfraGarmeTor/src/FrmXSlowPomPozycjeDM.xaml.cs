/*
 * Runs a modal dialog that adds one item to a dictionary owned by a CntrlXSlowPom, or edits the
 * name of an existing item. Dodaj and Modyfikuj set the mode, fill the fields and block in
 * ShowDialog. They then return the xSlowPomPozycje field, which btnOk_Click sets or updates. The
 * modyfikacja flag tells btnOk_Click whether to insert or update, and the dialog stays open after
 * any validation or save failure.
 */
using System;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor 
{
	public class FrmXSlowPomPozycjeDM : System.Windows.Forms.Form  {

        private Uprawnienia upr;
        private CntrlXSlowPom cntrl;
        /// <summary>
        /// Value handed back by Dodaj and Modyfikuj. In add mode it stays null until
        /// IntDodajPozycje succeeds, so a cancelled add returns null.
        /// </summary>
        private XSlowPomPozycje xSlowPomPozycje = null;
		/// <summary>
		/// Set only by Modyfikuj. It switches btnOk_Click from insert to update and skips the
		/// duplicate-code check.
		/// </summary>
		private bool modyfikacja = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox;
        private InfraTextBox txtKod;
        private InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;

		internal FrmXSlowPomPozycjeDM( Uprawnienia pUpr, CntrlXSlowPom pCntrl )
		{
			InitializeComponent();

			upr = pUpr;
			cntrl = pCntrl;

            ifeExtender.ExtendForm();

            // The caption shows the dictionary code followed by its name. XSlowPom.DajObiekt
            // returns null when no header row matches, so the dictionary header must exist before
            // this form is built.
            groupBox.Text = "Słownik: " + cntrl.slownik + " " + XSlowPom.DajObiekt(cntrl.modul, cntrl.slownik).slownik;
		}

		internal XSlowPomPozycje Dodaj( System.Windows.Forms.IWin32Window oknoRodzica )
		{
			this.Text = this.Text + " - Dopisywanie";

			this.txtKod.Select();
			// ShowDialog blocks until the form closes, so the return below sees whatever
			// btnOk_Click stored.
			this.ShowDialog(oknoRodzica);

			return xSlowPomPozycje;
		}

		internal XSlowPomPozycje Modyfikuj( XSlowPomPozycje ent, System.Windows.Forms.IWin32Window oknoRodzica ) 
		{
			this.modyfikacja = true;

			xSlowPomPozycje = ent;

			this.Text = this.Text + " - Modyfikacja";
			this.txtKod.Text = ent.kodPozycji;
			// The code identifies the item, so only the name can change in edit mode.
			this.txtKod.Enabled = false;
 			this.txtNazwa.Text = ent.pozycja;

			this.txtNazwa.Select();
			this.ShowDialog(oknoRodzica);

			// Returns the caller's own object even after cancel. After a failed update its fields
			// hold their earlier values again.
			return xSlowPomPozycje;
		}

		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(!InfraFormExtender.Validate(this))
                return;

            // Only an insert checks for an existing code in this module and dictionary. An edit
            // keeps its locked code.
            if (!modyfikacja && XSlowPomPozycje.CzyIstnieje(cntrl.modul, cntrl.slownik, this.txtKod.Text))
            {
                OknaDialogowe.AsteriskSzablon("Taka pozycja już jest w słowniku", "Błąd");
                return;
            }

			XSlowPomPozycje obSlowPomPozycje = new XSlowPomPozycje();

			if(modyfikacja) 
			{
				// Edits the caller's object in place. Old values are saved first so they can be
				// put back if InternalModifyItem throws.
				obSlowPomPozycje = xSlowPomPozycje;
				var poprzedniaPozycja = obSlowPomPozycje.pozycja;
				var poprzedniaDataCzas = obSlowPomPozycje.dataCzas;
				var poprzedniOper = obSlowPomPozycje.oper;

                try
                {
				    obSlowPomPozycje.pozycja = this.txtNazwa.Text;

                    obSlowPomPozycje.dataCzas = DateTime.Now;
                    obSlowPomPozycje.oper = upr.Login;

                    cntrl.InternalModifyItem(obSlowPomPozycje);
                
				}
				catch(Exception wyj) 
				{ OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyj);
					obSlowPomPozycje.pozycja = poprzedniaPozycja;
					obSlowPomPozycje.dataCzas = poprzedniaDataCzas;
					obSlowPomPozycje.oper = poprzedniOper;
					return;
				}
			}
			else 
			{
				try
				{
					obSlowPomPozycje.kodPozycji = this.txtKod.Text;
 					obSlowPomPozycje.pozycja = this.txtNazwa.Text;

                    cntrl.IntDodajPozycje(obSlowPomPozycje);
                    // The result is set only after the insert returns, so a failure keeps the
                    // result null.
                    xSlowPomPozycje = obSlowPomPozycje;
				}
				catch(Exception wyj) 
				{ OknaDialogowe.ModyfikacjaNiePowiodlaSie(this,  wyj);
					return;
				}

			}

			// Reached only on success, because every failure path returns early and leaves the
			// dialog open for correction.
			this.Close();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.txtKod = new InfraTextBox();
            this.txtNazwa = new InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.txtKod);
            this.groupBox.Controls.Add(this.txtNazwa);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Location = new System.Drawing.Point(12, 12);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(831, 212);
            this.groupBox.TabIndex = 15;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Pozycja";
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "Kod";
            this.txtKod._PoleWymagane = true;
            this.txtKod._PowiekszajPierwszaLitere = false;
            this.txtKod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKod.EditMask = null;
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(122, 24);
            this.txtKod.MaxLength = 10;
            this.txtKod.Name = "txtKod";
            this.txtKod.NullText = null;
            this.txtKod.Size = new System.Drawing.Size(134, 20);
            this.txtKod.TabIndex = 0;
            this.txtKod.Tag = null;
            this.txtKod.Value = "";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.AcceptsReturn = true;
            this.txtNazwa.AutoSize = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(122, 50);
            this.txtNazwa.MaxLength = 2048;
            this.txtNazwa.Multiline = true;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNazwa.Size = new System.Drawing.Size(689, 144);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(856, 48);
            this.panel1.TabIndex = 22;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(769, 13);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 17;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(688, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmXSlowPomPozycjeDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(856, 278);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox);
            this.Name = "FrmXSlowPomPozycjeDM";
            this.Text = "Pozyja słownika";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
}
