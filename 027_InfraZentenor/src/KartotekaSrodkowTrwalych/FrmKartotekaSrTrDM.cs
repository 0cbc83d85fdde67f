/*
 * Adds or changes one record through a CtrSrodekTrwaly control. The constructor only stores the
 * objects and the mode. Load moves them into the control, and in the three add modes it also sets
 * the kind and the period. Saving happens in the control's Zapisz, called from OK, and the dialog
 * closes only when Zapisz returns without throwing.
 */
using C1.Win.C1FlexGrid;
using Infra.Zentenor.Properties;
using Infra.Zentenor.WyborRoku;
using Infra.Bezpieczenstwo;
using System;
using System.Windows.Forms;

namespace Infra.Zentenor.KartotekaSrodkowTrwalych
{
    public partial class FrmKartotekaSrTrDM : Form
    {
        private Uprawnienia upr;
        private CntrlKartotekaSrTr cntrl;
        private AMNKaSTra obiekt;
        private AMNKaSTraBA obiektBA;
        private TrybDodawania tryb;

        public FrmKartotekaSrTrDM(AMNKaSTra kastra, AMNKaSTraBA kastraBA, CntrlKartotekaSrTr cntrl, Uprawnienia upr, TrybDodawania tryb)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            obiekt = kastra;
            obiektBA = kastraBA;
            this.tryb = tryb;
        }

        private void FrmKartotekaSrTrDM_Load(object sender, EventArgs e)
        {
            // This is set before the switch, so every mode starts with the passed object. The list
            // form opens the add modes with a null object.
            ctrSrTr.KASTRA = obiekt;
            switch (tryb)
            {
                // The add modes differ only in IsZENTENOR. The period always comes from the selected
                // year and month.
                case TrybDodawania.BezObslugiZentenor:
                    ctrSrTr.IsZENTENOR = false;
                    ctrSrTr.Rok = CntrlWyborRoku.Rok;
                    ctrSrTr.Mies = CntrlWyborRoku.Mies;
                    break;
                case TrybDodawania.PrzychodCalkowity:
                    ctrSrTr.IsZENTENOR = true;
                    ctrSrTr.Rok = CntrlWyborRoku.Rok;
                    ctrSrTr.Mies = CntrlWyborRoku.Mies;
                    break;
                case TrybDodawania.PrzychodCzesciowy:
                    ctrSrTr.IsZENTENOR = true;
                    ctrSrTr.Rok = CntrlWyborRoku.Rok;
                    ctrSrTr.Mies = CntrlWyborRoku.Mies;
                    break;
                case TrybDodawania.Modyfikacja:                    
                    
                    // In modification mode the kind is inferred from which object was passed, and
                    // an ZENTENOR object takes precedence.
                    if (obiekt != null)
                    {                        
                        ctrSrTr.IsZENTENOR = true;                        
                        ctrSrTr.KASTRA = obiekt;
                    }
                    else
                    {                        
                        ctrSrTr.IsZENTENOR = false;           
                        ctrSrTr.KASTRABA = obiektBA;
                    }
                    break;
            }
            // Editing is switched on here only for the ZENTENOR kind. For the other kind, the
            // control keeps the Readonly value it already has.
            if (ctrSrTr.IsZENTENOR)
            {
                ctrSrTr.Readonly = false;
            }
        }

        /// <summary>
        /// On any exception the dialog stays open so the data can be corrected. Close is reached
        /// only after Zapisz succeeds.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {            
            try
            {
                ctrSrTr.Zapisz();
                Close();
            }
            catch(InvalidOperationException)
            {
                // Zapisz has already told the user what is missing or wrong.
            }
            catch(Exception ex)
            {
                Standardy.OknaDialogowe.ErrorSzablon(this, ex);
            }            
        }

        /// <summary>
        /// The button also has DialogResult Cancel. The list form ignores the result of either
        /// button.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
