/*
 * Dialog for one disability period of a person: Dopisz opens it for a registration number, and
 * Modyfikuj fills the fields from an existing KPKOPInwal and locks the grant date.
 * UkladOknaDopisania builds the labelled fields and the buttons and wires up btnOk_Click. On OK
 * the degree field must be filled; a new KPKOPInwal is then built from the fields, the operator
 * login from the controller and the current time, and the form closes with DialogResult.OK. Read
 * KPKOPInwal only after OK, because until then it is null.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Adds or changes one disability period of the person (CtrlXKOPEWOS_INWAL.Dopisz/Modyfikuj):
    /// the grant date is required; KPKOPInwal holds the result after OK.
    /// </summary>
    public class FrmXKOPEWOS_INWAL_Dopisz : Form
    {
        private readonly CtrlXKOPEWOS_INWAL cntrl;
        /// <summary>
        /// Set by Dopisz or Modyfikuj before ShowDialog and copied into the result.
        /// </summary>
        private int nrEwid;
        private KPKOPInwal wynik;
        private readonly DateTimePicker dtpDataPrzyznania;
        private readonly TextBox txtStopNiepelnospr;
        private readonly DateTimePicker dtpDataWaznosci;
        private readonly TextBox txtNrOrzeczenia;
        private readonly TextBox txtKodSchorzenia;
        private readonly CheckBox chkCzyPsychiczne;

        public FrmXKOPEWOS_INWAL_Dopisz(CtrlXKOPEWOS_INWAL cntrl)
        {
            this.cntrl = cntrl;
            dtpDataPrzyznania = UkladOknaDopisania.Data(this, "Data przyznania", true);
            txtStopNiepelnospr = UkladOknaDopisania.Pole(this, "Stopień niepełnosprawności", new TextBox());
            dtpDataWaznosci = UkladOknaDopisania.Data(this, "Data ważności", false);
            txtNrOrzeczenia = UkladOknaDopisania.Pole(this, "Nr orzeczenia", new TextBox());
            txtKodSchorzenia = UkladOknaDopisania.Pole(this, "Kod schorzenia", new TextBox());
            chkCzyPsychiczne = UkladOknaDopisania.Pole(this, "Schorzenie psychiczne", new CheckBox());
            UkladOknaDopisania.Przyciski(this, "Okres niepełnosprawności", btnOk_Click);
        }

        public KPKOPInwal KPKOPInwal
        {
            get { return wynik; }
        }

        public DialogResult Dopisz(int nrEwid, IWin32Window oknoRodzica)
        {
            this.nrEwid = nrEwid;
            return ShowDialog(oknoRodzica);
        }

        public DialogResult Modyfikuj(KPKOPInwal ent, IWin32Window oknoRodzica)
        {
            nrEwid = (int)ent.nrEwid;
            UkladOknaDopisania.Ustaw(dtpDataPrzyznania, ent.dataPrzyznania);
            // The grant date is part of the key: a change would be a new period.
            dtpDataPrzyznania.Enabled = false;
            txtStopNiepelnospr.Text = ent.stopNiepelnospr;
            UkladOknaDopisania.Ustaw(dtpDataWaznosci, ent.dataWaznosci);
            txtNrOrzeczenia.Text = ent.nrOrzeczenia;
            txtKodSchorzenia.Text = ent.kodSchorzenia;
            // Comparing with true means only a true value checks the box.
            chkCzyPsychiczne.Checked = ent.czyPsychiczne == true;
            return ShowDialog(oknoRodzica);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the degree is checked here; if the check fails the dialog stays open and no
            // result is built.
            if (!UkladOknaDopisania.Wymagane(txtStopNiepelnospr, "Stopień niepełnosprawności"))
                return;
            // Value.Date drops the time of day from the grant date, and the validity date is read
            // through UkladOknaDopisania.Wartosc.
            wynik = new KPKOPInwal(nrEwid, dtpDataPrzyznania.Value.Date, txtStopNiepelnospr.Text, UkladOknaDopisania.Wartosc(dtpDataWaznosci),
                txtNrOrzeczenia.Text, txtKodSchorzenia.Text, chkCzyPsychiczne.Checked, cntrl.CntrlXKOPEWOS.UprawnieniaOperatora.Login, DateTime.Now);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
