namespace Infra.KP.Kadry.KPPLA_STALE
{
    using System;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;

    /// <summary>
    /// Okno dialogowe do wyboru typu i grupy umowy do przeglądania kartoteki składników stałych
    /// </summary>
    public partial class FrmPlaStaleWarPocz : Form
    {
        /// <summary>
        /// Obiekt zawierający informacje o uprawnieniach użytkownika
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Inicjalizuje nową instancję klasy FrmPlaStaleWarPocz.
        /// </summary>
        /// <param name="upr">Obiekt z uprawnieniami użytkownika</param>
        public FrmPlaStaleWarPocz(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            // The first item in each list becomes the default selection in Load, so the order here
            // decides the defaults.
            this.cmbTypUmowy.Items.AddRange(new object[] { TypUmowyEnum.Typ1, TypUmowyEnum.Typ3 });
            this.cmbGrupaUmow.Items.AddRange(new object[] { TypUmowyOPraceEnum.Zlecenie, TypUmowyOPraceEnum.Pelnomocnictwo });
            this.lblKodSkladnikaKomentarz.Font = new System.Drawing.Font(lblKodSkladnikaKomentarz.Font, System.Drawing.FontStyle.Italic);
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Właściwość która przechowuje typ wybranej umowy
        /// </summary>
        public TypUmowyEnum TypUmowy { get; set; }

        /// <summary>
        /// Właściwość która przechowuje grupę wybranej umowy
        /// </summary>
        public TypUmowyOPraceEnum GrupaUmow { get; set; }

        /// <summary>
        /// Właściwość która przechowuje wybranego składnik
        /// </summary>
        public string WybranySkladnik { get; set; }

        /// <summary>
        /// Obsługuje zdarzenie kliknięcia przycisku OK
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is stored and the dialog stays open until every control passes validation.
            if (InfraFormExtender.Validate(this))
            {
                // The group is read even when its list is disabled, so it still holds the last
                // selection (index 0 from Load unless changed).
                this.TypUmowy = (TypUmowyEnum)this.cmbTypUmowy.SelectedItem;
                this.GrupaUmow = (TypUmowyOPraceEnum)this.cmbGrupaUmow.SelectedItem;

                // Only a code the lookup control resolved to a component is kept. Free text it did
                // not resolve gives null, which the caller reads as all components.
                if (this.pskSkladnik.Wartosc != null)
                {
                    this.WybranySkladnik = pskSkladnik.Text.Trim();
                }
                else
                {
                    this.WybranySkladnik = null;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Obsługuje zdarzenie załadowania okna
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void FrmPlaStaleWarPocz_Load(object sender, EventArgs e)
        {
            // Both lists have items added in the constructor, so index 0 always exists. Setting it
            // fires SelectedIndexChanged, which sets the group list's enabled state before the
            // dialog is shown. The casts in btnOK_Click also rely on a selection being present.
            this.cmbTypUmowy.SelectedIndex = 0;
            this.cmbGrupaUmow.SelectedIndex = 0;
        }
       
        /// <summary>
        /// Formatuje wartość wyświetlaną na liście Typ umowy
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void cmbTypUmowy_Format(object sender, ListControlConvertEventArgs e)
        {
            TypUmowyEnum typUmowy = (TypUmowyEnum)e.ListItem;

            e.Value = KPEnumRozszerzenia.DajOpis(typUmowy);
        }

        /// <summary>
        /// Włącza lub wyłącza listę Grupa umów zależnie od wybranego typu umowy
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void cmbTypUmowy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The contract group applies only to Typ1. For other types the list is disabled but
            // keeps its value.
            if ((TypUmowyEnum)cmbTypUmowy.SelectedItem == TypUmowyEnum.Typ1) 
            {
                this.cmbGrupaUmow.Enabled = true;
            }
            else
            {
                this.cmbGrupaUmow.Enabled = false;
            }                
        }

        /// <summary>
        /// Formatuje wartość wyświetlaną na liście Grupa umów
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void cmbGrupaUmow_Format(object sender, ListControlConvertEventArgs e)
        {
            TypUmowyOPraceEnum grupaUmowy = (TypUmowyOPraceEnum)e.ListItem;

            e.Value = KPEnumRozszerzenia.DajOpis(grupaUmowy);
        }

        private void pskSkladnik_OnSzukajClick(object sender, EventArgs args)
        {
            XSlSkPl skladnik = pskSkladnik.Wartosc as XSlSkPl;

            // The lookup starts from the current component, if any, and is filtered to type
            // "S"/"S" for the company's current period. A null result means the user cancelled,
            // and the field is left unchanged.
            XSlSkPl wybrany = CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO, new TypSkladnikaPlacy("S", "S"), skladnik, this);

            if (wybrany != null)
            {
                // Only the code text is written back.
                pskSkladnik.Text = wybrany.kodSkl;
            }
        }

        private void pskSkladnik__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The checks run only when the code resolves to a component. An unresolved code raises
            // no error here.
            var skladnik = XSlSkPl.DajObiekt(pskSkladnik.Text);

            if (skladnik != null)
            {
                // Returns after the first failure so only one message is shown.
                if (char.ToUpper(skladnik.sySlowSkPl) != 'S')
                {
                    e.CriticalError = true;

                    e.ErrorMessage = "Dopuszczalne są tylko składniki płacowe";

                    return;
                }

                if (skladnik.typSkPl.ToUpper() != "S")
                {
                    e.CriticalError = true;

                    e.ErrorMessage = "Typ składnika musi być: S -  Stałe";
                }
            }
        }
    }
}
