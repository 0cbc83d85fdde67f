/*
 * Holds the shared flow of the cash parameter windows. Rejestry fills the register list, and
 * selecting an item loads that register's KASAParametry for the period (or a fresh object) and
 * lets the subclass show its fields. Zapisz lets the subclass copy the fields back, stamps the
 * operator, and then updates or inserts the record. Subclasses must create their fields with Pole
 * before calling Rejestry, since the first selection already shows them. Kwota and Liczba are the
 * shared field parsers and report their own errors.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    /// <summary>
    /// Wspólna podstawa okien parametrów kasy (KASAParametry) w okresie: lista rejestrów kasowych
    /// operatora (FKRejestry rodzaju "KA"), a pod nią pola parametrów wybranego rejestru, zapisywane
    /// przyciskiem Zapisz. Okna bilansu otwarcia i zakresu ewidencji dodają każde swoje pola.
    /// </summary>
    public class FrmParamKasy : Form
    {
        protected Uprawnienia upr;
        protected int okresO;
        protected ComboBox cbRejestry = new ComboBox();
        protected TableLayoutPanel pola = new TableLayoutPanel();
        protected Button btnZapisz = new Button();
        protected KASAParametry parametry;
        DataSet ds = new DSParamZakresuEwidencji();

        public FrmParamKasy() { }

        protected FrmParamKasy(Uprawnienia upr, int okresO, string tytul)
        {
            this.upr = upr;
            this.okresO = okresO;
            Text = tytul;
            Width = 460;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            cbRejestry.Dock = DockStyle.Top;
            cbRejestry.DropDownStyle = ComboBoxStyle.DropDownList;
            pola.Dock = DockStyle.Fill;
            pola.ColumnCount = 2;
            pola.AutoScroll = true;
            btnZapisz.Text = "Zapisz";
            btnZapisz.Dock = DockStyle.Bottom;
            btnZapisz.Click += (s, e) => Zapisz();
            // pola is added before the top list and the bottom button, so WinForms docks it last
            // and it fills only the space they leave.
            Controls.Add(pola);
            Controls.Add(cbRejestry);
            Controls.Add(btnZapisz);
            cbRejestry.SelectedIndexChanged += (s, e) => Pokaz();
        }

        /// <summary>Wypełnia listę rejestrów (DajRejestry kontrolera); false, gdy operator nie ma żadnego.</summary>
        protected bool Rejestry(Func<DataSet, bool> dajRejestry, bool tylkoWybrany, string wybrany)
        {
            // When dajRejestry reports false, the list stays empty and no parameters are loaded.
            if (!dajRejestry(ds))
                return false;
            foreach (DataRow r in ds.Tables["FKRejestry"].Rows)
                if (!tylkoWybrany || r["SyRejestru"].ToString() == wybrany)
                    cbRejestry.Items.Add(r["SyRejestru"].ToString());
            if (cbRejestry.Items.Count > 0)
                cbRejestry.SelectedIndex = 0;
            return cbRejestry.Items.Count > 0;
        }

        protected TextBox Pole(string etykieta)
        {
            // With two columns, each call adds one row: the label, then the box.
            TextBox t = new TextBox { Width = 200, Name = "tb" + etykieta.Replace(" ", "") };
            pola.Controls.Add(new Label { Text = etykieta, AutoSize = true });
            pola.Controls.Add(t);
            return t;
        }

        void Pokaz()
        {
            parametry = KASAParametry.DajObiekt(okresO, cbRejestry.Text);
            if (parametry == null)
                parametry = new KASAParametry { okresO = okresO, syRejestru = cbRejestry.Text, nrOstatniKP = 0, nrOstatniKW = 0 };
            PokazPola();
        }

        protected virtual void PokazPola() { }

        /// <summary>Przepisuje pola do parametrów; false (z komunikatem), gdy pole jest błędne.</summary>
        protected virtual bool PrzepiszPola() { return true; }

        void Zapisz()
        {
            if (parametry == null || !PrzepiszPola())
                return;
            parametry.oper = upr.Login;
            // Update or insert is chosen by whether a record for this period and register already
            // exists.
            if (KASAParametry.CzyIstnieje(parametry.okresO, parametry.syRejestru))
                parametry.Modyfikuj();
            else
                parametry.Dopisz();
            DialogResult = DialogResult.OK;
        }

        protected static bool Kwota(TextBox t, out decimal? w)
        {
            decimal d;
            w = null;
            // A blank amount counts as 0. Any other text is parsed in the current culture and
            // rounded to two places; for example, 12.345 becomes 12.34 under the default to-even
            // rounding.
            if (t.Text.Trim() == "") { w = 0; return true; }
            if (!decimal.TryParse(t.Text, out d)) { Infra.Standardy.OknaDialogowe.ErrorSzablon("Błędna kwota: " + t.Text, "Błąd"); t.Focus(); return false; }
            w = Math.Round(d, 2);
            return true;
        }

        protected static bool Liczba(TextBox t, out int? w)
        {
            int i;
            w = null;
            // Unlike Kwota, a blank number here is an error.
            if (!int.TryParse(t.Text, out i)) { Infra.Standardy.OknaDialogowe.ErrorSzablon("Błędna liczba: " + t.Text, "Błąd"); t.Focus(); return false; }
            w = i;
            return true;
        }
    }
}
