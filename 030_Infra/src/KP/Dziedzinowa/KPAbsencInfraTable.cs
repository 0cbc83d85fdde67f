/*
 * Keeps a typed absence DataTable in step with KPAbsenc objects. It deletes rows by person, by
 * contract or by key, loads a row on demand, copies an object's fields into a row, and filters
 * rows by person, year or period. PobierzRekord finds a row by key or creates one, fills it once
 * through AktualizujRekord while its _Loaded flag is false, then attaches it and accepts changes.
 * AktualizujPobierzRekord then copies the given object over that row. Deletes and updates accept
 * changes at once, so the table keeps no pending Deleted or Modified rows.
 */
using System;
using System.Data;
using Infra.KP.Kadry.KPEKP.KPEKPDataSetTableAdapters;
using Infra.KP.Kadry.KPEKP;
using KPAbsencRow = Infra.KP.Kadry.KPEKP.KPEKPDataSet.KPAbsencRow;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.KP.Dziedzinowa 
{
	/// <summary>
	/// Implementacja statyczna struktur typu DataTable
	/// </summary>
	public static class KPAbsencInfraTable
	{
        /// <summary>
        /// Usuwa zapisy osoby o podanym numerze ewidencyjnym
        /// </summary>
        /// <param name="nrewid">Numer ewdiencyjny</param>
        public static void UsunZapisyOsoby(int nrewid,KPEKPDataSet.KPAbsencDataTable table)
        {
            // Select returns an array, so deleting rows inside the loop does not disturb it.
            // Accepting each deletion removes the row from the table instead of leaving it marked
            // Deleted. The final AcceptChanges also commits any other pending changes in the
            // table.
            foreach (DataRow row in table.Select(table.NrEwidColumn.ColumnName + "=" + nrewid.ToString())) { row.Delete(); row.AcceptChanges(); };
            table.AcceptChanges();
        }

        /// <summary>
        /// Usuwa zapisy osoby, dla podanej umowy
        /// </summary>
        /// <param name="kpkupic">Umowa (numer ewidencyjny, typ i numer umowy)</param>
        public static void UsunZapisyUmowy(KPKUPiC kpkupic, KPEKPDataSet.KPAbsencDataTable table) 
        {
            // A row is removed only when person, contract type and contract number all match. The
            // type and number are compared as quoted text.
            foreach (DataRow row in table.Select(table.NrEwidColumn.ColumnName + "=" + kpkupic.nrEwid.ToString() + " and " + table.TypUmowyColumn.ColumnName + "='" + kpkupic.typUmowy.ToString() + "' and " + table.NrUmowyColumn.ColumnName + "='" + kpkupic.nrUmowy + "'" )) { row.Delete(); row.AcceptChanges(); };
            table.AcceptChanges();
        }


        public static void UsunZapis(KPAbsenc kpabsenc_ref, KPEKPDataSet.KPAbsencDataTable table)
        {
            // nrEwid and nrAbsencji are read with .Value, so this throws InvalidOperationException
            // when either has no value.
            KPAbsencRow rkp = table.FindTypUmowyNrEwidNrAbsencji(kpabsenc_ref.typUmowy.ToString(), kpabsenc_ref.nrEwid.Value, kpabsenc_ref.nrAbsencji.Value);
            if (rkp != null)
            {
                // When no row matches, nothing is deleted, but pending changes in the table are
                // still accepted below.
                rkp.RefDataRow.Delete();
            }
            table.AcceptChanges();
        }


        public static KPAbsencRow PobierzRekord(string typumowy, int nrewid, int nrabsencji, KPEKPDataSet.KPAbsencDataTable table, bool getinfrasql)
        {
            bool IsModify = false;
            DataRow refr = null;
            // A missing row is created detached and given only its key. It joins the table only
            // after loading succeeds, so a failed load leaves the table unchanged.
            KPAbsencRow row = table.FindTypUmowyNrEwidNrAbsencji(typumowy, nrewid, nrabsencji);
            KPAbsenc kpabsenc_ref = null;

            if (row == null)
            {
                row = table.NewKPAbsencInfraRow();
                row.TypUmowy = typumowy;
                row.NrEwid = nrewid;
                row.NrAbsencji = nrabsencji;
            };

            if (row == null) return null;

            // Wczytanie wiersza
            if (!row._Loaded)
            {

                // Only the first character of TypUmowy is used. An empty TypUmowy makes indexing
                // the char array throw IndexOutOfRangeException.
                kpabsenc_ref = KPAbsenc.DajObiekt(row.TypUmowy.ToCharArray()[0], row.NrEwid, row.NrAbsencji);
                if (kpabsenc_ref == null && getinfrasql)
                {
                    // With getinfrasql false and no stored object, kpabsenc_ref stays null and
                    // no row is returned.
                    kpabsenc_ref = new KPAbsenc(row.TypUmowy.ToCharArray()[0], row.NrEwid, row.NrAbsencji, row.KodAbsencji);
                }
                // In this case a row created above is simply dropped and was never added to the
                // table.
                if (kpabsenc_ref == null) return null;
                // Setting _Loaded makes later calls return the same row without loading it again.
                // IsModify then triggers the attach and accept step.
                AktualizujRekord(kpabsenc_ref, row);
                row._Loaded = true;
                IsModify = true;
            };

            if (IsModify)
            {
                refr = row.RefDataRow;
                // Only a row created in this call is detached. Existing rows already belong to the
                // table.
                if (row.RowState == DataRowState.Detached) table.Rows.Add(refr);
                // Accepting makes the loaded values the row's original values rather than pending
                // modifications.
                row.AcceptChanges();
                row.Table.AcceptChanges();
            };

            return row;
        }

        public static void AktualizujPobierzRekord(KPAbsenc kpabsenc_ref, KPEKPDataSet.KPAbsencDataTable table, bool getinfrasql)
        {
            // A row not loaded yet is first filled from the stored object and then overwritten
            // with this object's values. When PobierzRekord returns null, nothing is written.
            KPAbsencRow rkp = PobierzRekord(kpabsenc_ref.typUmowy.ToString(), kpabsenc_ref.nrEwid.Value, kpabsenc_ref.nrAbsencji.Value, table, getinfrasql);
            if (rkp != null)
            {
                AktualizujRekord(kpabsenc_ref, rkp);
            }
        }

        /// <summary>
        /// Aktualizuje rekord - nie przeprowadza weryfikacji
        /// </summary>
        public static void AktualizujRekord(KPAbsenc kpabsenc_ref, KPAbsencRow row)
        {
            // Przypisanie kluczy
            row.TypUmowy = kpabsenc_ref.typUmowy.ToString();
            // The key fields are rewritten from the object. A null nrEwid or nrAbsencji throws
            // here, before any attribute is copied.
            row.NrEwid = kpabsenc_ref.nrEwid.Value;
            row.NrAbsencji = kpabsenc_ref.nrAbsencji.Value;

            //wszystkie atrybuty i relacje
            row.Anulowanie = kpabsenc_ref.anulowanie.Value;
            // A null nullable date is stored as DBNull through the SetXxxNull method, so a value
            // left from an earlier copy is cleared.
            if (kpabsenc_ref.dataAnul != null) 
                row.DataAnul = (DateTime)kpabsenc_ref.dataAnul;
            else
                row.SetDataAnulNull();

            row.DataDo = kpabsenc_ref.dataDo.Value;
            row.DataOd = kpabsenc_ref.dataOd.Value;

            if (kpabsenc_ref.dCiagAbsencji != null) 
                row.DCiagAbsencji = (DateTime)kpabsenc_ref.dCiagAbsencji; 
            else
                row.SetDCiagAbsencjiNull();
            if (kpabsenc_ref.dCiagOkresZas != null) 
                row.DCiagOkresZas = (DateTime)kpabsenc_ref.dCiagOkresZas;
            else
                row.SetDCiagOkresZasNull();
            if (kpabsenc_ref.dCiagPodstawy != null) 
                row.DCiagPodstawy = (DateTime)kpabsenc_ref.dCiagPodstawy;
            else
                row.SetDCiagPodstawyNull();

            // Convert.ToInt16 throws OverflowException for a count outside the Int16 range of
            // -32768 to 32767.
            row.DniKalend = Convert.ToInt16(kpabsenc_ref.dniKalend);
            row.DniRobocze = Convert.ToInt16(kpabsenc_ref.dniRobocze);
            row.GodzRobocze = kpabsenc_ref.godzRobocze.Value;
            row.Godzinowa = kpabsenc_ref.godzinowa.Value;
            row.GodzRozpocz = kpabsenc_ref.godzRozpocz.Value;
            row.GodzZakoncz = kpabsenc_ref.godzZakoncz.Value;
            row.KodAbsencji = kpabsenc_ref.kodAbsencji;
            row.LLMMDD = kpabsenc_ref.lLMMDD;
            row.NrAbsAnul = kpabsenc_ref.nrAbsAnul.Value;
            row.NrDokumentu = kpabsenc_ref.nrDokumentu;
            row.NrUmowy = kpabsenc_ref.nrUmowy;
            row.Opis10 = kpabsenc_ref.opis10;
            row.PodstDodat = kpabsenc_ref.podstDodat.ToString();
            row.SyDokumentu = kpabsenc_ref.syDokumentu;
            row.TrybUdzielenia = kpabsenc_ref.trybUdzielenia.ToString();
            row.WniosekAkceptacja = kpabsenc_ref.wniosekAkceptacja.Value;
            
            if (kpabsenc_ref.wniosekData != null)
                row.WniosekData = (DateTime)kpabsenc_ref.wniosekData;
            else
                row.SetWniosekDataNull();

            if (kpabsenc_ref.wniosekDataAkcept != null)
                row.WniosekDataAkcept = (DateTime)kpabsenc_ref.wniosekDataAkcept;
            else
                row.SetWniosekDataAkceptNull();

            row.WniosekOperAkcept = kpabsenc_ref.wniosekOperAkcept;
            row.WyPrywatne = kpabsenc_ref.wyPrywatne.Value;
            row.Zawiesza = kpabsenc_ref.zawiesza.ToString();

            // Unlike the dates above, these four fields are left untouched when the object's value
            // is null, so an earlier value stays in the row.
            if (kpabsenc_ref.pokrewienstwoCzR != null)
            {
                row.PokrewienstwoCzR = kpabsenc_ref.pokrewienstwoCzR.Value.ToString();
            }

            if (kpabsenc_ref.dataUrodzCzR != null)
            {
                row.DataUrodzCzR = kpabsenc_ref.dataUrodzCzR.Value;
            }

            if(kpabsenc_ref.nazwiskoImieCzR != null)
            {
                row.NazwiskoImieCzR = kpabsenc_ref.nazwiskoImieCzR;
            }

            if(kpabsenc_ref.podstawaPrawna != null)
            {
                row.PodstawaPrawna = kpabsenc_ref.podstawaPrawna;
            }

			row.DataCzas = kpabsenc_ref.dataCzas.Value;
			row.Oper = kpabsenc_ref.oper;

            // An attached row is accepted so the copy leaves no Modified state. A detached row
            // from PobierzRekord is accepted there, after it is added.
            if (row.RowState != DataRowState.Detached) row.AcceptChanges();
        }

        /// <summary>
        /// Wybór absencji osoby
        /// </summary>
        public static DataRow[] WybierzAbsencjeOsoby(int nrewid, KPEKPDataSet.KPAbsencDataTable source)
        {
            // The result includes cancelled absences. Rows are returned as untyped DataRow.
            return source.Select(source.NrEwidColumn.ColumnName + "=" + nrewid.ToString());
        }


        /// <summary>
        /// Wybór okresu za dany rok i podstawę, jakkolwiek zdefiniowane zawiesza nie jest de facto uwzględniane przy nb.
        /// </summary>
        public static DataRow[] WybierzKodAbsencjiRok(int nrewid, string typumowy, string podstdodat, string kodskl, int rok, KPEKPDataSet.KPAbsencDataTable source)
        {
            // Both year bounds are formatted for the #date# literals of the filter expression.
            // Both bounds are inclusive.
            string dataod = XKPCustomFormat.ShortDate4Expression(XKPDate.PoczatekRoku(rok));
            string datado = XKPCustomFormat.ShortDate4Expression(XKPDate.KoniecRoku(rok));
            
            // Absences that overlap the year are returned, and cancelled ones are included. For
            // example, an absence from 28 December to 3 January falls in both years.
            return source.Select(source.NrEwidColumn.ColumnName + "=" + nrewid.ToString() + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "' and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "' and " + source.KodAbsencjiColumn.ColumnName + "='" + kodskl + "' and " + source.DataOdColumn.ColumnName + "<=#" + datado + "# and " + source.DataDoColumn.ColumnName + ">=#" + dataod + "#");
        }

        /// <summary>
        /// Wybór absencji w okresie
        /// </summary>
        public static DataRow[] WybierzAbsencjeWOkresie(int nrewid, string typumowy, string podstdodat, DateTime dataod, DateTime datado, KPEKPDataSet.KPAbsencDataTable source)
        {
            string s_dataod = XKPCustomFormat.ShortDate4Expression(dataod);
            string s_datado = XKPCustomFormat.ShortDate4Expression(datado);

            // The period test matches the yearly query above, but rows with Anulowanie set are
            // excluded and the absence code is not filtered. For example, a 1–31 March period
            // returns an absence from 25 February to 2 March, since 25 February is on or before 31
            // March and 2 March is on or after 1 March.
            return source.Select("not " + source.AnulowanieColumn.ColumnName + " and " + source.NrEwidColumn.ColumnName + "=" + nrewid.ToString() + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "' and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "' and " + source.DataOdColumn.ColumnName + "<=#" + s_datado + "# and " + source.DataDoColumn.ColumnName + ">=#" + s_dataod + "#");
        }

    }
}
