using System.Data;
using C1.Win.C1FlexGrid;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Dane okna wyboru osób XKOP: osoby ewidencji (XKOP, z komórką organizacyjną bieżącej umowy),
    /// osoby wybrane do edycji (XKOPWybraneOsoby) i nazwy komórek (KPSlKOrg).
    /// </summary>
    public partial class WYBOROSOBXKOPDataSet : IWYBOROSOBDataSet
    {
        public DataSet ObiektDataSet
        {
            get { return this; }
        }

        public IXKOPDataTable XKOPforWYBOROSOB
        {
            get { return this.XKOP; }
        }

        public IXKOPWybraneOsobyDataTable XKOPWybraneOsobyforWYBOROSOB
        {
            get { return this.XKOPWybraneOsoby; }
        }

        /// <summary>
        /// Osoby ewidencji i nazwy komórek są czytane od nowa; osoby wybrane zostają.
        /// </summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            this.XKOP.Clear();
            this.KPSlKOrg.Clear();
        }

        /// <summary>
        /// Przepisuje zaznaczone wiersze danych siatki (w kolejności siatki) do tablicy osób wybranych.
        /// </summary>
        public IXKOPWybraneOsobyDataTable WybraneOsoby(C1FlexGrid grid)
        {
            this.XKOPWybraneOsoby.Clear();
            foreach (Row wiersz in grid.Rows)
            {
                DataRowView widok = wiersz.DataSource as DataRowView;
                if (widok == null || !wiersz.Selected)
                    continue;
                DodajWybrana(widok.Row);
            }
            this.XKOPWybraneOsoby.AcceptChanges();
            return this.XKOPWybraneOsoby;
        }

        /// <summary>
        /// Osoby o podanych numerach ewidencyjnych stają się osobami wybranymi.
        /// </summary>
        public IXKOPWybraneOsobyDataTable WybraneOsoby(int[] numeryEwid)
        {
            this.XKOPWybraneOsoby.Clear();
            foreach (int nrEwid in numeryEwid)
            {
                DataRow osoba = this.XKOP.FindByNREWID(nrEwid);
                if (osoba != null)
                    DodajWybrana(osoba);
            }
            this.XKOPWybraneOsoby.AcceptChanges();
            return this.XKOPWybraneOsoby;
        }

        private void DodajWybrana(DataRow osoba)
        {
            if (this.XKOPWybraneOsoby.FindBySySlowNrEwid((string)osoba["SySlow"], (int)osoba["NrEwid"]) != null)
                return;
            DataRow nowy = this.XKOPWybraneOsoby.NewRow();
            foreach (DataColumn kolumna in this.XKOPWybraneOsoby.Columns)
            {
                if (osoba.Table.Columns.Contains(kolumna.ColumnName))
                    nowy[kolumna] = osoba[kolumna.ColumnName];
            }
            this.XKOPWybraneOsoby.Rows.Add(nowy);
        }

        /// <summary>
        /// Wpisuje dane osoby do wiersza o jej kluczu (SySlow, NrEwid); osoby jeszcze nie ma, to ją dopisuje.
        /// </summary>
        internal static void AktualizujRekord(DataTable tablica, XKOP xkop)
        {
            DataRow wiersz = tablica.Rows.Find(new object[] { xkop.sySlow, xkop.nrEwid });
            bool nowy = wiersz == null;
            if (nowy)
            {
                wiersz = tablica.NewRow();
                wiersz["SySlow"] = xkop.sySlow;
                wiersz["NrEwid"] = xkop.nrEwid;
            }
            wiersz["Status"] = xkop.status;
            wiersz["Nazwisko"] = xkop.nazwisko;
            wiersz["Imie1"] = xkop.imie1;
            wiersz["Imie2"] = xkop.imie2;
            wiersz["NazwaSkr"] = xkop.nazwaSkr;
            wiersz["PESEL"] = xkop.pESEL;
            wiersz["_Imiona"] = xkop.imie1 + " " + xkop.imie2;
            if (nowy)
                tablica.Rows.Add(wiersz);
            wiersz.AcceptChanges();
        }

        /// <summary>
        /// Osoba spoza osób wybranych (nowa, dopisana w KPEWOS_N) zostaje jedyną wybraną: okno otwierane po niej od
        /// pierwszej z wybranych (dane personalne) pokazuje ją, nie osobę wybraną wcześniej.
        /// </summary>
        internal static void WybierzNowa(DataTable wybrane, XKOP xkop)
        {
            if (wybrane.Rows.Find(new object[] { xkop.sySlow, xkop.nrEwid }) == null)
                wybrane.Clear();
        }

        public partial class XKOPDataTable : IXKOPDataTable
        {
            public void AktualizujRekord(XKOP xkop)
            {
                WYBOROSOBXKOPDataSet.AktualizujRekord(this, xkop);
            }

            public DataRow DajPoIndeksie(int indeks)
            {
                return this.Rows[indeks];
            }

            /// <summary>
            /// Osoba o numerze ewidencyjnym w wczytanej ewidencji (jednej SySlow) albo null.
            /// </summary>
            public DataRow FindByNREWID(int nrEwid)
            {
                foreach (XKOPRow wiersz in this.Rows)
                {
                    if (wiersz.RowState != DataRowState.Deleted && wiersz.NrEwid == nrEwid)
                        return wiersz;
                }
                return null;
            }
        }

        public partial class XKOPWybraneOsobyDataTable : IXKOPWybraneOsobyDataTable
        {
            public void AktualizujRekord(XKOP xkop)
            {
                WYBOROSOBXKOPDataSet.WybierzNowa(this, xkop);
                WYBOROSOBXKOPDataSet.AktualizujRekord(this, xkop);
            }
        }
    }
}
