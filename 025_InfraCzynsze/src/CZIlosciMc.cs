/*
 * Maps rows of the CZIlosciMc table to objects and back, keyed by six columns: rok, mc,
 * kodBudynku, nrDomu, nrLokalu and lpLokatora. The static baza and upr are shared by every
 * instance and must be set through SetBaza and SetUprawnienia before any database method runs,
 * since each one dereferences them. Reads build objects through DataRow2CZIlosciMc. Dopisz and
 * Modyfikuj stamp Oper with upr.Login and DataCzas with the server clock, and Usun runs Modyfikuj
 * before its delete inside one transaction. Static helpers copy or remove whole groups of rows
 * when a building code or flat number changes.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra;
namespace Infra.Czynsze {
	[InitDb]
	[InitUpr]
	public class CZIlosciMc : IKlasaDziedzinowa {
		public int?rok;
		public int?mc;
		public string kodBudynku;
		public string nrDomu;
		public string nrLokalu;
		public int?lpLokatora;
		public DateTime?dataUzytkowaniaOd;
		public DateTime?dataUzytkowaniaDo;
		public decimal?powOgolem;
		public decimal?powUzyt;
		public decimal?powMieszkalna;
		public decimal?powGarazu;
		public decimal?powGrzewcza;
		public decimal?powKomorki;
		public decimal?powPiwnicy;
		public decimal?powDodatkowa;
		public decimal?powReklamy;
		public int?ilOsob;
		public decimal?normaZW;
		public decimal?normaCW;
		public decimal?normaCO;
		public string oper;
		public DateTime?dataCzas;
		/// <summary>
		/// Shared by all instances and stays null until SetBaza is called; every query method goes
		/// through it.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Only its Login is read: it becomes the Oper value in Dopisz, Modyfikuj and Usun.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1){baza = baza1;}
		public static void SetUprawnienia(Uprawnienia upr1){upr = upr1;}
		/// <summary>
		/// The defaults assigned first are all replaced by the arguments that follow. A null
		/// argument therefore leaves the field null, not zero or empty.
		/// </summary>
		public CZIlosciMc(int?rok, int?mc, string kodBudynku, string nrDomu, string nrLokalu, int?lpLokatora, DateTime?dataUzytkowaniaOd, DateTime?dataUzytkowaniaDo, decimal?powOgolem, decimal?powUzyt, decimal?powMieszkalna, decimal?powGarazu, decimal?powGrzewcza, decimal?powKomorki, decimal?powPiwnicy, decimal?powDodatkowa, decimal?powReklamy, int?ilOsob, decimal?normaZW, decimal?normaCW, decimal?normaCO, string oper, DateTime?dataCzas) {
			this.rok = 0;
			this.mc = 0;
			this.kodBudynku = "";
			this.nrDomu = "";
			this.nrLokalu = "";
			this.lpLokatora = 0;
			this.powOgolem = 0;
			this.powUzyt = 0;
			this.powMieszkalna = 0;
			this.powGarazu = 0;
			this.powGrzewcza = 0;
			this.powKomorki = 0;
			this.powPiwnicy = 0;
			this.powDodatkowa = 0;
			this.powReklamy = 0;
			this.ilOsob = 0;
			this.normaZW = 0;
			this.normaCW = 0;
			this.normaCO = 0;
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
			// Every argument, null included, overwrites the default set above, so this constructor
			// ends with exactly the values passed in.
			this.rok=rok;
			this.mc=mc;
			this.kodBudynku=kodBudynku;
			this.nrDomu=nrDomu;
			this.nrLokalu=nrLokalu;
			this.lpLokatora=lpLokatora;
			this.dataUzytkowaniaOd=dataUzytkowaniaOd;
			this.dataUzytkowaniaDo=dataUzytkowaniaDo;
			this.powOgolem=powOgolem;
			this.powUzyt=powUzyt;
			this.powMieszkalna=powMieszkalna;
			this.powGarazu=powGarazu;
			this.powGrzewcza=powGrzewcza;
			this.powKomorki=powKomorki;
			this.powPiwnicy=powPiwnicy;
			this.powDodatkowa=powDodatkowa;
			this.powReklamy=powReklamy;
			this.ilOsob=ilOsob;
			this.normaZW=normaZW;
			this.normaCW=normaCW;
			this.normaCO=normaCO;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}
		/// <summary>
		/// Key and numeric fields start at zero, strings at empty and dataCzas at
		/// DateTime.MinValue, while both usage dates stay null. DataRow2CZIlosciMc starts from this
		/// object, so any column it cannot read keeps these values.
		/// </summary>
		public CZIlosciMc() {
			this.rok = 0;
			this.mc = 0;
			this.kodBudynku = "";
			this.nrDomu = "";
			this.nrLokalu = "";
			this.lpLokatora = 0;
			this.powOgolem = 0;
			this.powUzyt = 0;
			this.powMieszkalna = 0;
			this.powGarazu = 0;
			this.powGrzewcza = 0;
			this.powKomorki = 0;
			this.powPiwnicy = 0;
			this.powDodatkowa = 0;
			this.powReklamy = 0;
			this.ilOsob = 0;
			this.normaZW = 0;
			this.normaCW = 0;
			this.normaCO = 0;
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
		}
		/// <summary>
		/// Fills the table named CZIlosciMc in the given DataSet with every row and sets the six
		/// key columns as its primary key, in key order, so Rows.Find needs six values in that
		/// order. The key columns are looked up as "Rok" and so on while the query selects "rok";
		/// DataColumnCollection falls back to a case-insensitive match, so they are found.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds) { baza.PolDajDS_DA(@"select rok, mc, kodBudynku, nrDomu, nrLokalu, lpLokatora, dataUzytkowaniaOd, dataUzytkowaniaDo, powOgolem, powUzyt, powMieszkalna, powGarazu, powGrzewcza, powKomorki, powPiwnicy, powDodatkowa, powReklamy, ilOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZIlosciMc", "CZIlosciMc", ds); ds.Tables["CZIlosciMc"].PrimaryKey = new DataColumn[] { ds.Tables["CZIlosciMc"].Columns["Rok"],ds.Tables["CZIlosciMc"].Columns["Mc"],ds.Tables["CZIlosciMc"].Columns["KodBudynku"],ds.Tables["CZIlosciMc"].Columns["NrDomu"],ds.Tables["CZIlosciMc"].Columns["NrLokalu"],ds.Tables["CZIlosciMc"].Columns["LpLokatora"]}; return ds;
		}
		/// <summary>
		/// Returns the row matching all six key values, converted by DataRow2CZIlosciMc, or null
		/// when no row matches.
		/// </summary>
		public static CZIlosciMc DajObiekt(int?rok, int?mc, string kodBudynku, string nrDomu, string nrLokalu, int?lpLokatora) {
			// Arguments come in triples: the value, or DBNull.Value when it is null, then its
			// DbType, then a length. A null value sends length 1, and a string sends its own
			// Length. The position of each triple gives the number of its @n placeholder.
			DataTable dt = baza.PolDajDT_DA(@"select rok, mc, kodBudynku, nrDomu, nrLokalu, lpLokatora, dataUzytkowaniaOd, dataUzytkowaniaDo, powOgolem, powUzyt, powMieszkalna, powGarazu, powGrzewcza, powKomorki, powPiwnicy, powDodatkowa, powReklamy, ilOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZIlosciMc where Rok=@0 AND Mc=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5", rok!=null?(object)rok:DBNull.Value, DbType.Int16,rok==null?1:2, mc!=null?(object)mc:DBNull.Value, DbType.Int16,mc==null?1:2, kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora!=null?(object)lpLokatora:DBNull.Value, DbType.Int16,lpLokatora==null?1:2);
			CZIlosciMc ret=null;if (dt.Rows.Count > 0) ret = DataRow2CZIlosciMc(dt.Rows[0]);
			return ret;
		}
		/// <summary>
		/// True when at least one row has this key. The same null-to-DBNull triples as DajObiekt
		/// are used.
		/// </summary>
		public static bool CzyIstnieje(int?rok, int?mc, string kodBudynku, string nrDomu, string nrLokalu, int?lpLokatora) {
			return (int)baza.PolDajInt("select count(*) from CZIlosciMc where Rok=@0 AND Mc=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5", rok!=null?(object)rok:DBNull.Value, DbType.Int16,rok==null?1:2, mc!=null?(object)mc:DBNull.Value, DbType.Int16,mc==null?1:2, kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora!=null?(object)lpLokatora:DBNull.Value, DbType.Int16,lpLokatora==null?1:2) > 0;
		}
		public bool Dopisz() {
			baza.PolBezW(@"insert into CZIlosciMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, DataUzytkowaniaOd, DataUzytkowaniaDo, PowOgolem, PowUzyt, PowMieszkalna, PowGarazu, PowGrzewcza, PowKomorki, PowPiwnicy, PowDodatkowa, PowReklamy, IlOsob, NormaZW, NormaCW, NormaCO, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, GetDate())", rok!=null?(object)rok:DBNull.Value, DbType.Int16,rok==null?1:2, mc!=null?(object)mc:DBNull.Value, DbType.Int16,mc==null?1:2, kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora!=null?(object)lpLokatora:DBNull.Value, DbType.Int16,lpLokatora==null?1:2, dataUzytkowaniaOd!=null?(object)dataUzytkowaniaOd:DBNull.Value, DbType.DateTime,dataUzytkowaniaOd==null?1:4, dataUzytkowaniaDo!=null?(object)dataUzytkowaniaDo:DBNull.Value, DbType.DateTime,dataUzytkowaniaDo==null?1:4, new Paczka(powOgolem!=null?(object)powOgolem:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powUzyt!=null?(object)powUzyt:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powMieszkalna!=null?(object)powMieszkalna:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powGarazu!=null?(object)powGarazu:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powGrzewcza!=null?(object)powGrzewcza:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powKomorki!=null?(object)powKomorki:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powPiwnicy!=null?(object)powPiwnicy:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powDodatkowa!=null?(object)powDodatkowa:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powReklamy!=null?(object)powReklamy:DBNull.Value,9,2), DbType.Decimal,5, ilOsob!=null?(object)ilOsob:DBNull.Value, DbType.Int16,ilOsob==null?1:2, new Paczka(normaZW!=null?(object)normaZW:DBNull.Value,12,5), DbType.Decimal,5, new Paczka(normaCW!=null?(object)normaCW:DBNull.Value,12,5), DbType.Decimal,5, new Paczka(normaCO!=null?(object)normaCO:DBNull.Value,12,5), DbType.Decimal,5, upr.Login, DbType.AnsiString,upr.Login.Length);
			return true;
		}
		public bool Modyfikuj() {
			baza.PolBezW(@"update CZIlosciMc set Rok=@0, Mc=@1, KodBudynku=@2, NrDomu=@3, NrLokalu=@4, LpLokatora=@5, DataUzytkowaniaOd=@6, DataUzytkowaniaDo=@7, PowOgolem=@8, PowUzyt=@9, PowMieszkalna=@10, PowGarazu=@11, PowGrzewcza=@12, PowKomorki=@13, PowPiwnicy=@14, PowDodatkowa=@15, PowReklamy=@16, IlOsob=@17, NormaZW=@18, NormaCW=@19, NormaCO=@20, Oper=@21, DataCzas=GetDate() where Rok=@22 and Mc=@23 and KodBudynku=@24 and NrDomu=@25 and NrLokalu=@26 and LpLokatora=@27", rok!=null?(object)rok:DBNull.Value, DbType.Int16,rok==null?1:2, mc!=null?(object)mc:DBNull.Value, DbType.Int16,mc==null?1:2, kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora!=null?(object)lpLokatora:DBNull.Value, DbType.Int16,lpLokatora==null?1:2, dataUzytkowaniaOd!=null?(object)dataUzytkowaniaOd:DBNull.Value, DbType.DateTime,dataUzytkowaniaOd==null?1:4, dataUzytkowaniaDo!=null?(object)dataUzytkowaniaDo:DBNull.Value, DbType.DateTime,dataUzytkowaniaDo==null?1:4, new Paczka(powOgolem!=null?(object)powOgolem:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powUzyt!=null?(object)powUzyt:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powMieszkalna!=null?(object)powMieszkalna:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powGarazu!=null?(object)powGarazu:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powGrzewcza!=null?(object)powGrzewcza:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powKomorki!=null?(object)powKomorki:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powPiwnicy!=null?(object)powPiwnicy:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powDodatkowa!=null?(object)powDodatkowa:DBNull.Value,9,2), DbType.Decimal,5, new Paczka(powReklamy!=null?(object)powReklamy:DBNull.Value,9,2), DbType.Decimal,5, ilOsob!=null?(object)ilOsob:DBNull.Value, DbType.Int16,ilOsob==null?1:2, new Paczka(normaZW!=null?(object)normaZW:DBNull.Value,12,5), DbType.Decimal,5, new Paczka(normaCW!=null?(object)normaCW:DBNull.Value,12,5), DbType.Decimal,5, new Paczka(normaCO!=null?(object)normaCO:DBNull.Value,12,5), DbType.Decimal,5, upr.Login, DbType.AnsiString,upr.Login.Length, rok!=null?(object)rok:DBNull.Value, DbType.Int16,rok==null?1:2, mc!=null?(object)mc:DBNull.Value, DbType.Int16,mc==null?1:2, kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora!=null?(object)lpLokatora:DBNull.Value, DbType.Int16,lpLokatora==null?1:2);
			return true;
		}
		/// <summary>
		/// Opens the connection and a transaction, then runs Modyfikuj before the delete, so the
		/// row is stamped with upr.Login and the server time in the same transaction that removes
		/// it. When transakcja is true, success commits and failure rolls back, and both paths
		/// close the connection; the exception is then rethrown. When transakcja is false, this
		/// method neither ends the transaction nor closes the connection.
		/// </summary>
		public bool Usun() { baza.OtworzPolaczenie(); var transakcja=baza.OtworzTransakcje(); oper = upr.Login; dataCzas = DateTime.Now; try { Modyfikuj(); baza.PolBezW(@"delete from CZIlosciMc where Rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5 ", rok!=null?(object)rok:DBNull.Value, DbType.Int16,rok==null?1:2, mc!=null?(object)mc:DBNull.Value, DbType.Int16,mc==null?1:2, kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora!=null?(object)lpLokatora:DBNull.Value, DbType.Int16,lpLokatora==null?1:2); if (transakcja) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); } } catch (Exception ex) { if (transakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw ex; } return true; }
		/// <summary>
		/// Each column is read in its own try, so a missing or unparsable column leaves that field
		/// at the parameterless constructor's default while the rest still load. Numbers go through
		/// ToString and Parse in the current culture. For example, a PowUzyt cell of 45.5 prints
		/// and parses back to 45.5.
		/// </summary>
		public static CZIlosciMc DataRow2CZIlosciMc(DataRow dr) { try {
			var x = new CZIlosciMc();
			try { x.rok = (dr.IsNull("Rok") ? null : (int?)int.Parse(dr["Rok"].ToString()));
			} catch {}
			try { x.mc = (dr.IsNull("Mc") ? null : (int?)int.Parse(dr["Mc"].ToString()));
			} catch {}
			try { x.kodBudynku = (dr.IsNull("KodBudynku") ? null : (string)dr["KodBudynku"].ToString());
			} catch {}
			try { x.nrDomu = (dr.IsNull("NrDomu") ? null : (string)dr["NrDomu"].ToString());
			} catch {}
			try { x.nrLokalu = (dr.IsNull("NrLokalu") ? null : (string)dr["NrLokalu"].ToString());
			} catch {}
			try { x.lpLokatora = (dr.IsNull("LpLokatora") ? null : (int?)int.Parse(dr["LpLokatora"].ToString()));
			} catch {}
			// The date columns are tested by text rather than IsNull. DBNull.Value prints as an
			// empty string, so a null date becomes null here.
			try { x.dataUzytkowaniaOd = (dr["DataUzytkowaniaOd"].ToString()!="" ? (DateTime?)DateTime.Parse(dr["DataUzytkowaniaOd"].ToString()) : null);
			} catch {}
			try { x.dataUzytkowaniaDo = (dr["DataUzytkowaniaDo"].ToString()!="" ? (DateTime?)DateTime.Parse(dr["DataUzytkowaniaDo"].ToString()) : null);
			} catch {}
			try { x.powOgolem = (dr.IsNull("PowOgolem") ? null : (decimal?)decimal.Parse(dr["PowOgolem"].ToString()));
			} catch {}
			try { x.powUzyt = (dr.IsNull("PowUzyt") ? null : (decimal?)decimal.Parse(dr["PowUzyt"].ToString()));
			} catch {}
			try { x.powMieszkalna = (dr.IsNull("PowMieszkalna") ? null : (decimal?)decimal.Parse(dr["PowMieszkalna"].ToString()));
			} catch {}
			try { x.powGarazu = (dr.IsNull("PowGarazu") ? null : (decimal?)decimal.Parse(dr["PowGarazu"].ToString()));
			} catch {}
			try { x.powGrzewcza = (dr.IsNull("PowGrzewcza") ? null : (decimal?)decimal.Parse(dr["PowGrzewcza"].ToString()));
			} catch {}
			try { x.powKomorki = (dr.IsNull("PowKomorki") ? null : (decimal?)decimal.Parse(dr["PowKomorki"].ToString()));
			} catch {}
			try { x.powPiwnicy = (dr.IsNull("PowPiwnicy") ? null : (decimal?)decimal.Parse(dr["PowPiwnicy"].ToString()));
			} catch {}
			try { x.powDodatkowa = (dr.IsNull("PowDodatkowa") ? null : (decimal?)decimal.Parse(dr["PowDodatkowa"].ToString()));
			} catch {}
			try { x.powReklamy = (dr.IsNull("PowReklamy") ? null : (decimal?)decimal.Parse(dr["PowReklamy"].ToString()));
			} catch {}
			try { x.ilOsob = (dr.IsNull("IlOsob") ? null : (int?)int.Parse(dr["IlOsob"].ToString()));
			} catch {}
			try { x.normaZW = (dr.IsNull("NormaZW") ? null : (decimal?)decimal.Parse(dr["NormaZW"].ToString()));
			} catch {}
			try { x.normaCW = (dr.IsNull("NormaCW") ? null : (decimal?)decimal.Parse(dr["NormaCW"].ToString()));
			} catch {}
			try { x.normaCO = (dr.IsNull("NormaCO") ? null : (decimal?)decimal.Parse(dr["NormaCO"].ToString()));
			} catch {}
			try { x.oper = (dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString());
			} catch {}
			try { x.dataCzas = (dr["DataCzas"].ToString()!="" ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null);
			} catch {}
			// The outer catch returns null only for a failure outside the per-column blocks.
			return x; } catch { return null;} }
		/// <summary>
		/// Scans dt from the top and returns the index of the first row whose six key cells print
		/// the same as the object's key fields, or -1 when none match or x is null. A null rok on
		/// the object prints as an empty string, and so does a DBNull cell, so the two compare
		/// equal. A row whose Rok cell prints "5" matches when x.rok is 5.
		/// </summary>
		public static int SzukajPozWDT(CZIlosciMc x, DataTable dt) {
			if (x != null) {
				int poz = 0;
				while (poz < dt.Rows.Count && !(dt.Rows[poz]["Rok"].ToString() == x.rok.ToString() && dt.Rows[poz]["Mc"].ToString() == x.mc.ToString() && dt.Rows[poz]["KodBudynku"].ToString() == x.kodBudynku.ToString() && dt.Rows[poz]["NrDomu"].ToString() == x.nrDomu.ToString() && dt.Rows[poz]["NrLokalu"].ToString() == x.nrLokalu.ToString() && dt.Rows[poz]["LpLokatora"].ToString() == x.lpLokatora.ToString())) poz++;
				if (poz != dt.Rows.Count) return poz;
				else return -1;
			} else { return -1; }
		}
		/// <summary>
		/// Returns the first row whose cell in nazwaKolumny prints exactly as wartKolumny,
		/// converted by DataRow2CZIlosciMc. The result is null when no row matches or when the
		/// lookup throws, for example when the column name is absent.
		/// </summary>
		public static CZIlosciMc SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) { try {
				int poz = 0;
				while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny) poz++;
				if (poz == dt.Rows.Count) return null;
				return DataRow2CZIlosciMc(dt.Rows[poz]);
			} catch { return null;} }
		/// <summary>
		/// These interface members return fixed values and read no fields: null, false, an empty
		/// string and an empty string.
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
		/// <summary>
		/// Inserts a copy of every row under oldKod with KodBudynku set to newKod, keeping the
		/// other columns, oper and dataCzas included, as they are. The rows under oldKod stay until
		/// UsunKodBudynku(oldKod) removes them. The insert has no column list, so it depends on the
		/// table's column order matching this select. A null code throws NullReferenceException at
		/// .Length before the query runs.
		/// </summary>
		public static void ZmienKodBudynku(string oldKod, string newKod) {
			baza.PolBezW("insert into CZIlosciMc select rok, mc, @1, nrDomu, nrLokalu, lpLokatora, dataUzytkowaniaOd, dataUzytkowaniaDo, powOgolem, powUzyt, powMieszkalna, powGarazu, powGrzewcza, powKomorki, powPiwnicy, powDodatkowa, powReklamy, ilOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZIlosciMc where KodBudynku=@0", oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length);
		}
		/// <summary>
		/// Removes every row, from every month and tenant, with this building code.
		/// </summary>
		public static void UsunKodBudynku(string pKod) {
			baza.PolBezW("delete from CZIlosciMc  where KodBudynku=@0", pKod, DbType.String, pKod.Length);
		}
		public static void ZmienNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu, string newNrLokalu) {
			baza.PolBezW("insert into CZIlosciMc select rok, mc, kodBudynku, nrDomu, @3, lpLokatora, dataUzytkowaniaOd, dataUzytkowaniaDo, powOgolem, powUzyt, powMieszkalna, powGarazu, powGrzewcza, powKomorki, powPiwnicy, powDodatkowa, powReklamy, ilOsob, normaZW, normaCW, normaCO, oper, dataCzas from CZIlosciMc where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2", oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length, newNrLokalu, DbType.String, newNrLokalu.Length);
		}
		/// <summary>
		/// Deletes all rows for the flat, across every year, month and tenant.
		/// </summary>
		public static void UsunNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu) {
			baza.PolBezW("delete from CZIlosciMc  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2", oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length);
		}
		/// <summary>
		/// Counts the tenant's rows across all years and months, so it is true when any month
		/// exists. lpLokatora is a non-nullable int and is passed directly, with no DBNull branch.
		/// </summary>
		public static bool CzyIstniejeDlaLokatora(string kodBudynku, string nrDomu, string nrLokalu, int lpLokatora) {
			return (int)baza.PolDajInt("select count(*) from CZIlosciMc where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3", kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora, DbType.Int16,16) > 0;
		}
		/// <summary>
		/// Deletes every monthly row for this tenant of the flat, leaving other tenants' rows in
		/// place.
		/// </summary>
		public static void UsunDlaLokatora(string kodBudynku, string nrDomu, string nrLokalu, int lpLokatora) {
			baza.PolBezW("delete from CZIlosciMc where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3", kodBudynku!=null?(object)kodBudynku:DBNull.Value, DbType.AnsiString,kodBudynku?.Length??1, nrDomu!=null?(object)nrDomu:DBNull.Value, DbType.AnsiString,nrDomu?.Length??1, nrLokalu!=null?(object)nrLokalu:DBNull.Value, DbType.AnsiString,nrLokalu?.Length??1, lpLokatora, DbType.Int16,16);
		}
	}
}
