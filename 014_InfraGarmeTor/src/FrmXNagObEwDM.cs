/*
 * A dialog for adding or modifying a dictionary header (DictionaryHeader) for an accounting-object
 * category; it returns the saved header, or null when cancelled. UstawDodawanie or
 * UstawModyfikacje prepares the controls and shows the dialog modally. The change handlers for
 * category, list construction, symbol type and applied length call one another and keep the symbol
 * format, length limits, ranges and numbering mode consistent. On OK, the entered values are
 * written to a new or the edited header and saved through Dodaj or Modyfikuj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Formularz dodawania modyfikowania obiektu ewidencyjnego.
	/// </summary>
	public class FrmXNagObEwDM : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraCombo cmbKategoria;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Infra.Formy.InfraTextBox txtSymbol;
		private Infra.Formy.InfraTextBox txtNazwa;
		private Infra.Formy.InfraTextBox txtOpis;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtOperator;
		private System.Windows.Forms.TextBox txtData;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private Infra.Formy.InfraCombo cmbTypSymb;
		private System.Windows.Forms.TextBox txtDlSymbMax;
		private System.Windows.Forms.ErrorProvider erpHelp;
		private Infra.Formy.InfraTextBox txtZakresOd;
		private Infra.Formy.InfraTextBox txtZakresDo;
		private System.Windows.Forms.Label label14;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Selects the save branch in btnOk_Click: true after UstawModyfikacje, false after
		/// UstawDodawanie.
		/// </summary>
		bool modyfikacja = false;
		private Infra.Formy.InfraCombo cmbSposobNumeracji;
		/// <summary>
		/// The header handed back to the caller. In add mode it is created only by a successful OK,
		/// and btnAnuluj_Click resets it to null.
		/// </summary>
		private DictionaryHeader xNag = null;
		/// <summary>
		/// The header passed to UstawModyfikacje; on save its podzOkresy value is kept unchanged.
		/// </summary>
		private DictionaryHeader modyfikowany;
		private CntrlXNagObEw cntrl;
		private System.Windows.Forms.NumericUpDown nudDlSymbStos;
		private Infra.Formy.InfraCombo cmbKonstrukcjaWykazu;
		private System.Windows.Forms.Label label15;
		private Infra.Formy.InfraTextBox txtObraz;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label16;
		private Infra.Formy.InfraCombo cmbKlasaDanych;
		/// <summary>
		/// The operator name from UstawModyfikacje; it is written to xNag.operA on save and
		/// compared with "INFRA" to decide the edit lock.
		/// </summary>
		private string operA = "";
		private string modul;
		/// <summary>
		/// A parameter whose value is parsed as an integer count of leading '9' positions in the
		/// format for the automatic cost-type list.
		/// </summary>
		private Standardy.IParametr par;

		/// <summary>
		/// Needs the controller because UstawModyfikacje asks it whether the format fields of an
		/// existing dictionary may still be edited.
		/// </summary>
		public FrmXNagObEwDM(CntrlXNagObEw cntrl)
		{
			InitializeComponent();
			this.cntrl = cntrl;
			Refleksja.CntrlRefleksja refl = new Infra.GarmeTor.Refleksja.CntrlRefleksja();
			// Read once here through the reflection helper for the company period in
			// CntrlXOkresy.okresFirmy.okresO; the change handlers call par.DajWartosc() again
			// whenever they need the value.
			par = refl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "02DlSynt", CntrlXOkresy.okresFirmy.okresO);
		}

		/// <summary>
		/// Procedura deklarująca zasoby używane przez formularz.
		/// </summary>
		/// <param name="disposing">Określa, czy zasoby zarządzane powinny zostać zwolnione.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Kod wygenerowany przez Projektanta formularzy Windows
		/// <summary>
		/// Procedura wymagana do obsługi projektanta - nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXNagObEwDM));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.cmbKlasaDanych = new Infra.Formy.InfraCombo();
			this.cmbKategoria = new Infra.Formy.InfraCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOpis = new Infra.Formy.InfraTextBox();
			this.txtNazwa = new Infra.Formy.InfraTextBox();
			this.txtSymbol = new Infra.Formy.InfraTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtObraz = new Infra.Formy.InfraTextBox();
			this.cmbKonstrukcjaWykazu = new Infra.Formy.InfraCombo();
			this.label15 = new System.Windows.Forms.Label();
			this.nudDlSymbStos = new System.Windows.Forms.NumericUpDown();
			this.txtZakresDo = new Infra.Formy.InfraTextBox();
			this.txtZakresOd = new Infra.Formy.InfraTextBox();
			this.txtDlSymbMax = new System.Windows.Forms.TextBox();
			this.cmbTypSymb = new Infra.Formy.InfraCombo();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmbSposobNumeracji = new Infra.Formy.InfraCombo();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtData = new System.Windows.Forms.TextBox();
			this.txtOperator = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.erpHelp = new System.Windows.Forms.ErrorProvider(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtObraz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDlSymbStos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZakresDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZakresOd)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.erpHelp)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 486);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(518, 28);
			this.panel1.TabIndex = 50;
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(356, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 100;
			this.btnOk.Text = "&Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAnuluj.Location = new System.Drawing.Point(440, 3);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 101;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(518, 486);
			this.panel2.TabIndex = 30;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(518, 486);
			this.panel4.TabIndex = 1;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label16);
			this.panel5.Controls.Add(this.cmbKlasaDanych);
			this.panel5.Controls.Add(this.cmbKategoria);
			this.panel5.Controls.Add(this.label1);
			this.panel5.Controls.Add(this.groupBox1);
			this.panel5.Controls.Add(this.groupBox2);
			this.panel5.Controls.Add(this.groupBox4);
			this.panel5.Controls.Add(this.groupBox3);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(518, 486);
			this.panel5.TabIndex = 0;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(4, 457);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(116, 18);
			this.label16.TabIndex = 16;
			this.label16.Text = "Nazwa klasy danych";
			// 
			// cmbKlasaDanych
			// 
			this.cmbKlasaDanych._NazwaPola = "Nazwa klasy danych";
			this.cmbKlasaDanych._PierwszaWartosc = -1;
			this.cmbKlasaDanych._Wymagane = false;
			this.cmbKlasaDanych.BackColor = System.Drawing.SystemColors.Control;
			this.cmbKlasaDanych.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKlasaDanych.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbKlasaDanych.FormattingEnabled = true;
			this.cmbKlasaDanych.Items.AddRange(new object[] {
            "Podstawowa: Kod + Nazwa",
            "Rozszerzona: Kod + Nazwa + Opis"});
			this.cmbKlasaDanych.Location = new System.Drawing.Point(160, 454);
			this.cmbKlasaDanych.Name = "cmbKlasaDanych";
			this.cmbKlasaDanych.NullText = null;
			this.cmbKlasaDanych.ReadOnly = true;
			this.cmbKlasaDanych.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbKlasaDanych.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbKlasaDanych.Size = new System.Drawing.Size(333, 21);
			this.cmbKlasaDanych.TabIndex = 41;
			// 
			// cmbKategoria
			// 
			this.cmbKategoria._NazwaPola = "Kategoria obiektu";
			this.cmbKategoria._PierwszaWartosc = -1;
			this.cmbKategoria._Wymagane = true;
			this.cmbKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKategoria.Items.AddRange(new object[] {
            "Kontrahenci",
            "Osoby",
            "Struktura organizacyjna",
            "Rodzaje kosztów",
            "Inne"});
			this.cmbKategoria.Location = new System.Drawing.Point(160, 4);
			this.cmbKategoria.Name = "cmbKategoria";
			this.cmbKategoria.NullText = null;
			this.cmbKategoria.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbKategoria.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbKategoria.Size = new System.Drawing.Size(333, 21);
			this.cmbKategoria.TabIndex = 1;
			this.cmbKategoria.SelectedIndexChanged += new System.EventHandler(this.cmbKategoria_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kategoria obiektu";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtOpis);
			this.groupBox1.Controls.Add(this.txtNazwa);
			this.groupBox1.Controls.Add(this.txtSymbol);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(0, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(512, 116);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Identyfikator obiektu";
			// 
			// txtOpis
			// 
			this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpis._NazwaPola = "Opis";
			this.txtOpis._PoleWymagane = false;
			this.txtOpis._PowiekszajPierwszaLitere = false;
			this.txtOpis.EditMask = null;
			this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpis.ErrorInfo.ShowErrorMessage = false;
			this.txtOpis.Location = new System.Drawing.Point(160, 64);
			this.txtOpis.MaxLength = 80;
			this.txtOpis.Multiline = true;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.NullText = null;
			this.txtOpis.Size = new System.Drawing.Size(333, 48);
			this.txtOpis.TabIndex = 4;
			this.txtOpis.Tag = null;
			this.txtOpis.Value = "";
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
			this.txtNazwa.Location = new System.Drawing.Point(160, 40);
			this.txtNazwa.MaxLength = 35;
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.NullText = null;
			this.txtNazwa.Size = new System.Drawing.Size(333, 20);
			this.txtNazwa.TabIndex = 3;
			this.txtNazwa.Tag = null;
			this.txtNazwa.Value = "";
			// 
			// txtSymbol
			// 
			this.txtSymbol._ErrorText = "Proszę wypełnić poprawną wartością. VALUE nie jest poprawną wartością";
			this.txtSymbol._NazwaPola = "Symbol";
			this.txtSymbol._PoleWymagane = true;
			this.txtSymbol._PowiekszajPierwszaLitere = true;
			this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSymbol.EditMask = null;
			this.txtSymbol.Enabled = false;
			this.txtSymbol.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtSymbol.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtSymbol.ErrorInfo.ShowErrorMessage = false;
			this.txtSymbol.Location = new System.Drawing.Point(160, 16);
			this.txtSymbol.MaxLength = 3;
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.NullText = null;
			this.txtSymbol.Size = new System.Drawing.Size(120, 20);
			this.txtSymbol.TabIndex = 2;
			this.txtSymbol.Tag = null;
			this.txtSymbol.Value = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Nazwa";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "Opis";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Symbol";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox5);
			this.groupBox2.Controls.Add(this.txtObraz);
			this.groupBox2.Controls.Add(this.cmbKonstrukcjaWykazu);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.nudDlSymbStos);
			this.groupBox2.Controls.Add(this.txtZakresDo);
			this.groupBox2.Controls.Add(this.txtZakresOd);
			this.groupBox2.Controls.Add(this.txtDlSymbMax);
			this.groupBox2.Controls.Add(this.cmbTypSymb);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Location = new System.Drawing.Point(0, 148);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(512, 186);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Cechy symbolu";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Location = new System.Drawing.Point(303, 40);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(209, 146);
			this.groupBox5.TabIndex = 13;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Format symbolu";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(1, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(202, 127);
			this.label5.TabIndex = 0;
			this.label5.Text = resources.GetString("label5.Text");
			// 
			// txtObraz
			// 
			this.txtObraz._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtObraz._NazwaPola = "Format symbolu";
			this.txtObraz._PoleWymagane = true;
			this.txtObraz._PowiekszajPierwszaLitere = false;
			this.txtObraz.EditMask = null;
			this.txtObraz.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtObraz.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtObraz.ErrorInfo.ShowErrorMessage = false;
			this.txtObraz.Location = new System.Drawing.Point(160, 112);
			this.txtObraz.Name = "txtObraz";
			this.txtObraz.NullText = null;
			this.txtObraz.Size = new System.Drawing.Size(120, 20);
			this.txtObraz.TabIndex = 9;
			this.txtObraz.Tag = null;
			this.txtObraz.Value = "";
			this.txtObraz.TextChanged += new System.EventHandler(this.txtObraz_TextChanged);
			// 
			// cmbKonstrukcjaWykazu
			// 
			this.cmbKonstrukcjaWykazu._NazwaPola = "Konstrukcja wykazu";
			this.cmbKonstrukcjaWykazu._PierwszaWartosc = -1;
			this.cmbKonstrukcjaWykazu._Wymagane = true;
			this.cmbKonstrukcjaWykazu.BackColor = System.Drawing.SystemColors.Window;
			this.cmbKonstrukcjaWykazu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKonstrukcjaWykazu.Enabled = false;
			this.cmbKonstrukcjaWykazu.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbKonstrukcjaWykazu.Items.AddRange(new object[] {
            "W",
            "P lub D"});
			this.cmbKonstrukcjaWykazu.Location = new System.Drawing.Point(160, 14);
			this.cmbKonstrukcjaWykazu.Name = "cmbKonstrukcjaWykazu";
			this.cmbKonstrukcjaWykazu.NullText = null;
			this.cmbKonstrukcjaWykazu.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbKonstrukcjaWykazu.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbKonstrukcjaWykazu.Size = new System.Drawing.Size(333, 21);
			this.cmbKonstrukcjaWykazu.TabIndex = 5;
			this.cmbKonstrukcjaWykazu.SelectedIndexChanged += new System.EventHandler(this.cmbKonstrukcjaWykazu_SelectedIndexChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(4, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(127, 16);
			this.label15.TabIndex = 11;
			this.label15.Text = "Konstrukcja wykazu";
			// 
			// nudDlSymbStos
			// 
			this.nudDlSymbStos.Location = new System.Drawing.Point(160, 88);
			this.nudDlSymbStos.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.nudDlSymbStos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDlSymbStos.Name = "nudDlSymbStos";
			this.nudDlSymbStos.Size = new System.Drawing.Size(120, 20);
			this.nudDlSymbStos.TabIndex = 8;
			this.nudDlSymbStos.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudDlSymbStos.ValueChanged += new System.EventHandler(this.nudDlSymbStos_ValueChanged_1);
			this.nudDlSymbStos.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudDlSymbStos_KeyUp);
			// 
			// txtZakresDo
			// 
			this.txtZakresDo._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtZakresDo._NazwaPola = "Zakres do";
			this.txtZakresDo._PoleWymagane = false;
			this.txtZakresDo._PowiekszajPierwszaLitere = false;
			this.txtZakresDo.EditMask = null;
			this.txtZakresDo.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtZakresDo.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtZakresDo.ErrorInfo.ShowErrorMessage = false;
			this.txtZakresDo.Location = new System.Drawing.Point(160, 160);
			this.txtZakresDo.MaxLength = 15;
			this.txtZakresDo.Name = "txtZakresDo";
			this.txtZakresDo.NullText = null;
			this.txtZakresDo.Size = new System.Drawing.Size(120, 20);
			this.txtZakresDo.TabIndex = 11;
			this.txtZakresDo.Tag = null;
			this.txtZakresDo.Value = "";
			this.txtZakresDo.Leave += new System.EventHandler(this.txtZakresDo_TextChanged);
			// 
			// txtZakresOd
			// 
			this.txtZakresOd._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtZakresOd._NazwaPola = "Zakres od";
			this.txtZakresOd._PoleWymagane = false;
			this.txtZakresOd._PowiekszajPierwszaLitere = false;
			this.txtZakresOd.EditMask = null;
			this.txtZakresOd.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtZakresOd.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtZakresOd.ErrorInfo.ShowErrorMessage = false;
			this.txtZakresOd.Location = new System.Drawing.Point(160, 136);
			this.txtZakresOd.MaxLength = 15;
			this.txtZakresOd.Name = "txtZakresOd";
			this.txtZakresOd.NullText = null;
			this.txtZakresOd.Size = new System.Drawing.Size(120, 20);
			this.txtZakresOd.TabIndex = 10;
			this.txtZakresOd.Tag = null;
			this.txtZakresOd.Value = "";
			this.txtZakresOd.Leave += new System.EventHandler(this.txtZakresOd_TextChanged);
			// 
			// txtDlSymbMax
			// 
			this.txtDlSymbMax.Location = new System.Drawing.Point(160, 64);
			this.txtDlSymbMax.Name = "txtDlSymbMax";
			this.txtDlSymbMax.ReadOnly = true;
			this.txtDlSymbMax.Size = new System.Drawing.Size(120, 20);
			this.txtDlSymbMax.TabIndex = 7;
			this.txtDlSymbMax.TabStop = false;
			this.txtDlSymbMax.Text = "15";
			// 
			// cmbTypSymb
			// 
			this.cmbTypSymb._NazwaPola = "Typ symbolu";
			this.cmbTypSymb._PierwszaWartosc = -1;
			this.cmbTypSymb._Wymagane = true;
			this.cmbTypSymb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTypSymb.Items.AddRange(new object[] {
            "Numeryk",
            "Alfanumeryk"});
			this.cmbTypSymb.Location = new System.Drawing.Point(160, 40);
			this.cmbTypSymb.Name = "cmbTypSymb";
			this.cmbTypSymb.NullText = null;
			this.cmbTypSymb.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbTypSymb.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbTypSymb.Size = new System.Drawing.Size(121, 21);
			this.cmbTypSymb.TabIndex = 6;
			this.cmbTypSymb.SelectedIndexChanged += new System.EventHandler(this.cmbTypSymb_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(4, 164);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(100, 16);
			this.label13.TabIndex = 5;
			this.label13.Text = "Zakres do";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(4, 68);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(160, 16);
			this.label12.TabIndex = 4;
			this.label12.Text = "Długość symbolu maksymalna";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(4, 92);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(152, 16);
			this.label11.TabIndex = 3;
			this.label11.Text = "Długość symbolu stosowana";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 116);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 16);
			this.label10.TabIndex = 2;
			this.label10.Text = "Format symbolu";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4, 140);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.label9.TabIndex = 1;
			this.label9.Text = "Zakres od";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 44);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 16);
			this.label8.TabIndex = 0;
			this.label8.Text = "Typ symbolu";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbSposobNumeracji);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Location = new System.Drawing.Point(0, 335);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(512, 40);
			this.groupBox4.TabIndex = 30;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Numeracja";
			// 
			// cmbSposobNumeracji
			// 
			this.cmbSposobNumeracji._NazwaPola = "Sposób numeracji";
			this.cmbSposobNumeracji._PierwszaWartosc = -1;
			this.cmbSposobNumeracji._Wymagane = true;
			this.cmbSposobNumeracji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSposobNumeracji.Items.AddRange(new object[] {
            "Automatyczny",
            "Przez użytkownika"});
			this.cmbSposobNumeracji.Location = new System.Drawing.Point(160, 16);
			this.cmbSposobNumeracji.Name = "cmbSposobNumeracji";
			this.cmbSposobNumeracji.NullText = null;
			this.cmbSposobNumeracji.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbSposobNumeracji.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSposobNumeracji.Size = new System.Drawing.Size(121, 21);
			this.cmbSposobNumeracji.TabIndex = 12;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(4, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(100, 16);
			this.label14.TabIndex = 0;
			this.label14.Text = "Sposób numeracji";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtData);
			this.groupBox3.Controls.Add(this.txtOperator);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Location = new System.Drawing.Point(0, 375);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(512, 73);
			this.groupBox3.TabIndex = 40;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Zakłada";
			// 
			// txtData
			// 
			this.txtData.Location = new System.Drawing.Point(160, 42);
			this.txtData.Name = "txtData";
			this.txtData.ReadOnly = true;
			this.txtData.Size = new System.Drawing.Size(333, 20);
			this.txtData.TabIndex = 15;
			this.txtData.TabStop = false;
			// 
			// txtOperator
			// 
			this.txtOperator.Location = new System.Drawing.Point(160, 18);
			this.txtOperator.Name = "txtOperator";
			this.txtOperator.ReadOnly = true;
			this.txtOperator.Size = new System.Drawing.Size(333, 20);
			this.txtOperator.TabIndex = 14;
			this.txtOperator.TabStop = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "Operator";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Data";
			// 
			// erpHelp
			// 
			this.erpHelp.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.erpHelp.ContainerControl = this;
			this.erpHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("erpHelp.Icon")));
			// 
			// FrmXNagObEwDM
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(518, 514);
			this.ControlBox = false;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimumSize = new System.Drawing.Size(476, 500);
			this.Name = "FrmXNagObEwDM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Obiekty ewidencyjne - ";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtObraz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDlSymbStos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZakresDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZakresOd)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.erpHelp)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the dialog in add mode with the current time and the given operator shown in the
		/// read-only fields.
		/// </summary>
		internal DictionaryHeader UstawDodawanie(string modul, string oper, System.Windows.Forms.IWin32Window oknoRodzica)
		{
		Text = Text + "dodawanie";
		txtData.Text	= System.DateTime.Now.ToString();
		txtOperator.Text	= oper;
		//--
		modyfikacja = false;
		this.modul = modul;
		// Blocks until the dialog closes, so the returned xNag reflects what happened in
		// btnOk_Click or btnAnuluj_Click.
		ShowDialog( oknoRodzica );
		return xNag;
		}

		/// <summary>
		/// Add mode with a preset category; selecting the index raises
		/// cmbKategoria_SelectedIndexChanged, which applies that category's defaults before the
		/// combo is locked.
		/// </summary>
		internal DictionaryHeader UstawDodawanie(string modul, string oper, char kategoria, System.Windows.Forms.IWin32Window oknoRodzica)
		{
		switch (kategoria)
			{
            case 'K': cmbKategoria.SelectedIndex = 0; break;
            case 'O': cmbKategoria.SelectedIndex = 1; break;
            case 'S': cmbKategoria.SelectedIndex = 2; break;
            case 'R': cmbKategoria.SelectedIndex = 3; break;
            case 'I': cmbKategoria.SelectedIndex = 4; break;
            // 'P' and 'Q' select nothing, so the category stays empty and the required-field check
            // on OK will fail.
            case 'P': break;
            case 'Q': break;
			}
		cmbKategoria.Enabled = false;
		//--
		return UstawDodawanie(modul, oper, oknoRodzica);
    }

		/// <summary>
		/// Opens the dialog in modify mode. Category and symbol are locked; the format fields are
		/// also locked when the controller forbids editing, unless the operator is "INFRA".
		/// </summary>
		internal DictionaryHeader UstawModyfikacje(DictionaryHeader xNagObEw, string operA, System.Windows.Forms.IWin32Window oknoRodzica)
		{
		modyfikowany			= xNagObEw;
		Text				= Text + "modyfikacja";
		modyfikacja			= true;
		cmbKategoria.Text		= xNagObEw.kategoria.ToString();
		txtSymbol.Text			= xNagObEw.sySlow;
		txtNazwa.Text			= xNagObEw.nzSlow;
		txtOpis.Text			= xNagObEw.opis;
		// Choosing the category raises its handler, which resets lengths and ranges; the stored
		// values are therefore loaded further down, after the category is set.
		switch (xNagObEw.kategoria)
			{
			case 'K': cmbKategoria.SelectedIndex = 0; break;
			case 'O': cmbKategoria.SelectedIndex = 1; break;
			case 'S': cmbKategoria.SelectedIndex = 2; break;
			case 'R': cmbKategoria.SelectedIndex = 3; break;
			case 'I': cmbKategoria.SelectedIndex = 4; break;
			case 'P': break;
			case 'Q': break;
			}
		if (xNagObEw.konstrukcjaWykazu == 'W')
			cmbKonstrukcjaWykazu.SelectedIndex = 0;
		else
			cmbKonstrukcjaWykazu.SelectedIndex = 1;

		// Any type other than 'A' is shown as numeric. Set after the category and construction,
		// whose handlers force the alphanumeric type for an automatic list.
		if (xNagObEw.typSymb == 'A')
			cmbTypSymb.SelectedIndex = 1;
		else
			cmbTypSymb.SelectedIndex = 0;

		// Loaded after the category and type handlers have run, so the header's own lengths,
		// format and ranges replace the category defaults.
		txtDlSymbMax.Text		= xNagObEw.dlSymbInst.ToString();
		nudDlSymbStos.Value		= xNagObEw.dlSymbUzyt;
		txtObraz.Text				= xNagObEw.obraz;
		txtZakresOd.Text		= xNagObEw.ZakresOd.ToString();
		txtZakresDo.Text		= xNagObEw.ZakresDo.ToString();
		if (xNagObEw.nrAuto == true)
			cmbSposobNumeracji.SelectedIndex = 0;
		else
			cmbSposobNumeracji.SelectedIndex = 1;
		txtOperator.Text		= xNagObEw.oper;
		txtData.Text			= xNagObEw.dataCzas.ToString();
		// Called directly so that the locks and the format depending on the list construction
		// match the loaded record.
		cmbKonstrukcjaWykazu_SelectedIndexChanged(null, null);
		//--
		if (cntrl.CzyEdycjaDozwolona(xNagObEw.tabela, xNagObEw.sySlow) == false && operA != "INFRA")
			{
			cmbTypSymb.Enabled		= false;
			nudDlSymbStos.Enabled	= false;
			txtObraz.ReadOnly		= true;
			txtZakresOd.ReadOnly = true;
			txtZakresDo.ReadOnly = true;
			}
		//--
		xNag				= xNagObEw;
		this.operA			= operA;
		cmbKategoria.Enabled	= false;
		txtSymbol.ReadOnly		= true;
        // Only "P" and "R" select an entry; any other value leaves the data-class combo in the
        // state the category handler set.
        switch (xNagObEw.klasaDanych) 
            {
			case "P": cmbKlasaDanych.SelectedIndex = 0; break;
			case "R": cmbKlasaDanych.SelectedIndex = 1; break;
			}
		//--
		ShowDialog				( oknoRodzica );
		return xNag;
		}

		/// <summary>
		/// Applies a category's defaults: symbol edit mask, maximum and default applied length,
		/// ranges, list-construction choices, whether a data class is required, and whether the
		/// symbol type may change.
		/// </summary>
		private void cmbKategoria_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		if (cmbKategoria.SelectedIndex >= 0)
			txtSymbol.Enabled = true;

		switch (cmbKategoria.SelectedIndex)
			{
            case 0:		
				txtSymbol.EditMask		= "KAa";
				// Maximum is set before Value because NumericUpDown throws when Value is outside
				// Minimum..Maximum, for example Value 10 while Maximum is still 8.
				nudDlSymbStos.Maximum	= 15;
				nudDlSymbStos.Value		= 10;
				txtDlSymbMax.Text		= "15";
				txtZakresOd.Text		= "";
				txtZakresDo.Text		= "";
				// Categories without a construction choice get a single empty item at index 0,
				// which btnOk_Click later saves as 'W'.
				cmbKonstrukcjaWykazu.Items.Clear();
				cmbKonstrukcjaWykazu.Items.Add("");
				cmbKonstrukcjaWykazu.Enabled		= false;
				cmbKonstrukcjaWykazu.SelectedIndex	= 0;
				//--
				cmbKlasaDanych._Wymagane = false;
				cmbKlasaDanych.SelectedIndex = -1;
				cmbKlasaDanych.ReadOnly = true;
				cmbKlasaDanych._ClearErrors();
				//--
				cmbTypSymb.Enabled = true;
			break;
            case 1:		
				txtSymbol.EditMask		= "OAa";
				nudDlSymbStos.Maximum	= 8;
				nudDlSymbStos.Value		= 7;
				txtDlSymbMax.Text		= "8";
				// Only this category gets a preset numeric range, and its type is forced to
				// numeric (index 0) and locked.
				txtZakresOd.Text		= "1";
				txtZakresDo.Text		= "9999999";
				cmbKonstrukcjaWykazu.Items.Clear();
				cmbKonstrukcjaWykazu.Items.Add("");
				cmbKonstrukcjaWykazu.Enabled		= false;
				cmbKonstrukcjaWykazu.SelectedIndex	= 0;
				//--
				cmbKlasaDanych._Wymagane = false;
				cmbKlasaDanych.SelectedIndex = -1;
				cmbKlasaDanych.ReadOnly = true;
				cmbKlasaDanych._ClearErrors();
				//--
				cmbTypSymb.SelectedIndex	= 0;
				cmbTypSymb.Enabled			= false;
			break;
            case 2:		
				txtSymbol.EditMask			= "SAa";
				cmbKonstrukcjaWykazu.Items.Clear();
				cmbKonstrukcjaWykazu.Items.Add("Wybór osób wg warunków umowy o pracę");
				cmbKonstrukcjaWykazu.Items.Add("Dowolny dobór osób");
				cmbKonstrukcjaWykazu.Enabled			= true;
				cmbKonstrukcjaWykazu.SelectedIndex		= 0;
				txtZakresOd.Text						= "";
				txtZakresDo.Text						= "";
				txtDlSymbMax.Text						= "7";
				nudDlSymbStos.Maximum					= 7;
				nudDlSymbStos.Value						= 7;
				//--
				cmbKlasaDanych._Wymagane = true;
				cmbKlasaDanych.SelectedIndex = 0;
				cmbKlasaDanych.ReadOnly = false;
				cmbKlasaDanych._ClearErrors();
				cmbTypSymb.Enabled							= true;
			break;
            case 3:		
				txtSymbol.EditMask				= "RAa";
				nudDlSymbStos.Maximum			= 15;
				nudDlSymbStos.Value				= 10;
				txtDlSymbMax.Text				= "15";
				txtZakresOd.Text				= "";
				txtZakresDo.Text				= "";
				cmbKonstrukcjaWykazu.Items.Clear();
				cmbKonstrukcjaWykazu.Items.Add("Wykaz własny");
				cmbKonstrukcjaWykazu.Items.Add("Wykaz automatyczny na podstawie planu kont");
				cmbKonstrukcjaWykazu.Enabled	= true;
				// Index 1 (automatic list) raises cmbKonstrukcjaWykazu_SelectedIndexChanged, which
				// locks the type to alphanumeric; for that reason the check below disables the
				// type combo.
				cmbKonstrukcjaWykazu.SelectedIndex	= 1;
				//--
				cmbKlasaDanych._Wymagane = false;
				cmbKlasaDanych.SelectedIndex = -1;
				cmbKlasaDanych.ReadOnly = true;
				cmbKlasaDanych._ClearErrors();
				try
				{
					if (cmbKonstrukcjaWykazu.SelectedIndex == 0)
						cmbTypSymb.Enabled = true;
					else
					{
						cmbTypSymb.Enabled = false;
					}
				}
				catch
				{
					cmbTypSymb.Enabled = true;
				}
			break;
            case 4:		
				txtSymbol.EditMask		= "IAa";
				nudDlSymbStos.Maximum	= 15;
				nudDlSymbStos.Value		= 10;
				txtDlSymbMax.Text		= "15";
				txtZakresOd.Text		= "";
				txtZakresDo.Text		= "";
				cmbKonstrukcjaWykazu.Items.Clear();
				cmbKonstrukcjaWykazu.Items.Add("");
				cmbKonstrukcjaWykazu.Enabled		= false;
				cmbKonstrukcjaWykazu.SelectedIndex	= 0;
				//--
				cmbKlasaDanych._Wymagane = false;
				cmbKlasaDanych.SelectedIndex = -1;
				cmbKlasaDanych.ReadOnly = true;
				cmbKlasaDanych._ClearErrors();
				cmbTypSymb.Enabled = true;
			break;
		}
		}

		/// <summary>
		/// Leaves xNag null, so the caller sees a cancel. The button's DialogResult.Cancel also
		/// closes the dialog.
		/// </summary>
		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
		xNag = null;
		Close();
		}

		/// <summary>
		/// Validates the format mask and all controls, then saves. The dialog stays open when
		/// validation or saving fails.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
		//--// Sprawdzenie poprawności maski
		if (!Konwersje.Strings.SprawdzMaskeInfra(txtObraz.Text))
			return;
		//--// Sprawdzenie poprawności danych na wszystkich kontrolkach
		if (!Infra.Formy.InfraFormExtender.Validate(this))
			return;
		//--// Pobranie danych
		string	klasaDanych, nzKlasyDanych;
		// Index 0 maps to "P", index 1 to "R"; with no selection (-1), both the code and the name
		// are empty.
		switch (cmbKlasaDanych.SelectedIndex)
			{
			case 0: klasaDanych = "P"; nzKlasyDanych = cmbKlasaDanych.Text; break;
			case 1: klasaDanych = "R"; nzKlasyDanych = cmbKlasaDanych.Text; break;
			default: klasaDanych = ""; nzKlasyDanych = ""; break;
			}
		if (modyfikacja)
			{
			xNag.nzSlow				= txtNazwa.Text;
			xNag.opis				= txtOpis.Text;
			// The first letter of the type text is stored: "Numeryk" gives 'N', "Alfanumeryk"
			// gives 'A'.
			xNag.typSymb			= cmbTypSymb.Text[0];
			xNag.dlSymbInst			= int.Parse(txtDlSymbMax.Text);
			xNag.dlSymbUzyt			= int.Parse(nudDlSymbStos.Text);
			xNag.obraz				= txtObraz.Text;
			xNag.ZakresOd			= txtZakresOd.Text;
			xNag.ZakresDo			= txtZakresDo.Text;
			xNag.klasaDanych		= klasaDanych;
			xNag.nzKlasyDanych		= nzKlasyDanych;
			xNag.podzOkresy			= modyfikowany.podzOkresy;
			if (cmbSposobNumeracji.SelectedIndex == 0)
				xNag.nrAuto = true;
			else
				xNag.nrAuto = false;

			xNag.operA				= operA;
			xNag.dataCzasA			= System.DateTime.Now;
			//--
			if (cmbKonstrukcjaWykazu.SelectedIndex == 0)
				xNag.konstrukcjaWykazu = 'W';
			else if (cmbKategoria.SelectedIndex == 2)
				xNag.konstrukcjaWykazu = 'D';
			else
				xNag.konstrukcjaWykazu = 'P';
			//--
			try
				{
				// Close runs only after Modyfikuj returns; on an exception a failure dialog is
				// shown and the form stays open for correction.
				xNag.Modyfikuj();
				Close();
				}
			catch
				{
				Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
				}
			}
		else
			{
			int			kod;
			string		nazwaTabeli		= "";
			bool		podzOkresy		= false;
			// The first letter of the category text picks the code and table. For example,
			// "Struktura organizacyjna" gives 30, "XSLOWSO" and period splitting on.
			switch (cmbKategoria.Text[0])
				{
				case 'K': kod = 10; nazwaTabeli = "XSLKTH"; break;
				case 'O': kod = 20; nazwaTabeli = "XKOP"; break;
				case 'S': kod = 30; nazwaTabeli = "XSLOWSO"; podzOkresy	= true; break;
				case 'R': kod = 40; nazwaTabeli = "XSLANAL"; break;
				case 'I': kod = 50; nazwaTabeli = "XSLANAL"; break;
				default: kod = 100; break;
				}

			// The format flag passed here is true only when txtObraz is non-empty. The operator
			// and the current time are passed both as creator and as last modifier, and the
			// construction is mapped the same way as in the modify branch.
			xNag		= new DictionaryHeader(txtSymbol.Value.ToString(), cmbKategoria.Text[0], '\0', kod, txtNazwa.Text, klasaDanych, nzKlasyDanych, 
							 cmbTypSymb.Text[0], int.Parse(txtDlSymbMax.Text), int.Parse(nudDlSymbStos.Text), (txtObraz.Text=="" ? false : true), txtOpis.Text, 
							 txtZakresOd.Text, txtZakresDo.Text, ((cmbSposobNumeracji.SelectedIndex == 0) ? true : false), podzOkresy, 
							 nazwaTabeli, modul, false, txtOperator.Text, DateTime.Now, txtObraz.Text, txtOperator.Text, System.DateTime.Now,
							 ((cmbKonstrukcjaWykazu.SelectedIndex == 0) ? 'W' : ((cmbKategoria.SelectedIndex == 2) ? 'D' : 'P')), true);
			try
				{
				xNag.Dodaj();
				Close();
				}
			catch (System.Exception ex)
				{
				// A message starting with "Violation of PRIMARY" is SQL Server's primary-key error
				// and is reported as a duplicate symbol. Any other exception gets the generic
				// add-failed dialog.
				if (ex.Message.StartsWith("Violation of PRIMARY"))
					Standardy.OknaDialogowe.AsteriskSzablon("Podany symbol już istnieje");
				else
					Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this);
				}
			}
		}

		/// <summary>
		/// Numeric type: the format becomes '9' repeated to the applied length and is read-only;
		/// e.g. length 5 gives "99999". Alphanumeric type: numbering is forced to "Przez
		/// użytkownika" and locked, and the format can be edited.
		/// </summary>
		private void cmbTypSymb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		if (cmbTypSymb.SelectedIndex == 0)
			{
			txtObraz.ReadOnly = true;
			txtObraz.TabStop = false;
			txtObraz.Text = "";
			int i = 0;
			while (i < int.Parse(nudDlSymbStos.Value.ToString()))
				{
				txtObraz.Text += "9";
				i++;
				}
			cmbSposobNumeracji.Enabled = true;
			// Re-runs the length handler so that the format and range MaxLength values match the
			// current applied length.
			nudDlSymbStos_ValueChanged_1(null, null);
			}
		else
			{
			cmbSposobNumeracji.SelectedIndex = 1;
			cmbSposobNumeracji.Enabled = false;
			txtObraz.ReadOnly = false;
			txtObraz.TabStop = true;
			}
		}

		private void FrmXNagObEwDM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		if(e.KeyChar == '\r')
			ProcessTabKey(true);
		if (e.KeyChar == (char)27)
			Close();
		}

		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds the format when the applied length changes. The numeric type gets all '9's and
		/// truncates the ranges; the automatic cost-type list gets '9's for the parameter positions
		/// padded with 'C'.
		/// </summary>
		private void nudDlSymbStos_ValueChanged_1(object sender, System.EventArgs e)
		{
		if (cmbTypSymb.SelectedIndex == 0)
			{
			//--
			txtObraz.Text = "";
			int i = int.Parse(nudDlSymbStos.Value.ToString());
			for (int j = 0; j < i; j++)
				txtObraz.Text += "9";
			//--
			try
				{
				txtObraz.Text		= txtObraz.Text.Substring(0, int.Parse(nudDlSymbStos.Value.ToString()));
				txtObraz.MaxLength	= int.Parse(nudDlSymbStos.Value.ToString());
				}
			catch
				{
				txtObraz.Text		= txtObraz.Text.Substring(0, int.Parse(nudDlSymbStos.Value.ToString()));
				txtObraz.MaxLength	= int.Parse(nudDlSymbStos.Value.ToString());
				}
			//--
			if (txtZakresOd.Text.Length > i)
				txtZakresOd.Text	= txtZakresOd.Text.Substring(0, i);
			if (txtZakresDo.Text.Length > i)
				txtZakresDo.Text	= txtZakresDo.Text.Substring(0, i);
			//--
			txtZakresOd.MaxLength	= i;
			txtZakresDo.MaxLength	= i;
			}
		else
			{
			try
				{
				// The automatic cost-type list keeps the format tied to the parameter; the other
				// alphanumeric cases only shorten the user's format.
				if (cmbKategoria.Text[0] == 'R' && cmbKonstrukcjaWykazu.SelectedIndex == 1)
					{
					// The applied length must be at least the parameter value plus one 'C'. With a
					// parameter of 3, any value below 4 is raised to 4, which raises this handler
					// again.
					int		iPoziomy		= int.Parse(par.DajWartosc()) + 1;
					if (int.Parse(nudDlSymbStos.Value.ToString()) < iPoziomy)
						nudDlSymbStos.Value = iPoziomy;
					else
						{
						//--
						string	s	= "".PadLeft(int.Parse(par.DajWartosc()), '9');
						s = s.PadRight(int.Parse(nudDlSymbStos.Value.ToString()), 'C');
						txtObraz.Text = s;
						}
					}
				else
					{
					// Substring throws when the format is shorter than the new length, e.g. "CCC"
					// at length 10. The catch then only sets MaxLength and leaves the text
					// unchanged.
					txtObraz.Text			= txtObraz.Text.Substring(0, int.Parse(nudDlSymbStos.Value.ToString()));
					txtObraz.MaxLength		= int.Parse(nudDlSymbStos.Value.ToString());
					}
				}
			catch
				{
				txtObraz.MaxLength = int.Parse(nudDlSymbStos.Value.ToString());
				}
			}
		}

		/// <summary>
		/// Typing in the up-down control updates the format as soon as the key is released.
		/// </summary>
		private void nudDlSymbStos_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		nudDlSymbStos_ValueChanged_1(null, null);
		}

		private void cmbKonstrukcjaWykazu_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		// Only Rodzaje kosztów (index 3) with the automatic list (index 1) takes the locking
		// branch; any other combination unlocks the type, the length and the ranges and reapplies
		// the type rules.
		if (cmbKonstrukcjaWykazu.SelectedIndex != 1 || cmbKategoria.SelectedIndex != 3)
			{
			cmbTypSymb.Enabled			= true;
			cmbTypSymb_SelectedIndexChanged(null, null);
			nudDlSymbStos.Enabled		= true;
			txtZakresOd.ReadOnly		= false;
			txtZakresDo.ReadOnly		= false;
			}
		else
			{
			if (cmbKategoria.Text[0] == 'S')
				{
				txtDlSymbMax.Text = "7";
				nudDlSymbStos.Value = 7;
				nudDlSymbStos.Enabled = false;
				cmbTypSymb.SelectedIndex = 1;
				cmbTypSymb.Enabled = false;
				txtObraz.Text = "CCCCCCC";
				txtObraz.ReadOnly = true;
				txtZakresOd.Text = "";
				txtZakresOd.ReadOnly = true;
				txtZakresDo.Text = "";
				txtZakresDo.ReadOnly = true;
				}
			else
				{
				// The automatic cost-type list gets a fixed alphanumeric type, a read-only format
				// and empty read-only ranges, while the length stays adjustable.
				if (cmbKategoria.Text[0] == 'R' && cmbKonstrukcjaWykazu.SelectedIndex == 1)
					{
					txtDlSymbMax.Text = "15";
					nudDlSymbStos.Value = 15;
					nudDlSymbStos.Enabled = true;
					cmbTypSymb.SelectedIndex = 1;
					cmbTypSymb.Enabled = false;
					txtObraz.ReadOnly = true;
					txtZakresOd.Text = "";
					txtZakresOd.ReadOnly = true;
					txtZakresDo.Text = "";
					txtZakresDo.ReadOnly = true;
					//--
					string	s	=  "".PadLeft(int.Parse(par.DajWartosc()), '9') + "C";
					txtObraz.Text = s;
					nudDlSymbStos.Value = s.Length;
					cmbTypSymb.Enabled = false;
					}
				else
					{
					txtDlSymbMax.Text = "15";
					nudDlSymbStos.Value = 15;
					nudDlSymbStos.Enabled = false;
					cmbTypSymb.SelectedIndex = 1;
					cmbTypSymb.Enabled = false;
					txtObraz.Text = "CCCCCCCCCCCCCCC";
					txtObraz.ReadOnly = true;
					txtZakresOd.Text = "";
					txtZakresOd.ReadOnly = true;
					txtZakresDo.Text = "";
					txtZakresDo.ReadOnly = true;
					}
				}
			}
		}

		private void txtZakresOd_TextChanged(object sender, System.EventArgs e)
		{
		// Runs when focus leaves the field, and only for the numeric type;
		// Konwersje.Strings.DopZerami formats the value to the applied length.
		if (cmbTypSymb.SelectedIndex == 0 && txtZakresOd.Text != "")
			txtZakresOd.Text	= Konwersje.Strings.DopZerami(txtZakresOd.Text, int.Parse(nudDlSymbStos.Value.ToString()));
		}

		private void txtZakresDo_TextChanged(object sender, System.EventArgs e)
		{
		if (cmbTypSymb.SelectedIndex == 0 && txtZakresDo.Text != "")
			txtZakresDo.Text	= Konwersje.Strings.DopZerami(txtZakresDo.Text, int.Parse(nudDlSymbStos.Value.ToString()));
		}

		/// <summary>
		/// The ranges stay editable only when every character of the format is the same; a mixed
		/// format clears and locks both of them.
		/// </summary>
		private void txtObraz_TextChanged(object sender, System.EventArgs e)
		{
		int		iRodzaje	= 0;
		char	cLettera	= '\0';

		// The count is 1 plus the number of characters that differ from the first one: "99999"
		// gives 1 and "999C" gives 2, while an empty format gives 0 and keeps the ranges editable.
		for (int i = 0; i < txtObraz.Text.Length; i++)
			if (txtObraz.Text[i] != cLettera)
				{
				cLettera = txtObraz.Text[0];
				iRodzaje++;
				}
		//--
		if (iRodzaje > 1)
			{
			txtZakresDo.Text		= "";
			txtZakresDo.ReadOnly	= true;
			txtZakresOd.Text		= "";
			txtZakresOd.ReadOnly	= true;
			}
		else
			{
			txtZakresDo.ReadOnly	= false;
			txtZakresOd.ReadOnly	= false;
			}
		}
	}
}
