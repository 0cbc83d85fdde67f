/*
 * Adds or edits one AMSMOd record, keyed by year, plant symbol (syZak), station symbol (syStan)
 * and its own symbol, plus a name and a description. Obiekt chooses the mode: Shown either loads
 * an existing object and locks its key fields, or sets the year from CntrlWyborRoku.Rok. While
 * keys are typed or picked through the F5 search dialogs, the TextChanged handlers look up AMSZakl
 * and AMStanKosz and show their names in the read-only boxes. OK validates the form, writes the
 * fields into the object, saves it with Dopisz or Modyfikuj, and returns it through
 * DaneWprowadzoneObiekt.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
    public partial class FrmAMSMOdDM : Form
    {
        /// <summary>
        /// Its Login is stamped into oper on every save, and it is handed to the search
        /// controllers.
        /// </summary>
        private Uprawnienia upr;
        private CntrlAMSMOd cntrl;
        /// <summary>
        /// Null means add mode and non-null means edit mode; both Shown and btnOK_Click branch on
        /// it.
        /// </summary>
        private AMSMOd Obiekt
        {
            get;
            set;
        }

        /// <summary>
        /// Read by the caller after the dialog closes: the saved object after OK, null after
        /// Anuluj.
        /// </summary>
        public AMSMOd DaneWprowadzoneObiekt { get; set; }


        public FrmAMSMOdDM(Uprawnienia upr, CntrlAMSMOd cntrl, AMSMOd modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            Obiekt = modyfikowany;
        }


        /// <summary>
        /// Both lookups are keyed by year, so a year change refreshes the plant name and, when a
        /// station is also filled, the station name.
        /// </summary>
        private void ineRok_TextChanged(object sender, EventArgs e)
        {
            AMSZakl l = null;
            if ((ineRok.Text != null) && (ineRok.Text != "") && ((ineSyZak.Text != null) && (ineSyZak.Text != "")))
            {
                l = AMSZakl.DajObiekt((int)ineRok.Value, (int)ineSyZak.Value);
                txtZakl.Text = l.naZak;
            }

            // The station name needs all three keys: year, plant and station.
            AMStanKosz p = null;
            if ((ineRok.Text != null) && (ineRok.Text != "") && ((ineSyStan.Text != null) && (ineSyStan.Text != "")) && ((ineSyZak.Text != null) && (ineSyZak.Text != "")))
            {
                p = AMStanKosz.DajObiekt((int)ineRok.Value, (int)ineSyZak.Value, (int)ineSyStan.Value);
                txtStan.Text = p.naStan;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Formy.InfraFormExtender.Validate(this))
            {
                // When editing, the caller's object gets the new values before Modyfikuj runs; its
                // previous values are restored if saving throws.
                AMSMOd n = Obiekt;
                if (n == null)
                {
                    n = new AMSMOd();
                }
                // The snapshot is taken before any field is overwritten, so a restore returns the
                // object to its state before the dialog. In add mode the snapshot is never used.
                var poprz = KopiaPol.Kopia(n);
                n.naMOd = txtNazwa.Text;
                n.rok = (int)ineRok.Value;
                n.syStan = (int)ineSyStan.Value;
                n.syZak = (int)ineSyZak.Value;
                n.syMOd = (int)ineSymbol.Value;
                n.opis = txtOpis1.Text;
                // Operator and timestamp are refreshed on every save, including edits.
                n.oper = upr.Login;
                n.dataCzas = DateTime.Now;

                // Tests Obiekt rather than n, so a freshly created object always goes to Dopisz.
                if (Obiekt == null)
                {
                    try
                    {
                        n.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // The form stays open with the entered values. Because Obiekt is still
                        // null, the next OK builds a fresh AMSMOd and tries Dopisz again.
                        Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        n.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        KopiaPol.Przepisz(poprz, n);
                        Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }
                // Reached only after a successful save.
                DaneWprowadzoneObiekt = n;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DaneWprowadzoneObiekt = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }




        /// <summary>
        /// Values assigned here fire the TextChanged handlers, which fill txtZakl and txtStan from
        /// the loaded keys.
        /// </summary>
        private void FrmAMSDSPDM_Shown(object sender, EventArgs e)
        {




            if (Obiekt != null)
            {
                txtNazwa.Text = Obiekt.naMOd;
                ineRok.Value = Obiekt.rok;
                ineSyStan.Value = Obiekt.syStan;
                ineSyZak.Value = Obiekt.syZak;
                ineSymbol.Value = Obiekt.syMOd;
                txtOpis1.Text = Obiekt.opis;


                // In edit mode all four key fields and both search buttons are locked, leaving
                // only name and description editable.
                ineRok.TabStop = false;
                ineRok.ReadOnly = true;
                ineSyZak.TabStop = false;
                ineSyZak.ReadOnly = true;

                btnSzukaj.Enabled = false;
                ineSyStan.TabStop = false;
                ineSyStan.ReadOnly = true;

                button1.Enabled = false;
                ineSymbol.TabStop = false;
                ineSymbol.ReadOnly = true;

                txtNazwa.Select();
                this.Text += "modyfikacja";
            }
            else
            {
                // New records always take the year chosen in CntrlWyborRoku, and the user cannot
                // change it.
                ineRok.Value = CntrlWyborRoku.Rok;
                ineRok.TabStop = false;
                ineRok.ReadOnly = true;
                ineSyZak.Select();
                this.Text += "dopisywanie";
            }
        }

        /// <summary>
        /// Checking Enabled keeps F5 from opening the search once edit mode has disabled the
        /// button.
        /// </summary>
        private void ineSyZak_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && btnSzukaj.Enabled)
            {
                btnSyZakSzukaj_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A plant already entered is looked up and passed to Szukaj as the starting selection. A
        /// null result leaves the fields unchanged. Assigning the picked values fires TextChanged,
        /// which refreshes txtZakl.
        /// </summary>
        private void btnSyZakSzukaj_Click(object sender, EventArgs e)
        {
            #region zmienne
            CntrlAMSZakl cntrl1 = new CntrlAMSZakl(upr);
            AMSZakl wybrany=null;
            if ((ineRok.Text != null) && (ineRok.Text != "") && ((ineSyZak.Text != null) && (ineSyZak.Text != "")))
            {
                wybrany = AMSZakl.DajObiekt((int)ineRok.Value, (int)ineSyZak.Value);
            }
          
            #endregion

            wybrany = cntrl1.Szukaj(this, wybrany);

            if (wybrany != null)
            {
                ineRok.Value = wybrany.rok;
                ineSyZak.Value = wybrany.syZak;
            }
        }

        /// <summary>
        /// Unlike the year handler, this one also skips the lookup when the plant value is DB null.
        /// </summary>
        private void ineSyZak_TextChanged(object sender, EventArgs e)
        {

            AMSZakl p = null;
            if ((ineRok.Text != null) && (ineRok.Text != "") && ((ineSyZak.Text != null) && (ineSyZak.Text != "")) && (!ineSyZak.ValueIsDbNull))
            {
                p = AMSZakl.DajObiekt((int)ineRok.Value, (int)ineSyZak.Value);
                txtZakl.Text = p.naZak;
            }
        }

        private void ineSyStan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && button1.Enabled)
            {
                btnSyStanSzukaj_Click(this, EventArgs.Empty);
            }
        }

        private void btnSyStanSzukaj_Click(object sender, EventArgs e)
        {
            #region zmienne
            CntrlAMStanKosz cntrl1 = new CntrlAMStanKosz(upr);
            // Starts as an empty object rather than null. It is replaced by a lookup only when all
            // three keys are filled. When only year and plant are filled, the plant symbol is
            // passed to the controller through vSyZak.
            AMStanKosz wybrany = new AMStanKosz();
            if (
                 (ineRok.Text != null) 
                 && (ineRok.Text != "") 
                 && ((ineSyZak.Text != null) && (ineSyZak.Text != "")) 
                 && (!ineSyZak.ValueIsDbNull)
                 && ((ineSyStan.Text != null) && (ineSyStan.Text != ""))
                 && (!ineSyStan.ValueIsDbNull) 
                 )
            {
                wybrany = AMStanKosz.DajObiekt((int)ineRok.Value, (int)ineSyZak.Value, (int)ineSyStan.Value);
            }
            else if ((ineRok.Text != null) && (ineRok.Text != "") && ((ineSyZak.Text != null) && (ineSyZak.Text != "")) && !ineSyZak.ValueIsDbNull)
                {
                cntrl1.vSyZak = (int)ineSyZak.Value;
            }

            #endregion

            wybrany = cntrl1.Szukaj(this, wybrany);

            if (wybrany != null)
            {
                // Setting plant and station here fires their TextChanged handlers, refreshing both
                // name boxes.
                ineRok.Value = wybrany.rok;
                ineSyZak.Value = wybrany.syZak;
                ineSyStan.Value = wybrany.syStan;


            }
        }

        /// <summary>
        /// Refreshes the station name once year, plant and station all have text.
        /// </summary>
        private void ineSyStan_TextChanged(object sender, EventArgs e)
        {
            AMStanKosz p = null;
            if ((ineRok.Text != null) && (ineRok.Text != "") && ((ineSyZak.Text != null) && (ineSyZak.Text != "")) && ((ineSyStan.Text != null) && (ineSyStan.Text != "")))
            {
                p = AMStanKosz.DajObiekt((int)ineRok.Value, (int)ineSyZak.Value, (int)ineSyStan.Value);
                txtStan.Text = p.naStan;
            }
        }
    }
}
