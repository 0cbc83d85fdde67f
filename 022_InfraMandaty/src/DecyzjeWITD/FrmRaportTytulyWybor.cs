/*
 * A dialog that collects the parameters for a report of "Tytuły wykonawcze" and then opens the
 * print preview. The user picks one of two modes: a single decision, chosen through the dictionary
 * control's search (which asks the controller), or a date range with an all/unsettled option. The
 * radio handlers switch which controls are enabled and required. On OK the form validates its
 * fields and fills a DSRaportTytuly dataset through MDTDecyzjeWITD.GetDataRaportTytuly. It then
 * builds a caption describing the filter and hands both to FrmRaportTytulyWydruk.
 */
#region

using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Mandaty.Properties;

#endregion

namespace Infra.Mandaty.DecyzjeWITD
{
    public class FrmRaportTytulyWybor : Form
    {
        private readonly CntrlDecyzjeWITD cntrl;
        private readonly Bezpieczenstwo.Uprawnienia upr;

        private System.ComponentModel.IContainer components;
        private RadioButton rdbTytulyDecyzji;
        private RadioButton rdbTytułyZaOkres;
        private InfraDateEdit dtpOd;
        private Label label1;
        private Label label2;
        private InfraDateEdit dtpDo;
        private RadioButton rdbWszystkie;
        private RadioButton rdbNierozliczone;
        private GroupBox grbOkres;
        private Button btnAnuluj;
        private Button btnOK;
        private ProstySlownikKontrolka pskDecyzja;

        public FrmRaportTytulyWybor(CntrlDecyzjeWITD cntrl, Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            InitializeComponent();
        }

        private void BtnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Which fields must be filled depends on the required flags that the radio handlers
            // set for the active mode.
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }

            var raportDan = new DSRaportTytuly();

            // The date edits sit inside grbOkres, so they report Enabled as false while the group
            // is disabled. In decision mode both dates are therefore passed as null.
            var od = dtpOd.Enabled ? dtpOd.Value : (DateTime?)null;
            var @do = dtpDo.Enabled ? dtpDo.Value : (DateTime?)null;
            // rdbNierozliczone keeps its state while its group is disabled, so it only counts when
            // period mode is checked.
            MDTDecyzjeWITD.GetDataRaportTytuly(pskDecyzja.Text, od, @do, rdbTytułyZaOkres.Checked && rdbNierozliczone.Checked, raportDan);

            var frmRaportTytulyWydruk = new FrmRaportTytulyWydruk(upr, cntrl);
            // If neither mode radio is checked, the caption stays empty.
            var filtr = "";
            if (rdbTytulyDecyzji.Checked)
            {
                filtr = "Tytuły wykonawcze dla decyzji " + pskDecyzja.Text;
            }
            else if (rdbTytułyZaOkres.Checked)
            {
                filtr = "Tytuły wykonawcze za okres od " + dtpOd.Value.ToShortDateString() + " do " +
                        dtpDo.Value.ToShortDateString();
            }

            if (rdbTytułyZaOkres.Checked && rdbNierozliczone.Checked)
            {
                filtr += " - nierozliczone";
            }

