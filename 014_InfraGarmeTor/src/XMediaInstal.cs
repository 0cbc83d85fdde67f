/*
 * Maps rows of the XMediaInstal table to objects with public fields and writes them back. Static
 * readers (DajWszystko, DajObiekt, CzyIstnieje) go through one shared DostepBd, which SetBaza must
 * set first. Instance writers (Dopisz, Modyfikuj) also need SetUprawnienia, because they stamp
 * Oper with the current login. Usun runs Modyfikuj and then the delete inside one transaction.
 * DataRow2XMediaInstal turns rows into objects for the lookup and search helpers.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.GarmeTor{
    /// <summary>
    /// Klasa odwzorowuje encjê z bazy danych o nazwie XMediaInstal
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XMediaInstal : IKlasaDziedzinowa {
        #region Pola zape³nione atrybutami klasy (anotacje)
        // Klasa z kluczem g³ównym !
        public string grMedia;
        public string naGrMedia;
        public string naSkrMed;
        public char? typMedia;
        public string opis;
        public string oper;
        public DateTime? dataCzas;
        #endregion

        /// <summary>
        /// Shared by all instances and null until SetBaza is called, so any query made before that
        /// throws NullReferenceException.
        /// </summary>
        static DostepBd baza = null;
        static Uprawnienia upr = null;

        public static void SetBaza(DostepBd baza1) {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1) {
            upr = upr1;
        }

        #region Konstruktory
        /// <summary>
        /// Konstruktor parametryczny
        /// </summary>
        public XMediaInstal(string grMedia, string naGrMedia, string naSkrMed, char? typMedia, string opis, string oper, DateTime? dataCzas
        ){
            this.grMedia = grMedia;
            this.naGrMedia = naGrMedia;
            this.naSkrMed = naSkrMed;
            this.typMedia = typMedia;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Konstruktor bezparametryczny
        /// </summary>
        public XMediaInstal(){
        }

        #endregion

        #region Metody

        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA(
            "select grMedia, naGrMedia, naSkrMed, typMedia, opis, oper, dataCzas from XMediaInstal", 
            "XMediaInstal", ds);
            // With a primary key on the grMedia column, callers can look up a row with Rows.Find
            // by key.
            ds.Tables["XMediaInstal"].PrimaryKey = new DataColumn[] { ds.Tables["XMediaInstal"].Columns["GrMedia"] };
            return ds;
        }

        /// <summary>
        /// Pobiera ze zbioru danych oczekuj¹cy obiekt/wiersz
        /// </summary>
        public static XMediaInstal DajObiekt(string grMedia){
            DataTable dt;
            XMediaInstal x = null;
            // Each parameter is passed as a triple of value, DbType and size. A null becomes
            // DBNull.Value with size 1, and for example "AB" gets size 2.
            dt = baza.PolDajDT_DA("select grMedia, naGrMedia, naSkrMed, typMedia, opis, oper, dataCzas from XMediaInstal where GrMedia=@0"
            , grMedia==null?DBNull.Value:(object)grMedia, DbType.AnsiString, grMedia==null?1:grMedia.Length);

            // Only the first matching row is used. If nothing matches, null is returned.
            if(dt.Rows.Count>0)
                x=DataRow2XMediaInstal(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje(string grMedia) {
            // True when at least one row has this key.
            return baza.PolDajInt("select count(*) from XMediaInstal where GrMedia=@0"
            , grMedia==null?DBNull.Value:(object)grMedia, DbType.AnsiString, grMedia==null?1:grMedia.Length)>0;
        }


        /// <summary>
        /// Dopisuje dane do bazy danych
        /// </summary>
        public bool Dopisz(){
            // The oper and dataCzas fields are ignored here: Oper gets upr.Login and DataCzas the
            // server's GetDate(). The method returns true whenever PolBezW comes back.
            baza.PolBezW("insert into XMediaInstal(GrMedia, NaGrMedia, NaSkrMed, TypMedia, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())"
            , grMedia==null?DBNull.Value:(object)grMedia, DbType.AnsiString,  grMedia==null?1:grMedia.Length
            , naGrMedia==null?DBNull.Value:(object)naGrMedia, DbType.AnsiString,  naGrMedia==null?1:naGrMedia.Length
            , naSkrMed==null?DBNull.Value:(object)naSkrMed, DbType.AnsiString,  naSkrMed==null?1:naSkrMed.Length
            , typMedia==null?DBNull.Value:(object)typMedia, DbType.StringFixedLength, 1
            , opis==null?DBNull.Value:(object)opis, DbType.AnsiString,  opis==null?1:opis.Length
            , upr.Login, DbType.AnsiString,  upr.Login.Length);
            return true;
        }

        public bool Modyfikuj(){
            // The row is matched by the object's current grMedia, which is also written back into
            // GrMedia, so the key itself cannot be changed through this method.
            baza.PolBezW("update XMediaInstal set GrMedia=@0, NaGrMedia=@1, NaSkrMed=@2, TypMedia=@3, Opis=@4, Oper=@5, DataCzas=GetDate() where GrMedia=@6"
            , grMedia==null?DBNull.Value:(object)grMedia, DbType.AnsiString,  grMedia==null?1:grMedia.Length
            , naGrMedia==null?DBNull.Value:(object)naGrMedia, DbType.AnsiString,  naGrMedia==null?1:naGrMedia.Length
            , naSkrMed==null?DBNull.Value:(object)naSkrMed, DbType.AnsiString,  naSkrMed==null?1:naSkrMed.Length
            , typMedia==null?DBNull.Value:(object)typMedia, DbType.StringFixedLength, 1
            , opis==null?DBNull.Value:(object)opis, DbType.AnsiString,  opis==null?1:opis.Length
            , upr.Login, DbType.AnsiString,  upr.Login.Length
            , grMedia==null?DBNull.Value:(object)grMedia, DbType.AnsiString,  grMedia==null?1:grMedia.Length
            );
            return true;
        }

        public bool Usun() {
            baza.OtworzPolaczenie();
            // otw keeps the result of OtworzTransakcje. The commit or rollback, and closing the
            // connection, happen here only when it is true.
            bool otw = baza.OtworzTransakcje();
            // Modyfikuj writes upr.Login and GetDate() on its own, so these two lines only update
            // the object in memory.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                // The update runs in the same transaction as the delete, so if the delete fails
                // the rollback undoes the update as well.
                Modyfikuj();
                baza.PolBezW("delete from XMediaInstal where GrMedia=@0 "
                , grMedia==null?DBNull.Value:(object)grMedia, DbType.AnsiString, grMedia==null?1:grMedia.Length);
                if (otw) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (Exception ex) {
                if (otw) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after the rollback, so the caller still sees the
                // failure.
                throw ex;
            }

            return true;
        }
        #endregion
        #region Metody pomocnicze

        /// <summary>
        /// Each field has its own try, so a missing column or a bad value leaves only that field at
        /// its default. A DBNull column turns into "" through ToString, not null. For an empty
        /// TypMedia, [0] throws and typMedia stays null, and for an empty DataCzas,
        /// DateTime.Parse("") throws and dataCzas stays null.
        /// </summary>
        public static XMediaInstal DataRow2XMediaInstal(DataRow dr){
            try {
                XMediaInstal x = new XMediaInstal();
                try {x.grMedia = dr["GrMedia"].ToString();} catch { }
                try {x.naGrMedia = dr["NaGrMedia"].ToString();} catch { }
                try {x.naSkrMed = dr["NaSkrMed"].ToString();} catch { }
                try {x.typMedia = dr["TypMedia"].ToString()[0];} catch { }
                try {x.opis = dr["Opis"].ToString();} catch { }
                try {x.oper = dr["Oper"].ToString();} catch { }
                try {
                    x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                } catch {
                }

                return x;
            } catch {
                return null;
            }
        }

        public static int SzukajPozWDT(XMediaInstal x, DataTable dt){
            if(x!=null){
                int i=0;

                // Linear scan that compares the text of GrMedia. It returns the row index, or -1
                // when nothing matches or x is null.
                for(; (i < dt.Rows.Count) && dt.Rows[i]["GrMedia"].ToString() != x.grMedia; i++);

                if(i!=dt.Rows.Count)
                    return i;
            }
            return -1;
        }
        public static XMediaInstal SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt){
            try {
                int i=0;

                // Any exception, such as an unknown column name, gives null, just as when no row
                // matches.
                for(; (i < dt.Rows.Count) && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);

                if(i==dt.Rows.Count)
                    return null;
                return DataRow2XMediaInstal(dt.Rows[i]);
            } catch {
                return null;
            }
        }
        #endregion

        #region Metody interfejsu IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
            	return null;
        }
        public bool I_SprawdzPoprawnosc(string klucz) {
                        return false;
        }
        public string I_PobierzOpis(string klucz) {
                        		return "";
        }
        public string I_DajKlucz() {
                        	return "";
        }
        #endregion Metody interfejsu IKlasaDziedzinowa
    }
}
