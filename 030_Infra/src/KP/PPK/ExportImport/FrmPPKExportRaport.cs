/*
 * Shows the outcome of building export files from the DaneWprowadzone result, which must be set
 * before the form is shown. The Load handler turns that result into the heading, the deduplicated
 * error list, the export number and date, one link per created file, and the choice of buttons to
 * show. A link click opens Explorer with that file selected. Closing the form, by either button or
 * otherwise, asks whether to delete the created files. The "not loaded" button first opens
 * FrmPPKExportWykaz for the same export number.
 */
using Infra.KP.PPK.PlikiWymiany;
using Infra.Standardy;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Infra.KP.PPK.ExportImport
{
    public partial class FrmPPKExportRaport : Form
    {
        /// <summary>
        /// Kept only so that btnNiepoprawnieWczytane_Click can pass it on to FrmPPKExportWykaz,
        /// together with cntrl.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlPPK cntrl;

        public FrmPPKExportRaport(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlPPK cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Read by Load and FormClosing, so it has to be assigned between construction and showing
        /// the form.
        /// </summary>
        public WynikiKonstrukcjiPlikow DaneWprowadzone
        {
            get;
            set;
        }

        private void FrmPPKExportRaport_Load(object sender, EventArgs e)
        {
            try
            {
                if (DaneWprowadzone.CzyUtworzono)
                {
                    lblWynik.Text = "Utworzono pliki z danymi";
                }
                else
                {
                    lblWynik.Text = "Nie utworzono plików";
                }

                // With no messages the form loses the text box height. For example, a 150-pixel
                // box makes the form 150 pixels shorter. The hidden caption label's height is not
                // subtracted.
                if (DaneWprowadzone.BledyIUwagiKonstrukcji == null || DaneWprowadzone.BledyIUwagiKonstrukcji.Length == 0)
                {
                    this.Size = new Size(this.Width, this.Height - txtBledyUwagi.Height);
                    lblBledyIUwagi.Visible = false;
                    txtBledyUwagi.Visible = false;
                }
                else
                {
                    // Distinct drops repeated messages, so each text appears once per line in its
                    // original first-seen order.
                    txtBledyUwagi.Text = String.Join(Environment.NewLine, DaneWprowadzone.BledyIUwagiKonstrukcji.Distinct());
                }

                if (DaneWprowadzone.CzyUtworzono)
                {
                    // Only a positive export number is displayed. Zero or less shows the date
                    // alone.
                    if (DaneWprowadzone.NrEksportu > 0)
                    {
                        lblNumerEksportu.Text = "Numer eksportu: " + DaneWprowadzone.NrEksportu.ToString() 
                            + ", data i czas: " + DaneWprowadzone.DataEksportu.ToString();
                    }
                    else
                    {
                        lblNumerEksportu.Text = "Data i czas eksportu: " + DaneWprowadzone.DataEksportu.ToString();
                    }

                    pnlInformacja.Visible = true;
                }
                else
                {
                    // nie utworzono pliku 
                    lblNumerEksportu.Text = "";
                    pnlInformacja.Visible = false;
                }

                // utworz linki dla plikow
                pnlPliki.Controls.Clear();
                // The Clear above removes the designer's sample link lnkPlikWzor, which then
                // serves only as a source for the margin.
                if (DaneWprowadzone.NazwaPlikow != null && DaneWprowadzone.NazwaPlikow.Length != 0)
                {
                    foreach (var fileN in DaneWprowadzone.NazwaPlikow)
                    {
                        FileInfo fi = new FileInfo(fileN);

                        LinkLabel ll = new LinkLabel();
                        ll.AutoSize = true;
                        ll.Margin = lnkPlikWzor.Margin;
                        ll.Text = fi.Name;
                        // The link area spans the whole file name, so clicking anywhere on the
                        // text fires LinkClicked.
                        ll.LinkArea = new LinkArea(0, ll.Text.Length);
                        // Text shows only the file name, while Tag keeps the full path that the
                        // click handler and Explorer need.
                        ll.Tag = fileN;

                        ll.LinkClicked += lnkPlikWzor_LinkClicked;
                        // Using the current control count as the row index appends each new label
                        // in the next row of the single-column panel.
                        pnlPliki.Controls.Add(ll, 0, pnlPliki.Controls.Count);
                    }
                }
                else
                {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Margin = lnkPlikWzor.Margin;
                    l.Text = "Nie utworzono żadnego pliku";
                    pnlPliki.Controls.Add(l, 0, pnlPliki.Controls.Count);
                }

                if (DaneWprowadzone.NazwaPlikow != null && DaneWprowadzone.NazwaPlikow.Length != 0)
                {
                    // Only event-type files get the two confirmation buttons, enabled when
                    // creation succeeded. Other types hide the buttons and only ask the user to
                    // load the files.
                    if (DaneWprowadzone.RodzajPlikow == RodzajPlikuEnum.Zdarzenia)
                    {
                        btnPoprawnieWczytane.Enabled = DaneWprowadzone.CzyUtworzono;
                        btnNiepoprawnieWczytane.Enabled = DaneWprowadzone.CzyUtworzono;
                    }
                    else
                    {
                        lblInformacja.Text = "Proszę wczytać pliki w aplikacji PPK";
                        pnlPrzyciski.Visible = false;
                    }
                }
                else
                {
                    pnlInformacja.Visible = false;
                    pnlPrzyciski.Visible = false;
                    btnPoprawnieWczytane.Enabled = false;
                    btnNiepoprawnieWczytane.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorWLoad(ex);
            }
        }

        private void lnkPlikWzor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var tagName = (sender as LinkLabel).Tag as string;

            try
            {
                // The /select switch opens the containing folder with the file highlighted. Any
                // exception from starting Explorer is swallowed.
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + tagName + "\"");
            }
            catch
            {
            }
        }

        private void FrmPPKExportRaport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt appears when no files were listed. No closes the form and keeps the files.
            if (DaneWprowadzone.NazwaPlikow != null && DaneWprowadzone.NazwaPlikow.Length != 0)
            {
                var odp = MessageBox.Show(this, "Czy usunąć utworzone pliki?", "Czyszczenie po przekazaniu danych"
                    , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Cancel keeps the form open, and the files are left untouched.
                if (odp == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }

                if (odp == DialogResult.Yes)
                {
                    foreach (var fileN in DaneWprowadzone.NazwaPlikow)
                    {
                        // The try is per file, so a file that cannot be deleted is reported and
                        // the loop continues with the rest.
                        try
                        {
                            File.Delete(fileN);
                        }
                        catch (Exception ex)
                        {
                            OknaDialogowe.ErrorSzablon("Nie można usunąć pliku: " + fileN, "Błąd", this, ex);
                        }
                    }
                }
            }
        }

        private void btnPoprawnieWczytane_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the delete prompt still follows this button.
            this.Close();
        }

        private void btnNiepoprawnieWczytane_Click(object sender, EventArgs e)
        {
            // The child dialog is modal and is disposed when the using block ends. This form is
            // then closed, which triggers the same delete prompt.
            using (var frm = new FrmPPKExportWykaz(this.upr, this.cntrl))
            {
                frm.DaneWprowadzoneNrEksportu = this.DaneWprowadzone.NrEksportu;
                frm.ShowDialog(this);
            }

            this.Close();
        }
    }
}
