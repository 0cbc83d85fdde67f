/*
 * Dialog that asks for a year and month, then runs the disabled-employee headcount report for that
 * month. It starts on the current month and shows that month's first day in the editor on load. On
 * OK it rebuilds the month from the editor, lets the report collect its print parameters, and
 * shows the report only if that step was not cancelled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.PFRON
{
  /// <summary>
  /// Summary description for FrmSredniStanZatrOsNiepWarunki.
  /// </summary>
  public class FrmSredniStanZatrOsNiepWarunki : System.Windows.Forms.Form
  {
    private Infra.Bezpieczenstwo.Uprawnienia upr;

    private System.ComponentModel.IContainer components;
    private Button btnOK;
    private Button btnAnuluj;
    private Panel panel2;
    private Panel panel1;
    private Label label1;
    private Infra.Formy.InfraDateEdit ideRokMesiac;

    public FrmSredniStanZatrOsNiepWarunki(Infra.Bezpieczenstwo.Uprawnienia upr)
    {
      InitializeComponent();
      this.upr = upr;

      DaneWrowadzone = new Infra.Typy.RokMiesiac(DateTime.Today);
    }

    // Dane wprowadzane przez użytkownika
    public Infra.Typy.RokMiesiac DaneWrowadzone { get; set; }

    private void FrmSredniStanZatrOsNiepWarunki_Load(object sender, EventArgs e)
    {
      ideRokMesiac.Value = DaneWrowadzone.PoczatekMiesiaca;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      DaneWrowadzone = new Infra.Typy.RokMiesiac(ideRokMesiac.Value);

      // The report form is disposed when the block ends, so both steps must run inside it;
      // PokazRaport throws unless PokazWyborParamtrow ran first.
      using (Infra.KP.PFRON.RptSredniStanZatrOsobNiep raport = new Infra.KP.PFRON.RptSredniStanZatrOsobNiep(upr))
      {
        if (raport.PokazWyborParamtrow(this))
          raport.PokazRaport(DaneWrowadzone, this);
      }

      // The dialog closes with OK even when the report's parameter step was cancelled.
      DialogResult = DialogResult.OK; // zamkniecie okienka
      Close();
    }

    // Czyszczenie zasobów
    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null)
          components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSredniStanZatrOsNiepWarunki));
      this.btnOK = new System.Windows.Forms.Button();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ideRokMesiac = new Infra.Formy.InfraDateEdit();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideRokMesiac)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Image = Infra.KP.Properties.Resources.button_OK;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.Location = new System.Drawing.Point(194, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(275, 6);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 1;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnAnuluj);
      this.panel2.Controls.Add(this.btnOK);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 67);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(362, 37);
      this.panel2.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(26, 29);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(76, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Rok / miesiąc:";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.ideRokMesiac);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(362, 67);
      this.panel1.TabIndex = 0;
      // 
      // ideRokMesiac
      // 
      this.ideRokMesiac._NazwaPola = "Rok / miesiąc";
      this.ideRokMesiac._Wymagane = false;
      this.ideRokMesiac.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.ideRokMesiac.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
      this.ideRokMesiac.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.ideRokMesiac.CustomFormat = "MM-yyyy";
      this.ideRokMesiac.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.ideRokMesiac.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
      this.ideRokMesiac.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.ideRokMesiac.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
      this.ideRokMesiac.EmptyAsNull = true;
      this.ideRokMesiac.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
      this.ideRokMesiac.Location = new System.Drawing.Point(194, 26);
      this.ideRokMesiac.Name = "ideRokMesiac";
      this.ideRokMesiac.Size = new System.Drawing.Size(137, 20);
      this.ideRokMesiac.TabIndex = 4;
      this.ideRokMesiac.Tag = null;
      this.ideRokMesiac.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
      // 
      // FrmSredniStanZatrOsNiepWarunki
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(362, 104);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmSredniStanZatrOsNiepWarunki";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Wyliczenie stanu zatrudnienia do składki na FRON";
      this.Load += new System.EventHandler(this.FrmSredniStanZatrOsNiepWarunki_Load);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideRokMesiac)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
