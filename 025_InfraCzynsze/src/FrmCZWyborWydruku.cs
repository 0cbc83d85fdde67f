/*
 * Base dialog for the rent print options. It places the town, street and premises-type lists, and
 * derived dialogs stack extra fields below them with DodajPole. On Load it fills the lists and
 * adds OK and Anuluj under the last field. Derived classes must add their fields in the
 * constructor, before Load, because the button position and the final window height are fixed from
 * y at that moment. The choices come back through the three DaneWprowadzone getters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    /// <summary>
    /// Wspólna część okien wyboru do wydruków czynszów (FrmCZ...Wydruk..Wybor): miejscowość i ulica
    /// (-1: wszystkie) oraz typ lokali ("%": wszystkie), OK/Anuluj. Napisane z wywołań wydruków: tych
    /// okien nie było w pierwszym commicie.
    /// </summary>
    public class FrmCZWyborWydruku : Form
    {
        /// <summary>
        /// Holds only the Ulice table, which is created on first use and refilled on each town
        /// change.
        /// </summary>
        private DataSet dsSlowniki = new DataSet();
        private ComboBox cbxMiasto = new ComboBox();
        private ComboBox cbxUlica = new ComboBox();
        private ComboBox cbxTyp = new ComboBox();
        /// <summary>
        /// Top of the next extra field: 106 sits just under the type list, which ends at 92.
        /// </summary>
        private int y = 106;

        public FrmCZWyborWydruku()
        {
            Text = "Wybór danych do wydruku";
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Etykieta("Miejscowość", 10); Etykieta("Ulica", 40); Etykieta("Typ lokali", 70);
            foreach (ComboBox c in new[] { cbxMiasto, cbxUlica, cbxTyp })
                c.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxMiasto.SetBounds(120, 8, 290, 24);
            cbxUlica.SetBounds(120, 38, 290, 24);
            cbxTyp.SetBounds(120, 68, 290, 24);
            Controls.AddRange(new Control[] { cbxMiasto, cbxUlica, cbxTyp });
            Load += (s, e) => DajSlowniki();
        }

        private void Etykieta(string tekst, int top)
        {
            Label l = new Label();
            l.Text = tekst;
            l.SetBounds(8, top + 2, 110, 20);
            Controls.Add(l);
        }

        /// <summary>Pole wyboru pod listami; okno rośnie o jego wysokość.</summary>
        protected T DodajPole<T>(T pole, string etykieta) where T : Control
        {
            // A labelled field gets a 120-wide box beside its label; an unlabelled one, such as a
            // checkbox carrying its own text, spans the full 290.
            if (etykieta != null)
            {
                Etykieta(etykieta, y);
                pole.SetBounds(120, y, 120, 22);
            }
            else
            {
                pole.Text = pole.Text;
                pole.SetBounds(120, y, 290, 22);
            }
            Controls.Add(pole);
            // Each field takes 30 pixels, so after n fields y is 106 + 30n.
            y += 30;
            return pole;
        }

        private void DajSlowniki()
        {
            DataTable miasta = new DataTable("Miasta");
            miasta.Columns.Add("NrMiasta", typeof(int));
            miasta.Columns.Add("NMiasta", typeof(string));
            miasta.Rows.Add(-1, "Wszystkie miejscowości");
            // Only towns returned for country "PL" are listed, after the added -1 row.
            DataSet dsM = XSlMiast.GetAllByCountry(new DataSet(), "PL");
            foreach (DataRow r in dsM.Tables["XSlMiast"].Rows)
                miasta.Rows.Add(Convert.ToInt32(r["NrMiasta"]), r["NMiasta"].ToString());
            cbxMiasto.DataSource = miasta;
            cbxMiasto.DisplayMember = "NMiasta";
            cbxMiasto.ValueMember = "NrMiasta";
            // The handler is attached after binding, and DajUlice is called once directly to fill
            // the streets for the initially selected town.
            cbxMiasto.SelectedIndexChanged += (s, e) => DajUlice();
            DajUlice();

            DataTable typy = new DataTable("Typy");
            typy.Columns.Add("TypLokalu", typeof(string));
            typy.Columns.Add("NazwaTypu", typeof(string));
            typy.Rows.Add("%", "Wszystkie typy");
            DataSet dsT = CZTypyLokali.DajWszystko(new DataSet());
            foreach (DataRow r in dsT.Tables["CZTypyLokali"].Rows)
                typy.Rows.Add(r["TypLokalu"].ToString(), r["NazwaTypu"].ToString());
            cbxTyp.DataSource = typy;
            cbxTyp.DisplayMember = "NazwaTypu";
            cbxTyp.ValueMember = "TypLokalu";

            // The buttons sit 8 pixels under the last field and the window grows to fit them: with
            // no extra fields bottom is 114 and the height 148; with two fields bottom is 174 and
            // the height 208.
            int bottom = y + 8;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(250, bottom, 75, 26);
            Button anuluj = new Button();
            anuluj.Text = "Anuluj";
            anuluj.DialogResult = DialogResult.Cancel;
            anuluj.SetBounds(335, bottom, 75, 26);
            Controls.AddRange(new Control[] { ok, anuluj });
            // AcceptButton and CancelButton let Enter and Esc close the dialog with OK or Cancel,
            // the result the callers test.
            AcceptButton = ok;
            CancelButton = anuluj;
            ClientSize = new Size(420, bottom + 34);
        }

        private void DajUlice()
        {
            if (!dsSlowniki.Tables.Contains("Ulice"))
                dsSlowniki.Tables.Add("Ulice");
            // Streets are loaded for the town the combo currently holds, which may be -1, and the
            // table is bound to the street combo afterwards.
            CZSlUlic.DajUlice(dsSlowniki, "Ulice", DaneWprowadzoneNrMiasta);
            cbxUlica.DataSource = dsSlowniki.Tables["Ulice"];
            cbxUlica.DisplayMember = "Ulica";
            cbxUlica.ValueMember = "Kod";
        }

        public int DaneWprowadzoneNrMiasta
        {
            // Before the list is bound SelectedValue is null, so -1 is returned.
            get { return cbxMiasto.SelectedValue == null ? -1 : Convert.ToInt32(cbxMiasto.SelectedValue); }
        }

        public int DaneWprowadzoneKodUlicy
        {
            get { return cbxUlica.SelectedValue == null ? -1 : Convert.ToInt32(cbxUlica.SelectedValue); }
        }

        public string DaneWprowadzoneKodTypu
        {
            // With nothing selected, the type falls back to "%".
            get { return cbxTyp.SelectedValue == null ? "%" : cbxTyp.SelectedValue.ToString(); }
        }
    }
}
