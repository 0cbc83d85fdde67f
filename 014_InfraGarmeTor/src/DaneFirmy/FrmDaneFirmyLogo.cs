/*
 * Shows, loads and deletes the logo image of one company subject in the current company period.
 * The constructor sets both buttons from the change permission before PokazLogo runs, and
 * PokazLogo then also disables deletion when no logo record exists. Loading and deleting each
 * write to the database first and then call PokazLogo to redraw from the stored record.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor.DaneFirmy
{
    /// <summary>
    /// Logo podmiotu firmy (XFirmaCechyLogo bieżącego okresu): podgląd, wczytanie z pliku obrazu
    /// i usunięcie. Osadzane w zakładce okna FrmDaneFirmyCechyOgolneDM.
    /// </summary>
    public class FrmDaneFirmyLogo : Form
    {
        private Uprawnienia upr;
        private CntrlDaneFirmy cntrl;
        private string syPodm;
        private PictureBox picLogo;
        private Button btnWczytaj;
        private Button btnUsun;

        public FrmDaneFirmyLogo(Uprawnienia upr, CntrlDaneFirmy cntrl, string syPodm)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.syPodm = syPodm;
            InitializeComponent();
            // Without the ZMIANA right both buttons stay disabled, whatever PokazLogo finds.
            bool zmiana = upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "ZMIANA");
            btnWczytaj.Enabled = zmiana;
            btnUsun.Enabled = zmiana;
            PokazLogo();
        }

        private void InitializeComponent()
        {
            picLogo = new PictureBox();
            btnWczytaj = new Button();
            btnUsun = new Button();
            FlowLayoutPanel panel = new FlowLayoutPanel();
            SuspendLayout();
            picLogo.Dock = DockStyle.Fill;
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.BorderStyle = BorderStyle.FixedSingle;
            btnWczytaj.Text = "&Wczytaj z pliku...";
            btnWczytaj.AutoSize = true;
            btnWczytaj.Click += btnWczytaj_Click;
            btnUsun.Text = "&Usuń logo";
            btnUsun.AutoSize = true;
            btnUsun.Click += btnUsun_Click;
            panel.Dock = DockStyle.Bottom;
            panel.AutoSize = true;
            panel.Controls.Add(btnWczytaj);
            panel.Controls.Add(btnUsun);
            Controls.Add(picLogo);
            Controls.Add(panel);
            ClientSize = new Size(400, 300);
            Text = "Logo firmy";
            ResumeLayout(false);
            PerformLayout();
        }

        private XFirmaCechyLogo DajLogo()
        {
            return XFirmaCechyLogo.GetObject(CntrlXOkresy.okresFirmy.okresO, cntrl.SySlow, syPodm);
        }

        private void PokazLogo()
        {
            XFirmaCechyLogo logo = DajLogo();
            // The previous image is kept aside and disposed only after the PictureBox no longer
            // shows it.
            Image stary = picLogo.Image;
            picLogo.Image = null;
            if (logo != null && logo.logo != null && logo.logo.Length > 0)
            {
                // The stream is left open because Image.FromStream needs it for the image's
                // lifetime; bytes that do not decode leave the picture empty.
                try { picLogo.Image = Image.FromStream(new MemoryStream(logo.logo)); }
                catch { }
            }
            if (stary != null)
                stary.Dispose();
            // Example: with the right and no logo record, deletion is disabled; a record with
            // empty bytes still enables it.
            btnUsun.Enabled = btnWczytaj.Enabled && logo != null;
        }

        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Obrazy (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|Wszystkie pliki (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    byte[] dane = File.ReadAllBytes(dlg.FileName);
                    // Tylko plik, który daje się odczytać jako obraz, trafia do bazy.
                    using (Image.FromStream(new MemoryStream(dane))) { }
                    ZapiszLogo(dane);
                    PokazLogo();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        /// <summary>Zapisuje obraz jako logo podmiotu (dopisuje albo zastępuje dotychczasowe).</summary>
        internal void ZapiszLogo(byte[] dane)
        {
            XFirmaCechyLogo logo = new XFirmaCechyLogo(CntrlXOkresy.okresFirmy.okresO, cntrl.SySlow, syPodm, dane, upr.Login, DateTime.Now);
            // Choosing Update or Dopisz by the existing key makes a second load replace the stored
            // logo.
            if (XFirmaCechyLogo.CzyIstnieje(logo.okresO, logo.sySlow, logo.syPodm))
                logo.Update();
            else
                logo.Dopisz();
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            XFirmaCechyLogo logo = DajLogo();
            // Nothing is deleted when no record exists or the user does not answer Yes.
            if (logo == null || OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                logo.Usun();
                PokazLogo();
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }
    }
}