            frmRaportTytulyWydruk.PokazWydruk(this, filtr, raportDan);
        }

        private void RdbTytulyDecyzji_CheckedChanged(object sender, EventArgs e)
        {
            pskDecyzja.Enabled = rdbTytulyDecyzji.Checked;
            pskDecyzja.Wymagane = rdbTytulyDecyzji.Checked;
        }

        private void RdbTytułyZaOkres_CheckedChanged(object sender, EventArgs e)
        {
            grbOkres.Enabled = rdbTytułyZaOkres.Checked;
            // Both dates are reset whenever the checked state changes, so returning to period mode
            // restores a one-year range ending today.
            dtpOd.Value = DateTime.Today.AddYears(-1);
            dtpDo.Value = DateTime.Today;
            dtpDo._Wymagane = rdbTytułyZaOkres.Checked;
            dtpOd._Wymagane = rdbTytułyZaOkres.Checked;
        }

        private void PskDecyzja_OnSzukajClick(object sender, EventArgs args)
        {
            // The current value is passed in as the starting point. A null result leaves the text
            // unchanged.
            var wynik = (MDTDecyzjeWITD)cntrl.Szukaj((MDTDecyzjeWITD)pskDecyzja.Wartosc, this);
            if (wynik != null)
            {
                pskDecyzja.Text = wynik.nrDec;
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
        /// Neither mode radio starts checked, and the decision control and period group start
        /// disabled, so the first radio click enables them.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRaportTytulyWybor));
            this.rdbTytulyDecyzji = new RadioButton();
            this.rdbTytułyZaOkres = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.rdbWszystkie = new RadioButton();
            this.rdbNierozliczone = new RadioButton();
            this.grbOkres = new GroupBox();
            this.dtpOd = new InfraDateEdit();
            this.dtpDo = new InfraDateEdit();
            this.btnAnuluj = new Button();
            this.btnOK = new Button();
            this.pskDecyzja = new ProstySlownikKontrolka();
            this.grbOkres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDo)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbTytulyDecyzji
            // 
            this.rdbTytulyDecyzji.AutoSize = true;
            this.rdbTytulyDecyzji.Location = new System.Drawing.Point(12, 12);
            this.rdbTytulyDecyzji.Name = "rdbTytulyDecyzji";
            this.rdbTytulyDecyzji.Size = new System.Drawing.Size(170, 17);
            this.rdbTytulyDecyzji.TabIndex = 0;
            this.rdbTytulyDecyzji.TabStop = true;
            this.rdbTytulyDecyzji.Text = "Tytuły wykonawcze do decyzji";
            this.rdbTytulyDecyzji.UseVisualStyleBackColor = true;
            this.rdbTytulyDecyzji.CheckedChanged += new EventHandler(this.RdbTytulyDecyzji_CheckedChanged);
            // 
            // rdbTytułyZaOkres
            // 
            this.rdbTytułyZaOkres.AutoSize = true;
            this.rdbTytułyZaOkres.Location = new System.Drawing.Point(12, 35);
            this.rdbTytułyZaOkres.Name = "rdbTytułyZaOkres";
            this.rdbTytułyZaOkres.Size = new System.Drawing.Size(163, 17);
            this.rdbTytułyZaOkres.TabIndex = 1;
            this.rdbTytułyZaOkres.TabStop = true;
            this.rdbTytułyZaOkres.Text = "Tytuły wykonawcze za okres";
            this.rdbTytułyZaOkres.UseVisualStyleBackColor = true;
            this.rdbTytułyZaOkres.CheckedChanged += new EventHandler(this.RdbTytułyZaOkres_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Od";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Do";
            // 
            // rdbWszystkie
            // 
            this.rdbWszystkie.AutoSize = true;
            this.rdbWszystkie.Checked = true;
            this.rdbWszystkie.Location = new System.Drawing.Point(53, 75);
            this.rdbWszystkie.Name = "rdbWszystkie";
            this.rdbWszystkie.Size = new System.Drawing.Size(167, 17);
            this.rdbWszystkie.TabIndex = 7;
            this.rdbWszystkie.TabStop = true;
            this.rdbWszystkie.Text = "Wszystkie tytuły wykonawcze";
            this.rdbWszystkie.UseVisualStyleBackColor = true;
            // 
            // rdbNierozliczone
            // 
            this.rdbNierozliczone.AutoSize = true;
            this.rdbNierozliczone.Location = new System.Drawing.Point(53, 98);
            this.rdbNierozliczone.Name = "rdbNierozliczone";
            this.rdbNierozliczone.Size = new System.Drawing.Size(182, 17);
            this.rdbNierozliczone.TabIndex = 8;
            this.rdbNierozliczone.Text = "Nierozliczone tytuły wykonawcze";
            this.rdbNierozliczone.UseVisualStyleBackColor = true;
            // 
            // grbOkres
            // 
            this.grbOkres.Controls.Add(this.dtpOd);
            this.grbOkres.Controls.Add(this.rdbNierozliczone);
            this.grbOkres.Controls.Add(this.label1);
            this.grbOkres.Controls.Add(this.rdbWszystkie);
            this.grbOkres.Controls.Add(this.dtpDo);
            this.grbOkres.Controls.Add(this.label2);
            this.grbOkres.Enabled = false;
            this.grbOkres.Location = new System.Drawing.Point(32, 58);
            this.grbOkres.Name = "grbOkres";
            this.grbOkres.Size = new System.Drawing.Size(259, 129);
            this.grbOkres.TabIndex = 9;
            this.grbOkres.TabStop = false;
            this.grbOkres.Text = "Parametry";
            // 
            // dtpOd
            // 
            this.dtpOd._NazwaPola = "";
            this.dtpOd._Wymagane = false;
            this.dtpOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpOd.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.dtpOd.EmptyAsNull = true;
            this.dtpOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpOd.Location = new System.Drawing.Point(53, 16);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(163, 20);
            this.dtpOd.TabIndex = 3;
            this.dtpOd.Tag = null;
            // 
            // dtpDo
            // 
            this.dtpDo._NazwaPola = "";
            this.dtpDo._Wymagane = false;
            this.dtpDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDo.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.dtpDo.EmptyAsNull = true;
            this.dtpDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDo.Location = new System.Drawing.Point(53, 45);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(163, 20);
            this.dtpDo.TabIndex = 5;
            this.dtpDo.Tag = null;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnAnuluj.Image = Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(443, 165);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 10;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new EventHandler(this.BtnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Image = Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(362, 165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // pskDecyzja
            // 
            this.pskDecyzja._MaskaInfra = false;
            this.pskDecyzja._NazwaPola = "Decyzja";
            this.pskDecyzja.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pskDecyzja.CharacterCasing = CharacterCasing.Normal;
            this.pskDecyzja.CzlonPo = "";
            this.pskDecyzja.CzlonPrzed = "";
            this.pskDecyzja.EditMask = null;
            this.pskDecyzja.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskDecyzja.Enabled = false;
            this.pskDecyzja.KlasaDziedzinowa = "Infra.Mandaty.MDTDecyzjeWITD";
            this.pskDecyzja.Location = new System.Drawing.Point(188, 11);
            this.pskDecyzja.MaxLength = 128;
            this.pskDecyzja.Name = "pskDecyzja";
            this.pskDecyzja.NullText = null;
            this.pskDecyzja.PlikDLL = "Mandaty.dll";
            this.pskDecyzja.PokazujOpis = false;
            this.pskDecyzja.Size = new System.Drawing.Size(324, 20);
            this.pskDecyzja.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
            this.pskDecyzja.StronaBledow = StronaWyswietlania.Prawa;
            this.pskDecyzja.StronaOpisu = StronaWyswietlania.Prawa;
            this.pskDecyzja.TabIndex = 12;
            this.pskDecyzja.Wartosc = null;
            this.pskDecyzja.Wymagane = false;
            this.pskDecyzja.OnSzukajClick += new Szukaj(this.PskDecyzja_OnSzukajClick);
            // 
            // FrmRaportTytulyWybor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 191);
            this.Controls.Add(this.pskDecyzja);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.grbOkres);
            this.Controls.Add(this.rdbTytułyZaOkres);
            this.Controls.Add(this.rdbTytulyDecyzji);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRaportTytulyWybor";
            this.Text = "Wybór typu raportu";
            this.grbOkres.ResumeLayout(false);
            this.grbOkres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
