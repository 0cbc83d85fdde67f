/*
 * Edits a pay component's links: its absence data and the linked components of types "01" and
 * "02". PokazOkno stores the component, dataset and controller, then builds the controls, fills
 * them from the dataset's tables and shows the window modally. Zatwierdz checks the input, sets
 * the three public properties and closes the window with OK; the caller reads the properties. The
 * XSlSkPlAbs property is set only when the absence group is enabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Powiązania składnika płac: dane dodatkowe absencji (XSlSkPlAbs, tylko składniki słownika A)
    /// oraz składniki powiązane typu "01" i "02" (XSlSkPlPowiazania, opisy typów z XSlSkPlPowiazaniaOpisy).
    /// Okno niczego nie zapisuje: po OK wołający zapisuje XSlSkPlAbs, XSlSkPlP_1 i XSlSkPlP_2
    /// (pusty kod składnika powiązanego oznacza usunięcie powiązania).
    /// </summary>
    public class FrmPowiazania : Form
    {
        /// <summary>
        /// These codes are compared as strings with the typPowiazania column, both for the stored
        /// link and for the label's description.
        /// </summary>
        public const string TypPowiazania1 = "01";
        public const string TypPowiazania2 = "02";

        private XSlSkPl skladnik;
        private CtrlXSlSkPl refCtrl;
        private DataSet ds;

        private TextBox txtKodyChoroby = new TextBox();
        private TextBox txtPokrewienstwo = new TextBox();
        private NumericUpDown nudOdWieku = new NumericUpDown();
        private NumericUpDown nudDoWieku = new NumericUpDown();
        private TextBox txtOkresZasilkowy = new TextBox();
        private GroupBox grpAbsencja = new GroupBox();
        /// <summary>
        /// Index 0 holds type "01" and index 1 holds type "02"; this array and lblNazwaPowiazanego
        /// are paired by index.
        /// </summary>
        private TextBox[] txtPowiazany = { new TextBox(), new TextBox() };
        private Label[] lblNazwaPowiazanego = { new Label(), new Label() };

        public XSlSkPlAbs XSlSkPlAbs { get; private set; }
        public XSlSkPlPowiazania XSlSkPlP_1 { get; private set; }
        public XSlSkPlPowiazania XSlSkPlP_2 { get; private set; }

        public FrmPowiazania()
        {
            this.Text = "Powiązania składnika płac";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // The window has a fixed size; Zbuduj places every control at absolute coordinates
            // inside it.
            this.ClientSize = new Size(520, 330);
        }

        /// <summary>Pokazuje okno dla składnika; ds to zbiór z CtrlXSlSkPl.DajPowiazania.</summary>
        public DialogResult PokazOkno(IWin32Window oknoRodzica, XSlSkPl skl, KPSKLPLDataSet ds, CtrlXSlSkPl ctrl)
        {
            this.skladnik = skl;
            this.ds = ds;
            this.refCtrl = ctrl;
            // Zbuduj must run after skladnik and ds are set, because it reads both. Wypelnij runs
            // after it so that the TextChanged handlers already exist and the names of the
            // filled-in codes show at once.
            Zbuduj();
            Wypelnij();
            return ShowDialog(oknoRodzica);
        }

        private void Zbuduj()
        {
            Label naglowek = new Label { Location = new Point(12, 10), Size = new Size(496, 20), Font = new Font(Font, FontStyle.Bold),
                Text = "Składnik: " + skladnik.kodSkl + "  " + skladnik.nazwaSkr };
            Controls.Add(naglowek);

            grpAbsencja.Text = "Dane absencji (e-ZLA)";
            grpAbsencja.Location = new Point(12, 36);
            grpAbsencja.Size = new Size(496, 130);
            // Absence data applies only to components whose dictionary symbol is the first
            // character of the Absencja symbol. For any other component the group is disabled and
            // Zatwierdz does not build XSlSkPlAbs.
            grpAbsencja.Enabled = skladnik.sySlowSkPl == TypSlownikaSklPlac.Absencja.Symbol[0];
            DodajPole(grpAbsencja, "Kody choroby:", txtKodyChoroby, 20, 300);
            DodajPole(grpAbsencja, "Pokrewieństwo:", txtPokrewienstwo, 46, 30);
            // Relationship is saved as a single character, the first character of this text.
            txtPokrewienstwo.MaxLength = 1;
            DodajPole(grpAbsencja, "Przysługuje od wieku:", nudOdWieku, 72, 60);
            nudDoWieku.Location = new Point(300, 72);
            nudDoWieku.Width = 60;
            grpAbsencja.Controls.Add(new Label { Text = "do:", Location = new Point(260, 75), AutoSize = true });
            grpAbsencja.Controls.Add(nudDoWieku);
            DodajPole(grpAbsencja, "Okres zasiłkowy:", txtOkresZasilkowy, 98, 100);
            Controls.Add(grpAbsencja);

            string[] typy = { TypPowiazania1, TypPowiazania2 };
            for (int i = 0; i < 2; i++)
            {
                // The two link rows are placed at y 180 and y 230.
                int y = 180 + i * 50;
                Controls.Add(new Label { Text = OpisTypu(typy[i]) + ":", Location = new Point(12, y), AutoSize = true });
                txtPowiazany[i].Location = new Point(12, y + 18);
                txtPowiazany[i].Width = 90;
                txtPowiazany[i].CharacterCasing = CharacterCasing.Upper;
                // The for-loop variable is shared by every closure and ends at 2. Each handler
                // therefore needs its own copy, or it would use index 2 and fail.
                int nr = i;
                // The name label follows the code on every change, whether it is typed, filled in
                // or picked.
                txtPowiazany[i].TextChanged += delegate { lblNazwaPowiazanego[nr].Text = NazwaSkladnika(txtPowiazany[nr].Text); };
                Controls.Add(txtPowiazany[i]);
                Button szukaj = new Button { Text = "...", Location = new Point(106, y + 17), Size = new Size(28, 22) };
                szukaj.Click += delegate { WybierzSkladnik(nr); };
                Controls.Add(szukaj);
                lblNazwaPowiazanego[i].Location = new Point(142, y + 21);
                lblNazwaPowiazanego[i].AutoSize = true;
                Controls.Add(lblNazwaPowiazanego[i]);
            }

            Button ok = new Button { Text = "OK", Location = new Point(352, 292), Size = new Size(75, 26) };
            // The OK button has no DialogResult, so the window stays open when validation fails;
            // Zatwierdz sets the result itself.
            ok.Click += delegate { Zatwierdz(); };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(433, 292), Size = new Size(75, 26) };
            Controls.Add(ok);
            Controls.Add(anuluj);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        /// <summary>
        /// The label sits 3 pixels lower so its text lines up with the field's text, and every
        /// field starts at x 150.
        /// </summary>
        private static void DodajPole(Control rodzic, string etykieta, Control pole, int y, int szerokosc)
        {
            rodzic.Controls.Add(new Label { Text = etykieta, Location = new Point(10, y + 3), AutoSize = true });
            pole.Location = new Point(150, y);
            pole.Width = szerokosc;
            rodzic.Controls.Add(pole);
        }

        private void Wypelnij()
        {
            DataTable abs = ds.Tables["XSlSkPlAbs"];
            // Only the first absence row is used. Without one, the fields keep their empty or zero
            // values.
            if (abs != null && abs.Rows.Count > 0)
            {
                XSlSkPlAbs x = XSlSkPlAbs.DataRow2XSlSkPlAbs(abs.Rows[0]);
                txtKodyChoroby.Text = x.zLAKodyChoroby ?? "";
                txtPokrewienstwo.Text = x.zLAPokrewienstwo.HasValue ? x.zLAPokrewienstwo.Value.ToString() : "";
                // The stored ages must fit the NumericUpDown default range of 0–100; assigning a
                // value outside that range throws.
                nudOdWieku.Value = x.przyslugujeOdWieku ?? 0;
                nudDoWieku.Value = x.przyslugujeDoWieku ?? 0;
                txtOkresZasilkowy.Text = x.jakiOkresZasilkowy ?? "";
            }
            txtPowiazany[0].Text = KodPowiazany(TypPowiazania1);
            txtPowiazany[1].Text = KodPowiazany(TypPowiazania2);
        }

        /// <summary>
        /// Returns the trimmed code of the first row with a matching type, or an empty string when
        /// there is no table or no such row.
        /// </summary>
        private string KodPowiazany(string typ)
        {
            DataTable dt = ds.Tables["XSlSkPlPowiazania"];
            if (dt == null)
                return "";
            foreach (DataRow r in dt.Rows)
                if (Convert.ToString(r["typPowiazania"]) == typ)
                    return Convert.ToString(r["kodSkladnikaPowiazanego"]).Trim();
            return "";
        }

        /// <summary>
        /// When no description exists, the label reads "Powiązanie 01" or "Powiązanie 02".
        /// </summary>
        private string OpisTypu(string typ)
        {
            DataTable dt = ds.Tables["XSlSkPlPowiazaniaOpisy"];
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    if (Convert.ToString(r["typPowiazania"]) == typ && !(r["opis"] is DBNull))
                        return (string)r["opis"];
            return "Powiązanie " + typ;
        }

        /// <summary>
        /// Both sides are trimmed before comparing, so " A1 " finds KodSkl "A1". A blank code gives
        /// an empty string, and an unknown code gives the "(brak składnika)" text that Zatwierdz
        /// checks for.
        /// </summary>
        private string NazwaSkladnika(string kod)
        {
            DataTable dt = ds.Tables["XSlSkPl"];
            if (dt == null || kod.Trim().Length == 0)
                return "";
            foreach (DataRow r in dt.Rows)
                if (Convert.ToString(r["KodSkl"]).Trim() == kod.Trim())
                    return Convert.ToString(r["NazwaSkr"]);
            return "(brak składnika)";
        }

        private void WybierzSkladnik(int nr)
        {
            // When no controller handle is returned, the picker is not opened.
            CtrlXSlSkPl ctrl = CtrlXSlSkPl.DajUchwyt(refCtrl.UprawnieniaOperatora);
            if (ctrl == null)
                return;
            XSlSkPl biezacy = txtPowiazany[nr].Text.Length > 0 ? XSlSkPl.DajObiekt(txtPowiazany[nr].Text) : null;
            // Period 0 is used when no company period is set.
            int okres = CntrlXOkresy.okresFirmy != null ? CntrlXOkresy.okresFirmy.okresO : 0;
            XSlSkPl wybrany = ctrl.WywolanieSlSkPlPomoc(okres, null, biezacy, this);
            // Cancelling the picker leaves the code unchanged; a picked code updates the name
            // label through TextChanged.
            if (wybrany != null)
                txtPowiazany[nr].Text = wybrany.kodSkl;
        }

        private void Zatwierdz()
        {
            string kod1 = txtPowiazany[0].Text.Trim(), kod2 = txtPowiazany[1].Text.Trim();
            // A component may not be linked to itself, for either link type.
            if (kod1 == skladnik.kodSkl || kod2 == skladnik.kodSkl)
            {
                MessageBox.Show(this, "Składnik nie może być powiązany sam ze sobą.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty code is allowed, but a code that does not match any component in the
            // XSlSkPl table is rejected.
            if ((kod1.Length > 0 && NazwaSkladnika(kod1) == "(brak składnika)") || (kod2.Length > 0 && NazwaSkladnika(kod2) == "(brak składnika)"))
            {
                MessageBox.Show(this, "Nie ma składnika o podanym kodzie.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // For example, from-age 18 with to-age 16 is rejected, while 0 and 0 passes.
            if (nudDoWieku.Value < nudOdWieku.Value)
            {
                MessageBox.Show(this, "Wiek \"do\" nie może być mniejszy od wieku \"od\".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Without operator permissions, the records are stamped with an empty login.
            string oper = refCtrl.UprawnieniaOperatora != null ? refCtrl.UprawnieniaOperatora.Login : "";
            if (grpAbsencja.Enabled)
                XSlSkPlAbs = new XSlSkPlAbs(skladnik.kodSkl, txtKodyChoroby.Text, txtPokrewienstwo.Text.Length > 0 ? (char?)txtPokrewienstwo.Text[0] : null,
                    (int)nudOdWieku.Value, (int)nudDoWieku.Value, txtOkresZasilkowy.Text, oper, DateTime.Now);
            // Both link objects are built every time OK passes, each holding its trimmed code even
            // when that code is empty.
            XSlSkPlP_1 = new XSlSkPlPowiazania(skladnik.kodSkl, TypPowiazania1, kod1, true, oper, DateTime.Now);
            XSlSkPlP_2 = new XSlSkPlPowiazania(skladnik.kodSkl, TypPowiazania2, kod2, true, oper, DateTime.Now);
            // Setting DialogResult on a modal window closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
