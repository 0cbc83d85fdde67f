/*
 * Asks whether recalculating a benefit's bases should also overwrite values the user changed,
 * showing the benefit code and period. The caller reads NadpiszZmianyUzytkownika after the dialog
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Potwierdzenie przeliczenia podstaw zasiłku (FrmPlaZasilkiPodstawy, CntrlKPPla.KPZasilki_PrzeliczPodstawy):
    /// czy wartości podstaw zmienione przez użytkownika mają zostać nadpisane.
    /// </summary>
    public class FrmPlaZasilkiPostawyPrzeliczPodst : Form
    {
        private readonly CheckBox chkNadpisz = new CheckBox { Text = "Nadpisz zmiany wprowadzone przez użytkownika", AutoSize = true };

        public FrmPlaZasilkiPostawyPrzeliczPodst(KPZasChor zasilek)
        {
            Text = "Przeliczenie podstaw zasiłku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 110);

            // Both period dates are read through Value, so a benefit with either date unset throws
            // InvalidOperationException here.
            Controls.Add(new Label { Text = "Zasiłek " + zasilek.kodZasilku + ": " + zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString(), AutoSize = true, Location = new Point(12, 12) });
            chkNadpisz.Location = new Point(12, 42);
            Controls.Add(chkNadpisz);
            // Each button's DialogResult closes the modal dialog with that result, and
            // AcceptButton and CancelButton map Enter and Esc to them.
            var btnOK = new Button { Text = "Przelicz", DialogResult = DialogResult.OK, Location = new Point(170, 75) };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(255, 75) };
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// False unless the user ticked the box, and meaningful only when the dialog returned OK.
        /// </summary>
        public bool NadpiszZmianyUzytkownika
        {
            get { return chkNadpisz.Checked; }
        }
    }
}
