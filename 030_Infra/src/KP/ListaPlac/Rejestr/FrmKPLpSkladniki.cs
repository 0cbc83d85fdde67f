/*
 * Shows, in a grid, the values of chosen payroll components for every person on one list, loading
 * and saving them through CntrlListaPlac. WybraneSkladniki must be set before the window is shown,
 * because the Load handler fetches data for exactly those codes. "Zmień" unlocks the value column,
 * and "Zapisz" saves only the rows the user modified, then locks the grid again. "Drukuj" rebuilds
 * the per-component sums and passes the data set to RptWybraneSkladniki.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Wydruki;
using Infra.GarmeTor;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// "Aktualizacja wybranych składników": wartości wybranych składników wszystkich osób listy płac
    /// (CntrlListaPlac.DajDaneWybraneSkladnikiListyPlac). "Zmień" pozwala poprawić wartości, "Zapisz" zapisuje
    /// zmienione tak jak okno wprowadzania dokumentów (przeliczenie walut, ZmienSkladnikWprowadzony), "Drukuj"
    /// drukuje je z sumą każdego składnika (RptWybraneSkladniki).
    /// </summary>
    public class FrmKPLpSkladniki : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlListaPlac cntrl;
        private readonly KPWyplatyRejestr listaPlac;
        private readonly DSKPLpSzablonEdycja ds = new DSKPLpSzablonEdycja();
        private readonly DataGridView siatka = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false };
        private readonly Button btnZmien = new Button { Text = "Zmień" };
        private readonly Button btnZapisz = new Button { Text = "Zapisz", Enabled = false };
        private KodOpis[] wybraneSkladniki = new KodOpis[0];

        public FrmKPLpSkladniki(Uprawnienia upr, CntrlListaPlac cntrl, KPWyplatyRejestr listaPlac)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.listaPlac = listaPlac;
            // The format pads the numbers, e.g. month 3 and list 5 become "03" and "0005".
            Text = string.Format("Składniki listy płac {0}/{1:0000}/{2:00}/{3:0000}", listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value,
                listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(720, 460);
            var t = ds.KPWyplatySkladniki;
            Kolumna(t.XKOPNazwiskoImieColumn, "Nazwisko i imię", 200);
            Kolumna(t.NrEwidColumn, "Nr ewid.", 70);
            Kolumna(t.KodSkPlColumn, "Składnik", 70);
            Kolumna(t.XSlSkPlNazwaSkrColumn, "Nazwa", 180);
            // The returned column is unlocked here, so after Zmień only the value can be edited.
            // The other columns stay read-only even when the grid is not.
            Kolumna(t.WartoscLPColumn, "Wartość", 100).ReadOnly = false;
            siatka.DataSource = new BindingSource(ds, t.TableName);
            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            Button btnDrukuj = new Button { Text = "Drukuj" };
            Button btnZamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };
            btnZmien.SetBounds(10, 8, 80, 25);
            btnZapisz.SetBounds(96, 8, 80, 25);
            btnDrukuj.SetBounds(182, 8, 80, 25);
            btnZamknij.SetBounds(630, 8, 80, 25);
            btnZamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dol.Controls.AddRange(new Control[] { btnZmien, btnZapisz, btnDrukuj, btnZamknij });
            Controls.Add(siatka);
            Controls.Add(dol);
            CancelButton = btnZamknij;
            // Clearing the grid's ReadOnly lets the value column take input. The buttons swap so
            // that Zapisz is available only while editing.
            btnZmien.Click += (s, e) => { siatka.ReadOnly = false; btnZapisz.Enabled = true; btnZmien.Enabled = false; };
            btnZapisz.Click += (s, e) => Zapisz();
            btnDrukuj.Click += (s, e) =>
            {
                // The sums are rebuilt before each print, so they follow the values currently in
                // the data set.
                Sumuj();
                new RptWybraneSkladniki(upr).PokazRaport(listaPlac, ds, this);
            };
            Load += (s, e) => Wczytaj();
        }

        /// <summary>Składniki, których wartości okno pokazuje.</summary>
        public KodOpis[] WybraneSkladniki
        {
            get { return wybraneSkladniki; }
            // Null becomes an empty array, so Wczytaj never calls Select on null.
            set { wybraneSkladniki = value ?? new KodOpis[0]; }
        }

        /// <summary>Czy widać przycisk "Zmień" (przy samym wydruku nie).</summary>
        public bool PrzyciskZmienWidoczny
        {
            get { return btnZmien.Visible; }
            // Hides Zapisz together with Zmień, which leaves a print-only window.
            set { btnZmien.Visible = value; btnZapisz.Visible = value; }
        }

        private DataGridViewColumn Kolumna(DataColumn kolumna, string naglowek, int szerokosc)
        {
            var k = new DataGridViewTextBoxColumn { DataPropertyName = kolumna.ColumnName, HeaderText = naglowek, Width = szerokosc, ReadOnly = true };
            siatka.Columns.Add(k);
            return k;
        }

        private void Wczytaj()
        {
            cntrl.DajDaneWybraneSkladnikiListyPlac(listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value),
                listaPlac.nrListy.Value, wybraneSkladniki.Select(s => s.Kod).ToArray(), ds);
            // Marks the loaded rows as Unchanged, so that Zapisz later finds only the rows the
            // user edited in the Modified state.
            ds.AcceptChanges();
        }

        /// <summary>
        /// Sumy wydruku (SumySkladnikow): każdy wybrany składnik raz, z sumą jego wartości na liście, takich jak w oknie.
        /// </summary>
        private void Sumuj()
        {
            var t = ds.KPWyplatySkladniki;
            // Cleared first so that printing twice does not add the sums again.
            ds.SumySkladnikow.Clear();
            // Example: rows of one code with values 100, null and 50 give one sum row of 150,
            // named after the group's first row.
            foreach (var g in t.GroupBy(r => r[t.KodSkPlColumn]))
                ds.SumySkladnikow.Rows.Add(g.Key, g.First()[t.XSlSkPlNazwaSkrColumn], g.Sum(r => r.IsWartoscLPNull() ? 0 : r.WartoscLP));
        }

        private void Zapisz()
        {
            siatka.EndEdit();
            // Wartość wpisana w wierszu bieżącym jest zmianą wiersza dopiero po zakończeniu jego edycji.
            ((BindingSource)siatka.DataSource).EndEdit();
            // The balance currency of the list's period is read once and used for every saved row.
            string walutaBilansowa = XFirmaCechy.DajWaluteBilansowa(listaPlac.okresO.Value);
            foreach (DSKPLpSzablonEdycja.KPWyplatySkladnikiRow r in ds.KPWyplatySkladniki.Where(r => r.RowState == DataRowState.Modified))
            {
                // Each modified row is loaded as its stored component by its key, with only the
                // first character of RejestrLP used as the register.
                var lpSklad = KPWyplatySkladniki.DajObiekt(r.OkresO, r.RejestrLP[0], r.RokObrach, r.McObrach, r.NrListy, r.IdPozycjiLP);
                // An emptied value is saved as 0.
                lpSklad.wartoscLP = r.IsWartoscLPNull() ? 0 : r.WartoscLP;
                // Conversion runs on the component before ZmienSkladnikWprowadzony, so the save
                // receives the object as the conversion left it.
                cntrl.KPLPOblicz_WyplatyWaluty(walutaBilansowa, lpSklad, listaPlac);
                cntrl.ZmienSkladnikWprowadzony(lpSklad);
            }
            // Accepting after the loop makes the rows Unchanged, so a second Zapisz does not save
            // them again. If a call in the loop throws, this line is not reached and the rows stay
            // Modified.
            ds.AcceptChanges();
            siatka.ReadOnly = true;
            btnZapisz.Enabled = false;
            btnZmien.Enabled = true;
        }
    }
}
