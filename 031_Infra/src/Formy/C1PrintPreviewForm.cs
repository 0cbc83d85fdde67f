using System;
using System.Windows.Forms;
using C1.Win.C1Preview;
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Okno podglądu wydruku raportu C1Report: przy otwarciu raport Raport jest generowany i
    /// pokazywany w podglądzie (z drukowaniem i zapisem z paska podglądu).
    /// </summary>
    public class C1PrintPreviewForm : Form
    {
        private readonly C1PrintPreviewControl podglad = new C1PrintPreviewControl { Dock = DockStyle.Fill };

        public C1PrintPreviewForm()
        {
            Text = "Podgląd wydruku";
            Size = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(podglad);
            Load += C1PrintPreviewForm_Load;
        }

        /// <summary>Raport pokazywany w oknie.</summary>
        public C1Report Raport { get; set; }

        private void C1PrintPreviewForm_Load(object sender, EventArgs e)
        {
            if (Raport != null)
                podglad.Document = Raport.Document;
        }
    }
}
