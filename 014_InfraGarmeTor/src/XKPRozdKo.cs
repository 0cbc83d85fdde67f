/*
 * Maps rows of the XKPRozdKo table to objects and back, and runs the table's read, write and
 * export queries. Each public field holds one column, and okresO through symbolZdarz form the
 * twelve-part key that the key queries put in their where clauses. Every query goes through the
 * static baza, which all instances and static methods share, so SetBaza has to run before any of
 * them. Dopisz, Modyfikuj and Usun write an object's fields out, the static methods fill a DataSet
 * or DataTable, and DataRow2XKPRozdKo turns a loaded row back into an object.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb, InitUpr]
    public class XKPRozdKo : IKlasaDziedzinowa 
    {
        public Int32? okresO;
        public char? rejestrLP;
        public string nrDokumentu;
        public string rodzajKosztow;
        public Int32? rok;
        public Int32? miesiac;
        public Int32? listaPlac;
        public Int32? nrEwid;
        public string nrUmowy;
        public string kontoKosztow;
        public string grupaZdarz;
        public string symbolZdarz;
        public char? rodzajDokumentow;
        public char? nrSystemu;
        /// <summary>
        /// The six decimals are each sent wrapped in a DbParameterPacket together with two numbers:
        /// 16 and 2 for the amounts, 15 and 10 for wspolczPodzialu, 13 and 3 for procentOdpisu. A
        /// new decimal column written by Dopisz or Modyfikuj has to be passed in the same wrapped
        /// form.
        /// </summary>
        public decimal? wartoscLPPodst;
        public decimal? wartoscLPWylac;
        public decimal? wartoscDoPodzialu;
        public decimal? wspolczPodzialu;
        public decimal? procentOdpisu;
        public decimal? wartoscKosztu;
        public string kluczInfo;
        public string info2;
        public string info3;
        public string info4;
        public string info5;
        /// <summary>
        /// oper and dataCzas are filled by DataRow2XKPRozdKo when a row is read, but no write in
        /// this class takes them from the object: Dopisz, Modyfikuj and UsunDlaListy send upr.Login
        /// and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        

        
        //Baza danych
        private static DostepBd baza;
        /// <summary>
        /// Because baza is static, this replaces the database access for the whole type and every
        /// instance at once. Until it is set, each query method throws NullReferenceException when
        /// it dereferences baza.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }


        //Uprawnienia
        private static Uprawnienia upr;
        /// <summary>
        /// Must be set before Dopisz, Modyfikuj, Usun or UsunDlaListy, which all write upr.Login into
        /// Oper.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        
        //Konstruktor
        public XKPRozdKo(Int32? okresO, char? rejestrLP, string nrDokumentu, string rodzajKosztow, Int32? rok, Int32? miesiac, Int32? listaPlac, Int32? nrEwid, string nrUmowy, string kontoKosztow, string grupaZdarz, string symbolZdarz, char? rodzajDokumentow, char? nrSystemu, decimal? wartoscLPPodst, decimal? wartoscLPWylac, decimal? wartoscDoPodzialu, decimal? wspolczPodzialu, decimal? procentOdpisu, decimal? wartoscKosztu, string kluczInfo, string info2, string info3, string info4, string info5, string oper, DateTime? dataCzas)
        {   
            // Copies each of the 27 arguments into the field of the same name, in declaration
            // order, with no null or range checks.
            this.okresO = okresO;
            this.rejestrLP = rejestrLP;
            this.nrDokumentu = nrDokumentu;
            this.rodzajKosztow = rodzajKosztow;
            this.rok = rok;
            this.miesiac = miesiac;
            this.listaPlac = listaPlac;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.kontoKosztow = kontoKosztow;
            this.grupaZdarz = grupaZdarz;
            this.symbolZdarz = symbolZdarz;
            this.rodzajDokumentow = rodzajDokumentow;
            this.nrSystemu = nrSystemu;
            this.wartoscLPPodst = wartoscLPPodst;
            this.wartoscLPWylac = wartoscLPWylac;
            this.wartoscDoPodzialu = wartoscDoPodzialu;
            this.wspolczPodzialu = wspolczPodzialu;
            this.procentOdpisu = procentOdpisu;
            this.wartoscKosztu = wartoscKosztu;
            this.kluczInfo = kluczInfo;
            this.info2 = info2;
            this.info3 = info3;
            this.info4 = info4;
            this.info5 = info5;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }  
      
        /// <summary>
        /// Leaves every field null. DataRow2XKPRozdKo starts from this and fills only the columns
        /// it can read, so any column missing from a row stays null.
        /// </summary>
        public XKPRozdKo() 
        {   
        
        }  
        
        
        //Pobiera całą tabele do DataSetu
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row and column, with no where clause, into a table named XKPRozdKo
            // inside the given ds. The key below looks columns up with capitalised spellings such
            // as OkresO; DataColumnCollection still finds the column loaded as okresO because its
            // name lookup ignores case when only one column matches.
            baza.PolDajDS_DA("select okresO, rejestrLP, nrDokumentu, rodzajKosztow, rok, miesiac, listaPlac, nrEwid, nrUmowy, kontoKosztow, grupaZdarz, symbolZdarz, rodzajDokumentow, nrSystemu, wartoscLPPodst, wartoscLPWylac, wartoscDoPodzialu, wspolczPodzialu, procentOdpisu, wartoscKosztu, kluczInfo, info2, info3, info4, info5, oper, dataCzas from XKPRozdKo", "XKPRozdKo", ds);

            // The twelve key columns match the where clause of DajObiekt. Setting the key fails if
            // the loaded rows hold duplicate key values, or null in any key column.
            ds.Tables["XKPRozdKo"].PrimaryKey = new DataColumn[] { ds.Tables["XKPRozdKo"].Columns["OkresO"], ds.Tables["XKPRozdKo"].Columns["RejestrLP"], ds.Tables["XKPRozdKo"].Columns["NrDokumentu"], ds.Tables["XKPRozdKo"].Columns["RodzajKosztow"], ds.Tables["XKPRozdKo"].Columns["Rok"], ds.Tables["XKPRozdKo"].Columns["Miesiac"], ds.Tables["XKPRozdKo"].Columns["ListaPlac"], ds.Tables["XKPRozdKo"].Columns["NrEwid"], ds.Tables["XKPRozdKo"].Columns["NrUmowy"], ds.Tables["XKPRozdKo"].Columns["KontoKosztow"], ds.Tables["XKPRozdKo"].Columns["GrupaZdarz"], ds.Tables["XKPRozdKo"].Columns["SymbolZdarz"] };

            // Returns the same DataSet that was passed in, now holding the keyed table, so callers
            // can use either reference.
            return ds;
        }
        
        //Pobiera  obiekt z bazy
        public static XKPRozdKo DajObiekt(Int32? okresO, char? rejestrLP, string nrDokumentu, string rodzajKosztow, Int32? rok, Int32? miesiac, Int32? listaPlac, Int32? nrEwid, string nrUmowy, string kontoKosztow, string grupaZdarz, string symbolZdarz)
        {
            // Every key column is compared with "=", so a null key part is sent as DBNull and
            // never matches, and the method then returns null. The same holds for CzyIstnieje,
            // Modyfikuj and the delete in Usun.
            DataTable dT = baza.PolDajDT_DA("select okresO, rejestrLP, nrDokumentu, rodzajKosztow, rok, miesiac, listaPlac, nrEwid, nrUmowy, kontoKosztow, grupaZdarz, symbolZdarz, rodzajDokumentow, nrSystemu, wartoscLPPodst, wartoscLPWylac, wartoscDoPodzialu, wspolczPodzialu, procentOdpisu, wartoscKosztu, kluczInfo, info2, info3, info4, info5, oper, dataCzas from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND NrDokumentu=@2 AND RodzajKosztow=@3 AND Rok=@4 AND Miesiac=@5 AND ListaPlac=@6 AND NrEwid=@7 AND NrUmowy=@8 AND KontoKosztow=@9 AND GrupaZdarz=@10 AND SymbolZdarz=@11", okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, (object)nrDokumentu ?? DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)kontoKosztow ?? DBNull.Value, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length, (object)grupaZdarz ?? DBNull.Value, DbType.AnsiString, grupaZdarz == null ? 1 : grupaZdarz.Length, (object)symbolZdarz ?? DBNull.Value, DbType.AnsiString, symbolZdarz == null ? 1 : symbolZdarz.Length);
            XKPRozdKo obiekt = null;
            // When several rows share the key, only the first row the query returns becomes an
            // object; with no rows obiekt stays null and null is returned.
            if (dT.Rows.Count > 0)
                obiekt = DataRow2XKPRozdKo(dT.Rows[0]);            
            return obiekt;
        }
        
        //Sprawdza z bazy czy obiekt istnieje
        public static bool CzyIstnieje(Int32? okresO, char? rejestrLP, string nrDokumentu, string rodzajKosztow, Int32? rok, Int32? miesiac, Int32? listaPlac, Int32? nrEwid, string nrUmowy, string kontoKosztow, string grupaZdarz, string symbolZdarz)
        {
            // Counts matching rows instead of loading them and returns true for one match or more,
            // so a key held by two rows still reads as existing.
            return baza.PolDajInt("select count(*) from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND NrDokumentu=@2 AND RodzajKosztow=@3 AND Rok=@4 AND Miesiac=@5 AND ListaPlac=@6 AND NrEwid=@7 AND NrUmowy=@8 AND KontoKosztow=@9 AND GrupaZdarz=@10 AND SymbolZdarz=@11", okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, (object)nrDokumentu ?? DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)kontoKosztow ?? DBNull.Value, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length, (object)grupaZdarz ?? DBNull.Value, DbType.AnsiString, grupaZdarz == null ? 1 : grupaZdarz.Length, (object)symbolZdarz ?? DBNull.Value, DbType.AnsiString, symbolZdarz == null ? 1 : symbolZdarz.Length) > 0;
        }
             
        //Zapisuje do bazy dany obiekt
        public bool Dopisz()
        {
            // Sends 26 values as @0 to @25 in the insert's column order: the twelve key parts, the
            // two char codes, the six decimals, the five text fields and finally upr.Login for
            // Oper. DataCzas comes from GetDate() on the server. Adding a column means adding one
            // triple at the matching position, or every later parameter shifts to the wrong
            // column.
            baza.PolBezW("insert into XKPRozdKo(OkresO, RejestrLP, NrDokumentu, RodzajKosztow, Rok, Miesiac, ListaPlac, NrEwid, NrUmowy, KontoKosztow, GrupaZdarz, SymbolZdarz, RodzajDokumentow, NrSystemu, WartoscLPPodst, WartoscLPWylac, WartoscDoPodzialu, WspolczPodzialu, ProcentOdpisu, WartoscKosztu, KluczInfo, Info2, Info3, Info4, Info5, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, GetDate())", okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, (object)nrDokumentu ?? DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)kontoKosztow ?? DBNull.Value, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length, (object)grupaZdarz ?? DBNull.Value, DbType.AnsiString, grupaZdarz == null ? 1 : grupaZdarz.Length, (object)symbolZdarz ?? DBNull.Value, DbType.AnsiString, symbolZdarz == null ? 1 : symbolZdarz.Length, rodzajDokumentow.HasValue ? (object)rodzajDokumentow : DBNull.Value, DbType.StringFixedLength, rodzajDokumentow.HasValue ? 1 : 1, nrSystemu.HasValue ? (object)nrSystemu : DBNull.Value, DbType.StringFixedLength, nrSystemu.HasValue ? 1 : 1, new DbParameterPacket(wartoscLPPodst.HasValue ? (object)wartoscLPPodst : DBNull.Value, 16, 2), DbType.Decimal, 5, new DbParameterPacket(wartoscLPWylac.HasValue ? (object)wartoscLPWylac : DBNull.Value, 16, 2), DbType.Decimal, 5, new DbParameterPacket(wartoscDoPodzialu.HasValue ? (object)wartoscDoPodzialu : DBNull.Value, 16, 2), DbType.Decimal, 5, new DbParameterPacket(wspolczPodzialu.HasValue ? (object)wspolczPodzialu : DBNull.Value, 15, 10), DbType.Decimal, 5, new DbParameterPacket(procentOdpisu.HasValue ? (object)procentOdpisu : DBNull.Value, 13, 3), DbType.Decimal, 5, new DbParameterPacket(wartoscKosztu.HasValue ? (object)wartoscKosztu : DBNull.Value, 16, 2), DbType.Decimal, 5, (object)kluczInfo ?? DBNull.Value, DbType.AnsiString, kluczInfo == null ? 1 : kluczInfo.Length, (object)info2 ?? DBNull.Value, DbType.AnsiString, info2 == null ? 1 : info2.Length, (object)info3 ?? DBNull.Value, DbType.AnsiString, info3 == null ? 1 : info3.Length, (object)info4 ?? DBNull.Value, DbType.AnsiString, info4 == null ? 1 : info4.Length, (object)info5 ?? DBNull.Value, DbType.AnsiString, info5 == null ? 1 : info5.Length, upr.Login, DbType.AnsiString, upr.Login.Length); 
            // True whenever the call to PolBezW comes back; nothing from the insert is read to
            // decide the result.
            return true;

        }
        
        //Modyfikuje dany obiekt w bazie
        public bool Modyfikuj()
        {
            // Parameters @0 to @25 carry the new values and @26 to @37 the key. Both are taken
            // from the same fields, so changing a key field and calling Modyfikuj looks for the row
            // under the new key, not the old one. DataCzas always comes from the database clock.
            baza.PolBezW("update XKPRozdKo set OkresO=@0, RejestrLP=@1, NrDokumentu=@2, RodzajKosztow=@3, Rok=@4, Miesiac=@5, ListaPlac=@6, NrEwid=@7, NrUmowy=@8, KontoKosztow=@9, GrupaZdarz=@10, SymbolZdarz=@11, RodzajDokumentow=@12, NrSystemu=@13, WartoscLPPodst=@14, WartoscLPWylac=@15, WartoscDoPodzialu=@16, WspolczPodzialu=@17, ProcentOdpisu=@18, WartoscKosztu=@19, KluczInfo=@20, Info2=@21, Info3=@22, Info4=@23, Info5=@24, Oper=@25, DataCzas=GetDate() where OkresO=@26 and RejestrLP=@27 and NrDokumentu=@28 and RodzajKosztow=@29 and Rok=@30 and Miesiac=@31 and ListaPlac=@32 and NrEwid=@33 and NrUmowy=@34 and KontoKosztow=@35 and GrupaZdarz=@36 and SymbolZdarz=@37", okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, (object)nrDokumentu ?? DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)kontoKosztow ?? DBNull.Value, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length, (object)grupaZdarz ?? DBNull.Value, DbType.AnsiString, grupaZdarz == null ? 1 : grupaZdarz.Length, (object)symbolZdarz ?? DBNull.Value, DbType.AnsiString, symbolZdarz == null ? 1 : symbolZdarz.Length, rodzajDokumentow.HasValue ? (object)rodzajDokumentow : DBNull.Value, DbType.StringFixedLength, rodzajDokumentow.HasValue ? 1 : 1, nrSystemu.HasValue ? (object)nrSystemu : DBNull.Value, DbType.StringFixedLength, nrSystemu.HasValue ? 1 : 1, new DbParameterPacket(wartoscLPPodst.HasValue ? (object)wartoscLPPodst : DBNull.Value, 16, 2), DbType.Decimal, 5, new DbParameterPacket(wartoscLPWylac.HasValue ? (object)wartoscLPWylac : DBNull.Value, 16, 2), DbType.Decimal, 5, new DbParameterPacket(wartoscDoPodzialu.HasValue ? (object)wartoscDoPodzialu : DBNull.Value, 16, 2), DbType.Decimal, 5, new DbParameterPacket(wspolczPodzialu.HasValue ? (object)wspolczPodzialu : DBNull.Value, 15, 10), DbType.Decimal, 5, new DbParameterPacket(procentOdpisu.HasValue ? (object)procentOdpisu : DBNull.Value, 13, 3), DbType.Decimal, 5, new DbParameterPacket(wartoscKosztu.HasValue ? (object)wartoscKosztu : DBNull.Value, 16, 2), DbType.Decimal, 5, (object)kluczInfo ?? DBNull.Value, DbType.AnsiString, kluczInfo == null ? 1 : kluczInfo.Length, (object)info2 ?? DBNull.Value, DbType.AnsiString, info2 == null ? 1 : info2.Length, (object)info3 ?? DBNull.Value, DbType.AnsiString, info3 == null ? 1 : info3.Length, (object)info4 ?? DBNull.Value, DbType.AnsiString, info4 == null ? 1 : info4.Length, (object)info5 ?? DBNull.Value, DbType.AnsiString, info5 == null ? 1 : info5.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, (object)nrDokumentu ?? DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)kontoKosztow ?? DBNull.Value, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length, (object)grupaZdarz ?? DBNull.Value, DbType.AnsiString, grupaZdarz == null ? 1 : grupaZdarz.Length, (object)symbolZdarz ?? DBNull.Value, DbType.AnsiString, symbolZdarz == null ? 1 : symbolZdarz.Length);

            // As in Dopisz, the result does not depend on the update: true comes back even when no
            // row matched the key and nothing changed.
            return true;
        }
        
        //Usuwa wybrany obiekt
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // jestTrans is what OtworzTransakcje returned. Usun closes the transaction and the
            // connection only when it is true, on success and on failure alike; when it is false
            // Usun ends neither.
            bool jestTrans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first so the row carries the deleting user's login in Oper and a
                // fresh DataCzas just before it is removed. It also writes back every other field
                // of the object, so unsaved changes to non-key fields go into that last update.
                Modyfikuj(); // -- zapisanie kto usunął
                // Deletes by the same twelve key values the update just used, so both statements
                // aim at one row. A key with no row makes neither statement fail in SQL, and Usun
                // still returns true.
                baza.PolBezW("delete from XKPRozdKo where OkresO=@0 and RejestrLP=@1 and NrDokumentu=@2 and RodzajKosztow=@3 and Rok=@4 and Miesiac=@5 and ListaPlac=@6 and NrEwid=@7 and NrUmowy=@8 and KontoKosztow=@9 and GrupaZdarz=@10 and SymbolZdarz=@11 ", okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, (object)nrDokumentu ?? DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, (object)kontoKosztow ?? DBNull.Value, DbType.AnsiString, kontoKosztow == null ? 1 : kontoKosztow.Length, (object)grupaZdarz ?? DBNull.Value, DbType.AnsiString, grupaZdarz == null ? 1 : grupaZdarz.Length, (object)symbolZdarz ?? DBNull.Value, DbType.AnsiString, symbolZdarz == null ? 1 : symbolZdarz.Length);
                // The transaction is closed with true only after both the update and the delete
                // have returned.
                if (jestTrans)
                {
                   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Any exception from either statement lands here; the transaction is closed with
                // false before the exception is passed on to the caller.
                if (jestTrans)
                {
                  baza.ZamknijTransakcje(false);
                  baza.ZamknijPolaczenie();                  
                }
                throw e;
            }

            return true;
        }
        
        //Zamienia rekord na obiekt
        public static XKPRozdKo DataRow2XKPRozdKo(DataRow dr)
        {
            // Each column is read in its own try block, so a column missing from the row's table,
            // or a value that fails to parse, leaves just that field null while the others are
            // still filled. Rows from narrower selects, such as the export queries, can therefore
            // be converted without error.
            try
            {
                XKPRozdKo obiekt = new XKPRozdKo();
                // Integers go through text: a short value 7 in OkresO prints as 7, which
                // Int32.Parse turns back into 7. The column's own numeric type therefore does not
                // matter as long as its text parses as an Int32.
                try { obiekt.okresO = dr.IsNull("OkresO") ? (Int32?)null : Int32.Parse(dr["OkresO"].ToString()); }
                catch { }
                // Only the first character of the text is kept, so a value AB gives A. An empty
                // string throws IndexOutOfRangeException on [0], which is caught and leaves the
                // field null.
                try { obiekt.rejestrLP = dr.IsNull("RejestrLP") ? (char?)null : dr["RejestrLP"].ToString()[0]; }
                catch { }
                try { obiekt.nrDokumentu = dr.IsNull("NrDokumentu") ? null : dr["NrDokumentu"].ToString(); }
                catch { }
                try { obiekt.rodzajKosztow = dr.IsNull("RodzajKosztow") ? null : dr["RodzajKosztow"].ToString(); }
                catch { }
                try { obiekt.rok = dr.IsNull("Rok") ? (Int32?)null : Int32.Parse(dr["Rok"].ToString()); }
                catch { }
                try { obiekt.miesiac = dr.IsNull("Miesiac") ? (Int32?)null : Int32.Parse(dr["Miesiac"].ToString()); }
                catch { }
                try { obiekt.listaPlac = dr.IsNull("ListaPlac") ? (Int32?)null : Int32.Parse(dr["ListaPlac"].ToString()); }
                catch { }
                try { obiekt.nrEwid = dr.IsNull("NrEwid") ? (Int32?)null : Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { obiekt.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch { }
                try { obiekt.kontoKosztow = dr.IsNull("KontoKosztow") ? null : dr["KontoKosztow"].ToString(); }
                catch { }
                try { obiekt.grupaZdarz = dr.IsNull("GrupaZdarz") ? null : dr["GrupaZdarz"].ToString(); }
                catch { }
                try { obiekt.symbolZdarz = dr.IsNull("SymbolZdarz") ? null : dr["SymbolZdarz"].ToString(); }
                catch { }
                try { obiekt.rodzajDokumentow = dr.IsNull("RodzajDokumentow") ? (char?)null : dr["RodzajDokumentow"].ToString()[0]; }
                catch { }
                try { obiekt.nrSystemu = dr.IsNull("NrSystemu") ? (char?)null : dr["NrSystemu"].ToString()[0]; }
                catch { }
                // Decimals make the same round trip through text in the current culture: 1234.50
                // is printed and parsed with that culture's separator, so the value comes back
                // unchanged.
                try { obiekt.wartoscLPPodst = dr.IsNull("WartoscLPPodst") ? (decimal?)null : decimal.Parse(dr["WartoscLPPodst"].ToString()); }
                catch { }
                try { obiekt.wartoscLPWylac = dr.IsNull("WartoscLPWylac") ? (decimal?)null : decimal.Parse(dr["WartoscLPWylac"].ToString()); }
                catch { }
                try { obiekt.wartoscDoPodzialu = dr.IsNull("WartoscDoPodzialu") ? (decimal?)null : decimal.Parse(dr["WartoscDoPodzialu"].ToString()); }
                catch { }
                try { obiekt.wspolczPodzialu = dr.IsNull("WspolczPodzialu") ? (decimal?)null : decimal.Parse(dr["WspolczPodzialu"].ToString()); }
                catch { }
                try { obiekt.procentOdpisu = dr.IsNull("ProcentOdpisu") ? (decimal?)null : decimal.Parse(dr["ProcentOdpisu"].ToString()); }
                catch { }
                try { obiekt.wartoscKosztu = dr.IsNull("WartoscKosztu") ? (decimal?)null : decimal.Parse(dr["WartoscKosztu"].ToString()); }
                catch { }
                try { obiekt.kluczInfo = dr.IsNull("KluczInfo") ? null : dr["KluczInfo"].ToString(); }
                catch { }
                try { obiekt.info2 = dr.IsNull("Info2") ? null : dr["Info2"].ToString(); }
                catch { }
                try { obiekt.info3 = dr.IsNull("Info3") ? null : dr["Info3"].ToString(); }
                catch { }
                try { obiekt.info4 = dr.IsNull("Info4") ? null : dr["Info4"].ToString(); }
                catch { }
                try { obiekt.info5 = dr.IsNull("Info5") ? null : dr["Info5"].ToString(); }
                catch { }
                try { obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DateTime's default text form drops fractions of a second, so a stored
                // 10:15:30.750 comes back as 10:15:30. Text that will not parse leaves dataCzas
                // null.
                try { obiekt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return obiekt;
            }
            catch { return null; }
        }
        
        //Szuka pozycji w DataTable
        public static int SzukajPozWDT(XKPRozdKo x, DataTable dt)
        {

            // A null x gives -1 at once. Otherwise rows are scanned from the top and the first row
            // where all twelve key parts agree as text is returned, so the search is linear in
            // dt's row count. A table lacking any of the twelve column names throws
            // ArgumentException here as soon as it has a row, and that is not caught.
            if (x != null)
			{
				// A nullable field without a value prints as an empty string and so does DBNull,
				// so a null key part matches a DBNull cell here. A null string field in x instead
				// throws NullReferenceException on its ToString call. Text is compared with !=,
				// which is exact and case-sensitive.
				int poz = 0;
				//znalezienie rekordu
				while ((poz < dt.Rows.Count) &&
					((dt.Rows[poz]["OkresO"].ToString() != x.okresO.ToString()) ||
					 (dt.Rows[poz]["RejestrLP"].ToString() != x.rejestrLP.ToString()) ||
					 (dt.Rows[poz]["NrDokumentu"].ToString() != x.nrDokumentu.ToString()) ||
					 (dt.Rows[poz]["RodzajKosztow"].ToString() != x.rodzajKosztow.ToString()) ||
					 (dt.Rows[poz]["Rok"].ToString() != x.rok.ToString()) ||
					 (dt.Rows[poz]["Miesiac"].ToString() != x.miesiac.ToString()) ||
					 (dt.Rows[poz]["ListaPlac"].ToString() != x.listaPlac.ToString()) ||
					 (dt.Rows[poz]["NrEwid"].ToString() != x.nrEwid.ToString()) ||
					 (dt.Rows[poz]["NrUmowy"].ToString() != x.nrUmowy.ToString()) ||
					 (dt.Rows[poz]["KontoKosztow"].ToString() != x.kontoKosztow.ToString()) ||
					 (dt.Rows[poz]["GrupaZdarz"].ToString() != x.grupaZdarz.ToString()) ||
					 (dt.Rows[poz]["SymbolZdarz"].ToString() != x.symbolZdarz.ToString()))) poz++;
				//sprawdzmy czy jest szukany
				if (poz != dt.Rows.Count) return poz;				
				// Reached when the loop ran past the last row, including an empty dt, where poz
				// starts equal to Count.
				return -1;				
			}
			return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, printed as text, equals wartKolumny exactly,
        /// converted by DataRow2XKPRozdKo. Cell text is never null, so a null wartKolumny matches
        /// nothing and gives null.
        /// </summary>
        public static XKPRozdKo SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                //znalezienie rekordu
                while ((poz < dt.Rows.Count) && (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)) poz++;

                //sprawdzmy czy jest szukany
                if (poz == dt.Rows.Count) return null;
                return DataRow2XKPRozdKo(dt.Rows[poz]);
            }
            catch
            {
                // Any exception, such as an unknown column name or a null dt, is swallowed and
                // gives null, the same result as no match, so a caller cannot tell these cases
                // apart.
                return null;
            }
        }

        /// <summary>
        /// The four IKlasaDziedzinowa members return fixed values whatever klucz is: null here,
        /// false from I_SprawdzPoprawnosc, and an empty string from I_PobierzOpis and I_DajKlucz.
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

        /// <summary>
        /// Gives one row per rejestrLP, rodzajKosztow, rok, miesiac, listaPlac, kontoKosztow and
        /// okresO within the chosen rok, miesiac and listaPlac, so rows that differ only in other
        /// columns, such as nrEwid or nrDokumentu, add into one Wartosc. A null rok, miesiac or
        /// listaPlac matches nothing and leaves the table empty.
        /// </summary>
        public static DataSet DajdaneDoEksportuNavision(DataSet ds, Int32? rok, Int32? miesiac, Int32? listaPlac)
        {
            // SUM(wartoscLPPodst + wartoscKosztu) adds the two per row, a null counted as 0. For
            // example, rows (100, 20) and (50, null) sum to 170.
            baza.PolDajDS_DA("select distinct rejestrLP, rodzajKosztow, rok, miesiac, listaPlac, kontoKosztow, SUM(ISNULL(wartoscLPPodst, 0) + ISNULL(wartoscKosztu, 0)) Wartosc, OkresO from XKPRozdKo where Rok=@0 AND Miesiac=@1 AND ListaPlac=@2 group by rejestrLP, rodzajKosztow, rok, miesiac, listaPlac, kontoKosztow, okresO", "XKPRozdKo", ds, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1);
            return ds;
        }

        /// <summary>
        /// Unlike the Navision export, this also filters on pRejestrLP, a plain char that is
        /// therefore always sent as a value.
        /// </summary>
        public static DataSet DajdaneDoEksportuSAP(DataSet ds, Int32? rok, Int32? miesiac, Int32? listaPlac, char pRejestrLP)
        {
            DataSet ds1 = ds.Clone();

            baza.PolDajDS_DA(@"select distinct rejestrLP, rok, miesiac, listaPlac, NrEwid, rodzajKosztow, kontoKosztow, 
                               SUM(ISNULL(wartoscLPPodst, 0) + ISNULL(wartoscKosztu, 0)) Wartosc, OkresO from XKPRozdKo 
                                  where Rok=@0 AND Miesiac=@1 AND ListaPlac=@2 and RejestrLP=@3
                                  group by rejestrLP, rok, miesiac, listaPlac, nrEwid, rodzajKosztow, kontoKosztow, okresO", "XKPRozdKo", ds1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, pRejestrLP, DbType.StringFixedLength, 1);

            // The rows placed in ds are grouped by rejestrLP, rok, miesiac, listaPlac,
            // rodzajKosztow, kontoKosztow and okresO, so amounts of different nrEwid under the
            // same account are summed into one Wartosc.
            baza.PolDajDS_DA(@"select distinct rejestrLP, rok, miesiac, listaPlac, rodzajKosztow, kontoKosztow, 
                                      SUM(ISNULL(wartoscLPPodst, 0) + ISNULL(wartoscKosztu, 0)) Wartosc, OkresO from XKPRozdKo 
                               where Rok=@0 AND Miesiac=@1 AND ListaPlac=@2 and RejestrLP=@3
                               group by rejestrLP, rok, miesiac, listaPlac, rodzajKosztow, kontoKosztow, okresO", "XKPRozdKo", ds, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, pRejestrLP, DbType.StringFixedLength, 1);

            return ds;

        }

        /// <summary>
        /// Loads full rows, not sums, for one okresO, rejestrLP, rok, miesiac, listaPlac and
        /// rodzajKosztow. Unlike DajWszystko, this sets no primary key on the table.
        /// </summary>
        public static DataSet DajRozdKoDlaRozdzielnika(DataSet ds, Int32? okresO, char? rejestrLP, Int32? rok, Int32? miesiac, Int32? listaPlac, string rodzajKosztow)
        {
            baza.PolDajDS_DA("select okresO, rejestrLP, nrDokumentu, rodzajKosztow, rok, miesiac, listaPlac, nrEwid, nrUmowy, kontoKosztow, grupaZdarz, symbolZdarz, rodzajDokumentow, nrSystemu, wartoscLPPodst, wartoscLPWylac, wartoscDoPodzialu, wspolczPodzialu, procentOdpisu, wartoscKosztu, kluczInfo, info2, info3, info4, info5, oper, dataCzas from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND Rok=@2 AND Miesiac=@3 AND listaPlac=@4 and rodzajKosztow=@5", "XKPRozdKo", ds, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1, (object)rodzajKosztow ?? DBNull.Value, DbType.AnsiString, rodzajKosztow == null ? 1 : rodzajKosztow.Length);            
            return ds;
        }

        /// <summary>
        /// Filters on okresO, rejestrLP, rok, miesiac and listaPlac, and keeps nrDokumentu,
        /// kluczInfo, Info2 and Info3 in the grouping, so each document and info combination gets
        /// its own Wartosc. The result goes into a table named XKPRozdKoMagic, apart from the plain
        /// XKPRozdKo table.
        /// </summary>
        public static DataSet DajExportRozdKoMagic(DataSet ds, Int32? okresO, char? rejestrLP, Int32? rok, Int32? miesiac, Int32? listaPlac)
        {
            // Sum(a)+Sum(b) skips nulls inside each column but gives null if either sum is null.
            // For example, rows (100, 20) and (50, null) give 170, as the SAP and Navision
            // queries do.
            baza.PolDajDS_DA("select distinct okresO, rejestrLP, nrDokumentu, rodzajKosztow, kluczInfo, kontoKosztow, grupaZdarz, symbolZdarz, Sum(wartoscLPPodst)+Sum(wartoscKosztu) Wartosc, Info2, Info3 from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND Rok=@2 AND Miesiac=@3 AND ListaPlac=@4 group by okresO, rejestrLP, nrDokumentu, rodzajKosztow, kluczInfo, kontoKosztow, grupaZdarz, symbolZdarz, Info2, Info3", "XKPRozdKoMagic", ds, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, rejestrLP.HasValue ? 1 : 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1);
            return ds;
        }

        /// <summary>
        /// Same filter and sum as the Magic export but without kluczInfo, so rows that differ only
        /// in kluczInfo fall into one group: two rows of one document with wartoscLPPodst 10 and 15
        /// and wartoscKosztu 0 give a single Wartosc of 25. Output goes to the table
        /// XKPRozdKosztDruk.
        /// </summary>
        public static DataSet DajExportRozdKoDruk(DataSet ds, Int32? okresO, char? rejestrLP, Int32? rok, Int32? miesiac, Int32? listaPlac)
        {
            baza.PolDajDS_DA("select distinct okresO, rejestrLP, nrDokumentu, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz, Sum(wartoscLPPodst)+Sum(wartoscKosztu) Wartosc, Info2, Info3 from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND Rok=@2 AND Miesiac=@3 AND ListaPlac=@4 group by okresO, rejestrLP, nrDokumentu, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz, Info2, Info3", "XKPRozdKosztDruk", ds, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, rejestrLP.HasValue ? 1 : 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1);
            return ds;
        }

        /// <summary>
        /// Covers a whole month: listaPlac is neither filtered nor grouped and nrDokumentu is not
        /// grouped, so every list and document of the month for one okresO and rejestrLP adds into
        /// one Wartosc per Info2, Info3, rodzajKosztow, kontoKosztow, grupaZdarz and symbolZdarz.
        /// Results go into XKPRozdKosztDrukMC.
        /// </summary>
        public static DataSet DajExportRozdKoDrukZbiorczoMc(DataSet ds, Int32? okresO, char? rejestrLP, Int32? rok, Int32? miesiac)
        {
            baza.PolDajDS_DA("select distinct okresO, rejestrLP,rok, miesiac, Info2, Info3, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz, Sum(wartoscLPPodst)+Sum(wartoscKosztu) Wartosc from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND Rok=@2 AND Miesiac=@3 group by okresO, rejestrLP, rok, miesiac, Info2, Info3, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz", "XKPRozdKosztDrukMC", ds, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, rejestrLP.HasValue ? 1 : 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1);
            return ds;
        }

        /// <summary>
        /// Restricts ListaPlac to the ids in nrList and writes into the same XKPRozdKosztDrukMC
        /// table as the other monthly print export. nrList must not be null, since its Length is
        /// read first.
        /// </summary>
        public static DataSet DajExportRozdKoDrukZbiorczoMc(DataSet ds, int[] nrList, Int32? okresO, char? rejestrLP, Int32? rok, Int32? miesiac)
        {
            //tworzymy listę parametrów
            string parList = "";
            // Joins the ids with a comma and a space: for nrList {3, 7} the first pass gives 3,
            // the second appends a comma, a space and 7, and the query then reads ListaPlac IN (3,
            // 7).
            for (int i = 0; i < nrList.Length; i++)
            {
                if (parList.Length > 0) parList += ", ";
                parList += nrList[i].ToString();
            }
            // With an empty nrList the loop adds nothing, and -187 is put in the list so the IN
            // clause is never empty, which SQL Server would reject as a syntax error. Only rows
            // with that ListaPlac value can then match.
            if (parList == "") parList = "-187";

            // Info2 and Info3 are replaced with the literal 'ZBIORCZO' in the select and left out
            // of GROUP BY, so rows that differ only in Info2 or Info3 are summed into one row.
            // The list ids are integers written
            // straight into the SQL text.
            baza.PolDajDS_DA("select distinct okresO, rejestrLP,rok, miesiac, 'ZBIORCZO' Info2, 'ZBIORCZO' Info3, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz, Sum(wartoscLPPodst)+Sum(wartoscKosztu) Wartosc from XKPRozdKo where ListaPlac IN ("+parList+") AND OkresO=@0 AND RejestrLP=@1 AND Rok=@2 AND Miesiac=@3 group by okresO, rejestrLP, rok, miesiac, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz", "XKPRozdKosztDrukMC", ds, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, rejestrLP.HasValue ? 1 : 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1);
            return ds;
        }

        /// <summary>
        /// Removes every row of one okresO, rejestrLP, rok, miesiac and listaPlac, whatever the
        /// other key parts hold. Unlike Usun, no transaction is opened here, so the two statements
        /// run as separate calls on baza. A null argument matches nothing, so nothing is stamped or
        /// deleted.
        /// </summary>
        public static bool UsunDlaListy(Int32? okresO, char? rejestrLP, Int32? rok, Int32? miesiac, Int32? listaPlac)
        {
            try
            {
                // Stamps Oper with upr.Login and DataCzas with GetDate() on the rows about to be
                // deleted, using the same five filters as the delete below, so both statements
                // touch the same set of rows.
                baza.PolBezW("update XKPRozdKo set Oper=@0, DataCzas=GetDate() where OkresO=@1 AND RejestrLP=@2 AND Rok=@3 AND Miesiac=@4 AND ListaPlac=@5", upr.Login, DbType.String, upr.Login.Length, okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, rejestrLP.HasValue ? 1 : 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1);

                // Runs only after the update has returned; if the update throws, the catch passes
                // the exception on and nothing is deleted.
                baza.PolBezW("delete from XKPRozdKo where OkresO=@0 AND RejestrLP=@1 AND Rok=@2 AND Miesiac=@3 AND ListaPlac=@4", okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1, rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value, DbType.StringFixedLength, rejestrLP.HasValue ? 1 : 1, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, rok.HasValue ? 2 : 1, miesiac.HasValue ? (object)miesiac : DBNull.Value, DbType.Int16, miesiac.HasValue ? 2 : 1, listaPlac.HasValue ? (object)listaPlac : DBNull.Value, DbType.Int16, listaPlac.HasValue ? 2 : 1);
            }
            catch (Exception e)
            {
                throw e;
            }

            // True only says neither statement threw; zero matched rows also give true.
            return true;
        }

        /// <summary>
        /// Loads full rows that match all seven arguments at once, each compared with =. rok is a
        /// plain int and rodzajDokumentow a plain char, so those two always carry a value, while
        /// nrSystemu arrives as a string though the field of that name is a char.
        /// </summary>
        public static DataSet DajWszystkoRokRodzajDokumentowNrSystemuNrDokumentuRodzajKosztowInfo2Info3(int rok, char rodzajDokumentow, string nrSystemu, string nrDokumentu, string rodzajKosztow, string info2, string info3, DataSet ds)
        {
            // Every string argument has its Length read, so passing null for any of them throws
            // before the query runs. The rows loaded here get the same twelve-column key as in
            // DajWszystko.
            baza.PolDajDS_DA("select okresO, rejestrLP, nrDokumentu, rodzajKosztow, rok, miesiac, listaPlac, nrEwid, nrUmowy, kontoKosztow, grupaZdarz, symbolZdarz, rodzajDokumentow, nrSystemu, wartoscLPPodst, wartoscLPWylac, wartoscDoPodzialu, wspolczPodzialu, procentOdpisu, wartoscKosztu, kluczInfo, info2, info3, info4, info5, oper, dataCzas from XKPRozdKo where rok=@0 AND rodzajDokumentow=@1 AND nrSystemu=@2 AND nrDokumentu=@3 AND rodzajKosztow=@4 AND info2=@5 AND info3=@6", "XKPRozdKo", ds, rok, DbType.Int32, 4, rodzajDokumentow, DbType.String, 1, nrSystemu, DbType.String, nrSystemu.Length, nrDokumentu, DbType.String, nrDokumentu.Length, rodzajKosztow, DbType.String, rodzajKosztow.Length, info2, DbType.String, info2.Length, info3, DbType.String, info3.Length);
            ds.Tables["XKPRozdKo"].PrimaryKey = new DataColumn[] { ds.Tables["XKPRozdKo"].Columns["OkresO"], ds.Tables["XKPRozdKo"].Columns["RejestrLP"], ds.Tables["XKPRozdKo"].Columns["NrDokumentu"], ds.Tables["XKPRozdKo"].Columns["RodzajKosztow"], ds.Tables["XKPRozdKo"].Columns["Rok"], ds.Tables["XKPRozdKo"].Columns["Miesiac"], ds.Tables["XKPRozdKo"].Columns["ListaPlac"], ds.Tables["XKPRozdKo"].Columns["NrEwid"], ds.Tables["XKPRozdKo"].Columns["NrUmowy"], ds.Tables["XKPRozdKo"].Columns["KontoKosztow"], ds.Tables["XKPRozdKo"].Columns["GrupaZdarz"], ds.Tables["XKPRozdKo"].Columns["SymbolZdarz"] };
            return ds;
        }
    }
}
