/*
 * Lets the user pick a year and one tax-form definition from the controller's dataset, returning
 * the choice after the dialog closes with OK. Changing the year reloads the controller's data and
 * re-evaluates the filter and button states; Shown triggers the same path once for the initial
 * year. The income-definition and copy-from-previous-year actions both refresh the stored maximum
 * year that gates the definition button.
 */
using System;
using System.Data;

using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.KP.ExportPIT
{
    public partial class FrmSlPitView : Form
    {
        private Uprawnienia upr;
        private XSlFormularzePodatkowe xslform;

        /// <summary>
        /// An empty value disables filtering by ProgramObslugi.
        /// </summary>
        private string progObslugi = "";
        /// <summary>
        /// Read after the dialog returns; null if OK was pressed with no current row.
        /// </summary>
        public XSlFormularzePodatkowe Xslformularze
        {
            get { return xslform; }
        }

        public string ProgramObslugi
        {
            set { progObslugi = value; }
        }

        private CntrlExpPit cntrl;

        private int rok;

        public int Rok
        {
            set
            {
                txtRok.Wartosc = value;
                rok = value;
            }
        }

        private int rokMax;

        public int RokMax
        {
            set { rokMax = value; }
        }

        public FrmSlPitView(Uprawnienia up, CntrlExpPit cnt)
        {
            InitializeComponent();
            upr = up;
            progObslugi = "";
            cntrl = cnt;
            dsExportPit = cntrl.DsExportPIT;
            bs1.DataSource = dsExportPit;
            // Mono's BindingSource drops the designer's DataMember when the DataSource changes.
            bs1.DataMember = dsExportPit.XSlFormularzePodatkowe.TableName;
            txtRok.numRok.ValueChanged += new EventHandler(numRok_ValueChanged);
        }

        public DialogResult PokazFormularze(IWin32Window oknoRodzica)
        {
            return ShowDialog(oknoRodzica);
        }

        private void UstawFiltrIKlawisze()
        {
            if (progObslugi != "")
            {
                // Single quotes are doubled for the filter expression, so O'X becomes 'O''X'.
                bs1.Filter = "ProgramObslugi='" + progObslugi.Replace("'", "''") +"'";
            }
            else
            {
                bs1.Filter = "";
            }
            // Enabled only within two years of rokMax: with rokMax 2012, years 2010 and later
            // qualify, 2009 does not.
            btnDefPrzychodow.Enabled = rok >= (rokMax - 2);
            btnKopiaPoprzRoku.Enabled = true;
        }

        private XSlFormularzePodatkowe WybranyObiekt
        {
            get
            {
                if (bs1.Current != null)
                {
                    // Builds the object from the row under the binding source's current position.
                    return XSlFormularzePodatkowe.DataRow2XSlFormularzePodatkowe(((DataRowView)bs1.Current).Row);
                }
                else return null;
            }
        }

        private void numRok_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                rok = txtRok.Wartosc;
                UstawFiltrIKlawisze();
                // Load errors are reported to the user in a message box instead of propagating.
                cntrl.PobierzDane(txtRok.Wartosc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            xslform = WybranyObiekt;
            // Setting DialogResult closes the modal dialog started by PokazFormularze.
            DialogResult = DialogResult.OK;
        }


        private void btnDefPrzychodow_Click(object sender, EventArgs e)
        {
            XSlFormularzePodatkowe sss = WybranyObiekt;
            if (sss != null)
            {
                cntrl.KPSlTPrzychPit(sss, this);
                // rokMax is updated, but the button states are recomputed only at the next
                // UstawFiltrIKlawisze call.
                rokMax = Dziedzinowa.KPTPrzychPIT.DajMaxRok();
            }
        }

        private void btnKopiaPoprzRoku_Click(object sender, EventArgs e)
        {
            cntrl.KopiujZPoprzedniegoRoku(rok);
            cntrl.PobierzDane(txtRok.Wartosc);
            rokMax = cntrl.MaxRok();
            // Copy, reload, then recompute rokMax before the buttons, so the enablement check sees
            // the new maximum.
            UstawFiltrIKlawisze();
        }

        

        private void FrmSlPitView_Shown(object sender, EventArgs e)
        {
            // Runs the year-change path once so the initial year's data is loaded and the buttons
            // are enabled.
            numRok_ValueChanged(null, null);
        }
    }
 }
