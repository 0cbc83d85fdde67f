/*
 * Lets the user choose which parts of the PPK base check printout to produce. OK or Enter closes
 * with DialogResult.OK, and Anuluj or Esc closes with Cancel. The caller reads the choice through
 * DaneWprowadzoneTak and DaneWprowadzoneNie.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac
{
    /// <summary>
    /// Wybór części wydruku kontroli podstaw PPK: osoby z podstawą co najmniej minimalną (Tak) i/lub
    /// poniżej minimalnej (Nie).
    /// </summary>
    public class KPLPEtap32WydrukWybor : Form
    {
        internal readonly CheckBox chkTak = new CheckBox();
        internal readonly CheckBox chkNie = new CheckBox();
        internal readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        public KPLPEtap32WydrukWybor()
        {
            Text = "Podstawy składek PPK - wydruk";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 120);
            chkTak.Text = "Osoby z podstawą nie niższą od minimalnej";
            chkTak.Location = new Point(12, 12);
            chkTak.AutoSize = true;
            // Both parts are chosen by default, so accepting at once prints everything.
            chkTak.Checked = true;
            chkNie.Text = "Osoby z podstawą niższą od minimalnej";
            chkNie.Location = new Point(12, 40);
            chkNie.AutoSize = true;
            chkNie.Checked = true;
            btnOK.Text = "OK";
            btnOK.Location = new Point(220, 82);
            // Closing comes from this DialogResult alone; the form has no click handler of its
            // own.
            btnOK.DialogResult = DialogResult.OK;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.Location = new Point(310, 82);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { chkTak, chkNie, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// Reads the checkbox on each call rather than a stored copy, so it reports the state at
        /// the moment the caller asks.
        /// </summary>
        public bool DaneWprowadzoneTak
        {
            get { return chkTak.Checked; }
        }

        public bool DaneWprowadzoneNie
        {
            get { return chkNie.Checked; }
        }
    }
}
