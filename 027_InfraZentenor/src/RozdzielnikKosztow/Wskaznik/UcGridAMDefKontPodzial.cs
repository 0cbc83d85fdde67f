/*
 * Wraps a read-only grid bound to its own DSWskaznik table AMDefKontPodzial through a
 * BindingSource. A reload runs PoczatekUstawDane, then the host fills DataSet, then
 * KoniecUstawDane. The first step saves the grid position and mutes list notifications. The last
 * turns them back on, reapplies the extra filter, refreshes the grid, hides service columns, and
 * moves to the given record or the saved position. The Odśwież button only raises
 * OdswiezDaneClick, and the host does the reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Typy;

namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    /// <summary>
    /// Siatka wskaźników rozdzielnika kosztów (DSWskaznik.AMDefKontPodzial) okna FrmAMDefKontPodzial:
    /// filtr dodatkowy trybu pracy (amortyzacja / polisy), wybrany wiersz, przeładowanie danych z
    /// powrotem na wiersz, wydruk i przycisk odświeżenia.
    /// </summary>
    public class UcGridAMDefKontPodzial : UserControl
    {
        private readonly InfraFlexGrid dg = new InfraFlexGrid();
        private readonly BindingSource bds = new BindingSource();
        /// <summary>
        /// The control owns this DataSet for its lifetime; hosts fill it through the DataSet
        /// property instead of replacing it.
        /// </summary>
        private readonly DSWskaznik ds = new DSWskaznik();
        private string filtrDodatkowy;
        private PozycjaSiatki pozycja;
        private RokMiesiac rokMiesiac;

        public event EventHandler OdswiezDaneClick;

        public UcGridAMDefKontPodzial()
        {
            Button btnOdswiez = new Button { Text = "Odśwież", Dock = DockStyle.Bottom };
            btnOdswiez.Click += delegate { if (OdswiezDaneClick != null) OdswiezDaneClick(this, EventArgs.Empty); };
            bds.DataSource = ds;
            bds.DataMember = ds.AMDefKontPodzial.TableName;
            dg.Dock = DockStyle.Fill;
            dg.AllowEditing = false;
            dg.DataSource = bds;
            Controls.Add(dg);
            Controls.Add(btnOdswiez);
        }

        /// <summary>Kolumny poza widokiem; siatka ma kolumny dopiero po związaniu z danymi.</summary>
        private void UkryjKolumny()
        {
            foreach (string k in new[] { "Rok", "Mies", "Oper", "DataCzas", "AMNKaSTraCzyAmortyzacja", "AMNKaSTraPolisyCzyPolisa" })
                if (dg.Cols.Contains(k))
                    dg.Cols[k].Visible = false;
        }

        public DSWskaznik DataSet
        {
            get { return ds; }
        }

        /// <summary>Warunek (jak DataView.RowFilter) zawężający wiersze siatki.</summary>
        public string FiltrDodatkowy
        {
            get { return filtrDodatkowy; }
            // Takes effect at once and is kept, because KoniecUstawDane sets it on the binding
            // source again after each reload.
            set { filtrDodatkowy = value; bds.Filter = value; }
        }

        /// <summary>Wiersz bieżący siatki (null - brak); ustawienie przechodzi na ten wiersz.</summary>
        public DSWskaznik.AMDefKontPodzialRow WybranyWiersz
        {
            get
            {
                DataRowView v = bds.Current as DataRowView;
                return v != null ? (DSWskaznik.AMDefKontPodzialRow)v.Row : null;
            }
            set
            {
                if (value == null)
                    return;
                // A null value is ignored and leaves the current row in place. Otherwise the row
                // is found by KRST, NrInw and NrKol.
                UstawNa(value.KRST, value.NrInw, value.NrKol);
            }
        }

        /// <summary>Przed przeładowaniem: zapamiętuje miesiąc i bieżący wiersz.</summary>
        public void PoczatekUstawDane(RokMiesiac rokMiesiac)
        {
            this.rokMiesiac = rokMiesiac;
            // The position is captured by the three key columns, so it can be found again among
            // the reloaded rows.
            pozycja = dg._DajPozycjeSiatki("KRST", "NrInw", "NrKol");
            // While this is off, changes the host makes to the table during the reload are not
            // passed to the grid row by row.
            bds.RaiseListChangedEvents = false;
        }

        /// <summary>Po przeładowaniu: siatka na podanym obiekcie, inaczej na zapamiętanym wierszu.</summary>
        public void KoniecUstawDane(AMDefKontPodzial wybranyObiekt)
        {
            bds.RaiseListChangedEvents = true;
            bds.Filter = filtrDodatkowy;
            // Needed because notifications were off during the reload. The false argument reports
            // only the data, not the schema, as changed.
            bds.ResetBindings(false);
            UkryjKolumny();
            // A record without KRST or NrKol cannot be located, so the saved position is used
            // instead. With neither, the grid stays where the reset left it.
            if (wybranyObiekt != null && wybranyObiekt.kRST.HasValue && wybranyObiekt.nrKol.HasValue)
                UstawNa(wybranyObiekt.kRST.Value, wybranyObiekt.nrInw, wybranyObiekt.nrKol.Value);
            else if (pozycja != null)
                dg._PrzywrocPozycjeSiatki(pozycja);
        }

        private void UstawNa(int krst, string nrInw, int nrKol)
        {
            // The grid search takes column and value pairs as strings; for example, KRST 491 is
            // passed as "491".
            dg._UstawNaWierszu("KRST", krst.ToString(), "NrInw", nrInw, "NrKol", nrKol.ToString());
        }

        public void DrukujSiatke(string tytul)
        {
            new DrukowanieGrida(dg, bds, C1.Win.C1Report.OrientationEnum.Landscape) { Tytul = tytul }.PokazPodgladWydruku(FindForm());
        }
    }
}
