/*
 * Modal dialog that creates or edits one contract-subject description. Dodaj or Modyfikuj sets the
 * mode, appends it to the caption and shows the form. OK validates the fields, builds a new
 * XSlPrzedmUC stamped with the current login and time, and passes it to the controller. Cancel or
 * a failed save leaves ent null. The caller gets ent back after the dialog closes, so null means
 * nothing was saved.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Raporty;
using Infra.NarzedziaStd;
using Infra.Pytaj;
using Infra.Zaznaczanie;

namespace Infra.GarmeTor
{
    public partial class FrmXSlPrzedmUCDM : Form
    {
        #region Zmienne prywatne

        private Uprawnienia upr;
        private CntrlXSlPrzedmUC cntrl;
        private XSlPrzedmUC ent;

        /// <summary>
        /// The record being edited. Only Modyfikuj sets it, and the validator reads it so that an
        /// unchanged description is accepted.
        /// </summary>
        private XSlPrzedmUC modyfikowany;
        /// <summary>
        /// This stays false unless Dodaj was called, so the OK handler and the validator treat the
        /// form as an edit by default.
        /// </summary>
        private bool dodawanie;

        #endregion

        #region Konstruktorzy

        public FrmXSlPrzedmUCDM(Uprawnienia upr, CntrlXSlPrzedmUC cntrl)
        {
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        #endregion


        internal XSlPrzedmUC Dodaj(IWin32Window oknoRodzica)
        {
            dodawanie = true; 
            Text = Text + "dodawanie"; 
            ShowDialog(oknoRodzica);
            return ent;
        }


        /// <summary>
        /// pom must not be null: its description fills the box, and its lp is kept for the update.
        /// </summary>
        internal XSlPrzedmUC Modyfikuj(XSlPrzedmUC pom, IWin32Window oknoRodzica)
        {
            modyfikowany = pom;
            txtPrzedmUC.Text = modyfikowany.przedmUC.ToString();
            Text = Text + "modyfikacja";
            ShowDialog(oknoRodzica);
            return ent;
        }



        #region Funkcje obsługujące zdarzenia

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ent = null;
            Close();
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // When validation fails, nothing is saved and the form stays open for correction.
            if (InfraFormExtender.Validate(this))
            {
                if (dodawanie)
                {
                    try
                    {
                        // The new record's number is the current max(Lp)+1, read at the moment OK
                        // is pressed.
                        ent = new XSlPrzedmUC(XSlPrzedmUC.DajNrKolejny(), txtPrzedmUC.Text, upr.Login, DateTime.Now);
                        cntrl.DodajInt(ent);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null; Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else //MODYFIKUJ
                {
                    try
                    {
                        ent = new XSlPrzedmUC(modyfikowany.lp, txtPrzedmUC.Text, upr.Login, DateTime.Now);
                        cntrl.ModyfikujInt(ent);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null;
                        Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
            }
        }

        #endregion

        #region Walidacja opisu 
        private void txtPrzedmUC__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // In edit mode an unchanged description skips the lookup, so saving "A" as "A" is not
            // reported as a duplicate of its own row. Changing it to "B" checks whether "B"
            // already exists.
            if (dodawanie || txtPrzedmUC.Text != modyfikowany.przedmUC.ToString())
            {
                if (txtPrzedmUC.Text != "" && XSlPrzedmUC.CzyJestOpis(txtPrzedmUC.Text))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Taki opis już występuje !!!";
                }
            }
        }
        #endregion

    }
}
