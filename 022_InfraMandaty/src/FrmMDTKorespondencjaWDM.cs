/*
 * Lets the user add or edit one correspondence record tied to a debt decision. The caller picks
 * the mode: Dopisz opens the dialog empty, while Modyfikuj first stores the record in
 * modyfikowany, which the Shown handler then copies into the controls. On OK the form validates
 * the controls and builds a new MDTKorespondencjaW from their values, stamped with the current
 * time and the user's login. It saves that record through Modyfikuj or Dopisz and exposes it in
 * wartosc. Load fills the entity combo from MDTKorespondencjaW.DajPodmioty before the form is
 * shown.
 */
using System;
using System.Linq;
using System.Linq.CustomExtensions;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
public partial class FrmMDTKorespondencjaWDM : Form
{
    private CntrlMDTKorespondencjaW cntrl = null;
    private Uprawnienia upr = null; 
    public MDTKorespondencjaW modyfikowany = null;
    private DebtDecisionRecord decyzja;
    public MDTKorespondencjaW wartosc = null;

    /// <summary>
    /// Turns the two radio buttons into one char: 'O' when Odebrana is checked, otherwise 'W'. The
    /// setter treats any value other than 'O' as 'W'.
    /// </summary>
    private char Kierunek
    {
        get {
            if (rdbOdebrana.Checked)
                return 'O';

            return 'W';
        }
        set {
            if( value == 'O' )
                rdbOdebrana.Checked = true;
            else
                rdbWyslana.Checked = true;
        }
    }
    
    /// <summary>
    /// decyzja supplies the decision number for new records, and upr supplies the login saved with
    /// each record.
    /// </summary>
    public FrmMDTKorespondencjaWDM(CntrlMDTKorespondencjaW cntrl, DebtDecisionRecord decyzja, Uprawnienia upr)
	{
		
		this.cntrl = cntrl;
        this.upr = upr;
    	this.decyzja = decyzja;
		InitializeComponent();
	}
 
    public DialogResult Dopisz(IWin32Window parent)
    {
        this.Text = this.Text + "dopisywanie";    
        return ShowDialog(parent);
    }

    /// <summary>
    /// The record must be stored before ShowDialog, because the Shown handler reads modyfikowany to
    /// fill the fields.
    /// </summary>
    public DialogResult Modyfikuj(MDTKorespondencjaW ent, IWin32Window parent)
    {
        this.Text = this.Text  + "modyfikacja";
        this.modyfikowany = ent;
        return ShowDialog(parent);
    }
    
    private void btnOK_Click(object sender, EventArgs e)
    {
        if (!InfraFormExtender.Validate(this))
            return;
        
        if (modyfikowany != null)
        { // MODYFIKACJA
            // An edit keeps the original nrDec and nrKol so that it targets the same record. Close
            // runs only after a successful save, so on failure the dialog stays open with the
            // entered data.
            MDTKorespondencjaW wrtEnt = new MDTKorespondencjaW(modyfikowany.nrDec, modyfikowany.nrKol,
                                             cmbPodmiot.Text, dtpData.Value, Kierunek,
                                             txtTemat.Text, txtTresc.Text,
                                             DateTime.Now, upr.Login);
            try
            {
                wrtEnt.Modyfikuj();
                wartosc = wrtEnt;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
        else
        {
            // A new record gets its nrKol from DajNrKol for this decision's number.
            MDTKorespondencjaW wrtEnt = new MDTKorespondencjaW(decyzja.nrDec, MDTKorespondencjaW.DajNrKol(decyzja.nrDec),
                                             cmbPodmiot.Text, dtpData.Value, Kierunek,
                                             txtTemat.Text, txtTresc.Text,
                                             DateTime.Now, upr.Login);
            try
            {
                wrtEnt.Dopisz();
                wartosc = wrtEnt;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }
        }

    }

    void btnAnuluj_Click(object sender, EventArgs e)
    {
        wartosc = null;
        DialogResult = DialogResult.Cancel;
        Close();

    }

    void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
    {
        var podmioty = MDTKorespondencjaW.DajPodmioty();

        if (podmioty != null)
        {
            podmioty.ForEach(s => cmbPodmiot.Items.Add(s));
        }

        // ExtendForm runs after the combo items are added.
        infraFormExtender1.ExtendForm();
    }

    void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
    {
        if (modyfikowany != null)
        {
            txtTemat.Text = modyfikowany.temat;
            // This requires the stored record to have data and kierunek set, because .Value on an
            // empty Nullable throws InvalidOperationException.
            dtpData.Value = modyfikowany.data.Value;
            cmbPodmiot.Text = modyfikowany.podmiot;
            Kierunek = modyfikowany.kierunek.Value;
            txtTresc.Text = modyfikowany.tekst;
        }
        else
        {
            dtpData.Value = DateTime.Today;
        }

        txtTemat.Select();
    }

    private void cmbPodmiot__CustomValidation(object sender, CustomValidationEventArgs e)
    {
        // Autocomplete still allows free typing, so the combo text can be any length. A critical
        // error blocks the OK path at InfraFormExtender.Validate.
        if (cmbPodmiot.Text.Length > 128)
        {
            e.CriticalError = true;
            e.ErrorMessage = "Tekst przekracza długość 128 znaków. Proszę skrócić"; 
        }
    }
}
}
