/*
 * Shows an image for the user to confirm or replace. On load it draws either a stored file fetched
 * by id through CntrlXPliki or a local file path, and the change button lets the user pick a new
 * file. The caller sets DaneWprowadzoneIdObrazkaXPliki or DaneWprowadzoneWybranyPlik before
 * showing the form, and reads the chosen path back from DaneWprowadzoneWybranyPlik after OK. The
 * picture box owns its current image, which is disposed when it is replaced or when the form is
 * disposed.
 */
using System;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    public partial class FrmWybierzObraz : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Dane wprowadzone przez uzytkownika - Id obrazka w bazie danych
        /// </summary>
        public int DaneWprowadzoneIdObrazkaXPliki { get; set; }
        /// <summary>
        /// Dane weryfikacyjne - nazwa pliku
        /// </summary>
        public string DaneWprowadzoneWybranyPlik { get; set; }

        CntrlXPliki cntrl;

        public FrmWybierzObraz(Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            cntrl = new CntrlXPliki(upr);
            // ErrorImage is skipped because it belongs to the picture box, not to this form.
            this.Disposed += (s, e) =>
            {
                if (pbObraz.Image != null && pbObraz.Image != pbObraz.ErrorImage)
                    pbObraz.Image.Dispose();
            };
        }

        private void FrmWybierzObraz_Load(object sender, EventArgs e)
        {
            // A nonzero id takes priority over a file path; with id 0, the path is used only if
            // that file exists.
            if (DaneWprowadzoneIdObrazkaXPliki != 0)
            {
                XPliki xPliki = cntrl.GetFile(DaneWprowadzoneIdObrazkaXPliki);
                if (xPliki != null)
                {
                    try
                    {
                        // The stream is disposed once the using block ends, so the picture box gets
                        // a copy of the image that no longer reads that stream.
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            ms.Write(xPliki.plik, 0, xPliki.plik.Length);
                            using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                                pbObraz.Image = new System.Drawing.Bitmap(img);
                        }
                    }
                    catch
                    {
                        pbObraz.Image = pbObraz.ErrorImage;
                    }
                }
            }
            else if (DaneWprowadzoneWybranyPlik != null && System.IO.File.Exists(DaneWprowadzoneWybranyPlik))
            {
                try
                {
                    pbObraz.Image = System.Drawing.Image.FromFile(DaneWprowadzoneWybranyPlik);
                }
                catch
                {
                    pbObraz.Image = pbObraz.ErrorImage;
                }
            }
        }

        private void btnZmienObraz_Click(object sender, EventArgs e)
        {
            if(dlgObraz.ShowDialog() == DialogResult.OK)
            {
                // The path is stored before decoding, so a file that fails to load still counts as
                // chosen and OK returns it.
                wybranyPlik = dlgObraz.FileName;
                System.Drawing.Image poprzedni = pbObraz.Image;
                try
                {
                    using (System.Drawing.Image img = System.Drawing.Image.FromFile(wybranyPlik))
                        pbObraz.Image = new System.Drawing.Bitmap(img);
                }
                catch
                {
                    pbObraz.Image = pbObraz.ErrorImage;
                }
                // The old image is released only after the new one has been set, so the picture
                // box never shows a disposed image.
                if (poprzedni != null && poprzedni != pbObraz.ErrorImage)
                    poprzedni.Dispose();
            }
        }

        /// <summary>
        /// Nazwa wybranego pliku
        /// </summary>
        string wybranyPlik = null;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a file picked while this form is open gives OK. An image shown only from the id
            // or the preset path closes the form with Cancel, and the id property is never changed
            // here.
            if (wybranyPlik != null)
            {
                DaneWprowadzoneWybranyPlik = wybranyPlik;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }
    }
}
