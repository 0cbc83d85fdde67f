/*
 * Maps rows of the MDTUpomnieniaAnulowane table to objects of this class and back, using ADO.NET
 * DataSet and DataTable through the shared DostepBd helper. The static readers DajWszystko,
 * DajObiekt and CzyIstnieje query by the NrUpomnienia key, and DataRow2MDTUpomnieniaAnulowane
 * turns a row into an object. Instance methods insert, update or delete the row of the current
 * object. The two static fields are shared by every instance and must be set through SetBaza and
 * SetUprawnienia before any database method or the MDTUpomnienia-copying constructor runs. Writes
 * stamp Oper with the current login and DataCzas with the server's GetDate(), not with the
 * object's own oper and dataCzas values.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;


namespace Infra.Mandaty {
    [Formy.InitDb]
    [Formy.InitUpr]
    public class MDTUpomnieniaAnulowane:IKlasaDziedzinowa {
        public string nrUpomnienia;
        public System.Nullable<System.DateTime> dataWyst;
        public System.Nullable<System.DateTime> dataOtrz;
        public System.Nullable<System.DateTime> dataPlat;
        public string nrDec;
        public System.Nullable<decimal> koszt;
        public System.Nullable<bool> aktywne;
        public System.Nullable<System.DateTime> dataAnulowania;
        public string oper;
        public System.Nullable<System.DateTime> dataCzas;

        /// <summary>
        /// Shared by all instances and null until SetBaza is called, so every query or write before
        /// that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login, which Dopisz, Modyfikuj, Usun and the MDTUpomnienia constructor read, so
        /// it must be set before any of them runs.
        /// </summary>
        private static Uprawnienia upr;
        
        public static void SetBaza(DostepBd baza1) {baza=baza1;}
        public static void SetUprawnienia(Uprawnienia upr1) {upr=upr1;}
    
        /// <summary>
        /// The defaults are assigned first and then every field is overwritten with the arguments,
        /// so a null argument stays null in the object.
        /// </summary>
        public MDTUpomnieniaAnulowane(string nrUpomnienia,System.Nullable<System.DateTime> dataWyst,System.Nullable<System.DateTime> dataOtrz,System.Nullable<System.DateTime> dataPlat,string nrDec,System.Nullable<decimal> koszt,System.Nullable<bool> aktywne,System.Nullable<System.DateTime> dataAnulowania,string oper,System.Nullable<System.DateTime> dataCzas) {
            this.nrUpomnienia="";
            this.dataWyst=new System.Nullable<System.DateTime>(DateTime.MinValue);
            this.nrDec="";
            this.koszt=new System.Nullable<decimal>(0);
            this.aktywne=new System.Nullable<bool>(false);
            this.dataAnulowania=new System.Nullable<System.DateTime>(DateTime.MinValue);
            this.oper="";
            this.dataCzas=new System.Nullable<System.DateTime>(DateTime.MinValue);
            this.nrUpomnienia=nrUpomnienia;
            this.dataWyst=dataWyst;
            this.dataOtrz=dataOtrz;
            this.dataPlat=dataPlat;
            this.nrDec=nrDec;
            this.koszt=koszt;
            this.aktywne=aktywne;
            this.dataAnulowania=dataAnulowania;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }
        /// <summary>
        /// Defaults are empty strings, DateTime.MinValue for dataWyst, dataAnulowania and dataCzas,
        /// 0 for koszt and false for aktywne, while dataOtrz and dataPlat stay null.
        /// DataRow2MDTUpomnieniaAnulowane keeps these values for any column it cannot read.
        /// </summary>
        public MDTUpomnieniaAnulowane(){
            nrUpomnienia="";
            dataWyst=new System.Nullable<System.DateTime>(DateTime.MinValue);
            nrDec="";
            koszt=new System.Nullable<decimal>(0);
            aktywne=new System.Nullable<bool>(false);
            dataAnulowania=new System.Nullable<System.DateTime>(DateTime.MinValue);
            oper="";
            dataCzas=new System.Nullable<System.DateTime>(DateTime.MinValue);
        }

        /// <summary>
        /// Pobieranie wszystkich krotek tabel MDTUpomnieniaAnulowane
        /// </summary>
        public static DataSet DajWszystko(DataSet ds){
            // Loads the table into the caller's DataSet under the name MDTUpomnieniaAnulowane and
            // returns that same DataSet.
            baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, dataAnulowania, oper, dataCzas from MDTUpomnieniaAnulowane",
            "MDTUpomnieniaAnulowane" ,ds);
            // Making NrUpomnienia the primary key lets callers use Rows.Find. DataTable rejects
            // this key if the loaded rows have duplicate or null NrUpomnienia values.
            ds.Tables["MDTUpomnieniaAnulowane"].PrimaryKey=new DataColumn[]{ds.Tables["MDTUpomnieniaAnulowane"].Columns["NrUpomnienia"]};
            return ds;
        }

        public static MDTUpomnieniaAnulowane DajObiekt(string nrUpomnienia) {
            // Each parameter is passed as a triple of value, DbType and a number. For strings the
            // number is the length, and a null key goes as DBNull with 1. Only the first returned
            // row is converted, and null is returned when no row matches.
            DataTable dt= baza.PolDajDT_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, dataAnulowania, oper, dataCzas from MDTUpomnieniaAnulowane where NrUpomnienia=@0"
                                        ,nrUpomnienia==null?(object)DBNull.Value:(object)nrUpomnienia,DbType.AnsiString,nrUpomnienia==null?1:nrUpomnienia.Length);
            MDTUpomnieniaAnulowane ret=null;
            if (dt.Rows.Count>0)
                ret=DataRow2MDTUpomnieniaAnulowane(dt.Rows[0]);
            return ret;
        }
        
        /// <summary>
        /// Sprawdzenie czy istnieje obiekt o wskazanym kluczu głównym
        /// </summary>
        public static bool CzyIstnieje(string nrUpomnienia) {
            // True when at least one row has the key.
            return baza.PolDajInt("select count(*) from MDTUpomnieniaAnulowane where NrUpomnienia=@0"
                                  , nrUpomnienia==null?(object)DBNull.Value:(object)nrUpomnienia, DbType.AnsiString,nrUpomnienia==null?1:nrUpomnienia.Length) > 0;
        }

        /// <summary>
        /// Zapis obiektu do bazy danych (dopisanie)
        /// </summary>
        public bool Dopisz() {
            // Oper takes upr.Login and DataCzas takes the server's GetDate(), so the object's oper
            // and dataCzas fields are never written here. Dates go with 4, booleans with 1, and
            // koszt goes inside a DecimalParameter. The result is true whenever PolBezW returns;
            // failures surface only as exceptions.
            baza.PolBezW("insert into MDTUpomnieniaAnulowane(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne, DataAnulowania, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())"
                         , nrUpomnienia==null?(object)DBNull.Value:(object)nrUpomnienia, DbType.AnsiString,nrUpomnienia==null?1:nrUpomnienia.Length
                         , dataWyst==null?(object)DBNull.Value:(object)dataWyst, DbType.DateTime,dataWyst==null?1:4
                         , dataOtrz==null?(object)DBNull.Value:(object)dataOtrz, DbType.DateTime,dataOtrz==null?1:4
                         , dataPlat==null?(object)DBNull.Value:(object)dataPlat, DbType.DateTime,dataPlat==null?1:4
                         , nrDec==null?(object)DBNull.Value:(object)nrDec, DbType.AnsiString,nrDec==null?1:nrDec.Length
                         , new DecimalParameter(koszt==null?(object)DBNull.Value:(object)koszt, 10, 2), DbType.Decimal, 5
                         , aktywne==null?(object)DBNull.Value:(object)aktywne, DbType.Boolean,aktywne==null?1:1
                         , dataAnulowania==null?(object)DBNull.Value:(object)dataAnulowania, DbType.DateTime,dataAnulowania==null?1:4
                         , upr.Login, DbType.AnsiString,upr.Login.Length
                         );
            return true;
        }
        
        /// <summary>
        /// Zapis obiektu do bazy danych (aktualizacja)
        /// </summary>
        public bool Modyfikuj() {
            // The row is matched by the current nrUpomnienia as @9, and the same value is written
            // back as @0, so this method cannot change the key. As in Dopisz, Oper comes from
            // upr.Login and DataCzas from GetDate(). The result is true whenever PolBezW returns.
            baza.PolBezW("update MDTUpomnieniaAnulowane set NrUpomnienia=@0, DataWyst=@1, DataOtrz=@2, DataPlat=@3, NrDec=@4, Koszt=@5, Aktywne=@6, DataAnulowania=@7, Oper=@8, DataCzas=GetDate() where NrUpomnienia=@9"
                         , nrUpomnienia==null?(object)DBNull.Value:(object)nrUpomnienia, DbType.AnsiString,nrUpomnienia==null?1:nrUpomnienia.Length
                         , dataWyst==null?(object)DBNull.Value:(object)dataWyst, DbType.DateTime,dataWyst==null?1:4
                         , dataOtrz==null?(object)DBNull.Value:(object)dataOtrz, DbType.DateTime,dataOtrz==null?1:4
                         , dataPlat==null?(object)DBNull.Value:(object)dataPlat, DbType.DateTime,dataPlat==null?1:4
                         , nrDec==null?(object)DBNull.Value:(object)nrDec, DbType.AnsiString,nrDec==null?1:nrDec.Length
                         , new DecimalParameter(koszt==null?(object)DBNull.Value:(object)koszt, 10, 2), DbType.Decimal, 5
                         , aktywne==null?(object)DBNull.Value:(object)aktywne, DbType.Boolean,aktywne==null?1:1
                         , dataAnulowania==null?(object)DBNull.Value:(object)dataAnulowania, DbType.DateTime,dataAnulowania==null?1:4
                         , upr.Login, DbType.AnsiString,upr.Login.Length
                         , nrUpomnienia==null?(object)DBNull.Value:(object)nrUpomnienia, DbType.AnsiString,nrUpomnienia==null?1:nrUpomnienia.Length
                         );
            return true;
        }

        /// <summary>
        /// Usuwanie obiektu z bazy danych
        /// </summary>
        public bool Usun() {
            baza.OtworzPolaczenie();
            // tr decides whether this method commits or rolls back and closes the connection. When
            // tr is false, Usun neither commits nor closes anything.
            bool tr=baza.OtworzTransakcje();
            // The object's own oper and dataCzas are updated as well, so afterwards it shows who
            // removed it and when, by the local clock.
            oper=upr.Login;
            dataCzas=DateTime.Now;
            try {
                Modyfikuj();//Żeby zapisała się informacja o operatorze, który usunął krotkę
                // This runs in the same transaction as the preceding update. When tr is true, a
                // failed delete is rolled back together with the operator stamp.
                baza.PolBezW("delete from MDTUpomnieniaAnulowane where NrUpomnienia=@0 "
                         , nrUpomnienia==null?(object)DBNull.Value:(object)nrUpomnienia, DbType.AnsiString,nrUpomnienia==null?1:nrUpomnienia.Length
                    );
                if (tr) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (Exception e) {
                if (tr) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after the rollback, so Usun either returns true or
                // throws and never returns false.
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Each column is read as text and parsed in its own try/catch. A missing column or
        /// unparsable value leaves that field at the parameterless constructor's default. For
        /// example, if Koszt fails to parse, koszt stays 0 rather than null. DBNull columns give
        /// null, and the Parse calls read the text that ToString produced under the same culture.
        /// </summary>
        public static MDTUpomnieniaAnulowane DataRow2MDTUpomnieniaAnulowane(DataRow dr) {
            try{
                MDTUpomnieniaAnulowane x=new MDTUpomnieniaAnulowane();
                try{x.nrUpomnienia=(dr.IsNull("NrUpomnienia")?null:dr["NrUpomnienia"].ToString());}catch{}
                try{x.dataWyst=(dr.IsNull("DataWyst")?new DateTime?():DateTime.Parse(dr["DataWyst"].ToString()));}catch{}
                try{x.dataOtrz=(dr.IsNull("DataOtrz")?new DateTime?():DateTime.Parse(dr["DataOtrz"].ToString()));}catch{}
                try{x.dataPlat=(dr.IsNull("DataPlat")?new DateTime?():DateTime.Parse(dr["DataPlat"].ToString()));}catch{}
                try{x.nrDec=(dr.IsNull("NrDec")?null:dr["NrDec"].ToString());}catch{}
                try{x.koszt=(dr.IsNull("Koszt")?new decimal?():decimal.Parse(dr["Koszt"].ToString()));}catch{}
                try{x.aktywne=(dr.IsNull("Aktywne")?new bool?():bool.Parse(dr["Aktywne"].ToString()));}catch{}
                try{x.dataAnulowania=(dr.IsNull("DataAnulowania")?new DateTime?():DateTime.Parse(dr["DataAnulowania"].ToString()));}catch{}
                try{x.oper=(dr.IsNull("Oper")?null:dr["Oper"].ToString());}catch{}
                try{x.dataCzas=(dr.IsNull("DataCzas")?new DateTime?():DateTime.Parse(dr["DataCzas"].ToString()));}catch{}
                return x;
            }catch{return null;}
            
        }

        /// <summary>
        /// Scans the rows linearly and compares each NrUpomnienia text with x.nrUpomnienia using
        /// exact, case-sensitive string equality. It returns the first matching index, or -1 for no
        /// match or a null x. A DBNull key reads as an empty string, so it matches an object whose
        /// key is "". For example, keys A, B, C searched with B give 1.
        /// </summary>
        public static int SzukajPozWDT(MDTUpomnieniaAnulowane x,DataTable dt) {
            if (x!=null) {
            //sprawdzenie czy klucz główny już się powtarza
                int i=0;
                while((i<dt.Rows.Count)&&(dt.Rows[i]["NrUpomnienia"].ToString()!=x.nrUpomnienia))i++;
                if (i!=dt.Rows.Count)
                    return i;
                else
                    return -1;
            } else
                return -1;
        }
        
        /// <summary>
        /// Runs the same scan on any named column, compares the cell's ToString text exactly, and
        /// converts the first hit. An unknown column name or a null dt throws inside the try and
        /// yields null, the same result as no match.
        /// </summary>
        public static MDTUpomnieniaAnulowane SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt) {
            try {
                int i=0;
                while((i<dt.Rows.Count)&&(dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny))i++;
                if (i==dt.Rows.Count) return null;
                return DataRow2MDTUpomnieniaAnulowane(dt.Rows[i]);
            } catch{return null;}
        }

        #region Metody z interfejsu IKlasaDziedzinowa
        /// <summary>
        /// These interface members return fixed values (null, false and empty strings) and ignore
        /// klucz.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Builds the cancelled record from an MDTUpomnienia by copying the reminder fields.
        /// dataAnulowania and dataCzas take the local current time and oper the current login, so
        /// SetUprawnienia must have run first. Every default assigned at the top is then replaced.
        /// </summary>
        public MDTUpomnieniaAnulowane (MDTUpomnienia u){
            nrUpomnienia="";
            dataWyst=new System.Nullable<System.DateTime>(DateTime.MinValue);
            nrDec="";
            koszt=new System.Nullable<decimal>(0);
            aktywne=new System.Nullable<bool>(false);
            dataAnulowania=new System.Nullable<System.DateTime>(DateTime.MinValue);
            oper="";
            dataCzas=new System.Nullable<System.DateTime>(DateTime.MinValue);
            nrUpomnienia=u.nrUpomnienia;
            dataWyst=u.dataWyst;
            dataOtrz=u.dataOtrz;
            dataPlat=u.dataPlat;
            nrDec=u.nrDec;
            koszt=u.koszt;
            aktywne=u.aktywne;
            dataAnulowania=System.DateTime.Now;
            oper=upr.Login;
            dataCzas=System.DateTime.Now;
        }
    }
}
