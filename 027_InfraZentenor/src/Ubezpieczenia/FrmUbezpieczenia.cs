/*
 * Builds, in memory, the list of fixed assets assigned to the policy picked in the combo box, then
 * saves it. The month's assets, the assigned rows and the policies arrive in one typed DataSet on
 * Load, and the lower grid is filtered to the current policy. Przypisz copies an asset row into
 * AMNKaSTraP with its insured value, rate and premium, and Usuń z polisy deletes the current
 * assigned row. Nothing reaches the database until Zapisz passes the DataSet to the controller,
 * settles the policy and reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor.Ubezpieczenia
{
    /// <summary>
    /// Ubezpieczenia: przypisanie środków trwałych miesiąca do polisy. Wartość ubezpieczenia środka to
    /// wartość księgowa początkowa (polisa "K") albo odtworzeniowa ("O"), stawka - stawka polisy
    /// ("P") albo podana dla środka ("S"); składka = wartość × stawka / 100. Zapis przypisań
    /// (CntrlUbezpieczenia.ZapiszPrzypodzadkowaniePolisy) obejmuje wszystkie miesiące polisy, po nim
    /// polisa jest rozliczana na miesiące (CntrlAMPolisy.RozliczPolise).
    /// </summary>
    public class FrmUbezpieczenia : Form
    {
        private readonly CntrlUbezpieczenia cntrl;
        private readonly Uprawnienia upr;
        /// <summary>
        /// Kept for the form's lifetime and cleared on each reload. Rows added for other policies
        /// stay in it, only hidden by the filter, until the next reload.
        /// </summary>
        private readonly DSUbezpieczenia ds = new DSUbezpieczenia();
        private readonly ComboBox cmbPolisa = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        /// <summary>
        /// Four decimals, from 0 to 100. A policy rate outside that range makes PokazPolise throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private readonly NumericUpDown nudStawka = new NumericUpDown { DecimalPlaces = 4, Maximum = 100, Width = 80 };
        private readonly InfraFlexGrid dgSrodki = new InfraFlexGrid(), dgPrzypisane = new InfraFlexGrid();
        private readonly BindingSource bdsSrodki = new BindingSource(), bdsPrzypisane = new BindingSource();

        public FrmUbezpieczenia(CntrlUbezpieczenia cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Ubezpieczenia - " + CntrlWyborRoku.Rok + "/" + CntrlWyborRoku.Mies;
            ClientSize = new Size(960, 600);

            FlowLayoutPanel gora = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            Button btnPrzypisz = new Button { Text = "Przypisz do polisy", AutoSize = true };
            Button btnUsun = new Button { Text = "Usuń z polisy", AutoSize = true };
            Button btnZapisz = new Button { Text = "&Zapisz", AutoSize = true };
            gora.Controls.AddRange(new Control[] { new Label { Text = "Polisa:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, cmbPolisa,
                new Label { Text = "Stawka %:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, nudStawka, btnPrzypisz, btnUsun, btnZapisz });
            SplitContainer sc = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            dgSrodki.Dock = dgPrzypisane.Dock = DockStyle.Fill;
            dgSrodki.AllowEditing = dgPrzypisane.AllowEditing = false;
            dgSrodki.Name = "dgSrodki";
            dgPrzypisane.Name = "dgPrzypisane";
            sc.Panel1.Controls.Add(dgSrodki);
            sc.Panel2.Controls.Add(dgPrzypisane);
            Controls.Add(sc);
            Controls.Add(gora);

            cmbPolisa.SelectedIndexChanged += delegate { PokazPolise(); };
            btnPrzypisz.Click += delegate { Przypisz(); };
            btnUsun.Click += delegate { UsunZPolisy(); };
            btnZapisz.Click += delegate { Zapisz(); };
            Load += delegate { Wczytaj(); };
        }

        private void Wczytaj()
        {
            ds.Clear();
            cntrl.GetData(new RokMiesiac(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies), ds);
            bdsSrodki.DataSource = ds;
            bdsSrodki.DataMember = ds.AMNKaSTra.TableName;
            dgSrodki.DataSource = bdsSrodki;
            bdsPrzypisane.DataSource = ds;
            bdsPrzypisane.DataMember = ds.AMNKaSTraP.TableName;
            dgPrzypisane.DataSource = bdsPrzypisane;
            cmbPolisa.DisplayMember = "Numer";
            cmbPolisa.ValueMember = "Numer";
            // Binding the combo may already select a policy and call PokazPolise. The explicit
            // call below also covers an empty policy list.
            cmbPolisa.DataSource = ds.AMPolisy;
            PokazPolise();
        }

        private AMPolisy Polisa
        {
            // Reads the policy afresh by its number on every access, and gives null when no number
            // is selected.
            get { return cmbPolisa.SelectedValue is string ? AMPolisy.DajObiekt((string)cmbPolisa.SelectedValue) : null; }
        }

        private void PokazPolise()
        {
            AMPolisy p = Polisa;
            // "1=0" shows no rows when no policy is chosen. Quotes in the number are doubled for
            // the filter literal, so O'A becomes 'O''A'.
            bdsPrzypisane.Filter = p == null ? "1=0" : "NumerPolisy='" + p.numer.Replace("'", "''") + "'";
            if (p != null && p.wartoscStawki.HasValue)
                nudStawka.Value = p.wartoscStawki.Value;
            // The rate box is editable only for policies with a per-asset rate ('S'). For other
            // policies it just shows the policy rate.
            nudStawka.Enabled = p != null && p.wskStawki == 'S';
        }

        /// <summary>Wartość ubezpieczenia środka wg wskaźnika polisy: K - wartość początkowa brutto, O - odtworzeniowa.</summary>
        private decimal WartoscUbezpieczenia(AMPolisy p, DSUbezpieczenia.AMNKaSTraRow r)
        {
            // Loads the asset by its key from the ZENTENOR or the non-ZENTENOR register, following
            // the row's ZENTENOR flag. A missing asset is insured at 0.
            AMNKaSTra st = r.ZENTENOR ? AMNKaSTra.DajObiekt(r.Rok, r.Miesiac, r.KRST, r.NrInw) : AMNKaSTraBA.DajObiekt(r.Rok, r.Miesiac, r.KRST, r.NrInw);
            if (st == null)
                return 0m;
            // 'O' takes the replacement value the controller picks for the asset. Any other
            // indicator, including 'K', takes the gross initial value, or 0 when that is empty.
            if (p.wskWartUbepieczenia == 'O')
                return cntrl.DajPierwszaWartoscPuste111DlaKastra(st);
            return st.wPBrutto ?? 0m;
        }

        private void Przypisz()
        {
            AMPolisy p = Polisa;
            DataRowView v = bdsSrodki.Current as DataRowView;
            if (p == null || v == null)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz polisę i środek trwały", "Uwaga!", this);
                return;
            }
            DSUbezpieczenia.AMNKaSTraRow r = (DSUbezpieczenia.AMNKaSTraRow)v.Row;
            // An asset already on this policy is skipped without a message. Rows deleted with Usuń
            // z polisy do not count, since Select sees current rows only.
            if (ds.AMNKaSTraP.Select("NumerPolisy='" + p.numer.Replace("'", "''") + "' and KRST=" + r.KRST + " and NrInw='" + r.NrInw.Replace("'", "''") + "'").Length > 0)
                return;
            decimal wartosc = WartoscUbezpieczenia(p, r);
            // 'S' takes the rate typed in the box; any other indicator takes the policy rate, or 0
            // when the policy has none.
            decimal stawka = p.wskStawki == 'S' ? nudStawka.Value : p.wartoscStawki ?? 0m;
            DSUbezpieczenia.AMNKaSTraPRow n = ds.AMNKaSTraP.NewAMNKaSTraPRow();
            // Copies every column the two tables share by name, so the asset's key and descriptive
            // fields carry over.
            foreach (DataColumn c in ds.AMNKaSTra.Columns)
                if (ds.AMNKaSTraP.Columns.Contains(c.ColumnName))
                    n[c.ColumnName] = r[c];
            n.NumerPolisy = p.numer;
            // A policy without an indicator is stored as 'K', matching the gross value
            // WartoscUbezpieczenia uses in that case.
            n.WskWartUbepieczenia = (p.wskWartUbepieczenia ?? 'K').ToString();
            n.WartoscUbezpieczenia = wartosc;
            n.WartoscStawki = stawka;
            // The premium is rounded to 4 places with halves away from zero. For example, 12345.67
            // at rate 0.15 gives 1851.8505 / 100 = 18.518505, stored as 18.5185.
            n.WartoscUbRazyStawka = Math.Round(wartosc * stawka / 100m, 4, MidpointRounding.AwayFromZero);
            ds.AMNKaSTraP.AddAMNKaSTraPRow(n);
        }

        /// <summary>
        /// Delete drops a row added in this session outright and marks a loaded row as deleted; the
        /// filter hides it either way.
        /// </summary>
        private void UsunZPolisy()
        {
            DataRowView v = bdsPrzypisane.Current as DataRowView;
            if (v != null)
                v.Row.Delete();
        }

        private void Zapisz()
        {
            AMPolisy p = Polisa;
            if (p == null)
                return;
            try
            {
                // After AcceptChanges, deleted rows are gone and all other rows are Unchanged, so
                // the controller gets the table's current contents rather than a change list.
                ds.AMNKaSTraP.AcceptChanges();
                cntrl.ZapiszPrzypodzadkowaniePolisy(p.numer, ds);
                // The policy is settled over its months only after the assignments are written. A
                // failure in either step goes to the catch and its dialog, and Wczytaj is skipped.
                new CntrlAMPolisy(upr).RozliczPolise(p);
                InfraToastNotifier.Sukces("Zapisano przypisania polisy " + p.numer, "");
                Wczytaj();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
    }
}
