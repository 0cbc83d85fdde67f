namespace Infra.KP.Kadry.KPZATR
{
    partial class KPZATR_UP_ZWOLN
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary> 
        /// Metoda wywoływana przez projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_UP_ZWOLN));
            this.datarozwDateEdit = new Infra.Formy.InfraDateEdit();
            this.sposobrozwiazProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.skrocwypowiedzCheck = new System.Windows.Forms.CheckBox();
            this.groupDodatkInformacje = new System.Windows.Forms.GroupBox();
            this.podstawaTextBox = new System.Windows.Forms.TextBox();
            this.labelDataRozwiaz = new System.Windows.Forms.Label();
            this.labelSposobRozwiaz = new System.Windows.Forms.Label();
            this.groupDaneDoEdycji.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.groupWybranaOsoba.SuspendLayout();
            this.panelMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datarozwDateEdit)).BeginInit();
            this.groupDodatkInformacje.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupDaneDoEdycji
            // 
            this.groupDaneDoEdycji.Controls.Add(this.sposobrozwiazProstySlownik);
            this.groupDaneDoEdycji.Controls.Add(this.labelSposobRozwiaz);
            this.groupDaneDoEdycji.Controls.Add(this.labelDataRozwiaz);
            this.groupDaneDoEdycji.Controls.Add(this.datarozwDateEdit);
            this.groupDaneDoEdycji.Size = new System.Drawing.Size(645, 109);
            this.groupDaneDoEdycji.Text = "Warunki rozwiązania umowy";
            // 
            // nrewidText
            // 
            this.nrewidText.Location = new System.Drawing.Point(103, 19);
            this.nrewidText.Size = new System.Drawing.Size(74, 20);
            // 
            // imionanazwiskoText
            // 
            this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
            this.imionanazwiskoText.Location = new System.Drawing.Point(286, 19);
            this.imionanazwiskoText.Size = new System.Drawing.Size(327, 20);
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 257);
            this.panelPrzyciski.Size = new System.Drawing.Size(645, 37);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Location = new System.Drawing.Point(562, 7);
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(476, 7);
            // 
            // groupWybranaOsoba
            // 
            this.groupWybranaOsoba.Size = new System.Drawing.Size(645, 53);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(191, 23);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 23);
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.groupDodatkInformacje);
            this.panelMid.Size = new System.Drawing.Size(645, 204);
            this.panelMid.Controls.SetChildIndex(this.groupDaneDoEdycji, 0);
            this.panelMid.Controls.SetChildIndex(this.groupDodatkInformacje, 0);
            // 
            // datarozwDateEdit
            // 
            this.datarozwDateEdit._NazwaPola = "data rozwiązania umowy";
            this.datarozwDateEdit._Wymagane = true;
            this.datarozwDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datarozwDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datarozwDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datarozwDateEdit.EmptyAsNull = true;
            this.datarozwDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datarozwDateEdit.Location = new System.Drawing.Point(194, 32);
            this.datarozwDateEdit.MaxLength = 10;
            this.datarozwDateEdit.Name = "datarozwDateEdit";
            this.datarozwDateEdit.Size = new System.Drawing.Size(98, 20);
            this.datarozwDateEdit.TabIndex = 11;
            this.datarozwDateEdit.Tag = null;
            this.datarozwDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.datarozwDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.datarozwDateEdit_CustomValidation);
            // 
            // sposobrozwiazProstySlownik
            // 
            this.sposobrozwiazProstySlownik._MaskaInfra = false;
            this.sposobrozwiazProstySlownik._NazwaPola = "sposób rozwiązania umowy";
            this.sposobrozwiazProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.sposobrozwiazProstySlownik.CzlonPo = "";
            this.sposobrozwiazProstySlownik.CzlonPrzed = "";
            this.sposobrozwiazProstySlownik.EditMask = null;
            this.sposobrozwiazProstySlownik.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlZUmowy";
            this.sposobrozwiazProstySlownik.Location = new System.Drawing.Point(194, 60);
            this.sposobrozwiazProstySlownik.MaxLength = 18;
            this.sposobrozwiazProstySlownik.Name = "sposobrozwiazProstySlownik";
            this.sposobrozwiazProstySlownik.NullText = null;
            this.sposobrozwiazProstySlownik.PlikDLL = "kpnet.dll";
            this.sposobrozwiazProstySlownik.Size = new System.Drawing.Size(419, 20);
            this.sposobrozwiazProstySlownik.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.sposobrozwiazProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Pod;
            this.sposobrozwiazProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Pod;
            this.sposobrozwiazProstySlownik.TabIndex = 13;
            this.sposobrozwiazProstySlownik.Wartosc = null;
            this.sposobrozwiazProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.sposobrozwiazProstySlownik_OnSzukajClick);
            this.sposobrozwiazProstySlownik.Enter += new System.EventHandler(this.sposobrozwiazProstySlownik_Enter);
            // 
            // skrocwypowiedzCheck
            // 
            this.skrocwypowiedzCheck.AutoSize = true;
            this.skrocwypowiedzCheck.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.skrocwypowiedzCheck.Location = new System.Drawing.Point(58, 30);
            this.skrocwypowiedzCheck.Name = "skrocwypowiedzCheck";
            this.skrocwypowiedzCheck.Size = new System.Drawing.Size(254, 17);
            this.skrocwypowiedzCheck.TabIndex = 14;
            this.skrocwypowiedzCheck.Text = "skrócenie okresu wypowiedzenia - na podstawie";
            this.skrocwypowiedzCheck.UseVisualStyleBackColor = true;
            this.skrocwypowiedzCheck.CheckedChanged += new System.EventHandler(this.skrocwypowiedzCheck_CheckedChanged);
            // 
            // groupDodatkInformacje
            // 
            this.groupDodatkInformacje.Controls.Add(this.podstawaTextBox);
            this.groupDodatkInformacje.Controls.Add(this.skrocwypowiedzCheck);
            this.groupDodatkInformacje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDodatkInformacje.Location = new System.Drawing.Point(0, 109);
            this.groupDodatkInformacje.Name = "groupDodatkInformacje";
            this.groupDodatkInformacje.Size = new System.Drawing.Size(645, 95);
            this.groupDodatkInformacje.TabIndex = 1;
            this.groupDodatkInformacje.TabStop = false;
            this.groupDodatkInformacje.Text = "Dodatkowe informacje";
            // 
            // podstawaTextBox
            // 
            this.podstawaTextBox.Location = new System.Drawing.Point(58, 51);
            this.podstawaTextBox.Name = "podstawaTextBox";
            this.podstawaTextBox.Size = new System.Drawing.Size(555, 20);
            this.podstawaTextBox.TabIndex = 16;
            // 
            // labelDataRozwiaz
            // 
            this.labelDataRozwiaz.AutoSize = true;
            this.labelDataRozwiaz.Location = new System.Drawing.Point(55, 36);
            this.labelDataRozwiaz.Name = "labelDataRozwiaz";
            this.labelDataRozwiaz.Size = new System.Drawing.Size(122, 13);
            this.labelDataRozwiaz.TabIndex = 10;
            this.labelDataRozwiaz.Text = "data rozwiązania umowy";
            // 
            // labelSposobRozwiaz
            // 
            this.labelSposobRozwiaz.AutoSize = true;
            this.labelSposobRozwiaz.Location = new System.Drawing.Point(55, 64);
            this.labelSposobRozwiaz.Name = "labelSposobRozwiaz";
            this.labelSposobRozwiaz.Size = new System.Drawing.Size(135, 13);
            this.labelSposobRozwiaz.TabIndex = 12;
            this.labelSposobRozwiaz.Text = "sposób rozwiązania umowy";
            // 
            // KPZATR_UP_ZWOLN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 294);
            this.Name = "KPZATR_UP_ZWOLN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KPZATR_UP_ZWOLN";
            this.groupDaneDoEdycji.ResumeLayout(false);
            this.groupDaneDoEdycji.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.groupWybranaOsoba.ResumeLayout(false);
            this.groupWybranaOsoba.PerformLayout();
            this.panelMid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datarozwDateEdit)).EndInit();
            this.groupDodatkInformacje.ResumeLayout(false);
            this.groupDodatkInformacje.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
