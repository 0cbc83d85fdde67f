/*
 * Shows a dialog that adds or edits one AMPolisy record. The constructor stores the permissions
 * and the record to edit, then fills both code combo boxes. The Shown handler either picks default
 * codes for a new record or copies the edited record into the controls. OK validates the form,
 * writes the controls into a new object or into the edited instance, and saves it with Dopisz or
 * Modyfikuj. Only a successful save sets DaneWprowadzoneObiekt and closes the dialog with OK. The
 * Wniosek button fills a generated number and defaults for any empty fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Typy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Zentenor;
using Infra.Biblioteki;

namespace Infra.Zentenor
{
    public partial class FrmAMPolisyDM : Form
    {
        AMPolisy Obiekt { get; set; } // obiekt używany do określenia sposobu pracy formy (dopisywanie, modyfikacja)
        public AMPolisy DaneWprowadzoneObiekt { get; set; } // obiekt zwracany po zamknięciu formy
        Uprawnienia upr;
        CntrlAMPolisy cntrl;

        /// <summary>
        /// A null modyfikowany means add mode. Otherwise the same instance is edited in place. The
        /// combo lists are filled here because the Shown handler later sets SelectedIndex or
        /// SelectedValue, which needs items to be present.
        /// </summary>
        public FrmAMPolisyDM(Uprawnienia upr, CntrlAMPolisy cntrl, AMPolisy modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;

            Obiekt = modyfikowany;

            WypelnijComboBoxy();
        }

        /// <summary>
        /// Each list holds two KodOpis entries. The designer sets ValueMember to "Kod", so
        /// SelectedValue is the one-letter code string, which btnOK_Click cuts to its first char.
        /// </summary>
        public void WypelnijComboBoxy()
        {
            KodOpis ko1 = new KodOpis("K", "wartość księgowa początkowa");
            KodOpis ko2 = new KodOpis("O", "wartość odtworzeniowa");
            ObjectBindingList<KodOpis> lista = new ObjectBindingList<KodOpis>();
            lista.Add(ko1);                              
            lista.Add(ko2);
            bdsWskWartUb.DataSource = lista;

            KodOpis ko3 = new KodOpis("P", "Jedna stawka % składki dla całej polisy");
            KodOpis ko4 = new KodOpis("S", "Stawka % dla środka trwałego");
            ObjectBindingList<KodOpis> lista1 = new ObjectBindingList<KodOpis>();
            lista1.Add(ko3);                              
            lista1.Add(ko4);
            bdsWskStawki.DataSource = lista1;           
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // In edit mode noweDane is Obiekt itself, so the caller's instance changes before
                // the save is attempted.
                AMPolisy noweDane = Obiekt;
                if (noweDane == null)
                {
                    noweDane = new AMPolisy();
                }
                // The number is kept before it is overwritten. Modyfikuj receives it as the old
                // key, and if saving fails only numer is put back.
                string stareKlucze = noweDane.numer;

                noweDane.numer = txtNumer.Text;
                noweDane.dataOd = dtpDataOd.Value;
                noweDane.dataDo = dtpDataDo.Value;
                noweDane.tU = txtTU.Text;
                noweDane.nazwa = txtNazwa.Text;
                noweDane.opis = txtOpis.Text;
                noweDane.skladka = (decimal)nudSkladka.Value;
                // For example, a SelectedValue of "K" becomes the char 'K'. This needs an item to
                // be selected, which the Shown handler or the stored record provides.
                noweDane.wskWartUbepieczenia = ((string)cmbWskWartUb.SelectedValue)[0];
                noweDane.wskStawki = ((string)cmbWskStawki.SelectedValue)[0];
                noweDane.wartoscStawki = (decimal)numProcentStawki.Value;

                // The operator login and the current time are written on every save, in both add
                // and edit mode.
                noweDane.oper = upr.Login;
                noweDane.dataCzas = DateTime.Now;

                if (Obiekt == null)
                {
                    try
                    {
                        noweDane.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // Returning here leaves the dialog open, with DialogResult not set.
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        noweDane.Modyfikuj(stareKlucze);
                    }
                    catch (Exception ex)
                    {
                        noweDane.numer = stareKlucze;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }

                DaneWprowadzoneObiekt = noweDane;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clearing the result tells the caller that nothing was saved.
            DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmAMRodzWNPDM_Shown(object sender, EventArgs e)
        {
            // For a new record the first entries are selected, codes "K" and "P", and the mode
            // word is appended to the designer title.
            if (Obiekt == null)
            {
                cmbWskWartUb.SelectedIndex = 0;
                cmbWskStawki.SelectedIndex = 0;
                txtNumer.Select();
                this.Text = this.Text + "dopisywanie";
                return;
            }

            txtNumer.Text = Obiekt.numer;
            // Edit mode reads .Value on the nullable fields, so each one must hold a value or the
            // access throws.
            dtpDataOd.Value = Obiekt.dataOd.Value;
            dtpDataDo.Value = Obiekt.dataDo.Value;
            txtTU.Text = Obiekt.tU;
            txtNazwa.Text = Obiekt.nazwa;
            txtOpis.Text = Obiekt.opis;
            nudSkladka.Value = Obiekt.skladka.Value;
            // The stored char is turned back into a string so it matches a Kod value, for example
            // 'S' becomes "S".
            cmbWskWartUb.SelectedValue = Obiekt.wskWartUbepieczenia.Value.ToString();
            cmbWskStawki.SelectedValue = Obiekt.wskStawki.Value.ToString();
            numProcentStawki.Value = Obiekt.wartoscStawki.Value;
            txtNumer.Select();
            this.Text = this.Text + "modyfikacja";
        }

        private void btnWniosek_Click(object sender, EventArgs e)
        {
            if (txtNumer.Text != "")
            {
                if (OknaDialogowe.QuestionSzablon("Numer polisy został już wpisany. Zastąpić nowym numerem wniosku o polisę?", "Uwaga", this) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // The number is built from the current short date, the short time and the seconds, so
            // two clicks within one second give the same text.
            txtNumer.Text = "Wniosek " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + ":" + DateTime.Now.Second.ToString();

            // Only empty fields get defaults: the start is today, the end is one year later, the
            // premium is 0, txtTU is "Wniosek" and txtNazwa copies the new number.
            if (dtpDataOd.Text == "")
            {
                dtpDataOd.Value = DateTime.Today;
            }

            if (dtpDataDo.Text == "")
            {
                dtpDataDo.Value = DateTime.Today.AddYears(1);
            }

            if (nudSkladka.Text == "")
            {
                nudSkladka.Value = 0;
            }

            if (txtTU.Text == "")
            {
                txtTU.Text = "Wniosek";
            }

            if (txtNazwa.Text == "")
            {
                txtNazwa.Text = txtNumer.Text;
            }

            // Errors shown earlier on txtNumer are cleared now that it holds text.
            txtNumer._ClearErrors();
        }

        private void cmbWskStawki_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null or empty code, as can happen while the list is being bound, leaves the label
            // unchanged. Code "S" switches the label to a default-percent wording, and "P"
            // switches it to a whole-policy wording.
            string wsk = cmbWskStawki.SelectedValue as string;

            if (!String.IsNullOrEmpty(wsk))
            {
                switch (wsk)
                {
                    case "S":
                        lblProcentSkladkiDlaPolisy.Text = "Domyślny % składki dla polisy:";
                        break;

                    case "P":
                        lblProcentSkladkiDlaPolisy.Text = "Procent składki dla polisy:";
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
