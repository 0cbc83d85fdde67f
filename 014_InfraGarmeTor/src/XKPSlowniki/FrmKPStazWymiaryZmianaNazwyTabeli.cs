using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Okno zmiany nazwy danej tabeli wymiaru stażu pracy.
    /// </summary>
    public partial class FrmKPStazWymiaryZmianaNazwyTabeli : Form
    {
        private readonly Uprawnienia upr;
        private readonly CtrlKPSlStaz cntrl;

        private readonly int rodzajStazu;
        private readonly int numerTabeli;

        public FrmKPStazWymiaryZmianaNazwyTabeli(Uprawnienia upr, CtrlKPSlStaz cntrl, int rodzajStazu, int numerTabeli, string nazwaTabeli)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;

            this.rodzajStazu = rodzajStazu;
            this.numerTabeli = numerTabeli;

            // The name starts out as the one passed in so Load can show it; it is replaced only
            // after OK passes validation, so a cancelled dialog leaves the caller's name
            // unchanged.
            DaneWprowadzoneNazwaTabeli = nazwaTabeli;

            this.infraFormExtender1.ExtendForm();
        }

        #region Właściwości
        /// <summary>
        /// Właściwość do pobrania wyniku wprowadzenia nazwy tabeli przez użytkownika.
        /// </summary>
        public string DaneWprowadzoneNazwaTabeli { get; private set; }
        #endregion

        #region Metody prywatne
        /// <summary>
        /// Metoda przeprowadza walidację wprowadzonej nazwy tabeli.
        /// </summary>
        /// <returns>Jeżeli użytkownik potwierdzi chęć wprowadzenia tej nazwy, to zwraca <c>true</c>. W przeciwnym wypadku <c>false</c>.</returns>
        private bool WalidacjaNazwyTabeli()
        {
            // An empty name returns false without any message of its own, because the extender's
            // required-field check in btnOK_Click has already reported it.
            bool odp = true;

            // pusta wartość
            if (String.IsNullOrEmpty(txtNazwaTabeli.Text))
            {
                odp = false;   
            }
            // ta sama nazwa tabeli nadana tabeli o innym numerze
            else if (cntrl.CzyIstniejeNazwaTabeli(rodzajStazu, txtNazwaTabeli.Text, numerTabeli))
            {
                // A name used by another number of the same seniority kind is allowed if the user
                // answers Yes; No keeps the dialog open for editing.
                odp = (MessageBox.Show($"Podana nazwa została już nadana tabeli o innym numerze. Czy chcesz jej użyć mimo to?",
                    "Nazwa tabeli już istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            }

            return odp;
        }
        #endregion

        #region Zdarzenia okna
        /// <summary>
        /// Zdarzenie załadowania okna.
        /// Wypełnienie kontrolek wartościami z bazy danych.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Argument zdarzenia.</param>
        private void FrmKPStazWymiaryZmianaNazwyTabeli_Load(object sender, EventArgs e)
        {
            pskRodzajStazu.Text = rodzajStazu.ToString();
            txtNumerTabeli.Text = numerTabeli.ToString();
            txtNazwaTabeli.Text = DaneWprowadzoneNazwaTabeli;
        }

        /// <summary>
        /// Zdarzenie kliknięcia w przycisk OK.
        /// Zatwierdzenie zmian.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Argument zdarzenia.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Form validation runs first, and the && stops there, so the controller is queried and
            // the question shown only for a filled-in name. On failure DialogResult stays unset
            // and the dialog remains open.
            if (InfraFormExtender.Validate(this) && WalidacjaNazwyTabeli())
            {
                this.DaneWprowadzoneNazwaTabeli = txtNazwaTabeli.Text;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion
    }
}
