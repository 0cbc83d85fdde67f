/*
 * Runs a modal dialog that adds or changes the header of a limits-and-indicators table or of a
 * progressive table. OtworzDoEdycji stores the header object, the mode and the table class, fills
 * the controls from the header and shows the form over the parent window. On OK the form
 * validates, copies the control values back into that same object, saves it through the controller
 * taken from the parent form, then caches it in the controller's dataset and closes.
 * OtworzDoEdycji returns that object once the dialog closes, however it was closed.
 */
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    public class SlLimityDopiszProgresja : Form
    {
        /// <summary>
        /// Controller that writes the header to the database and then caches it.
        /// </summary>
        private CtrlKPLimity refCtrl;

        /// <summary>
        /// The header being edited; the same instance is changed in place and returned.
        /// </summary>
        private KPLimityNaglowki kpsl;
        private TrybPracyDopiszModyfikujEnum trybPracy;
        private CtrlKPLimity.KlasaTabeliEnum klasaTabeli;

        private System.ComponentModel.IContainer components;
        private GroupBox groupOpis;
        private Button buttonOK;
        private Button buttonAnuluj;
        private Label labelNazwa;
        private InfraTextBox nazwaTextBox;
        private InfraFormExtender infraFormExtender;
        private BindingSource bindingSource;
        private CheckBox razyetatCheckBox;
        private CheckBox kalendarzowoCheckBox;
        private InfraCheckBox czykategCheckBox;
        private InfraCombo cmbSposobObliczStProg;
        private Label label4;
        private InfraTextBox txtNzWielkWyn;
        private Label label3;
        private InfraCombo cmbTypWielkosciWyniku;
        private Label label2;
        private InfraTextBox txtNzKrytProg;
        private Label label1;

        /// <summary>
        /// Name passed into the message templates; InicjowanieKontrolek replaces it according to
        /// the table class.
        /// </summary>
        private string obiektedycji_Nazwa = "TABELA LIMITÓW I WSKAŹNIKÓW";

        /// <summary>
        /// Builds no controls and sets no controller; the other constructor does both.
        /// </summary>
        public SlLimityDopiszProgresja()
        {
        }

        public SlLimityDopiszProgresja(SlLimity refoknoSl)
        {
            InitializeComponent();
            // ExtendForm runs last because the extender only exists after InitializeComponent.
            refCtrl = refoknoSl.RefCtrl;
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// kalendarzowo, razyEtat and czyKategorie must hold values, since reading .Value on an
        /// empty nullable throws.
        /// </summary>
        private void InicjowanieKontrolek(KPLimityNaglowki kpsl)
        {
            nazwaTextBox.Text = kpsl.nazwaSkr;
            kalendarzowoCheckBox.Checked = kpsl.kalendarzowo.Value;
            razyetatCheckBox.Checked = kpsl.razyEtat.Value;
            czykategCheckBox.Checked = kpsl.czyKategorie.Value;

            if (klasaTabeli == CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna)
            {
                obiektedycji_Nazwa = "TABELA PROGRESYWNA";

                this.Text = "Tabele progresywne - Dopisz/Zmień";

                czykategCheckBox.Checked = kpsl.czyKategorie.Value;
                czykategCheckBox.ReadOnly = true;

                txtNzKrytProg.Text = kpsl.nazwaKryteriumProgresji;

                // Matches by first character, so a stored 'K' selects "Kwota" at index 2; with no
                // match the selection is left unchanged.
                for (int i = 0; i < cmbTypWielkosciWyniku.Items.Count; i++)
                {
                    if (cmbTypWielkosciWyniku.Items[i].ToString()[0] == kpsl.typWielkościWyniku)
                    {
                        cmbTypWielkosciWyniku.SelectedIndex = i;
                        break;
                    }
                }

                // Must come after the combo loop, because selecting "Procent" fires the handler
                // that writes "Stopa" here; the stored name then overwrites it.
                txtNzWielkWyn.Text = kpsl.nazwaWielkościWyniku;

                for (int i = 0; i < cmbSposobObliczStProg.Items.Count; i++)
                {
                    if (cmbSposobObliczStProg.Items[i].ToString()[0] == kpsl.sposobObliczaniaStpyProgresji)
                    {
                        cmbSposobObliczStProg.SelectedIndex = i;
                        break;
                    }
                }
            }
            else 
            {
                // The progression controls keep their designer defaults in this branch.
                obiektedycji_Nazwa = "TABELA LIMITÓW";

                this.Text = "Tabele limitów i wskaźników - Dopisz/Zmień";
                czykategCheckBox.ReadOnly = false;
            }
            nazwaTextBox.Select();
        }

        public KPLimityNaglowki OtworzDoEdycji(KPLimityNaglowki kplimitynaglowki, TrybPracyDopiszModyfikujEnum trybpracy, 
            CtrlKPLimity.KlasaTabeliEnum klasatabeli, IWin32Window oknoRodzica)
        {
            // With a null header no dialog is shown and null is returned.
            if (kplimitynaglowki == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP003(obiektedycji_Nazwa));
                return null;
            }
            trybPracy = trybpracy;
            kpsl = kplimitynaglowki;
            klasaTabeli = klasatabeli;
            InicjowanieKontrolek(kpsl);
            // Blocks until the form closes.
            ShowDialog(oknoRodzica);

            return kpsl;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            // If a combo has no selection, SelectedItem is null and ToString throws; the catch
            // keeps the dialog open, while fields already assigned stay changed in kpsl.
            try
            {
                kpsl.nazwaSkr = nazwaTextBox.Text;
                kpsl.kalendarzowo = kalendarzowoCheckBox.Checked;
                kpsl.razyEtat = razyetatCheckBox.Checked;
                kpsl.czyKategorie = czykategCheckBox.Checked;
                // The description gets the same text as the short name.
                kpsl.opis255 = nazwaTextBox.Text;

                kpsl.czyProgresja = false;

                if (klasaTabeli == CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna)
                {
                    kpsl.czyProgresja = true ;
                }

                // The progression fields are written for both table classes.
                kpsl.nazwaKryteriumProgresji = txtNzKrytProg.Text;

                // Only the first character is kept, for example "Procent" becomes 'P'.
                kpsl.typWielkościWyniku = cmbTypWielkosciWyniku.SelectedItem.ToString()[0];
                kpsl.nazwaWielkościWyniku = txtNzWielkWyn.Text;

                kpsl.sposobObliczaniaStpyProgresji = cmbSposobObliczStProg.SelectedItem.ToString()[0];

            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
                return;
            }

            // A failed save keeps the dialog open and leaves the dataset untouched.
            if (!refCtrl.ZapisanieDanychDoBazy(kpsl))
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
                return;
            }

            // The dataset is updated only after the database write has succeeded.
            refCtrl.ZapamietanieDanychDataSet(kpsl);
            Close();
        }

        private void cmbTypWielkosciWyniku_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 'P' fixes the name to "Stopa" and takes it out of editing and tab order; any other
            // type clears the text and unlocks it.
            if (cmbTypWielkosciWyniku.SelectedItem.ToString()[0] == 'P')
            {
                txtNzWielkWyn.Text = "Stopa";
                txtNzWielkWyn.ReadOnly = true;
                txtNzWielkWyn.TabStop = false;
            }
            else 
            {
                txtNzWielkWyn.Text = "";
                txtNzWielkWyn.ReadOnly = false;
                txtNzWielkWyn.TabStop = true;

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combos are DropDownList, so only the listed items can be chosen, and the first
        /// character of each item is its stored code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupOpis = new GroupBox();
            czykategCheckBox = new InfraCheckBox();
            razyetatCheckBox = new CheckBox();
            kalendarzowoCheckBox = new CheckBox();
            nazwaTextBox = new InfraTextBox();
            labelNazwa = new Label();
            buttonOK = new Button();
            buttonAnuluj = new Button();
            infraFormExtender = new InfraFormExtender(components);
            bindingSource = new BindingSource(components);
            txtNzKrytProg = new InfraTextBox();
            label1 = new Label();
            label2 = new Label();
            cmbTypWielkosciWyniku = new InfraCombo();
            txtNzWielkWyn = new InfraTextBox();
            label3 = new Label();
            cmbSposobObliczStProg = new InfraCombo();
            label4 = new Label();
            groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nazwaTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNzKrytProg).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNzWielkWyn).BeginInit();
            SuspendLayout();
            // 
            // groupOpis
            // 
            groupOpis.Controls.Add(cmbSposobObliczStProg);
            groupOpis.Controls.Add(label4);
            groupOpis.Controls.Add(txtNzWielkWyn);
            groupOpis.Controls.Add(label3);
            groupOpis.Controls.Add(cmbTypWielkosciWyniku);
            groupOpis.Controls.Add(label2);
            groupOpis.Controls.Add(txtNzKrytProg);
            groupOpis.Controls.Add(label1);
            groupOpis.Controls.Add(czykategCheckBox);
            groupOpis.Controls.Add(razyetatCheckBox);
            groupOpis.Controls.Add(kalendarzowoCheckBox);
            groupOpis.Controls.Add(nazwaTextBox);
            groupOpis.Controls.Add(labelNazwa);
            groupOpis.Dock = DockStyle.Top;
            groupOpis.Location = new System.Drawing.Point(0, 8);
            groupOpis.Name = "groupOpis";
            groupOpis.Size = new System.Drawing.Size(617, 264);
            groupOpis.TabIndex = 0;
            groupOpis.TabStop = false;
            groupOpis.Text = "Opis nagłówka tabeli limitów i wskaźników";
            // 
            // czykategCheckBox
            // 
            czykategCheckBox._NazwaPola = "";
            czykategCheckBox.AutoSize = true;
            czykategCheckBox.Location = new System.Drawing.Point(104, 115);
            czykategCheckBox.Name = "czykategCheckBox";
            czykategCheckBox.ReadOnly = false;
            czykategCheckBox.Size = new System.Drawing.Size(303, 17);
            czykategCheckBox.TabIndex = 4;
            czykategCheckBox.Text = "dopuszczać więcej niż jedną wartość w tym samym okresie";
            czykategCheckBox.UseVisualStyleBackColor = true;
            // 
            // razyetatCheckBox
            // 
            razyetatCheckBox.AutoSize = true;
            razyetatCheckBox.Location = new System.Drawing.Point(104, 92);
            razyetatCheckBox.Name = "razyetatCheckBox";
            razyetatCheckBox.Size = new System.Drawing.Size(287, 17);
            razyetatCheckBox.TabIndex = 3;
            razyetatCheckBox.Text = "wartości tabeli przysługują w proporcji do wymiaru etatu";
            razyetatCheckBox.UseVisualStyleBackColor = true;
            // 
            // kalendarzowoCheckBox
            // 
            kalendarzowoCheckBox.AutoSize = true;
            kalendarzowoCheckBox.Location = new System.Drawing.Point(104, 69);
            kalendarzowoCheckBox.Name = "kalendarzowoCheckBox";
            kalendarzowoCheckBox.Size = new System.Drawing.Size(230, 17);
            kalendarzowoCheckBox.TabIndex = 2;
            kalendarzowoCheckBox.Text = "wartości tabeli przysługują wg daty wypłaty";
            kalendarzowoCheckBox.UseVisualStyleBackColor = true;
            // 
            // nazwaTextBox
            // 
            nazwaTextBox._ErrorText = "";
            nazwaTextBox._NazwaPola = "nazwa tabeli limitów";
            nazwaTextBox._PoleWymagane = true;
            nazwaTextBox._PowiekszajPierwszaLitere = false;
            nazwaTextBox.EditMask = null;
            nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            nazwaTextBox.Location = new System.Drawing.Point(104, 37);
            nazwaTextBox.MaxLength = 35;
            nazwaTextBox.Name = "nazwaTextBox";
            nazwaTextBox.NullText = null;
            nazwaTextBox.Size = new System.Drawing.Size(491, 20);
            nazwaTextBox.TabIndex = 1;
            nazwaTextBox.Tag = null;
            nazwaTextBox.Value = "";
            // 
            // labelNazwa
            // 
            labelNazwa.AutoSize = true;
            labelNazwa.Location = new System.Drawing.Point(12, 40);
            labelNazwa.Name = "labelNazwa";
            labelNazwa.Size = new System.Drawing.Size(68, 13);
            labelNazwa.TabIndex = 0;
            labelNazwa.Text = "Nazwa tabeli";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Image = Infra.GarmeTor.Properties.Resources.button_OK;
            buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonOK.Location = new System.Drawing.Point(458, 275);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "&OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            buttonAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAnuluj.DialogResult = DialogResult.Cancel;
            buttonAnuluj.Image = Infra.GarmeTor.Properties.Resources.button_Anuluj;
            buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonAnuluj.Location = new System.Drawing.Point(539, 275);
            buttonAnuluj.Name = "buttonAnuluj";
            buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            buttonAnuluj.TabIndex = 3;
            buttonAnuluj.Text = "&Anuluj";
            buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            infraFormExtender.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            infraFormExtender.Location = new System.Drawing.Point(0, 282);
            infraFormExtender.Name = "infraFormExtender";
            infraFormExtender.Size = new System.Drawing.Size(446, 16);
            infraFormExtender.SupressKeyEvents = false;
            infraFormExtender.TabIndex = 1;
            infraFormExtender.TabStop = false;
            // 
            // txtNzKrytProg
            // 
            txtNzKrytProg._ErrorText = "";
            txtNzKrytProg._NazwaPola = "Nazwa kryterium progresji";
            txtNzKrytProg._PoleWymagane = true;
            txtNzKrytProg._PowiekszajPierwszaLitere = true;
            txtNzKrytProg.EditMask = null;
            txtNzKrytProg.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            txtNzKrytProg.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            txtNzKrytProg.ErrorInfo.ShowErrorMessage = false;
            txtNzKrytProg.Location = new System.Drawing.Point(178, 141);
            txtNzKrytProg.MaxLength = 20;
            txtNzKrytProg.Name = "txtNzKrytProg";
            txtNzKrytProg.NullText = null;
            txtNzKrytProg.Size = new System.Drawing.Size(417, 20);
            txtNzKrytProg.TabIndex = 6;
            txtNzKrytProg.Tag = null;
            txtNzKrytProg.Value = "";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 144);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(127, 13);
            label1.TabIndex = 5;
            label1.Text = "Nazwa kryterium progresji";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 173);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(107, 13);
            label2.TabIndex = 7;
            label2.Text = "Typ wielkości wyniku";
            // 
            // cmbTypWielkosciWyniku
            // 
            cmbTypWielkosciWyniku._NazwaPola = "Typ wielkosci wyniku";
            cmbTypWielkosciWyniku._PierwszaWartosc = -1;
            cmbTypWielkosciWyniku._Wymagane = true;
            cmbTypWielkosciWyniku.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTypWielkosciWyniku.FormattingEnabled = true;
            cmbTypWielkosciWyniku.Items.AddRange(new object[] {
            "Procent",
            "Liczba",
            "Kwota"});
            cmbTypWielkosciWyniku.Location = new System.Drawing.Point(178, 170);
            cmbTypWielkosciWyniku.Name = "cmbTypWielkosciWyniku";
            cmbTypWielkosciWyniku.NullText = null;
            cmbTypWielkosciWyniku.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            cmbTypWielkosciWyniku.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            cmbTypWielkosciWyniku.Size = new System.Drawing.Size(268, 21);
            cmbTypWielkosciWyniku.TabIndex = 8;
            cmbTypWielkosciWyniku.SelectedIndexChanged += new System.EventHandler(cmbTypWielkosciWyniku_SelectedIndexChanged);
            // 
            // txtNzWielkWyn
            // 
            txtNzWielkWyn._ErrorText = "";
            txtNzWielkWyn._NazwaPola = "Nazwa wielkości wyniku";
            txtNzWielkWyn._PoleWymagane = true;
            txtNzWielkWyn._PowiekszajPierwszaLitere = true;
            txtNzWielkWyn.EditMask = null;
            txtNzWielkWyn.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            txtNzWielkWyn.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            txtNzWielkWyn.ErrorInfo.ShowErrorMessage = false;
            txtNzWielkWyn.Location = new System.Drawing.Point(178, 200);
            txtNzWielkWyn.MaxLength = 20;
            txtNzWielkWyn.Name = "txtNzWielkWyn";
            txtNzWielkWyn.NullText = null;
            txtNzWielkWyn.Size = new System.Drawing.Size(417, 20);
            txtNzWielkWyn.TabIndex = 10;
            txtNzWielkWyn.Tag = null;
            txtNzWielkWyn.Value = "";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 203);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(122, 13);
            label3.TabIndex = 9;
            label3.Text = "Nazwa wielkości wyniku";
            // 
            // cmbSposobObliczStProg
            // 
            cmbSposobObliczStProg._NazwaPola = "Sposób obliczania stopy progresji";
            cmbSposobObliczStProg._PierwszaWartosc = -1;
            cmbSposobObliczStProg._Wymagane = true;
            cmbSposobObliczStProg.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSposobObliczStProg.FormattingEnabled = true;
            cmbSposobObliczStProg.Items.AddRange(new object[] {
            "0 - Wczytaj",
            "1 - Wylicz na podstawie wartości 2 wyników"});
            cmbSposobObliczStProg.Location = new System.Drawing.Point(178, 228);
            cmbSposobObliczStProg.Name = "cmbSposobObliczStProg";
            cmbSposobObliczStProg.NullText = null;
            cmbSposobObliczStProg.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            cmbSposobObliczStProg.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            cmbSposobObliczStProg.Size = new System.Drawing.Size(268, 21);
            cmbSposobObliczStProg.TabIndex = 12;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 231);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(163, 13);
            label4.TabIndex = 11;
            label4.Text = "Sposób obliczania stopy progresji";
            // 
            // SlLimityDopiszProgresja
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonAnuluj;
            ClientSize = new System.Drawing.Size(617, 301);
            ControlBox = false;
            Controls.Add(infraFormExtender);
            Controls.Add(buttonAnuluj);
            Controls.Add(buttonOK);
            Controls.Add(groupOpis);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SlLimityDopiszProgresja";
            Padding = new Padding(0, 8, 0, 0);
            StartPosition = FormStartPosition.CenterParent;
            Text = "SlLimityDopisz";
            groupOpis.ResumeLayout(false);
            groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nazwaTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNzKrytProg).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNzWielkWyn).EndInit();
            ResumeLayout(false);
        }
    }
}
