/*
 * Maps rows of the table XIPozDoDObEw to DocumentLine objects and back. The static methods query
 * through the shared baza object. LoadAll and LoadAllForLine fill a DataSet. Find and CzyIstnieje
 * match the thirteen-column key, and DataRow2XIPozDoDObEw turns a fetched row into an object. The
 * instance methods Dopisz, Update and Usun write the object's fields back, stamping upr.Login and
 * the server's GetDate() time. SetBaza and SetUprawnienia must run first, because every query
 * dereferences baza and every write reads upr.Login.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class DocumentLine: IKlasaDziedzinowa
    {
      /// <summary>
      /// Shared by all instances and every static method. It stays null until SetBaza runs, so any
      /// query before that throws NullReferenceException.
      /// </summary>
      private static DostepBd baza;
      /// <summary>
      /// Supplies Login, which is written to the Oper column on insert and update. It must be set
      /// through SetUprawnienia before Dopisz, Update or Usun is called.
      /// </summary>
      private static Bezpieczenstwo.Uprawnienia upr;

      public static void SetBaza(DostepBd baza1)
      { baza=baza1; }

      public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
      { upr=upr1; }

      /// <summary>
      /// Backs the Rok column, which is bound as Int16 with size 2 in every query. A value outside
      /// the Int16 range cannot be stored.
      /// </summary>
      public int? Year = 0;
      public char? rodzajDokumentow = '\0';
      public char? nrSystemu = '\0';
      /// <summary>
      /// Backs the CzyZaksFK column, which is part of the row key.
      /// </summary>
      public bool? IsBooked = false;
      public string info1 = "";
      public string info2 = "";
      public string info3 = "";
      public string nrDokumentu = "";
      public string indeks = "";
      /// <summary>
      /// Backs the LpPozDok column, bound as Int32 with size 4.
      /// </summary>
      public int? LineNumber = 0;
      public string kluczGlowny = "";
      public string analityka = "";
      public string sySlow = "";
      public string syAnal = "";
      public string oper = "";
      /// <summary>
      /// Backs DataCzas. Writes never send this field; they use the server's GetDate(), so this
      /// only holds what was read back.
      /// </summary>
      public DateTime? dataCzas = DateTime.MinValue;

      /// <summary>
      /// Parameters keep the column names, so rok fills Year, czyZaksFK fills IsBooked and lpPozDok
      /// fills LineNumber. Nothing is validated.
      /// </summary>
      public DocumentLine(int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string indeks, int? lpPozDok, string kluczGlowny, string analityka, string sySlow, string syAnal, string oper, DateTime? dataCzas)
      { this.Year = rok; this.rodzajDokumentow = rodzajDokumentow; this.nrSystemu = nrSystemu; this.IsBooked = czyZaksFK; this.info1 = info1; this.info2 = info2; this.info3 = info3; this.nrDokumentu = nrDokumentu; this.indeks = indeks; this.LineNumber = lpPozDok; this.kluczGlowny = kluczGlowny; this.analityka = analityka; this.sySlow = sySlow; this.syAnal = syAnal; this.oper = oper; this.dataCzas = dataCzas;  }
      public DocumentLine() 
      {}

      /// <summary>
      /// Loads the whole table into ds and then declares its key, so callers can use Rows.Find and
      /// get uniqueness checks on the loaded data.
      /// </summary>
      public static DataSet LoadAll(DataSet ds)
      {
        baza.PolDajDS_DA("select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kluczGlowny, analityka, sySlow, syAnal, oper, dataCzas from XIPozDoDObEw", "XIPozDoDObEw", ds);
        // Sets the key to the first thirteen columns, leaving out SyAnal, Oper and DataCzas.
        // Column lookup falls back to case-insensitive matching, so "Rok" resolves to the selected
        // "rok". Setting the key throws if the loaded rows repeat a key.
        ds.Tables["XIPozDoDObEw"].PrimaryKey = new DataColumn[] {ds.Tables["XIPozDoDObEw"].Columns["Rok"],ds.Tables["XIPozDoDObEw"].Columns["RodzajDokumentow"],ds.Tables["XIPozDoDObEw"].Columns["NrSystemu"],ds.Tables["XIPozDoDObEw"].Columns["CzyZaksFK"],ds.Tables["XIPozDoDObEw"].Columns["Info1"],ds.Tables["XIPozDoDObEw"].Columns["Info2"],ds.Tables["XIPozDoDObEw"].Columns["Info3"],ds.Tables["XIPozDoDObEw"].Columns["NrDokumentu"],ds.Tables["XIPozDoDObEw"].Columns["Indeks"],ds.Tables["XIPozDoDObEw"].Columns["LpPozDok"],ds.Tables["XIPozDoDObEw"].Columns["KluczGlowny"],ds.Tables["XIPozDoDObEw"].Columns["Analityka"],ds.Tables["XIPozDoDObEw"].Columns["SySlow"]};
        return ds;
      }

      public static DocumentLine Find(int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string indeks, int? lpPozDok, string kluczGlowny, string analityka, string sySlow) 
       { 
        // The parameters @0 to @12 line up with the argument triples below in the same order.
        string zapytanie="select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kluczGlowny, analityka, sySlow, syAnal, oper, dataCzas from XIPozDoDObEw where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Indeks=@8 AND LpPozDok=@9 AND KluczGlowny=@10 AND Analityka=@11 AND SySlow=@12";
        // Each value is passed as a triple of value, DbType and size. A null becomes DBNull.Value
        // with size 1. Strings take their own length, so info1 "AB12" gives size 4; Int16 takes 2,
        // Int32 takes 4 and chars take 1. Because the WHERE clause uses "=", a null argument
        // compares as unknown in SQL and matches no row.
        DataTable dt=baza.PolDajDT_DA(zapytanie, (object)rok??DBNull.Value, DbType.Int16, (rok==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)czyZaksFK??DBNull.Value, DbType.Boolean, (czyZaksFK==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)lpPozDok??DBNull.Value, DbType.Int32, (lpPozDok==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length, (object)sySlow??DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length);
        DocumentLine documentLine=null;
        // Only the first row is used, and null is returned when nothing matches.
        if(dt.Rows.Count>0)
          documentLine=DataRow2XIPozDoDObEw(dt.Rows[0]);
        return documentLine;
       }

      public static bool CzyIstnieje(int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string indeks, int? lpPozDok, string kluczGlowny, string analityka, string sySlow) 
      {
        string zapytanie="select count(*) from XIPozDoDObEw where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Indeks=@8 AND LpPozDok=@9 AND KluczGlowny=@10 AND Analityka=@11 AND SySlow=@12";
        // Counts the rows matching the full key with the same triples as Find. It returns true for
        // any count above zero.
        return baza.PolDajInt(zapytanie, (object)rok??DBNull.Value, DbType.Int16, (rok==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)czyZaksFK??DBNull.Value, DbType.Boolean, (czyZaksFK==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)lpPozDok??DBNull.Value, DbType.Int32, (lpPozDok==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length, (object)sySlow??DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length)>0;
      }

      public bool Dopisz() 
       { 
         // DataCzas comes from the server's GetDate(), so the object's dataCzas field is never
         // sent. @14 is filled from upr.Login, not from the oper field.
         string zapytanie="insert into XIPozDoDObEw(Rok, RodzajDokumentow, NrSystemu, CzyZaksFK, Info1, Info2, Info3, NrDokumentu, Indeks, LpPozDok, KluczGlowny, Analityka, SySlow, SyAnal, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())";
         // The final triple is upr.Login with size Login.Length. If upr is unset, or Login is
         // null, this throws before PolBezW is called.
         baza.PolBezW(zapytanie, (object)Year??DBNull.Value, DbType.Int16, (Year==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)IsBooked??DBNull.Value, DbType.Boolean, (IsBooked==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)LineNumber??DBNull.Value, DbType.Int32, (LineNumber==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length, (object)sySlow??DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length, (object)syAnal??DBNull.Value, DbType.AnsiString, syAnal==null?1:syAnal.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
         // Returns true once PolBezW returns without throwing.
         return true; 
        } 

      public bool Update() 
       { 
         // Both SET (@0–@14) and WHERE (@15–@27) are filled from the same current field values. A
         // row therefore keeps its key columns, and only SyAnal, Oper and DataCzas get new values.
         string zapytanie="update XIPozDoDObEw set Rok=@0, RodzajDokumentow=@1, NrSystemu=@2, CzyZaksFK=@3, Info1=@4, Info2=@5, Info3=@6, NrDokumentu=@7, Indeks=@8, LpPozDok=@9, KluczGlowny=@10, Analityka=@11, SySlow=@12, SyAnal=@13, Oper=@14, DataCzas=GetDate() where Rok=@15 and RodzajDokumentow=@16 and NrSystemu=@17 and CzyZaksFK=@18 and Info1=@19 and Info2=@20 and Info3=@21 and NrDokumentu=@22 and Indeks=@23 and LpPozDok=@24 and KluczGlowny=@25 and Analityka=@26 and SySlow=@27";
         // The first fifteen triples match the insert's order. The last thirteen repeat the key
         // values for the WHERE clause.
         baza.PolBezW(zapytanie, (object)Year??DBNull.Value, DbType.Int16, (Year==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)IsBooked??DBNull.Value, DbType.Boolean, (IsBooked==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)LineNumber??DBNull.Value, DbType.Int32, (LineNumber==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length, (object)sySlow??DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length, (object)syAnal??DBNull.Value, DbType.AnsiString, syAnal==null?1:syAnal.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)Year??DBNull.Value, DbType.Int16, (Year==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)IsBooked??DBNull.Value, DbType.Boolean, (IsBooked==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)LineNumber??DBNull.Value, DbType.Int32, (LineNumber==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length, (object)sySlow??DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length);
         return true; 
        } 

      public bool Usun() 
       { 
        // Opens the connection so that Update and the delete share one connection.
        baza.OtworzPolaczenie();
        // Returns true only when this call started the transaction. When it did not, commit or
        // rollback is left to whoever opened the outer one.
        bool czyRozpetalTransakcje=baza.OtworzTransakcje();
        // Update writes upr.Login and GetDate() itself, so these assignments only change the
        // in-memory object.
        oper = upr.Login; dataCzas = DateTime.Now;
        try
        { 
         // Stamps Oper and DataCzas on the row inside the same transaction before the row is
         // deleted.
         Update(); 
         string zapytanie="delete from XIPozDoDObEw where Rok=@0 and RodzajDokumentow=@1 and NrSystemu=@2 and CzyZaksFK=@3 and Info1=@4 and Info2=@5 and Info3=@6 and NrDokumentu=@7 and Indeks=@8 and LpPozDok=@9 and KluczGlowny=@10 and Analityka=@11 and SySlow=@12 ";
         // Deletes by the thirteen key columns, using the same triple order as Find.
         baza.PolBezW(zapytanie, (object)Year??DBNull.Value, DbType.Int16, (Year==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)IsBooked??DBNull.Value, DbType.Boolean, (IsBooked==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)LineNumber??DBNull.Value, DbType.Int32, (LineNumber==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length, (object)sySlow??DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length);
         if(czyRozpetalTransakcje)
          { 
           // Called with true on the success path and with false in the catch below, and in both
           // cases only by the call that opened the transaction.
           baza.ZamknijTransakcje(true);
           baza.ZamknijPolaczenie();
          } 
        } 
        catch(Exception e)
         { 
          if(czyRozpetalTransakcje)
           { 
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
           } 
          // The exception is passed to the caller after the transaction started here has been
          // closed with false.
          throw(e); 
         } 
        return true; } 

        /// <summary>
        /// Builds an object from a row holding the XIPozDoDObEw columns. Any field that cannot be
        /// read keeps its constructor default.
        /// </summary>
        public static DocumentLine DataRow2XIPozDoDObEw(DataRow dr) 
         { 
          try 
           { 
            DocumentLine temp = new DocumentLine(); 

            // Each field sits in its own try, so one bad value does not stop the rest. A missing
            // column makes IsNull throw, and that field keeps its initializer.
            try 
             {  
              // Rok is parsed from its text form, so "12" gives 12. Text that is not an integer
              // keeps Year at 0.
              temp.Year =(dr.IsNull("Rok"))?(int?)null:int.Parse(dr["Rok"].ToString()); 
             } 
            catch 
             {} 

            try 
             {  
              // Takes only the first character, so "AB" gives 'A'. An empty string throws
              // IndexOutOfRange, which is caught, and the field stays '\0'.
              temp.rodzajDokumentow =(dr.IsNull("RodzajDokumentow"))?(char?)null:dr["RodzajDokumentow"].ToString()[0]; 
             } 
            catch 
             {} 

            try 
             {  
              temp.nrSystemu =(dr.IsNull("NrSystemu"))?(char?)null:dr["NrSystemu"].ToString()[0]; 
             } 
            catch 
             {} 

            try 
             {  
              // bool.Parse accepts "True" and "False", which is how a bit column prints. Any other
              // text leaves IsBooked false.
              temp.IsBooked =(dr.IsNull("CzyZaksFK"))?(bool?)null:bool.Parse(dr["CzyZaksFK"].ToString()); 
             } 
            catch 
             {} 

            try 
             {  
              temp.info1 =(dr.IsNull("Info1"))?null:dr["Info1"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.info2 =(dr.IsNull("Info2"))?null:dr["Info2"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.info3 =(dr.IsNull("Info3"))?null:dr["Info3"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.nrDokumentu =(dr.IsNull("NrDokumentu"))?null:dr["NrDokumentu"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.indeks =(dr.IsNull("Indeks"))?null:dr["Indeks"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              // A database NULL gives a null LineNumber, while a parse failure leaves the default
              // of 0.
              temp.LineNumber =(dr.IsNull("LpPozDok"))?(int?)null:int.Parse(dr["LpPozDok"].ToString()); 
             } 
            catch 
             {} 

            try 
             {  
              temp.kluczGlowny =(dr.IsNull("KluczGlowny"))?null:dr["KluczGlowny"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.analityka =(dr.IsNull("Analityka"))?null:dr["Analityka"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.sySlow =(dr.IsNull("SySlow"))?null:dr["SySlow"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.syAnal =(dr.IsNull("SyAnal"))?null:dr["SyAnal"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              temp.oper =(dr.IsNull("Oper"))?null:dr["Oper"].ToString(); 
             } 
            catch 
             {} 

            try 
             {  
              // Round-trips through text using the current culture's date format. If that parse
              // fails, the field stays DateTime.MinValue.
              temp.dataCzas =(dr.IsNull("DataCzas"))?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()); 
             } 
            catch 
             {} 
            return temp; 
            } 
         catch 
          { 
           // Reached only if building the object itself throws, since every field read already
           // catches its own errors.
           return null; 
          } 
         } 

      /// <summary>
      /// Returns the index of the first row whose thirteen key columns equal x's values, or -1 when
      /// x is null or nothing matches.
      /// </summary>
      public static int FindIndexInTable(DocumentLine x, DataTable dt) 
       { 
        if(x!=null) 
         { 
          int i=0; 
          // Compares the text forms of the values. A null nullable and DBNull both print as "", so
          // a null field matches a NULL cell. The string fields have ToString called on them, so a
          // null info1, indeks or similar field throws NullReferenceException. The loop exits at
          // the first match.
          for(; i<dt.Rows.Count && !(dt.Rows[i]["Rok"].ToString()==x.Year.ToString() && dt.Rows[i]["RodzajDokumentow"].ToString()==x.rodzajDokumentow.ToString() && dt.Rows[i]["NrSystemu"].ToString()==x.nrSystemu.ToString() && dt.Rows[i]["CzyZaksFK"].ToString()==x.IsBooked.ToString() && dt.Rows[i]["Info1"].ToString()==x.info1.ToString() && dt.Rows[i]["Info2"].ToString()==x.info2.ToString() && dt.Rows[i]["Info3"].ToString()==x.info3.ToString() && dt.Rows[i]["NrDokumentu"].ToString()==x.nrDokumentu.ToString() && dt.Rows[i]["Indeks"].ToString()==x.indeks.ToString() && dt.Rows[i]["LpPozDok"].ToString()==x.LineNumber.ToString() && dt.Rows[i]["KluczGlowny"].ToString()==x.kluczGlowny.ToString() && dt.Rows[i]["Analityka"].ToString()==x.analityka.ToString() && dt.Rows[i]["SySlow"].ToString()==x.sySlow.ToString()); i++)
           { 
           } 
          // i equals Rows.Count only when the loop ran past every row without a match.
          if(i!=dt.Rows.Count) 
             { 
              return i; 
             } 
          return -1; 
         } 
        return -1; 
       } 

      /// <summary>
      /// Does a linear scan for the first row whose named column prints as wartKolumny, then
      /// converts it with DataRow2XIPozDoDObEw.
      /// </summary>
      public static DocumentLine FindInTableByColumn(string nazwaKolumny, string wartKolumny, DataTable dt) 
       { 
        // An unknown column name or a null dt throws inside this try, and the method returns null
        // instead.
        try 
         { 
          int i=0;
          // Matching is exact and case-sensitive on the text form. For example, a CzyZaksFK value
          // must be given as "True", not "true".
          for(; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny; i++)
           { 
           } 
          if(i==dt.Rows.Count)
           { 
            return null; 
           } 
          return DataRow2XIPozDoDObEw(dt.Rows[i]); 
         } 
        catch
         { 
          return null; 
         } 
        } 
#region interface IKlasaDziedzinowa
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
      /// <summary>
      /// Filters on twelve key columns and leaves out SySlow, so it returns every row that shares
      /// the first twelve key parts, whatever its SySlow value. It fills the XIPozDoDObEw table of
      /// ds but sets no primary key.
      /// </summary>
      public static DataSet LoadAllForLine(DataSet ds, int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string indeks, int? lpPozDok, string kluczGlowny, string analityka) 
       { 
         string zapytanie="select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kluczGlowny, analityka, sySlow, syAnal, oper, dataCzas from XIPozDoDObEw where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Indeks=@8 AND LpPozDok=@9 AND KluczGlowny=@10 AND Analityka=@11";
        // Uses the same triple convention as Find: null becomes DBNull with size 1, strings take
        // their own length.
        baza.PolDajDS_DA(zapytanie, "XIPozDoDObEw", ds, (object)rok??DBNull.Value, DbType.Int16, (rok==null)?1:2, (object)rodzajDokumentow??DBNull.Value, DbType.StringFixedLength, (rodzajDokumentow==null)?1:1, (object)nrSystemu??DBNull.Value, DbType.StringFixedLength, (nrSystemu==null)?1:1, (object)czyZaksFK??DBNull.Value, DbType.Boolean, (czyZaksFK==null)?1:1, (object)info1??DBNull.Value, DbType.AnsiString, info1==null?1:info1.Length, (object)info2??DBNull.Value, DbType.AnsiString, info2==null?1:info2.Length, (object)info3??DBNull.Value, DbType.AnsiString, info3==null?1:info3.Length, (object)nrDokumentu??DBNull.Value, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (object)indeks??DBNull.Value, DbType.AnsiString, indeks==null?1:indeks.Length, (object)lpPozDok??DBNull.Value, DbType.Int32, (lpPozDok==null)?1:4, (object)kluczGlowny??DBNull.Value, DbType.AnsiString, kluczGlowny==null?1:kluczGlowny.Length, (object)analityka??DBNull.Value, DbType.AnsiString, analityka==null?1:analityka.Length);
        return ds; 
       } 
    } 
} 
