using System.Data;
using C1.Win.C1FlexGrid;
using Infra.GarmeTor.XKP;

namespace Infra.GarmeTor.OKPEWOS
{
    /// <summary>
    /// Dane okna wyboru osób słownika OKPEWOS: osoby ewidencji z adresem stałym (XKOP), osoby wybrane
    /// (XKOPWybraneOsoby) i nazwy miast tych adresów (XSlMiast).
    /// </summary>
    public partial class WYBOROKPEWOSDataSet : IWYBOROSOBDataSet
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
        /// Osoby ewidencji są czytane od nowa; osoby wybrane i miasta zostają.
        /// </summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            this.XKOP.Clear();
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
                if (widok != null && wiersz.Selected)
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
                if (kolumna.Expression == "" && osoba.Table.Columns.Contains(kolumna.ColumnName))
                    nowy[kolumna] = osoba[kolumna.ColumnName];
            }
            this.XKOPWybraneOsoby.Rows.Add(nowy);
        }

        /// <summary>
        /// Wpisuje dane osoby (z adresem stałym) do wiersza o jej kluczu; osoby jeszcze nie ma, to ją dopisuje.
        /// </summary>
        private static void AktualizujRekord(DataTable tablica, XKOP xkop)
        {
            WYBOROSOBXKOPDataSet.AktualizujRekord(tablica, xkop);
            DataRow wiersz = tablica.Rows.Find(new object[] { xkop.sySlow, xkop.nrEwid });
            wiersz["AdStNrMiasta"] = System.Convert.ToInt16(xkop.adStNrMiasta);
            wiersz["AdStKod"] = xkop.adStKod;
            wiersz["AdStUlica"] = xkop.adStUlica;
            wiersz["AdStNrDomu"] = xkop.adStNrDomu;
            wiersz.AcceptChanges();
        }

        public partial class XKOPDataTable : IXKOPDataTable
        {
            public void AktualizujRekord(XKOP xkop)
            {
                WYBOROKPEWOSDataSet.AktualizujRekord(this, xkop);
            }

            public DataRow DajPoIndeksie(int indeks)
            {
                return this.Rows[indeks];
            }

            /// <summary>
            /// Osoba o numerze ewidencyjnym we wczytanej ewidencji (jednej SySlow) albo null.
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
                WYBOROKPEWOSDataSet.AktualizujRekord(this, xkop);
            }
        }

        public partial class XSlMiastDataTable
        {
            /// <summary>
            /// Dopisuje miasto o numerze, którego tablica jeszcze nie ma (nazwa podana przez wołającego).
            /// </summary>
            public void DopiszJesliBrakuje(short nrMiasta, string nazwaMiasta)
            {
                if (this.FindByNrMiasta(nrMiasta) == null)
                    this.AddXSlMiastRow(nrMiasta, nazwaMiasta);
            }
        }
    }
}
