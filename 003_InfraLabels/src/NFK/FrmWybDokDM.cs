/*
 * Edits a document-selection definition in a dialog over a private copy of a DSWybDok set. The
 * caller sets Dane and optionally DefinicjaAdHoc before showing the form. On Load, Powiaz binds
 * the grid to the FKWyborDokDef table and shows the header's name. DopiszWiersz appends a
 * validated row numbered after the last one, and UsunWiersz removes the current row and renumbers
 * the rest. On OK, Zatwierdz refuses an empty definition, creates or renames the single header
 * row, and clears the symbol for an ad hoc definition.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Okno definicji wyboru dokumentów: wiersze (według symbolu dokumentu, grupy dokumentów albo rejestru;
    /// działanie; klucz, przedział albo maska) i nazwa wyboru. Pracuje na kopii danych podanych w Dane;
    /// po OK Dane zwraca nagłówek (FKWyborDokWyk, jeden wiersz) i wiersze definicji. Definicja doraźna
    /// (DefinicjaAdHoc) ma pusty symbol - nie jest zapisanym wyborem.
    /// </summary>
    public class FrmWybDokDM : FrmDefinicjiWyboru
    {
        private readonly Uprawnienia upr;
        private readonly bool prywatny;
        private DSWybDok dane = new DSWybDok();
        private readonly BindingSource bds = new BindingSource();
        private readonly InfraFlexGrid dgWiersze = new InfraFlexGrid();
        private readonly TextBox txtNazwa = new TextBox();
        private readonly ComboBox cmbWg = Lista("S Symbol dokumentu", "G Grupa dokumentów", "R Rejestr");
        private readonly ComboBox cmbDzialanie = Lista("+ Dołącz", "- Wyłącz");
        private readonly ComboBox cmbRodzaj = Lista("K Klucz", "P Przedział kluczy", "M Maska klucza");
        private readonly TextBox txtKlucz = new TextBox();
        private readonly TextBox txtOd = new TextBox();
        private readonly TextBox txtDo = new TextBox();

        /// <summary>prywatny - wybór należy do operatora (nagłówek z jego loginem).</summary>
        public FrmWybDokDM(Uprawnienia upr, CntrlZarzadzanieRaportami cntrl, bool prywatny)
            : base("Definicja wyboru dokumentów")
        {
            this.upr = upr;
            this.prywatny = prywatny;
            // The width is set before any Pole call, because Pole sizes width-0 controls from the
            // current ClientSize. The name box and the grid therefore stretch to 490 pixels.
            ClientSize = new System.Drawing.Size(640, ClientSize.Height);
            Pole("Nazwa wyboru:", txtNazwa);
            dgWiersze.AllowEditing = false;
            dgWiersze.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            Pole("Wiersze:", dgWiersze, 0, 150);
            Pole("Wybór według:", cmbWg, 200);
            Pole("Działanie:", cmbDzialanie, 150);
            Pole("Rodzaj:", cmbRodzaj, 200);
            Pole("Klucz / maska:", txtKlucz, 200);
            Pole("Od:", txtOd, 200);
            Pole("Do:", txtDo, 200);
            Button btnDopisz = Pole("", new Button { Text = "Dopisz wiersz" }, 120, 24);
            // The remove button is placed by hand beside the add button, so it shares that row
            // instead of adding a new one through Pole.
            Button btnUsun = new Button { Text = "Usuń wiersz", Location = new System.Drawing.Point(btnDopisz.Right + 8, btnDopisz.Top), Size = btnDopisz.Size };
            Controls.Add(btnUsun);
            btnDopisz.Click += delegate { DopiszWiersz(); };
            btnUsun.Click += delegate { UsunWiersz(); };
            // Binding waits for Load, because Dane and DefinicjaAdHoc are set after the
            // constructor runs.
            Load += delegate { Powiaz(); };
        }

        /// <summary>True - definicja doraźna (bez symbolu zapisanego wyboru).</summary>
        public bool DefinicjaAdHoc { get; set; }

        /// <summary>Nagłówek i wiersze definicji; okno pracuje na kopii podanego zbioru.</summary>
        public DSWybDok Dane
        {
            get { return dane; }
            // The copy lets the caller's set stay unchanged when the dialog is cancelled. A null
            // value starts an empty set.
            set { dane = value == null ? new DSWybDok() : (DSWybDok)value.Copy(); }
        }

        private void Powiaz()
        {
            if (dane.FKWyborDokWyk.Count > 0 && !dane.FKWyborDokWyk[0].IsWyborDokNzDefNull())
                txtNazwa.Text = dane.FKWyborDokWyk[0].WyborDokNzDef;
            bds.DataSource = dane;
            bds.DataMember = dane.FKWyborDokDef.TableName;
            dgWiersze.DataSource = bds;
        }

        private string Symbol
        {
            // This is empty for an ad hoc definition or when there is no header row yet. New rows
            // then carry an empty symbol.
            get { return DefinicjaAdHoc || dane.FKWyborDokWyk.Count == 0 ? "" : dane.FKWyborDokWyk[0].WyborDokSymbDef; }
        }

        private void DopiszWiersz()
        {
            char r = Kod(cmbRodzaj);
            // A 'P' row needs both from and to, while 'K' and 'M' need only the key box. For
            // example, kind 'P' with an empty to box shows a message and adds nothing.
            if (!Wymagane(r == 'P' ? txtOd : txtKlucz, r == 'P' ? "klucz od" : "klucz lub maska") || (r == 'P' && !Wymagane(txtDo, "klucz do")))
                return;
            DateTime teraz = DateTime.Now;
            // With three rows the new row gets Lp 4. This relies on UsunWiersz keeping the numbers
            // contiguous from 1.
            short lp = (short)(dane.FKWyborDokDef.Count + 1);
            // The operator column is the login only for a private selection. The key, from/to and
            // mask columns are filled only for the chosen kind and are empty strings otherwise.
            DSWybDok.FKWyborDokDefRow w = dane.FKWyborDokDef.AddFKWyborDokDefRow((short)CntrlXOkresy.okresFirmy.okresO, prywatny ? upr.Login : "", Symbol, lp,
                Kod(cmbWg).ToString(), r.ToString(), Kod(cmbDzialanie).ToString(), r == 'K' ? txtKlucz.Text.Trim() : "", r == 'P' ? txtOd.Text.Trim() : "",
                r == 'P' ? txtDo.Text.Trim() : "", r == 'M' ? txtKlucz.Text.Trim() : "", upr.Login, teraz, upr.Login, teraz, "", "", "");
            // The row is already in the table when it is passed on, so the call works on the bound
            // row.
            new CntrlZarzadzanieRaportami(upr).WybDokDefUzupelnijKolumnyOpisowe(w);
        }

        /// <summary>Usuwa bieżący wiersz; pozostałe dostają kolejne Lp od 1.</summary>
        private void UsunWiersz()
        {
            // Current is null when the grid has no rows, and then nothing happens.
            System.Data.DataRowView v = bds.Current as System.Data.DataRowView;
            if (v == null)
                return;
            dane.FKWyborDokDef.RemoveFKWyborDokDefRow((DSWybDok.FKWyborDokDefRow)v.Row);
            // For example, removing row 2 of 1, 2, 3 leaves rows numbered 1 and 2.
            short lp = 1;
            foreach (DSWybDok.FKWyborDokDefRow w in dane.FKWyborDokDef)
                w.WyborDokLpDef = lp++;
        }

        protected override bool Zatwierdz()
        {
            // Returning false keeps the dialog open.
            if (dane.FKWyborDokDef.Count == 0)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Definicja nie ma wierszy.", "Uwaga!", this);
                return false;
            }
            DateTime teraz = DateTime.Now;
            // A blank name is replaced by a fixed placeholder, so the header never gets an empty
            // name.
            string nazwa = txtNazwa.Text.Trim().Length > 0 ? txtNazwa.Text.Trim() : "(robocza definicja)";
            // Only the first header row is used. It is created if missing, otherwise only its name
            // changes.
            if (dane.FKWyborDokWyk.Count == 0)
                dane.FKWyborDokWyk.AddFKWyborDokWykRow((short)CntrlXOkresy.okresFirmy.okresO, prywatny ? upr.Login : "", Symbol, nazwa, upr.Login, teraz, upr.Login, teraz);
            else
                dane.FKWyborDokWyk[0].WyborDokNzDef = nazwa;
            // This clears even a symbol that came with the caller's header, so an ad hoc result
            // never points to a saved selection.
            if (DefinicjaAdHoc)
                dane.FKWyborDokWyk[0].WyborDokSymbDef = "";
            return true;
        }
    }
}
