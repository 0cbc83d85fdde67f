#region Nagłówek pliku

#region Using

using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Zentenor.WyborRoku;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

#endregion Using

#endregion Nagłówek pliku

namespace Infra.Zentenor
{
    public partial class FrmAMSDotacDM : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlAMSDotac cntrl;

        /// <summary>
        /// Obiekt klasy dziedzinowej - aktualnie wybrany: modyfikowany/usuwany
        /// </summary>
        private AMSDotac Obiekt { get; set; }

        /// <summary>
        /// Obiekt wprowadzony przez okno (nowy / zmodyfikowany)
        /// </summary>
        public AMSDotac DaneWprowadzoneObiekt { get; set; }

        public FrmAMSDotacDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlAMSDotac cntrl, AMSDotac modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.Obiekt = modyfikowany;
        }

        #region Zdarzenia

        /// <summary>
        /// Zdarzenie kliknięcia przycisku OK
        /// Sprawdza poprawność danych w oknie
        /// Przypisuje wartości pól okna obiektowi DaneWprowadzoneObiekt, 
        /// po czym zamyka okno (return DialogResult.OK)
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                AMSDotac obiekt = Obiekt ?? new AMSDotac();
                var poprz = KopiaPol.Kopia(obiekt);
                obiekt.rok = (Int32)ineRok.Value;
                obiekt.syDotac = txtSymbol.Text;
                obiekt.naDotac = txtNazwa.Text;
                obiekt.opis = txtOpis1.Text;
                obiekt.oper = upr.Login;
                obiekt.dataCzas = DateTime.Now;

                if (Obiekt == null)
                {
                    try
                    {
                        obiekt.Dopisz();
                    }
                        catch (Exception exc)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, exc);                       
                        return;
                    }
                }
                else
                {
                    try
                    {
                        obiekt.Modyfikuj();
                    }
                    catch (Exception exc)
                    {
                        KopiaPol.Przepisz(poprz, obiekt);
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);                 
                        return;
                    }
                }
                DaneWprowadzoneObiekt = obiekt;
                this.DialogResult = DialogResult.OK;     
                this.Close();
            }
        }

        /// <summary>
        /// Obsluga kliknięcia przycisku Anuluj
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Zdarzenie zostania pokazanym Okna
        /// Przypisuje wartości pól okna i ewentualnie ustawia właściwości 
        /// obiektów okna, jeżeli zapisany w nim obiekt jest obiektem 
        /// do modyfikacji
        /// </summary>
        private void FrmAMSDotacDM_Shown(object sender, EventArgs e)
        {

            if (Obiekt != null)//modyfikacja
            {
                ineRok.Value = Obiekt.rok;
                txtSymbol.Text = Obiekt.syDotac;
                txtNazwa.Text = Obiekt.naDotac;
                txtOpis1.Text = Obiekt.opis;

                ineRok.ReadOnly = true;
                ineRok.TabStop = false;

                txtSymbol.TabStop = false;
                txtSymbol.ReadOnly = true;

                this.txtNazwa.Select();
                this.Text = this.Text + "modyfikacja";
            }
            else
            {
                ineRok.Value = WyborRoku.CntrlWyborRoku.Rok;
                ineRok.ReadOnly = true;
                ineRok.TabStop = false;
                this.txtSymbol.Select();
                this.Text = this.Text + "dopisywanie";
            }
        }
        #endregion Zdarzenia    
    }
}
