using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Preview;
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Okno podglądu wydruku raportu C1Report: po ustawieniu Raport i otwarciu okna raport jest
    /// generowany i pokazywany w podglądzie (z paskami drukowania, zapisu i nawigacji).
    /// </summary>
    public class C1PrintPreviewForm : Form
    {
        private readonly C1PrintPreviewControl podglad;
        private C1Report raport;

        public C1PrintPreviewForm()
        {
            Text = "Podgląd wydruku";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            podglad = new C1PrintPreviewControl();
            podglad.Dock = DockStyle.Fill;
            Controls.Add(podglad);
        }

        /// <summary>Raport pokazywany w podglądzie.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1Report Raport
        {
            get { return raport; }
            set
            {
                raport = value;
                if (IsHandleCreated) PokazRaport();
            }
        }

        /// <summary>Podgląd raportu.</summary>
        public C1PrintPreviewControl Podglad
        {
            get { return podglad; }
        }

        private void PokazRaport()
        {
            if (raport == null) return;
            if (!string.IsNullOrEmpty(raport.ReportName)) Text = "Podgląd wydruku - " + raport.ReportName;
            podglad.Document = raport.Document;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            PokazRaport();
        }
    }
}
