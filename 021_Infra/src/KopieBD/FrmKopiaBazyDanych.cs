/*
 * Asks the login manager to make a temporary database backup for a chosen user, then either saves
 * it to a local file or has the server send it to FTP. On load, rows from the permissions' user
 * table fill the binding source behind the user combo, and both radio buttons drive one method
 * that enables the FTP fields. The OK handler turns the caller's login and the chosen login into
 * byte arrays. For a local save it copies the remote stream into a file picked in a save dialog.
 * For FTP it runs the remote job inside a progress dialog that polls the job's status until it
 * reports completion.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using System.IO;
using System.Text;
using Infra.Formy;
using Infra.Standardy;
using LoginManagerServiceContracts;

namespace Infra.KopieBD
{
    public partial class FrmKopiaBazyDanych : Form
    {
        /// <summary>
        /// Supplies the user table shown in the combo and the Login of the caller, which is sent
        /// with each backup request.
        /// </summary>
        readonly Uprawnienia upr;
        readonly Infra.Bezpieczenstwo.ILoginInterface3 loginManagerObject;

        public FrmKopiaBazyDanych(Uprawnienia upr, Infra.Bezpieczenstwo.ILoginInterface3 loginManagerObject)
        {
            InitializeComponent();

            this.upr = upr;
            this.loginManagerObject = loginManagerObject;
        }

        /// <summary>
        /// Called from Load and from both radio buttons, so the FTP group is usable only while the
        /// FTP destination is checked.
        /// </summary>
        private void WlaczWylaczKontrolki()
        {
            grpSerwerFTP.Enabled = rbMiejsceKopiiFTP.Checked;
        }

        private void FrmKopiaBazyDanych_Load(object sender, EventArgs e)
        {
            try
            {
                // Each row becomes a KodOpis built from its Login and Description columns; a
                // DBNull in either column fails the string cast and ends in the catch below.
                var uzytkownicy = new ObjectBindingList<KodOpis>(
                    upr.uzytkownicy.Rows.Cast<System.Data.DataRow>().Select(u => new KodOpis((string)u["Login"], (string)u["Description"])));
                bds.DataSource = uzytkownicy;

                // The designer sets the FTP button's Checked before attaching CheckedChanged, so
                // the initial enabled state has to be applied here.
                WlaczWylaczKontrolki();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorWLoad(ex);
            }
        }

        private void rbMiejsceKopii_CheckedChanged(object sender, EventArgs e)
        {
            WlaczWylaczKontrolki();
        }

        /// <summary>
        /// The password shows only while the left button is held: MouseUp and MouseLeave mask it
        /// again.
        /// </summary>
        private void lnkPokazHasloPliku_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                txtHasloPliku.UseSystemPasswordChar = false;
            }
        }

        private void lnkPokazHasloPliku_MouseUp(object sender, MouseEventArgs e)
        {
            txtHasloPliku.UseSystemPasswordChar = true;
        }

        private void lnkPokazHasloPliku_MouseLeave(object sender, EventArgs e)
        {
            txtHasloPliku.UseSystemPasswordChar = true;
        }

        private void lnkPokazHasloFTP_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                txtHasloFTP.UseSystemPasswordChar = false;
            }
        }

        private void lnkPokazHasloFTP_MouseUp(object sender, MouseEventArgs e)
        {
            txtHasloFTP.UseSystemPasswordChar = true;
        }

        private void lnkPokazHasloFTP_MouseLeave(object sender, EventArgs e)
        {
            txtHasloFTP.UseSystemPasswordChar = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example when the user table is
            // empty.
            if (cmbUzytkonik.SelectedIndex < 0)
            {
                MessageBox.Show("Proszę wybrać użytkownika");
                return;
            }

            // Logins are sent as UTF-16 bytes, e.g. "ab" becomes 61 00 62 00; the selected value
            // is the Kod member set as ValueMember.
            byte[] uzytkownik = Encoding.Unicode.GetBytes(upr.Login);
            byte[] uzytkownikKopii = Encoding.Unicode.GetBytes((string)cmbUzytkonik.SelectedValue);

            try
            {
                string hasloPliku;
                // An empty password is passed as null, not as an empty string.
                if (!string.IsNullOrEmpty(txtHasloPliku.Text))
                    hasloPliku = txtHasloPliku.Text;
                else
                    hasloPliku = null;

                if (rbMiejsceKopiiPobierz.Checked)
                {
                    // The backup is requested before the save dialog opens, and the handle is
                    // disposed even if the user cancels that dialog.
                    using (IZdalnyStrumienPliku iZdalnyStrumienPliku = loginManagerObject.KopiaWykonajTymczasowaIPobierzKopie(uzytkownik, uzytkownikKopii, hasloPliku))
                    {
                        string sciezka = null;
                        // Only the last segment of the server-side path is suggested as the local
                        // file name.
                        dlgZapiszPlikKopii.FileName = new FileInfo(iZdalnyStrumienPliku.DajNazwePliku()).Name;
                        if (dlgZapiszPlikKopii.ShowDialog(this) == DialogResult.OK)
                        {
                            sciezka = dlgZapiszPlikKopii.FileName;
                            // Read may return fewer bytes than asked, so only bajtow bytes are
                            // written each pass, and 0 ends the loop. For a 2.5 MiB file the
                            // writes are 1 MiB, 1 MiB and 0.5 MiB.
                            byte[] buffer = new byte[1024 * 1024];

                            using (Stream stream = iZdalnyStrumienPliku.OtworzStrumien())
                            using (Stream fs = File.Create(sciezka))
                            {
                                int bajtow = stream.Read(buffer, 0, buffer.Length);
                                while (bajtow > 0)
                                {
                                    fs.Write(buffer, 0, bajtow);
                                    bajtow = stream.Read(buffer, 0, buffer.Length);
                                }
                            }

                            MessageBox.Show("Zapisano plik do: " + sciezka, "Zapis pliku", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    string uzytkownikFTP = txtLoginFTP.Text;
                    string hasloFTP = txtHasloFTP.Text;
                    string adresFTP = txtAdresFTP.Text;
                    string katalogFTP = txtKatalogFTP.Text;

                    // The FTP password and remote directory are not checked and may be sent empty.
                    if (string.IsNullOrEmpty(uzytkownikFTP))
                    {
                        MessageBox.Show("Wpisz użytkownika FTP");
                        return;
                    }

                    if (string.IsNullOrEmpty(adresFTP))
                    {
                        MessageBox.Show("Wpisz adres FTP");
                        return;
                    }

                    using (var frmPostep = new RaportPostepuDialog())
                    {
                        frmPostep.MoznaAnulowac = false;
                        frmPostep.Logika = (IRaportPostepu reporter) =>
                                               {
                                                   // The total of 100 matches ProcentZakonczenia.
                                                   // RaportPostep takes increments, so only the change
                                                   // since the last status is reported. For example,
                                                   // percentages 10, 10, 35 report 10, nothing, then
                                                   // 25. A drop gives a negative change, which is
                                                   // skipped while proc still follows the new value.
                                                   reporter.RaportPoczatekPracy(100);
                                                   int proc = 0;

                                                   IPostepAkcji iPostep = loginManagerObject.KopiaWykonajTymczasowaIWyslijKopie(uzytkownik,
                                                                                                               uzytkownikKopii,
                                                                                                               hasloPliku,
                                                                                                               adresFTP,
                                                                                                               uzytkownikFTP,
                                                                                                               hasloFTP,
                                                                                                               katalogFTP);

                                                   StatusAkcji status;
                                                   do
                                                   {
                                                       // Waits for the next status of the remote job. The
                                                       // loop ends once CzyZakonczona is set, and that last
                                                       // status is what the delegate returns.
                                                       status = iPostep.OczekujZmianyStatusu();
                                                       
                                                       int dproc = status.ProcentZakonczenia - proc;
                                                       proc = status.ProcentZakonczenia;

                                                       reporter.RaportWiadomosc(status.Wiadomosc);
                                                       if (dproc > 0)
                                                           reporter.RaportPostep(dproc);

                                                   } while (!status.CzyZakonczona);

                                                   return status;
                                               };

                        // Abort is handled as the failure path of the progress logic, and the
                        // message is taken from Blad.
                        if (frmPostep.ShowDialog(this) == DialogResult.Abort)
                        {
                            MessageBox.Show("Wystąpił błąd: " + frmPostep.Blad.ToString(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Wynik is cast back to the StatusAkcji returned by the delegate; a
                            // finished job can still report failure through CzyPowodzenie.
                            var status = (StatusAkcji)frmPostep.Wynik;
                            if(! status.CzyPowodzenie)
                            {
                                MessageBox.Show("Wystąpił błąd: " + status.Wiadomosc, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show("Wykonano: " + status.Wiadomosc, "Wykonano", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the remote calls, from creating the file or from the copy loop
                // end here; the validation checks above return before any request is made.
                OknaDialogowe.ErrorSzablon(this, ex);
            }
        }
    }
}
