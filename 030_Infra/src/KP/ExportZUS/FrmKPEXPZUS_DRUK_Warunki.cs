using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Typy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.ExportZUS
{
    /// <summary>
    /// Formularz warunków zestawienia absencji i zasiłków do DRA,
    /// wyświetlany przez OtworzKPEXPZUS_DRUK_Warunki()
    /// </summary>
    public partial class FrmKPEXPZUS_DRUK_Warunki : Form
    {
        private Uprawnienia upr;

        public bool podzialNaZakl;

        private RokMiesiac rmOd
        {
            get
            {
                return new RokMiesiac(mcRokOd.Rok, mcRokOd.Miesiac);
            }
        }
        /// <summary>
        /// Rok i miesiąc, od którego mają być sumowane obliczenia (od którego wypisany ZUS)
        /// </summary>
        public DateTime DataOd
        {
            get
            {
                return rmOd.PoczatekMiesiaca;
            }
            set
            {
                mcRokOd.Miesiac = value.Month;
                mcRokOd.Rok = value.Year;
            }
        }

        private RokMiesiac rmDo
        {
            get
            {
                return new RokMiesiac(mcRokDo.Rok, mcRokDo.Miesiac);
            }            
        }
        public DateTime DataDo
        {
            get
            {
                return rmOd.KoniecMiesiaca;
            }
        }

        private Infra.GarmeTor.XZaklady zaklad = null;

        /// <summary>
        /// Zakład - informacja o podmiocie płatnika
        /// </summary>
        public Infra.GarmeTor.XZaklady Zaklad
        {
            get
            {
                return zaklad;
            }
            set
            {
                zaklad = value;
            }
        }

        /// <summary>
        /// Wariant obliczeń wykonywanych na raporcie
        /// </summary>
        public char Wariant
        {
            // Reads the first character of the selected item, so "1", "2" or "3" picks the
            // variant. A variant must be selected first: with no selection the text is empty and
            // indexing it throws.
            get { return this.cmbWariant.Text[0]; }
        }

        /// <summary>
        /// Raport wykonywany jest zbiorczo miesięcznie, a nie wg dnia wypłaty
        /// </summary>
        public bool MiesiacObr
        {
            // Grouping by settlement month counts only for variants 2 and 3; for variant 1 the
            // radio choice is ignored.
            get { return (this.cmbWariant.Text[0] == '2' || this.cmbWariant.Text[0] == '3') && rbMcW.Checked; }
        }

        /// <summary>
        /// Wydruk obejmuje kwotę wynagrodzeń od świadczeń z chorobowego
        /// </summary>
        public bool WynNal
        {
            get { return this.cmbWariant.Text[0] == '3' && !rbMcW.Checked && chBWynNal.Checked; }
        }

        /// <summary>
        /// Składka na FP ma być obliczona od zbiorczej podstawy za miesiąc
        /// </summary>
        public bool SklFP
        {
            // The setter stores the checkbox state for any variant, but the getter returns true
            // only under variant 3.
            get { return this.cmbWariant.Text[0] == '3' && chBSklFP.Checked; }
            set { chBSklFP.Checked = value; }
        }

        /// <summary>
        /// Składka na FGŚP ma być obliczona od zbiorczej podstawy za miesiąc
        /// </summary>
        public bool SklFGSP
        {
            get { return this.cmbWariant.Text[0] == '3' && chBSklFGSP.Checked; }
            set { chBSklFGSP.Checked = value; }
        }

        /// <summary>
        /// Only true has an effect. Setting it true twice adds a second "3" item. It also shows the
        /// options group that the designer hides.
        /// </summary>
        public bool Pozycja3
        {
            set
            {
                if (value)
                {
                    this.cmbWariant.Items.Add("3 - Zbiorczy");
                    this.grBoxMiesiace.Visible = true;
                }
            }
        }

        /// <summary>
        /// Konstruktor zwykły formularza warunków
        /// </summary>
        public FrmKPEXPZUS_DRUK_Warunki(Uprawnienia upr)
        {
            this.upr = upr;
            InitializeComponent();
        }

        /// <summary>
        /// Zwraca uchwyt do nowego wykonania formularza DRAWarunki
        /// </summary>
        public static FrmKPEXPZUS_DRUK_Warunki DajUchwyt(Uprawnienia upr)
        {
            FrmKPEXPZUS_DRUK_Warunki ucht = new FrmKPEXPZUS_DRUK_Warunki(upr);
            return ucht;
        }

        /// <summary>
        /// Rozpoczyna wyświetlanie formularza warunków
        /// </summary>
        public DialogResult OtworzKPEXPZUS_DRUK_Warunki(IWin32Window oknoRodzica)
        {
            return this.ShowDialog(oknoRodzica);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leaving DialogResult unset keeps the modal dialog open so the period can be
            // corrected.
            if (DataDo < DataOd)
            {
                System.Windows.Forms.MessageBox.Show("Błędny zakres dat w okresie",
                "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Hand);                
                return;
            }
            // Setting DialogResult closes the dialog started by ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void cmbWariant_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The options group is enabled for variants 2 and 3. The benefit-amount box also needs
            // payment-date grouping, so both handlers must apply the same rule.
            this.grBoxMiesiace.Enabled = this.Wariant == '3' || this.Wariant == '2';
            this.chBWynNal.Enabled = !this.rbMcW.Checked && this.Wariant == '3';
            this.chBSklFP.Enabled = this.Wariant == '3';
            this.chBSklFGSP.Enabled = this.Wariant == '3';
        }

        private void rbMcW_CheckedChanged(object sender, EventArgs e)
        {
            // Repeats the rule from cmbWariant_SelectedIndexChanged; keep the two in step.
            this.chBWynNal.Enabled = !this.rbMcW.Checked && this.Wariant == '3';
        }

        private void FrmKPEXPZUS_DRUK_Warunki_Load(object sender, EventArgs e)
        {            
        }

    }
}
