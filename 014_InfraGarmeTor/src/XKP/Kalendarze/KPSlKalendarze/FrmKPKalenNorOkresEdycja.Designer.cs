using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    partial class FrmKPKalenNorOkresEdycja
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlNormy = new System.Windows.Forms.Panel();
            this.pnlPrzyciski = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.walWalidacja = new Infra.Formy.WalidacjaFormy(this.components);
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.pnlPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNormy
            // 
            this.pnlNormy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNormy.Location = new System.Drawing.Point(0, 0);
            this.pnlNormy.Name = "pnlNormy";
            this.pnlNormy.Size = new System.Drawing.Size(472, 444);
            this.pnlNormy.TabIndex = 0;
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.btnAnuluj);
            this.pnlPrzyciski.Controls.Add(this.btnOK);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciski.Location = new System.Drawing.Point(0, 444);
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(472, 37);
            this.pnlPrzyciski.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(385, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(304, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // walWalidacja
            // 
            this.walWalidacja.Forma = null;
            this.walWalidacja._CustomValidation += new Infra.Formy.ValidateControl(this.walWalidacja__CustomValidation);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(0, 0);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            this.ifeExtend.TabStop = false;
            // 
            // FrmKPKalenNorOkresEdycja
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(472, 481);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.pnlNormy);
            this.Controls.Add(this.pnlPrzyciski);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmKPKalenNorOkresEdycja";
            this.Text = "Edycja godzin rozpoczęcia pracy";
            this.pnlPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlNormy;
        private System.Windows.Forms.Panel pnlPrzyciski;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private KPKalenOkresyView ucKalen;

        private WalidacjaFormy walWalidacja;
        private Infra.Formy.InfraFormExtender ifeExtend;

        private bool wymaganaGodzinaRozp1Zm;
        public bool WymaganaGodzinaRozp1Zm
        {
            get
            {
                return wymaganaGodzinaRozp1Zm;
            }
            set
            {
                wymaganaGodzinaRozp1Zm = value;
            }
        }

        private bool wymaganaGodzinaRozpNoc;
        public bool WymaganaGodzinaRozpNoc
        {
            get
            {
                return wymaganaGodzinaRozpNoc;
            }
            set
            {
                wymaganaGodzinaRozpNoc = value;
            }
        }
    }
}
