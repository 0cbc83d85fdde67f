/*
 * Adds behaviour to the typed KPZATRDataSet: clearing before a reload, a lookup of contract-end
 * descriptions, and row lookup and refresh methods on its tables. The contract and history tables
 * implement the shared infra-table interfaces. They hand each operation to the static helpers
 * KPKUPiCInfraTable and KPKHPInfraTable, passing themselves in, and the rows they create for those
 * helpers start with _Loaded false. The tables KPKUPiCUZUS, KPKOPBadania, KPKOPKary, KPKOPKursBHP
 * and KPKOPNagrody load through their domain classes into this same data set. They drop one
 * contract's rows through a shared helper.
 */
using System;
using System.Collections;
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Dane zatrudnienia osób (okno wyboru KPZATR i jego okna umów): osoby XKOP, ich umowy KPKUPiC z historią KPKHP,
    /// słowniki rodzajów umów i sposobów ich rozwiązania. Tabele umów i historii widziane są przez kontrakty
    /// tabel kadrowych (IKPKUPiCInfraTable, IKPKHPInfraTable), na których działają KPKUPiCInfraTable i KPKHPInfraTable.
    /// </summary>
    public partial class KPZATRDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            // Constraints are off only while Clear runs. They are then restored to whatever the
            // caller had, rather than forced on.
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        /// <summary>Sposoby rozwiązania umów jako mapa kolumny _OpisKodZakoncz (kod w typie umowy → "kod nazwa").</summary>
        public KPSlZUmowyIDictionary KPSlZUmowyDictionary
        {
            // A new map is built from the current rows on every read, so it includes rows loaded
            // since the last call.
            get { return new KPSlZUmowyIDictionary(this.KPSlZUmowy); }
        }

        /// <summary>
        /// Mapa kodów rozwiązania umowy na ich opis. Klucz to typ umowy i kod (wyrażenie DataColumnExpression
        /// kolumny umowy); z kilku wersji kodu (daty zmian ustawy) opis bierze najnowsza.
        /// </summary>
        public class KPSlZUmowyIDictionary : Hashtable
        {
            /// <summary>
            /// Expression that yields, for a contract row, a string in the form of this map's keys:
            /// contract type followed by end code.
            /// </summary>
            public static readonly string DataColumnExpression = "TypUmowy+KodZakoncz";

            public KPSlZUmowyIDictionary(KPSlZUmowyDataTable tabela)
            {
                // Rows come sorted by law-change date, newest first, so the first row seen for a
                // key wins and older versions are skipped. For example, type "P" with code "01"
                // under two dates gives key "P01" with the newer row's text.
                foreach (KPSlZUmowyRow row in tabela.Select("", KPSlZUmowyInfraTable.SortDataZmUstawyDESC))
                {
                    string klucz = row.TypUmowy + row.Kod;
                    // A null name yields the code followed by a single space.
                    if (!ContainsKey(klucz))
                        this[klucz] = row.Kod + " " + (row.IsNazwaNull() ? "" : row.Nazwa);
                }
            }
        }

        /// <summary>
        /// Looked up by name in Relations; null if the data set has no relation of that name.
        /// </summary>
        public DataRelation RelationKPSlUmowy_KPKUPiC
        {
            get { return Relations["KPSlUmowy_KPKUPiC"]; }
        }

        public partial class KPSlZUmowyDataTable : IKPSlZUmowyInfraTable
        {
        }

        public partial class KPSlZUmowyRow : IKPSlZUmowyRow
        {
            /// <summary>
            /// The typed row is itself the DataRow that the interface hands out.
            /// </summary>
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class XKOPDataTable
        {

            /// <summary>Wpisuje dane osoby do jej wiersza (SySlow, NrEwid); osoby jeszcze nie ma, to ją dopisuje.</summary>
            public void AktualizujRekord(Infra.GarmeTor.XKP.XKOP xkop)
            {
                // Looks the person up by the primary key. The person fields are then overwritten
                // whether the row is new or existing.
                XKOPRow row = FindBySySlowNrEwid(xkop.sySlow, xkop.nrEwid);
                bool nowy = row == null;
                if (nowy)
                {
                    row = NewXKOPRow();
                    row.SySlow = xkop.sySlow;
                    row.NrEwid = xkop.nrEwid;
                }
                row.Status = xkop.status;
                row.Nazwisko = xkop.nazwisko;
                row.Imie1 = xkop.imie1;
                row.Imie2 = xkop.imie2;
                row.NazwaSkr = xkop.nazwaSkr;
                row.PESEL = xkop.pESEL;
                // A new row is attached only after its fields are filled.
                if (nowy)
                    Rows.Add(row);
                // Accepting leaves the row Unchanged, so GetChanges does not report it as an edit.
                row.AcceptChanges();
            }
            /// <summary>Wczytany wiersz osoby o numerze ewidencyjnym (dowolnego słownika osób); null, gdy go nie ma.</summary>
            public XKOPRow FindByNrEwid(int nrEwid)
            {
                // Filters on NrEwid alone and returns the first row Select yields, whatever its
                // SySlow.
                foreach (XKOPRow row in Select("NrEwid=" + nrEwid.ToString()))
                    return row;
                return null;
            }
            /// <summary>Wiersz osoby; brak go w tabeli, to wczytuje go z XKOP (null, gdy osoby nie ma).</summary>
            public XKOPRow PobierzRekord(string sySlow, int nrEwid)
            {
                // Reads from XKOP only on a miss, so a second call for the same person finds the
                // loaded row.
                XKOPRow row = FindBySySlowNrEwid(sySlow, nrEwid);
                if (row == null)
                {
                    // A table of no data set (FrmKPZUS_OKUB reads through a new one) is read in one of its own.
                    if (DataSet == null)
                        new DataSet().Tables.Add(this);
                    // Loads into the table's data set and then searches again. If XKOP has no such
                    // person, the result is null.
                    Infra.GarmeTor.XKP.XKOP.DajWszystko(DataSet, nrEwid, sySlow);
                    row = FindBySySlowNrEwid(sySlow, nrEwid);
                }
                return row;
            }
        }

        public partial class KPKUPiCDataTable : IKPKUPiCInfraTable
        {
            /// <summary>
            /// This wrapper and the two below pass the table itself to the KPKUPiCInfraTable
            /// selections of the same name.
            /// </summary>
            public DataRow[] WybierzUmowyOsoby(int nrewid)
            {
                return KPKUPiCInfraTable.WybierzUmowyOsoby(nrewid, this);
            }

            public DataRow[] WybierzUmowyOsoby(int nrewid, string typumowy, string podstdodat, DateTime datazmiany)
            {
                return KPKUPiCInfraTable.WybierzUmowyOsoby(nrewid, typumowy, podstdodat, datazmiany, this);
            }

            public DataRow[] WybierzWazneUmowyOsoby(int nrewid, DateTime datazmiany)
            {
                return KPKUPiCInfraTable.WybierzWazneUmowyOsoby(nrewid, datazmiany, this);
            }

            /// <summary>Wiersz umowy, wczytany z KPKUPiC przy pierwszym sięgnięciu (null, gdy umowy nie ma).</summary>
            public KPKUPiCRow PobierzRekord(string typumowy, int nrewid, string nrumowy)
            {
                // The as cast gives null when the helper returns null or a row of another type.
                return KPKUPiCInfraTable.PobierzRekord(typumowy, nrewid, nrumowy, this, false) as KPKUPiCRow;
            }

            public void AktualizujRekord(Infra.KP.Dziedzinowa.KPKUPiC umowa)
            {
                KPKUPiCInfraTable.AktualizujPobierzRekord(umowa, this, true);
            }

            public IKPKUPiCRow FindTypUmowyNrEwidNrUmowy(string typumowy, int nrewid, string nrumowy)
            {
                return FindByTypUmowyNrEwidNrUmowy(typumowy, nrewid, nrumowy);
            }

            /// <summary>
            /// Rows created for the shared helpers start with _Loaded false. The helpers reach them
            /// only through the interface.
            /// </summary>
            IKPKUPiCRow IKPKUPiCInfraTable.NewKPKUPiCInfraRow()
            {
                KPKUPiCRow row = NewKPKUPiCRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKUPiCRow : IKPKUPiCRow
        {
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class KPKHPDataTable : IKPKHPInfraTable
        {
            /// <summary>
            /// Deletes the history rows of one contract through KPKHPInfraTable.
            /// </summary>
            public void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy)
            {
                KPKHPInfraTable.UsunZapisyUmowy(nrewid, typumowy, nrumowy, this);
            }

            /// <summary>
            /// Searches one contract's history at a change date. maskatypzmiany is passed straight
            /// to the helper.
            /// </summary>
            public IKPKHPRow WyszukajZapisDataZmiany(Infra.KP.Dziedzinowa.KPKUPiC umowa, string maskatypzmiany, DateTime datazmiany)
            {
                return KPKHPInfraTable.WyszukajZapisDataZmiany(umowa, maskatypzmiany, datazmiany, this);
            }

            public void AktualizujRekord(Infra.KP.Dziedzinowa.KPKHP zapis)
            {
                KPKHPInfraTable.AktualizujPobierzRekord(zapis, this, false);
            }

            /// <summary>
            /// The explicit members below let KPKHPInfraTable use the typed primary-key lookup and
            /// row creation through IKPKHPInfraTable alone.
            /// </summary>
            IKPKHPRow IKPKHPInfraTable.FindNrEwidTypUmowyNrUmowyDataZmiany(int nrewid, string typumowy, string nrumowy, DateTime datazmiany)
            {
                return FindByNrEwidTypUmowyNrUmowyDataZmiany(nrewid, typumowy, nrumowy, datazmiany);
            }

            IKPKHPRow IKPKHPInfraTable.NewKPKHPInfraRow()
            {
                KPKHPRow row = NewKPKHPRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKHPRow : IKPKHPRow
        {
            public DataRow RefDataRow { get { return this; } }
        }

        /// <summary>Usunięcie z tabeli wczytanych wierszy jednej umowy osoby (przed ich ponownym wczytaniem).</summary>
        private static void UsunWierszeUmowy(DataTable tabela, int nrewid, char typumowy, string nrumowy)
        {
            // For example, person 12, type 'P' and contract "A1" give the filter NrEwid=12 and
            // TypUmowy='P' and NrUmowy='A1'.
            foreach (DataRow row in tabela.Select("NrEwid=" + nrewid.ToString() + " and TypUmowy='" + typumowy.ToString() + "' and NrUmowy='" + nrumowy + "'"))
                row.Delete();
            // AcceptChanges after Delete removes the deleted rows outright. It also commits every
            // other pending change in the table.
            tabela.AcceptChanges();
        }

        public partial class KPKUPiCUZUSDataTable
        {
            /// <summary>
            /// Detail tables load through their domain class into the owning KPZATRDataSet, either
            /// all rows of a person or one contract. The cast requires the table to belong to a
            /// KPZATRDataSet.
            /// </summary>
            public void PobierzRekordy(int nrewid) { Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid); }
            public void PobierzRekordy(int nrewid, char typumowy, string nrumowy) { Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid, typumowy, nrumowy); }
            /// <summary>
            /// Deletes one contract's rows, for instance before PobierzRekordy reloads that
            /// contract.
            /// </summary>
            public void WyczyscDaneUmowy(int nrewid, char typumowy, string nrumowy) { UsunWierszeUmowy(this, nrewid, typumowy, nrumowy); }
        }

        public partial class KPKOPBadaniaDataTable
        {
            /// <summary>
            /// Same load-and-clear pattern as above, through KPKOPBadania.
            /// </summary>
            public void PobierzRekordy(int nrewid) { Infra.KP.Dziedzinowa.KPKOPBadania.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid); }
            public void PobierzRekordy(int nrewid, char typumowy, string nrumowy) { Infra.KP.Dziedzinowa.KPKOPBadania.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid, typumowy, nrumowy); }
            public void WyczyscDaneUmowy(int nrewid, char typumowy, string nrumowy) { UsunWierszeUmowy(this, nrewid, typumowy, nrumowy); }
        }

        public partial class KPKOPKaryDataTable
        {
            /// <summary>
            /// Same pattern, through KPKOPKary.
            /// </summary>
            public void PobierzRekordy(int nrewid) { Infra.KP.Dziedzinowa.KPKOPKary.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid); }
            public void PobierzRekordy(int nrewid, char typumowy, string nrumowy) { Infra.KP.Dziedzinowa.KPKOPKary.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid, typumowy, nrumowy); }
            public void WyczyscDaneUmowy(int nrewid, char typumowy, string nrumowy) { UsunWierszeUmowy(this, nrewid, typumowy, nrumowy); }
        }

        public partial class KPKOPKursBHPDataTable
        {
            /// <summary>
            /// Same pattern, through KPKOPKursBHP.
            /// </summary>
            public void PobierzRekordy(int nrewid) { Infra.KP.Dziedzinowa.KPKOPKursBHP.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid); }
            public void PobierzRekordy(int nrewid, char typumowy, string nrumowy) { Infra.KP.Dziedzinowa.KPKOPKursBHP.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid, typumowy, nrumowy); }
            public void WyczyscDaneUmowy(int nrewid, char typumowy, string nrumowy) { UsunWierszeUmowy(this, nrewid, typumowy, nrumowy); }
        }

        public partial class KPKOPNagrodyDataTable
        {
            /// <summary>
            /// Same pattern, through KPKOPNagrody.
            /// </summary>
            public void PobierzRekordy(int nrewid) { Infra.KP.Dziedzinowa.KPKOPNagrody.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid); }
            public void PobierzRekordy(int nrewid, char typumowy, string nrumowy) { Infra.KP.Dziedzinowa.KPKOPNagrody.DajWszystkoKPZATRDataSet((KPZATRDataSet)DataSet, nrewid, typumowy, nrumowy); }
            public void WyczyscDaneUmowy(int nrewid, char typumowy, string nrumowy) { UsunWierszeUmowy(this, nrewid, typumowy, nrumowy); }
        }
    }
}
