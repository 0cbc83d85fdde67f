/*
 * Holds the payroll dictionary tables and provides named access to their relations, clearing
 * before a reload, per-table helpers that copy domain objects into rows through WierszeSlownika,
 * and lookups over the limit tables. Monthly and yearly limit values are keyed by (NrTablicyKP,
 * DataZmiany, Lp). The matching change-date tables hold distinct (NrTablicyKP, DataZmiany) pairs,
 * added either from whole value tables or one object at a time through DopiszDate.
 * FiltrTablicyDaty builds the filter shared by the date selects and UnikalnaStopa.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dane słowników płacowych (składniki płac, typy składników, klucze zaliczenia i ich opis, tabele
    /// limitów z wartościami miesięcznymi i rocznymi wg dat zmian, rodzaje stażu): relacje między nimi,
    /// przeniesienie obiektów dziedzinowych do wierszy i wyszukiwanie wierszy limitów.
    /// </summary>
    public partial class KPSKLPLDataSet
    {
        /// <summary>
        /// Each property looks its relation up by name, and the collection's string indexer returns
        /// null when no relation with that name is registered.
        /// </summary>
        public DataRelation Relation_KPLimityNaglowki_KPLimityMcDataZmiany { get { return this.Relations["Relation_KPLimityNaglowki_KPLimityMcDataZmiany"]; } }
        public DataRelation Relation_KPLimityNaglowki_KPLimityRokDataZmiany { get { return this.Relations["Relation_KPLimityNaglowki_KPLimityRokDataZmiany"]; } }
        public DataRelation Relation_KPLimityMcDataZmiany_KPLimityMc { get { return this.Relations["Relation_KPLimityMcDataZmiany_KPLimityMc"]; } }
        public DataRelation Relation_KPLimityRokDataZmiany_KPLimityRok { get { return this.Relations["Relation_KPLimityRokDataZmiany_KPLimityRok"]; } }
        public DataRelation Relation_KPLimityNaglowki_KPSlKlZal { get { return this.Relations["Relation_KPLimityNaglowki_KPSlKlZal"]; } }
        public DataRelation Relation_KPLimityNaglowki_KPSlTypSkPl { get { return this.Relations["Relation_KPLimityNaglowki_KPSlTypSkPl"]; } }
        public DataRelation Relation_KPSlKlZal_KPOpisKlZal { get { return this.Relations["Relation_KPSlKlZal_KPOpisKlZal"]; } }
        public DataRelation RelationXSlSkPl_KPOpisKlZal { get { return this.Relations["RelationXSlSkPl_KPOpisKlZal"]; } }
        public DataRelation RelationKPStazNaglowki_KPStazKluczOdlicz { get { return this.Relations["RelationKPStazNaglowki_KPStazKluczOdlicz"]; } }
        public DataRelation RelationXSlSkPl_KPStazKluczOdlicz { get { return this.Relations["RelationXSlSkPl_KPStazKluczOdlicz"]; } }

        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            // The current constraint setting is saved, constraints are switched off for Clear, and
            // the saved value is put back, so the caller's setting is kept.
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        /// <summary>Usuwa z pamięci podręcznej wiersz wartości limitu miesięcznego albo rocznego.</summary>
        public void UsunZapisKPLimityMCROK<T>(T kplimity) where T : KPLimityBase
        {
            // A KPLimityRok object selects the yearly table, and any other KPLimityBase selects
            // the monthly one. The row is then removed by its (table, date, Lp) key.
            DataTable tabela = kplimity is KPLimityRok ? (DataTable)this.KPLimityRok : this.KPLimityMc;
            WierszeSlownika.Usun(tabela, (short)kplimity.nrTablicyKP, kplimity.dataZmiany, (short)kplimity.lp);
        }

        internal static string FiltrTablicyDaty(int nrTablicyKP, DateTime dataZmiany)
        {
            // DataColumn expressions read a date between # signs in US month/day order. The
            // invariant culture keeps both the number and the date independent of the current
            // culture. For table 7 the result starts "NrTablicyKP=7 AND DataZmiany=#", and the
            // time part makes the match exact to the second.
            return string.Format(CultureInfo.InvariantCulture, "NrTablicyKP={0} AND DataZmiany=#{1}#", nrTablicyKP,
                dataZmiany.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Czy stopa nie powtarza się w innym wierszu (o innym Lp) tej samej tabeli i daty zmiany.
        /// </summary>
        internal static bool UnikalnaStopa(DataTable tabela, int nrTablicyKP, DateTime dataZmiany, int lp, decimal stopa)
        {
            // Select returns only current rows, so deleted rows are skipped. Rows with a null
            // Stopa never conflict. Example: with Lp 1 at 0.5 and Lp 2 at 0.7, checking lp 2 with
            // 0.5 gives false, while lp 1 with 0.5 gives true because it meets only its own row. A
            // table or date with no rows gives true.
            foreach (DataRow r in tabela.Select(FiltrTablicyDaty(nrTablicyKP, dataZmiany)))
                if (Convert.ToInt32(r["Lp"]) != lp && !r.IsNull("Stopa") && (decimal)r["Stopa"] == stopa)
                    return false;
            return true;
        }

        /// <summary>Wiersz o kluczu (tabela, data, Lp): istniejący albo nowy, dodany do tabeli.</summary>
        internal static DataRow PobierzRekord(DataTable tabela, short nrTablicyKP, DateTime dataZmiany, short lp)
        {
            // Find needs a primary key on the table, and the values must follow the key's column
            // order: table number, change date, Lp.
            DataRow r = tabela.Rows.Find(new object[] { nrTablicyKP, dataZmiany, lp });
            if (r != null)
                return r;
            // Only the key columns are set on a new row, and other columns keep their defaults
            // until the caller fills them. Because Find found nothing, the Add cannot hit a
            // duplicate key.
            r = tabela.NewRow();
            r["NrTablicyKP"] = nrTablicyKP;
            r["DataZmiany"] = dataZmiany;
            r["Lp"] = lp;
            tabela.Rows.Add(r);
            return r;
        }

        /// <summary>Dopisuje pary (tabela, data zmiany) z wierszy wartości, których jeszcze nie ma.</summary>
        internal static void DopiszDatyZmian(DataTable daty, DataTable wartosci)
        {
            // Deleted rows are skipped because reading their fields throws
            // DeletedRowInaccessibleException.
            foreach (DataRow r in wartosci.Rows)
                if (r.RowState != DataRowState.Deleted)
                    DopiszDate(daty, (short)Convert.ToInt32(r["NrTablicyKP"]), (DateTime)r["DataZmiany"]);
        }

        internal static void DopiszDate(DataTable daty, short nrTablicyKP, DateTime dataZmiany)
        {
            // An existing pair is left alone, so repeated calls over the same values add each pair
            // once.
            if (daty.Rows.Find(new object[] { nrTablicyKP, dataZmiany }) != null)
                return;
            DataRow n = daty.NewRow();
            n["NrTablicyKP"] = nrTablicyKP;
            n["DataZmiany"] = dataZmiany;
            daty.Rows.Add(n);
            // Accepting the new row marks it Unchanged, so the derived date row is not counted as
            // a pending insert by GetChanges or an update.
            n.AcceptChanges();
        }

        public partial class XSlSkPlDataTable
        {
            public void AktualizujRekord(XSlSkPl kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            /// <summary>
            /// The key is passed as kodSkl first and then sySlowSkPl, which is the reverse of the
            /// parameter order. Keep this order when editing the call.
            /// </summary>
            public void UsunZapisSlownika(string sySlowSkPl, string kodSkl) { WierszeSlownika.Usun(this, kodSkl, sySlowSkPl); }
        }

        public partial class KPSlTypSkPlDataTable
        {
            public void AktualizujRekord(KPSlTypSkPl kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string sySlowSkPl, string typSkPl) { WierszeSlownika.Usun(this, sySlowSkPl, typSkPl); }
        }

        public partial class KPSlKlZalDataTable
        {
            public void AktualizujRekord(KPSlKlZal kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string kodKlucza) { WierszeSlownika.Usun(this, kodKlucza); }
        }

        public partial class KPOpisKlZalDataTable
        {
            public void AktualizujRekord(KPOpisKlZal kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(KPOpisKlZal kpsl) { WierszeSlownika.Usun(this, kpsl.kodKlucza, kpsl.kodSkl); }
        }

        public partial class KPLimityNaglowkiDataTable
        {
            public void AktualizujRekord(KPLimityNaglowki kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            /// <summary>
            /// The int table number is narrowed to short before the lookup.
            /// </summary>
            public void UsunZapisSlownika(int nrTablicyKP) { WierszeSlownika.Usun(this, (short)nrTablicyKP); }
        }

        public partial class KPLimityMcDataTable
        {
            public void AktualizujRekord(KPLimityMc kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public KPLimityMcRow PobierzRekord(short nrTablicyKP, DateTime dataZmiany, short lp) { return (KPLimityMcRow)KPSKLPLDataSet.PobierzRekord(this, nrTablicyKP, dataZmiany, lp); }
            /// <summary>
            /// Returns every current row for one table and change date, ordered by ascending Lp.
            /// </summary>
            public DataRow[] Select_NrTablicyKP_DataZmiany(int nrTablicyKP, DateTime dataZmiany) { return this.Select(FiltrTablicyDaty(nrTablicyKP, dataZmiany), "Lp"); }
            public bool CzySelect_NrTablicyKP_DataZmiany(int nrTablicyKP, DateTime dataZmiany) { return this.Select_NrTablicyKP_DataZmiany(nrTablicyKP, dataZmiany).Length > 0; }
            public bool UnikalnaStopa(int nrTablicyKP, DateTime dataZmiany, int lp, decimal stopa) { return KPSKLPLDataSet.UnikalnaStopa(this, nrTablicyKP, dataZmiany, lp, stopa); }
        }

        public partial class KPLimityRokDataTable
        {
            public void AktualizujRekord(KPLimityRok kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public KPLimityRokRow PobierzRekord(short nrTablicyKP, DateTime dataZmiany, short lp) { return (KPLimityRokRow)KPSKLPLDataSet.PobierzRekord(this, nrTablicyKP, dataZmiany, lp); }
            public DataRow[] Select_NrTablicyKP_DataZmiany(int nrTablicyKP, DateTime dataZmiany) { return this.Select(FiltrTablicyDaty(nrTablicyKP, dataZmiany), "Lp"); }
            public bool UnikalnaStopa(int nrTablicyKP, DateTime dataZmiany, int lp, decimal stopa) { return KPSKLPLDataSet.UnikalnaStopa(this, nrTablicyKP, dataZmiany, lp, stopa); }

            /// <summary>
            /// Pierwszy wiersz (najniższe Lp) z najpóźniejszą datą zmiany nie późniejszą niż doDaty;
            /// null, gdy tabela nie ma takich wierszy.
            /// </summary>
            public DataRow Select_NrTablicyKP_MAXDataZmiany(int nrTablicyKP, DateTime doDaty)
            {
                // Rows dated on or before doDaty are sorted newest date first, then by Lp. For
                // example, with changes on dates A < B < C and doDaty between B and C, the first
                // row is the lowest Lp from date B.
                DataRow[] rows = this.Select(string.Format(CultureInfo.InvariantCulture, "NrTablicyKP={0} AND DataZmiany<=#{1}#", nrTablicyKP,
                    doDaty.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)), "DataZmiany DESC, Lp");
                return rows.Length == 0 ? null : rows[0];
            }
        }

        public partial class KPLimityMcDataZmianyDataTable
        {
            /// <summary>
            /// Fills the date table with each (table, date) pair that is found in the value rows
            /// and not already present.
            /// </summary>
            public void LoadUnique_DataZmiany(KPLimityMcDataTable wartosci) { DopiszDatyZmian(this, wartosci); }
            public void DopiszJesliBrakuje(KPLimityMc kpsl) { DopiszDate(this, (short)kpsl.nrTablicyKP, kpsl.dataZmiany); }
        }

        public partial class KPLimityRokDataZmianyDataTable
        {
            public void LoadUnique_DataZmiany(KPLimityRokDataTable wartosci) { DopiszDatyZmian(this, wartosci); }
            public void DopiszJesliBrakuje(KPLimityRok kpsl) { DopiszDate(this, (short)kpsl.nrTablicyKP, kpsl.dataZmiany); }
        }

        public partial class KPStazNaglowkiDataTable
        {
            public void AktualizujRekord(KPStazNaglowki kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
        }

        public partial class KPStazKluczOdliczDataTable
        {
            /// <summary>Usuwa z pamięci podręcznej wszystkie odliczenia stażu składnika kodSkl.</summary>
            public void Usun_KodSkl(string kodSkl)
            {
                // Single quotes are doubled to escape the filter literal, and a null kodSkl
                // matches the empty string. Select returns an array, so deleting inside the loop
                // does not disturb the iteration. Accepting right after Delete removes the row
                // from the table instead of leaving a pending deletion.
                foreach (DataRow r in this.Select("KodSkl='" + (kodSkl ?? "").Replace("'", "''") + "'"))
                {
                    r.Delete();
                    r.AcceptChanges();
                }
            }
        }
    }
}
