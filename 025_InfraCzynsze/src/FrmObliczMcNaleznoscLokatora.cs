/*
 * Lets the user pick one tenant and a month, then computes that tenant's charges through the
 * CntrlUstalenieWymiaruCzynszu controller. On first display, DajDane fills the DataSet from
 * CZLokatorzy and wraps each tenant in Pozycja for the combo. Oblicz looks up the tenant's unit
 * and passes it to ObliczLokatoraZaMc together with the year, month, issue date, due date and the
 * physical-persons flag. Oblicz also passes the tenant itself. The form stays open afterwards, so
 * several tenants can be computed in turn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Obliczenie opłat za miesiąc dla jednego lokatora: wybór lokatora (CZLokatorzy), rok, miesiąc,
    /// daty dokumentu i grupa składników, potem CntrlUstalenieWymiaruCzynszu.ObliczLokatoraZaMc, jak
    /// FrmObliczMcNaleznosci robi to dla wszystkich. Okno napisane z wywołania kontrolera: ten plik
    /// nie był w pierwszym commicie.
    /// </summary>
    public class FrmObliczMcNaleznoscLokatora : Form
    {
        private CntrlUstalenieWymiaruCzynszu cntrl;
        /// <summary>
        /// Holds the CZLokatorzy table filled once in DajDane; the combo keeps objects built from
        /// its rows, not the rows themselves.
        /// </summary>
        private DataSet ds = new DataSet();
        private ComboBox cbxLokator = new ComboBox();
        private NumericUpDown nbxRok = new NumericUpDown();
        private NumericUpDown nbxMiesiac = new NumericUpDown();
        private DateTimePicker datDataWystawienia = new DateTimePicker();
        private DateTimePicker datTerminZaplaty = new DateTimePicker();
        private CheckBox chkFizyczne = new CheckBox();

        internal FrmObliczMcNaleznoscLokatora(Uprawnienia pUpr, CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            cntrl = pCntrl;
            Text = "Obliczenie opłat lokatora za miesiąc";
            ClientSize = new Size(420, 250);
            // Labels sit at y = 12 + i*30 (12, 42, 72, 102, 132), two pixels below the inputs at
            // 10 to 130 that they name.
            string[] etykiety = { "Lokator", "Rok", "Miesiąc", "Data wystawienia", "Termin zapłaty" };
            for (int i = 0; i < etykiety.Length; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 30, 120, 20);
                Controls.Add(l);
            }
            cbxLokator.SetBounds(130, 10, 280, 24);
            cbxLokator.DropDownStyle = ComboBoxStyle.DropDownList;
            // Value is assigned after Minimum and Maximum, so the year is already inside the range
            // when it is set.
            nbxRok.SetBounds(130, 40, 80, 24); nbxRok.Minimum = 2000; nbxRok.Maximum = 2100; nbxRok.Value = DateTime.Today.Year;
            nbxMiesiac.SetBounds(130, 70, 80, 24); nbxMiesiac.Minimum = 1; nbxMiesiac.Maximum = 12; nbxMiesiac.Value = DateTime.Today.Month;
            datDataWystawienia.SetBounds(130, 100, 140, 24); datDataWystawienia.Format = DateTimePickerFormat.Short;
            datTerminZaplaty.SetBounds(130, 130, 140, 24); datTerminZaplaty.Format = DateTimePickerFormat.Short;
            // The due date defaults to two weeks ahead. The issue date keeps the picker's default,
            // time of day included, and is passed to the controller as it is.
            datTerminZaplaty.Value = DateTime.Today.AddDays(14);
            chkFizyczne.Text = "Osoby fizyczne";
            chkFizyczne.SetBounds(130, 160, 200, 22);
            // Physical persons are selected by default.
            chkFizyczne.Checked = true;
            Button oblicz = new Button();
            oblicz.Text = "Oblicz";
            oblicz.SetBounds(250, 214, 75, 26);
            oblicz.Click += (s, e) => Oblicz();
            Button zamknij = new Button();
            zamknij.Text = "Zamknij";
            zamknij.SetBounds(335, 214, 75, 26);
            zamknij.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { cbxLokator, nbxRok, nbxMiesiac, datDataWystawienia, datTerminZaplaty, chkFizyczne, oblicz, zamknij });
            // Tenants are loaded on the form's first display, not in the constructor.
            Shown += (s, e) => DajDane();
        }

        private void DajDane()
        {
            // Expects DajWszystko to fill a table named CZLokatorzy; the lookup below depends on
            // that name.
            CZLokatorzy.DajWszystko(ds);
            cbxLokator.Items.Clear();
            foreach (DataRow r in ds.Tables["CZLokatorzy"].Rows)
                cbxLokator.Items.Add(new Pozycja(CZLokatorzy.DataRow2CZLokatorzy(r)));
            // Preselects the first tenant. With no tenants nothing is selected, and Oblicz returns
            // at once.
            if (cbxLokator.Items.Count > 0)
                cbxLokator.SelectedIndex = 0;
        }

        private void Oblicz()
        {
            Pozycja p = cbxLokator.SelectedItem as Pozycja;
            if (p == null)
                return;
            // The unit is found from the tenant's building code, house number and flat number;
            // lpLokatora is not part of this lookup.
            CZLokale lokal = CZLokale.GetObject(p.lokator.kodBudynku, p.lokator.nrDomu, p.lokator.nrLokalu);
            // A message appears only when the controller returns true; a false result ends here
            // without one.
            if (cntrl.ObliczLokatoraZaMc((int)nbxRok.Value, (int)nbxMiesiac.Value, datDataWystawienia.Value, datTerminZaplaty.Value, chkFizyczne.Checked, "", p.lokator, lokal))
                MessageBox.Show(this, "Obliczono opłaty lokatora.", Text);
        }

        /// <summary>
        /// Combo item whose ToString supplies the shown text. Example: building B1, house 5, flat
        /// 3, tenant 1 gives "B1 5/3 lok. 1".
        /// </summary>
        private class Pozycja
        {
            public CZLokatorzy lokator;
            public Pozycja(CZLokatorzy l) { lokator = l; }
            public override string ToString()
            {
                return lokator.kodBudynku + " " + lokator.nrDomu + "/" + lokator.nrLokalu + " lok. " + lokator.lpLokatora;
            }
        }
    }
}
