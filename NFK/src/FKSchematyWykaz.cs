/*
 * Holds one posting scheme of an accounting period and reads or inserts rows of FKSchematyWykaz
 * through the static database access stored by SetBaza. A scheme to be added is built with the
 * long constructor and written by Dopisz. DajObiekt reads one back but fills only the period,
 * symbol, name, register kind and settlement transaction. DajWszystkoOkresO and
 * DajWszystkoOkresORdRejestru load the schemes of the firm's current period into the DataSet table
 * "FKSchematyWykaz", and the second narrows them to one register kind.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>
	/// Schemat dekretacji (tabela FKSchematyWykaz): według jego pozycji (FKSchematyPozycje) generator
	/// tworzy dekrety dowodu. Rodzaj rejestru mówi, dla jakich rejestrów schemat jest przeznaczony.
	/// </summary>
	[InitDb]
	public class FKSchematyWykaz
	{
		public int? okresO;
		public string sySchematu;
		public string nzSchematu;
		public string rdRejestru;
		public string syRozrachTran;
		public bool czyWalutowy;
		public char stronaRozrachunku;
		public string syWaluty;
		public string syDokumentu;
		/// <summary>
		/// Defaults to true, so a scheme created without the long constructor is inserted by Dopisz
		/// as active unless the field is changed.
		/// </summary>
		public bool czyAktywny = true;
		public string syTresci;
		public string nzSkrSchematu;
		public string opisSchematu;
		public string operZaloz;
		public DateTime? dataCzasZaloz;
		public string oper;
		public DateTime? dataCzas;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Used by DajObiekt, which then sets only the fields it reads.
		/// </summary>
		public FKSchematyWykaz()
		{
		}

		public FKSchematyWykaz(int? okresO, string sySchematu, string rdRejestru, string nzSchematu, bool czyWalutowy,
			char stronaRozrachunku, string syRozrachTran, string syWaluty, string syDokumentu, bool czyAktywny, string syTresci,
			string nzSkrSchematu, string opisSchematu, string operZaloz, DateTime? dataCzasZaloz, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.sySchematu = sySchematu;
			this.rdRejestru = rdRejestru;
			this.nzSchematu = nzSchematu;
			this.czyWalutowy = czyWalutowy;
			this.stronaRozrachunku = stronaRozrachunku;
			this.syRozrachTran = syRozrachTran;
			this.syWaluty = syWaluty;
			this.syDokumentu = syDokumentu;
			this.czyAktywny = czyAktywny;
			this.syTresci = syTresci;
			this.nzSkrSchematu = nzSkrSchematu;
			this.opisSchematu = opisSchematu;
			this.operZaloz = operZaloz;
			this.dataCzasZaloz = dataCzasZaloz;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>Dopisuje schemat (bez pozycji: te definiuje się w słowniku schematów).</summary>
		public void Dopisz()
		{
			// Arguments come in triples of value, DbType and size. A null string becomes DBNull
			// with size 1. The insert names thirteen columns but binds only @0 to @11: DataCzas
			// takes the server time from GetDate(), so the dataCzas field is not written, and @11
			// is oper. sySchematu is passed directly, so it must not be null because its Length
			// sizes the parameter.
			baza.PolBezW("insert into FKSchematyWykaz(OkresO, SySchematu, NzSchematu, RdRejestru, SyRozrachTran, CzyAktywny, SyTresci, NzSkrSchematu, OpisSchematu, OperZaloz, DataCzasZaloz, Oper, DataCzas)"
				+ " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())",
				okresO, DbType.Int16, 2, sySchematu, DbType.AnsiString, sySchematu.Length,
				(object)nzSchematu ?? DBNull.Value, DbType.AnsiString, nzSchematu == null ? 1 : nzSchematu.Length,
				(object)rdRejestru ?? DBNull.Value, DbType.AnsiString, rdRejestru == null ? 1 : rdRejestru.Length,
				(object)syRozrachTran ?? DBNull.Value, DbType.AnsiString, syRozrachTran == null ? 1 : syRozrachTran.Length,
				czyAktywny, DbType.Boolean, 1,
				(object)syTresci ?? DBNull.Value, DbType.AnsiString, syTresci == null ? 1 : syTresci.Length,
				(object)nzSkrSchematu ?? DBNull.Value, DbType.AnsiString, nzSkrSchematu == null ? 1 : nzSkrSchematu.Length,
				(object)opisSchematu ?? DBNull.Value, DbType.AnsiString, opisSchematu == null ? 1 : opisSchematu.Length,
				(object)operZaloz ?? DBNull.Value, DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length,
				(object)dataCzasZaloz ?? DBNull.Value, DbType.DateTime, 8,
				(object)oper ?? DBNull.Value, DbType.AnsiString, oper == null ? 1 : oper.Length);
		}

		/// <summary>Schemat o symbolu sySchematu w okresie okresO; null, gdy go nie ma.</summary>
		public static FKSchematyWykaz DajObiekt(int? okresO, string sySchematu)
		{
			// A null symbol returns null before the query, so the parameter size is never taken
			// from sySchematu.Length.
			if (sySchematu == null)
				return null;
			// Only five columns are selected. The other fields keep their defaults: czyAktywny
			// stays true, czyWalutowy stays false, and the dates stay null.
			DataTable dt = baza.PolDajDT_DA("select OkresO, SySchematu, NzSchematu, RdRejestru, SyRozrachTran from FKSchematyWykaz where OkresO=@0 AND SySchematu=@1",
				okresO, DbType.Int16, 2, sySchematu, DbType.AnsiString, sySchematu.Length);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKSchematyWykaz s = new FKSchematyWykaz();
			s.okresO = Convert.ToInt32(dr["OkresO"]);
			s.sySchematu = dr["SySchematu"].ToString();
			s.nzSchematu = dr.IsNull("NzSchematu") ? null : dr["NzSchematu"].ToString();
			s.rdRejestru = dr.IsNull("RdRejestru") ? null : dr["RdRejestru"].ToString();
			s.syRozrachTran = dr.IsNull("SyRozrachTran") ? null : dr["SyRozrachTran"].ToString();
			return s;
		}

		/// <summary>Wszystkie schematy bieżącego okresu firmy, w tabeli "FKSchematyWykaz".</summary>
		public static DataSet DajWszystkoOkresO(DataSet ds)
		{
			// Rows are sorted by symbol and limited to the period from CntrlXOkresy.okresFirmy,
			// with short name and description included.
			baza.PolDajDS_DA("select OkresO, SySchematu, NzSchematu, RdRejestru, NzSkrSchematu, OpisSchematu from FKSchematyWykaz where OkresO=@0 order by SySchematu",
				"FKSchematyWykaz", ds, Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
			return ds;
		}

		/// <summary>Schematy bieżącego okresu firmy dla rejestrów rodzaju rdRejestru, w tabeli "FKSchematyWykaz".</summary>
		public static DataSet DajWszystkoOkresORdRejestru(DataSet ds, string rdRejestru)
		{
			// rdRejestru must not be null, because its Length sizes the second parameter. This
			// query returns four columns, fewer than DajWszystkoOkresO.
			int okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
			baza.PolDajDS_DA("select OkresO, SySchematu, NzSchematu, RdRejestru from FKSchematyWykaz where OkresO=@0 AND RdRejestru=@1 order by SySchematu",
				"FKSchematyWykaz", ds, okresO, DbType.Int16, 2, rdRejestru, DbType.AnsiString, rdRejestru.Length);
			return ds;
		}
	}
}
