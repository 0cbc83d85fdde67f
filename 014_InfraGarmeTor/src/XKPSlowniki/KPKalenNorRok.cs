/*
 * Maps rows of the KPKalenNorRok table, keyed by the pair NrKal and Rok, to objects with public
 * fields, and runs all SQL through one static DostepBd handle. SetBaza has to be called before any
 * other member, because every query and write reads that shared field. Static methods read all
 * rows, one row or a row count, and delete every row of one NrKal; instance methods insert, update
 * or delete the row named by the object's own key. DataRow2KPKalenNorRok turns a fetched row into
 * an object for DajObiekt and SzukajPozWDTPoKolumnie. The IKlasaDziedzinowa members return fixed
 * empty results.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.GarmeTor.XKPSlowniki
{
    [Infra.Formy.InitDb]
    public class KPKalenNorRok : Standardy.IKlasaDziedzinowa
    {

        /// <summary>
        /// Together with rok this forms the row key: every where clause, the DataSet primary key
        /// and SzukajPozWDT match on this pair.
        /// </summary>
        public System.Int32 nrKal;
        public System.Int32 rok;
        public System.Int32 dlugoscOkresuRoz;
        /// <summary>
        /// Written as a one-character fixed-length string and read back as the first character of
        /// the column text.
        /// </summary>
        public System.Char jednOkresuRoz;
        public System.Decimal srNorDobPelnyWym;
        public System.Decimal srNorTygPelnyWym;
        public System.Decimal maxNorDobPelnyWym;
        public System.Decimal maxNorTygPelnyWym;
        public System.Decimal odpoczynekDob;
        public System.Decimal odpoczynekTyg;
        public System.Int32 wolnyDT;
        public System.Int32 cyklDniRob;
        public System.Int32 cyklDniWolne;
        /// <summary>
        /// Starts as an empty string because Dopisz and Modyfikuj read oper.Length as the parameter
        /// size, so a null here makes both throw before any SQL runs.
        /// </summary>
        public System.String oper = "";
        /// <summary>
        /// Day and month are both 1, so the text parses to 1 January 1753 whatever the day/month
        /// order of the culture; it is also the value kept when parsing DataCzas fails in
        /// DataRow2KPKalenNorRok.
        /// </summary>
        public System.DateTime dataCzas = Convert.ToDateTime("1-1-1753");


        #region Metody usuwania powiązań z innymi tabelami
        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza runs, and every
        /// call that needs the database fails until then.
        /// </summary>
        static Bazy.DostepBd baza;

        ///<summary>
        /// Usunięcie powiązania z tabelą KPKalenTyt poprzez kolumnę NrKal.
        ///</summary>
        public static Boolean UsunNrKal(Int32 nrkal)
        {

            // Removes every year of the given calendar number at once, not a single row; the
            // result is true whatever the delete affected.
            baza.PolBezW("delete from KPKalenNorRok where NrKal=@0", nrkal, System.Data.DbType.Int16, 2);
            return true;
        }

        ///<summary>
        /// Ustawienie obiektu dostępu do bazy danych.
        ///</summary>
        public static void SetBaza(Bazy.DostepBd baza1)
        {
            baza = baza1;
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Copies each argument into the field of the same name, with no checks, so oper passed as
        /// null breaks the later writes.
        /// </summary>
        public KPKalenNorRok(
        System.Int32 nrKal,System.Int32 rok,System.Int32 dlugoscOkresuRoz,System.Char jednOkresuRoz,System.Decimal srNorDobPelnyWym,System.Decimal srNorTygPelnyWym,System.Decimal maxNorDobPelnyWym,System.Decimal maxNorTygPelnyWym,System.Decimal odpoczynekDob,System.Decimal odpoczynekTyg,System.Int32 wolnyDT,System.Int32 cyklDniRob,System.Int32 cyklDniWolne,System.String oper,System.DateTime dataCzas)
        {
            this.nrKal = nrKal;
            this.rok = rok;
            this.dlugoscOkresuRoz = dlugoscOkresuRoz;
            this.jednOkresuRoz = jednOkresuRoz;
            this.srNorDobPelnyWym = srNorDobPelnyWym;
            this.srNorTygPelnyWym = srNorTygPelnyWym;
            this.maxNorDobPelnyWym = maxNorDobPelnyWym;
            this.maxNorTygPelnyWym = maxNorTygPelnyWym;
            this.odpoczynekDob = odpoczynekDob;
            this.odpoczynekTyg = odpoczynekTyg;
            this.wolnyDT = wolnyDT;
            this.cyklDniRob = cyklDniRob;
            this.cyklDniWolne = cyklDniWolne;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Used by DataRow2KPKalenNorRok; fields left unparsed keep the defaults declared above.
        /// </summary>
        public KPKalenNorRok()
        {
        }
        #endregion

        #region Metody statyczne

        ///<summary>
        /// Pobranie listy wszystkich wierszy z tabeli KPKalenNorRok.
        ///</summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or adds the table named KPKalenNorRok in the caller's DataSet, so the same ds
            // comes back.
            baza.PolDajDS_DA(
            "select nrKal, rok, dlugoscOkresuRoz, jednOkresuRoz, srNorDobPelnyWym, srNorTygPelnyWym, maxNorDobPelnyWym, maxNorTygPelnyWym, odpoczynekDob, odpoczynekTyg, wolnyDT, cyklDniRob, cyklDniWolne, oper, dataCzas from KPKalenNorRok", "KPKalenNorRok", ds);
            // The column names differ in case from the select list, but DataColumnCollection finds
            // them by a case-insensitive match; the two-column key lets Rows.Find take a NrKal and
            // Rok pair.
            ds.Tables["KPKalenNorRok"].PrimaryKey = new DataColumn[]{ds.Tables["KPKalenNorRok"].Columns["NrKal"], ds.Tables["KPKalenNorRok"].Columns["Rok"]};

            return ds;
        }
        ///<summary>
        /// Pobranie wiersza z tabeli KPKalenNorRok o reku okreslonym przez parametry.
        ///</summary>
        public static KPKalenNorRok DajObiekt(Int32 nrKal, Int32 rok)
        {
            DataTable dt = baza.PolDajDT_DA(
            "select nrKal, rok, dlugoscOkresuRoz, jednOkresuRoz, srNorDobPelnyWym, srNorTygPelnyWym, maxNorDobPelnyWym, maxNorTygPelnyWym, odpoczynekDob, odpoczynekTyg, wolnyDT, cyklDniRob, cyklDniWolne, oper, dataCzas from KPKalenNorRok where NrKal=@0 AND Rok=@1"
            , nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2);
            // Stays null when no row matches; if several rows match, only the first is converted.
            KPKalenNorRok ret = null;
            if (dt.Rows.Count > 0)
            {
                ret = KPKalenNorRok.DataRow2KPKalenNorRok(dt.Rows[0]);
            }
            return ret;
        }
        ///<summary>
        /// Sprawdzenie czy rekord z tabeli KPKalenNorRok istnieje.
        ///</summary>
        ///
        public static Boolean CzyIstnieje(Int32 nrKal, Int32 rok)
        {
            // True when at least one row with this key exists.
            return baza.PolDajInt("select count(*) from KPKalenNorRok where NrKal=@0 AND Rok=@1", nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2) > 0;
        }
        #endregion
        /// <summary>
        /// Dodanie obiektu do bazy
        /// </summary>
        /// <returns>Wartość true</returns>
        public bool Dopisz()
        {
                // Arguments come in triples of value, DbType and size, in the order of @0 to @14;
                // the size for oper is its current length.
                baza.PolBezW(
                "insert into KPKalenNorRok(NrKal, Rok, DlugoscOkresuRoz, JednOkresuRoz, SrNorDobPelnyWym, SrNorTygPelnyWym, MaxNorDobPelnyWym, MaxNorTygPelnyWym, OdpoczynekDob, OdpoczynekTyg, WolnyDT, CyklDniRob, CyklDniWolne, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14)"
                , nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, dlugoscOkresuRoz, System.Data.DbType.Int16, 2, jednOkresuRoz, System.Data.DbType.StringFixedLength, 1, new DbParameterPacket(srNorDobPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(srNorTygPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(maxNorDobPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(maxNorTygPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(odpoczynekDob, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(odpoczynekTyg, 4, 2), System.Data.DbType.Decimal, 5, wolnyDT, System.Data.DbType.Int16, 2, cyklDniRob, System.Data.DbType.Int16, 2, cyklDniWolne, System.Data.DbType.Int16, 2, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4);

            return true;
        }

        /// <summary>
        /// Modyfikacja danego obiektu w bazie
        /// </summary>
        /// <returns>Wartość true</returns>
        public bool Modyfikuj()
       {
                // The key fields feed both the new values @0/@1 and the where clause @15/@16, so
                // this can never change a row's key; changing the key needs Usun and then Dopisz.
                baza.PolBezW(
                  "update KPKalenNorRok set NrKal=@0, Rok=@1, DlugoscOkresuRoz=@2, JednOkresuRoz=@3, SrNorDobPelnyWym=@4, SrNorTygPelnyWym=@5, MaxNorDobPelnyWym=@6, MaxNorTygPelnyWym=@7, OdpoczynekDob=@8, OdpoczynekTyg=@9, WolnyDT=@10, CyklDniRob=@11, CyklDniWolne=@12, Oper=@13, DataCzas=@14 where NrKal=@15 and Rok=@16"
                  , nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, dlugoscOkresuRoz, System.Data.DbType.Int16, 2, jednOkresuRoz, System.Data.DbType.StringFixedLength, 1, new DbParameterPacket(srNorDobPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(srNorTygPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(maxNorDobPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(maxNorTygPelnyWym, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(odpoczynekDob, 4, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(odpoczynekTyg, 4, 2), System.Data.DbType.Decimal, 5, wolnyDT, System.Data.DbType.Int16, 2, cyklDniRob, System.Data.DbType.Int16, 2, cyklDniWolne, System.Data.DbType.Int16, 2, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4, nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2);
                // Returns true whether or not any row matched the key.
                return true;
            }

        /// <summary>
        /// Usunięcie danego obiektu z bazy
        /// </summary>
        /// <returns>Wartość true</returns>        
        public bool Usun()
        {
                // Deletes the single row named by this object's nrKal and rok.
                baza.PolBezW("delete from KPKalenNorRok where NrKal=@0 and Rok=@1 ", nrKal, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2);
                return true;
        }




        #region Metody wyszukujące nr pozycji w tabeli, dokonujące konwersji dr na obiekt

        ///<summary>
        /// Konwersja DataRow na instancje klasy <see cref = "KPKalenNorRok" />
        ///</summary>
        public static KPKalenNorRok DataRow2KPKalenNorRok(DataRow dr)
        {
            // A null row gives null instead of an empty object.
            if (dr == null)
            {
                return null;
            }

            // Each field is parsed in its own try, so one bad or DBNull column leaves just that
            // field at its default: DBNull gives "" from ToString, int.Parse("") throws, and nrKal
            // stays 0.
            try
            {

                KPKalenNorRok kpkalennorrok = new KPKalenNorRok();
                try
                {
                    kpkalennorrok.nrKal = int.Parse(dr["NrKal"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.rok = int.Parse(dr["Rok"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.dlugoscOkresuRoz = int.Parse(dr["DlugoscOkresuRoz"].ToString());
                }
                catch
                {
                }

                try
                {
                    // An empty column value makes the index throw, so jednOkresuRoz stays the char
                    // '\0'.
                    kpkalennorrok.jednOkresuRoz = dr["JednOkresuRoz"].ToString()[0];
                }
                catch
                {
                }

                try
                {
                    // decimal.Parse uses the current culture, as does the ToString that made the
                    // text, so both read the same separator.
                    kpkalennorrok.srNorDobPelnyWym = decimal.Parse(dr["SrNorDobPelnyWym"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.srNorTygPelnyWym = decimal.Parse(dr["SrNorTygPelnyWym"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.maxNorDobPelnyWym = decimal.Parse(dr["MaxNorDobPelnyWym"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.maxNorTygPelnyWym = decimal.Parse(dr["MaxNorTygPelnyWym"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.odpoczynekDob = decimal.Parse(dr["OdpoczynekDob"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.odpoczynekTyg = decimal.Parse(dr["OdpoczynekTyg"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.wolnyDT = int.Parse(dr["WolnyDT"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.cyklDniRob = int.Parse(dr["CyklDniRob"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.cyklDniWolne = int.Parse(dr["CyklDniWolne"].ToString());
                }
                catch
                {
                }

                try
                {
                    kpkalennorrok.oper = dr["Oper"].ToString();
                }
                catch
                {
                }

                try
                {
                    // If the text does not parse, dataCzas keeps the 1753 default rather than the
                    // time stored in the row.
                    kpkalennorrok.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }


                return kpkalennorrok;
            }
            catch
            {
                // Reached only if something outside the per-field try blocks throws.
                return null;
            }
        }

        ///<summary>
        /// Znalezienie pozycji w tabeli <see cref = "KPKalenNorRok" /> po wskazanej kolumnie
        ///</summary>
        public static Int32 SzukajPozWDT(KPKalenNorRok x, DataTable dt)
        {
            // A null object returns -1 without touching the table.
            if (x != null)
            {
                int poz = 0;
                while (poz < dt.Rows.Count)
                {

                    // Compares text forms: for nrKal 3 and rok 2024 a row whose columns print as
                    // "3" and "2024" matches, and the scan stops at the first such row.
                    if (dt.Rows[poz]["NrKal"].ToString() == x.nrKal.ToString() && dt.Rows[poz]["Rok"].ToString() == x.rok.ToString())
                        break;
                    poz++;
                }
                // poz equals Rows.Count only when the loop ran off the end, so -1 means no match.
                if (poz != dt.Rows.Count)
                    return poz;
                else
                    return -1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Wyszukuje obiekt w DataTable po podanej nazwie wiersza i wartości wiersza
        /// </summary>
        public static KPKalenNorRok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // A missing column name or a null table throws inside the try and gives null, the same
            // result as no match.
            try
            {
                int poz = 0;
                while (poz < dt.Rows.Count)
                {
                    // Compares the column's ToString with wartKolumny exactly, so case and
                    // formatting must match the stored text.
                    if ((dt.Rows[poz][nazwaKolumny]).ToString() == wartKolumny)
                        break;
                    poz++;
                }
                if (poz != dt.Rows.Count)
                    return KPKalenNorRok.DataRow2KPKalenNorRok(dt.Rows[poz]);
                else
                    return null;
            }
            catch
            {
                return null;
            }

        } 
        #endregion

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These members return fixed values (null, false or empty string) whatever key is given.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }
        public string I_DajKlucz()
        {
            return "";
        }

        #endregion
    }
}
