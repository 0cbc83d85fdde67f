/*
 * Edits the after-correction side of the correction row held in cntrl.pozKor, with the
 * before-correction values shown read-only in a label at the top. The constructor fills the name,
 * unit and three numeric fields from the row's Kor* columns. Each change of quantity, price or VAT
 * rate recomputes the preview through Netto and Vat. Only btnOK_Click writes to the row, and it
 * uses the same two methods, so the saved amounts equal the last preview. Anuluj closes the dialog
 * and leaves the row untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    /// <summary>
    /// Edycja pozycji korekty (cntrl.pozKor): obok stanu przed korektą operator podaje ilość, cenę,
    /// stawkę VAT i nazwę po korekcie; netto = cena * ilość, VAT = netto * stawka / 100 (oba zaokrąglone
    /// do groszy jak na fakturze), brutto = netto + VAT. Wartości trafiają do kolumn Kor* po OK.
    /// </summary>
    internal class FrmWystawianieKorektEdycja : Form
    {
        private Uprawnienia upr;
        private CntrlWystawianieKorekt cntrl;
        private TextBox tbxNazwa;
        private TextBox tbxJM;
        private NumericUpDown nudIlosc;
        private NumericUpDown nudCena;
        private NumericUpDown nudVatProcent;
        private Label lblWartosci;

        public FrmWystawianieKorektEdycja(Uprawnienia pUpr, CntrlWystawianieKorekt pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            DSFaktNagPoz.FAKorPozRow p = cntrl.pozKor;
            Text = "Korekta pozycji " + p.Lp.ToString();
            ClientSize = new Size(520, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // The before-correction values come from the non-Kor columns, which this dialog never
            // writes. Quantity is formatted with three decimals, money with two and the rate with
            // none.
            Controls.Add(new Label { Location = new Point(12, 12), Size = new Size(496, 36), Text = "Przed korektą: " + p.NazwaPozycji1 + "  " + p.Ilosc.ToString("n3") + " " + p.JednostkaMiary + " x " + p.CenaJednostkowa.ToString("n2") + "  netto " + p.NettoWartosc.ToString("n2") + "  VAT " + p.VatProcent.ToString("n0") + "% " + p.VatWartosc.ToString("n2") + "  brutto " + p.BruttoWartosc.ToString("n2") });
            tbxNazwa = Pole("Nazwa:", 56, new TextBox { Text = p.KorNazwaPozycji1, Width = 380 });
            tbxJM = Pole("Jedn. miary:", 84, new TextBox { Text = p.KorJednostkaMiary, Width = 80 });
            nudIlosc = Pole("Ilość:", 112, Liczba(3, p.KorIlosc));
            nudCena = Pole("Cena:", 140, Liczba(2, p.KorCenaJednostkowa));
            nudVatProcent = Pole("Stawka VAT %:", 168, Liczba(0, p.KorVatProcent));
            lblWartosci = new Label { Location = new Point(12, 196), Size = new Size(320, 40) };
            // In view-only mode (cntrl.tylkoWidok) OK stays disabled, so the row cannot be
            // changed. The dialog can still be closed with Anuluj.
            Button btnOK = new Button { Location = new Point(336, 212), Size = new Size(84, 27), Text = "OK", Enabled = !cntrl.tylkoWidok };
            // Anuluj carries DialogResult.Cancel, so clicking it closes the modal dialog without
            // any handler. OK has no DialogResult of its own; its handler sets one only after
            // writing the row.
            Button btnAnuluj = new Button { Location = new Point(424, 212), Size = new Size(84, 27), Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            // The handlers are attached after the initial Values were set in Liczba, so no
            // ValueChanged fires before lblWartosci exists.
            nudIlosc.ValueChanged += delegate { PokazWartosci(); };
            nudCena.ValueChanged += delegate { PokazWartosci(); };
            nudVatProcent.ValueChanged += delegate { PokazWartosci(); };
            Controls.AddRange(new Control[] { lblWartosci, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            // Fills the preview once for the values loaded from the row, before any field is
            // changed.
            PokazWartosci();
        }

        /// <summary>
        /// Adds a label three pixels lower than the control so the text lines up. It returns the
        /// control with its own type, so the caller can store it directly in a typed field.
        /// </summary>
        private T Pole<T>(string etykieta, int y, T kontrolka) where T : Control
        {
            Controls.Add(new Label { Location = new Point(12, y + 3), Size = new Size(110, 20), Text = etykieta });
            kontrolka.Location = new Point(124, y);
            Controls.Add(kontrolka);
            return kontrolka;
        }

        private static NumericUpDown Liczba(int miejsca, decimal wartosc)
        {
            // Object initializers run in written order, so Minimum and Maximum are set before
            // Value. With the default range of 0 to 100, a negative correction quantity or a price
            // above 100 would throw on assignment.
            return new NumericUpDown { Width = 120, DecimalPlaces = miejsca, Minimum = -999999999, Maximum = 999999999, Value = wartosc };
        }

        private decimal Netto()
        {
            // Rounded to grosz with halves going up. For example, price 12.35 × quantity 1.5 =
            // 18.525, which becomes 18.53.
            return Math.Round(nudCena.Value * nudIlosc.Value, 2, MidpointRounding.AwayFromZero);
        }

        private decimal Vat(decimal netto)
        {
            // Computed from the already rounded net amount. For example, 18.53 × 23 / 100 =
            // 4.2619, which becomes 4.26.
            return Math.Round(netto * nudVatProcent.Value / 100, 2, MidpointRounding.AwayFromZero);
        }

        private void PokazWartosci()
        {
            decimal netto = Netto();
            decimal vat = Vat(netto);
            // Gross is the sum of the two rounded parts, so it always equals the shown net plus
            // VAT exactly. In the example: 18.53 + 4.26 = 22.79.
            lblWartosci.Text = "Po korekcie: netto " + netto.ToString("n2") + "  VAT " + vat.ToString("n2") + "  brutto " + (netto + vat).ToString("n2");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DSFaktNagPoz.FAKorPozRow p = cntrl.pozKor;
            p.KorNazwaPozycji1 = tbxNazwa.Text;
            p.KorJednostkaMiary = tbxJM.Text;
            p.KorIlosc = nudIlosc.Value;
            p.KorCenaJednostkowa = nudCena.Value;
            p.KorVatProcent = nudVatProcent.Value;
            // The amounts are recomputed from the fields rather than read from the label, using
            // the same rounding as the preview.
            p.KorNettoWartosc = Netto();
            p.KorVatWartosc = Vat(p.KorNettoWartosc);
            p.KorBruttoWartosc = p.KorNettoWartosc + p.KorVatWartosc;
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
