/*
 * A small fixed-size modal dialog with three mutually exclusive radio buttons, the first checked
 * by default, that turns the user's choice into a TrybDodawania value. OK stores the value in
 * DaneWprowadzoneTrybDodawania and closes with DialogResult.OK. Anuluj closes with Cancel and
 * leaves the property untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Zentenor.KartotekaSrodkowTrwalych
{
    /// <summary>Wybór, jak dopisać środek trwały (TrybDodawania), przed oknem środka.</summary>
    public class FrmWyborTrybuDM : Form
    {
        private readonly RadioButton rbBA = new RadioButton(), rbCalk = new RadioButton(), rbCz = new RadioButton();

        public TrybDodawania DaneWprowadzoneTrybDodawania { get; set; }

        public FrmWyborTrybuDM()
        {
            Text = "Dopisanie środka trwałego";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(340, 150);
            rbBA.Text = "Środek trwały bez obsługi ZENTENOR";
            rbCalk.Text = "Przychód całkowity (ZENTENOR)";
            rbCz.Text = "Przychód częściowy (ZENTENOR)";
            int y = 10;
            // Stacks the buttons 26 px apart, at y 10, 36 and 62. All of them sit directly on the
            // form, so only one can be checked at a time.
            foreach (RadioButton rb in new[] { rbBA, rbCalk, rbCz })
            {
                rb.Location = new Point(12, y);
                rb.Width = 310;
                Controls.Add(rb);
                y += 26;
            }
            rbBA.Checked = true;
            Button ok = new Button { Text = "&OK", Location = new Point(170, 110) };
            Button anuluj = new Button { Text = "&Anuluj", Location = new Point(252, 110), DialogResult = DialogResult.Cancel };
            ok.Click += delegate
            {
                // Modyfikacja is never produced here. Any state other than the first two buttons
                // being checked maps to partial receipt.
                DaneWprowadzoneTrybDodawania = rbBA.Checked ? TrybDodawania.BezObslugiZentenor
                    : rbCalk.Checked ? TrybDodawania.PrzychodCalkowity : TrybDodawania.PrzychodCzesciowy;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(ok);
            Controls.Add(anuluj);
            AcceptButton = ok;
            CancelButton = anuluj;
        }
    }
}
