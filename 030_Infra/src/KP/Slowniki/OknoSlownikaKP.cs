/*
 * Builds a generic dictionary list window. The constructor binds a grid to one table of a DataSet
 * through a BindingSource, lays out the button bar and the status strip, and wires the button
 * events to abstract hooks that a derived window supplies. Rows reach those hooks as T objects
 * through ZWiersza. Dopisz and Zmien return the saved item, which PokazPozycje stores in wybrany
 * before moving the cursor to it. Each change of the current row refreshes the status strip
 * through Stan, and Wybierz shows the window modally with OK visible and returns whatever the OK
 * handler stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Wspólne okno wykazu słowników kadrowych (miejsca wypłaty, sposoby rozwiązania umów, systemy płacy):
    /// siatka na tabeli DataSetu kontrolera, przyciski OK/Dopisz/Zmień/Usuń/Drukuj i pasek stanu z datą
    /// aktualizacji i operatorem. Okno konkretnego słownika podaje wiersz jako obiekt i obsługę przycisków.
    /// </summary>
    public abstract class OknoSlownikaKP<T> : Form where T : class
    {
        protected readonly BindingSource bindingSource = new BindingSource();
        protected readonly InfraFlexGrid grid = new InfraFlexGrid();
        protected readonly InfraForm5Buttons infraForm5Buttons = new InfraForm5Buttons();
        private readonly ToolStripStatusLabel statusDataAktualizacji = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel statusOperator = new ToolStripStatusLabel();
        /// <summary>Pozycja wybrana przyciskiem OK (lub ostatnio zapisana).</summary>
        protected T wybrany;

        /// <summary>
        /// kolumny holds pairs of column name and caption. Example: six strings give 6 / 2 = 3 data
        /// columns; grid column 0 stays the fixed column, and columns 1 to 3 get the names and
        /// captions. An odd last string is ignored by the integer division.
        /// </summary>
        protected OknoSlownikaKP(string nazwaSiatki, DataTable tabela, string sortowanie, params string[] kolumny)
        {
            Size = new System.Drawing.Size(680, 400);
            StartPosition = FormStartPosition.CenterParent;
            grid.Name = nazwaSiatki;
            grid.Dock = DockStyle.Fill;
            grid.Rows.Fixed = 1;
            // The source binds to the whole DataSet with the table name as DataMember, so Sort and
            // Find below work on that table's view.
            bindingSource.DataSource = tabela.DataSet;
            bindingSource.DataMember = tabela.TableName;
            grid.DataSource = bindingSource;
            grid.Cols.Count = kolumny.Length / 2 + 1;
            for (int i = 0; i < kolumny.Length / 2; i++)
            {
                grid.Cols[i + 1].Name = kolumny[2 * i];
                grid.Cols[i + 1].Caption = kolumny[2 * i + 1];
            }
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            infraForm5Buttons.Size = new System.Drawing.Size(400, 23);
            infraForm5Buttons.Dock = DockStyle.Right;
            panel.Controls.Add(infraForm5Buttons);
            StatusStrip status = new StatusStrip();
            status.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel("Data aktualizacji:"), statusDataAktualizacji, new ToolStripStatusLabel("Operator:"), statusOperator });
            // Docking is laid out from the last-added control back. The status strip therefore
            // sits lowest, the button panel sits above it, and the Fill grid takes what remains.
            Controls.Add(grid);
            Controls.Add(panel);
            Controls.Add(status);
            bindingSource.Sort = sortowanie;
            // OK stores the item and closes only when a row is current; otherwise Biezacy has
            // already shown its message and the window stays open.
            infraForm5Buttons.OkClick += (s, e) => { if ((wybrany = Biezacy()) != null) Close(); };
            infraForm5Buttons.DopiszClick += (s, e) => PokazPozycje(Dopisz());
            // Changing and deleting need a current row, and a null returned by Zmien or Dopisz is
            // ignored by PokazPozycje.
            infraForm5Buttons.ZmienClick += (s, e) => { T x = Biezacy(); if (x != null) PokazPozycje(Zmien(x)); };
            infraForm5Buttons.UsunClick += (s, e) => { T x = Biezacy(); if (x != null) Usun(x); };
            bindingSource.CurrentChanged += (s, e) => PokazStan();
        }

        /// <summary>Obiekt słownika z wiersza.</summary>
        protected abstract T ZWiersza(DataRow r);
        /// <summary>Data aktualizacji i operator pozycji.</summary>
        protected abstract void Stan(T x, out DateTime dataCzas, out string oper);
        /// <summary>Nazwa kolumny i wartość, po której kursor staje na pozycji.</summary>
        protected abstract string Klucz(T x, out string kolumna);
        protected abstract T Dopisz();
        protected abstract T Zmien(T x);
        protected abstract void Usun(T x);
        /// <summary>Uprawnienia operatora (opis użytkownika na pasku stanu).</summary>
        protected abstract Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get; }

        /// <summary>Pozycja pod kursorem siatki; bez niej komunikat i null.</summary>
        protected T Biezacy()
        {
            DataRowView v = bindingSource.Current as DataRowView;
            if (v == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP001, "Uwaga!");
                return null;
            }
            return ZWiersza(v.Row);
        }

        protected void PokazPozycje(T x)
        {
            if (x == null)
                return;
            wybrany = x;
            string kolumna;
            string wartosc = Klucz(x, out kolumna);
            // Find looks up the value returned by Klucz in the column it names. wybrany is updated
            // before the search, so it holds the item even when no row matches.
            bindingSource.Position = bindingSource.Find(kolumna, wartosc);
        }

        private void PokazStan()
        {
            DataRowView v = bindingSource.Current as DataRowView;
            if (v == null)
            {
                // With no current row, for example on an empty table, both labels are cleared
                // rather than keeping the previous row's values.
                statusDataAktualizacji.Text = statusOperator.Text = "";
                return;
            }
            DateTime dataCzas;
            string oper;
            Stan(ZWiersza(v.Row), out dataCzas, out oper);
            statusDataAktualizacji.Text = dataCzas.ToShortDateString();
            // Without an Uprawnienia object, the raw operator code is shown.
            statusOperator.Text = Uprawnienia != null ? Uprawnienia.DajOpisUzytkownika(oper) : oper;
        }

        /// <summary>Okno wyboru: z przyciskiem OK, zwraca wybraną pozycję (null, gdy zamknięte bez wyboru).</summary>
        protected T Wybierz(IWin32Window oknoRodzica)
        {
            // Cleared first, so closing without OK returns null even when this instance chose an
            // item earlier.
            wybrany = null;
            infraForm5Buttons._PokazOK();
            AcceptButton = infraForm5Buttons.BtnOk;
            ShowDialog(oknoRodzica);
            // Reset after the modal session, so Enter no longer triggers OK outside a Wybierz
            // call.
            AcceptButton = null;
            return wybrany;
        }
    }
}
