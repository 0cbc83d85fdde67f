/*
 * Holds the record-level logic of a traffic-fine decision held in table MDTDecyzjeWITD. It saves
 * edits, and works out the amount and due date that apply after the GITD, court and instalment
 * stages. It computes interest across the decision's payments and repairs decisions whose
 * instalment or payment-detail rows are missing. It also deletes all decisions and copies decision
 * due dates into ledger postings. All database work goes through the shared static baza, and the
 * operator written to audit columns comes from permissions.Login.
 */
using System;
using System.Linq;
using Infra.Standardy;
using Infra.Bazy;
using System.Data;
using Infra.Obliczenia;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.TabInfo.OkresWart;
using Infra.Mandaty;
using Infra.Mandaty.Import;
using Infra.TabInfo;
using Infra.Mandaty.FKRozrachunki;
using Infra.Mandaty.Odsetki;
using Infra.Wydruki;
using C1.Win.C1Report;
using Infra.Finanse;

namespace Infra.Mandaty {
	public partial class MDTDecyzjeWITD : IKlasaDziedzinowa {

		public bool Modyfikuj(string staryNum) {
            // Each argument triple is value, DbType and size. A null field is sent as DBNull with
            // size 1; strings pass their own length, and dates and ints pass 4. DataCzas is set by
            // the server's GetDate(), not by the client.
            baza.PolBezW(
                "update MDTDecyzjeWITD set " +
                "Dluznik=@0, SySlow=@1, SyKth=@2, NrDec=@3, NrPorz=@4, DataWystawienia=@5, DataWprowadzenia=@6, " +
                "DataOtrzymania=@7, TerminPlatnosci=@8, KwotaDecyzji=@9, NrPary=@10, NrKonta=@11, WskGITD=@12, " +
                "DataWplGITD=@13, DataRozstGITD=@14, DataGITD=@15, DataOtrzGITD=@16, WynikGITD=@17, NrDecGITD=@18, KwotaGITD=@19, " +
                "WskSad=@20, DataRozstSad=@21, DataSad=@22, WynikSad=@23, KwotaSad=@24, " +
                "WskWstrzymaj=@25, WskRaty=@26, DataWplywuRaty=@27, DataRozstRaty=@28, WynikRaty=@29, KwotaRaty=@30, " +
                "WskTytul=@31, KwotaTytul=@32, DataTytul=@33, NrTyt=@34, Uwagi=@35, WskOdsetki=@36, DataUmorzenia=@37, DataSkutCzyn=@38, " +
                "Oper=@39, DataCzas=GetDate() " +
                "where NrDec=@40",
                (object)Debtor ?? DBNull.Value, DbType.Int32, Debtor == null ? 1 : 4,
                (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)KthCode ?? DBNull.Value, DbType.AnsiString, KthCode == null ? 1 : KthCode.Length,
                (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                (object)OrderNumber ?? DBNull.Value, DbType.AnsiString, OrderNumber == null ? 1 : OrderNumber.Length,
                (object)dataWystawienia ?? DBNull.Value, DbType.DateTime, dataWystawienia == null ? 1 : 4,
                (object)dataWprowadzenia ?? DBNull.Value, DbType.DateTime, dataWprowadzenia == null ? 1 : 4,
                (object)dataOtrzymania ?? DBNull.Value, DbType.DateTime, dataOtrzymania == null ? 1 : 4,
                (object)terminPlatnosci ?? DBNull.Value, DbType.DateTime, terminPlatnosci == null ? 1 : 4,
                new DecimalParameter((object)DecisionAmount ?? DBNull.Value, 8, 2), DbType.Decimal, 5,
                (object)nrPary ?? DBNull.Value, DbType.AnsiString, nrPary == null ? 1 : nrPary.Length,
                (object)nrKonta ?? DBNull.Value, DbType.AnsiString, nrKonta == null ? 1 : nrKonta.Length,
                (object)wskGITD ?? DBNull.Value, DbType.Boolean, 1,
                (object)dataWplGITD ?? DBNull.Value, DbType.DateTime, dataWplGITD == null ? 1 : 4,
                (object)dataRozstGITD ?? DBNull.Value, DbType.DateTime, dataRozstGITD == null ? 1 : 4,
                (object)dataGITD ?? DBNull.Value, DbType.DateTime, dataGITD == null ? 1 : 4,
                (object)dataOtrzGITD ?? DBNull.Value, DbType.DateTime, dataOtrzGITD == null ? 1 : 4,
                (object)wynikGITD ?? DBNull.Value, DbType.AnsiString, wynikGITD == null ? 1 : wynikGITD.Length,
                (object)nrDecGITD ?? DBNull.Value, DbType.AnsiString, nrDecGITD == null ? 1 : nrDecGITD.Length,
                new DecimalParameter((object)kwotaGITD ?? DBNull.Value, 8, 2), DbType.Decimal, 5,
                
                (object)CourtIndicator ?? DBNull.Value, DbType.Boolean, 1,
                (object)dataRozstSad ?? DBNull.Value, DbType.DateTime, dataRozstSad == null ? 1 : 4,
                (object)dataSad ?? DBNull.Value, DbType.DateTime, dataSad == null ? 1 : 4,
                (object)CourtResult ?? DBNull.Value, DbType.AnsiString, CourtResult == null ? 1 : CourtResult.Length,
                new DecimalParameter((object)CourtAmount ?? DBNull.Value, 8, 2), DbType.Decimal, 5,
                
                (object)SuspendIndicator ?? DBNull.Value, DbType.Boolean, 1,
                (object)wskRaty ?? DBNull.Value, DbType.Boolean, 1,
                (object)dataWplywuRaty ?? DBNull.Value, DbType.DateTime, dataWplywuRaty == null ? 1 : 4,
                (object)dataRozstRaty ?? DBNull.Value, DbType.DateTime, dataRozstRaty == null ? 1 : 4,
                (object)wynikRaty ?? DBNull.Value, DbType.AnsiString, wynikRaty == null ? 1 : wynikRaty.Length,
                new DecimalParameter((object)kwotaRaty ?? DBNull.Value, 8, 2), DbType.Decimal, 5,

                (object)wskTytul ?? DBNull.Value, DbType.Boolean, 1,
                new DecimalParameter((object)kwotaTytul ?? DBNull.Value, 8, 2), DbType.Decimal, 5,
                (object)dataTytul ?? DBNull.Value, DbType.DateTime, dataTytul == null ? 1 : 4,
                (object)TitleNumber ?? DBNull.Value, DbType.AnsiString, TitleNumber == null ? 1 : TitleNumber.Length,
                (object)Remarks ?? DBNull.Value, DbType.AnsiString, Remarks == null ? 1 : Remarks.Length,
                (object)InterestIndicator ?? DBNull.Value, DbType.Boolean, 1,
                (object)dataUmorzenia ?? DBNull.Value, DbType.DateTime, dataUmorzenia == null ? 1 : 4,
                (object)dataSkutCzyn ?? DBNull.Value, DbType.DateTime, dataSkutCzyn == null ? 1 : 4,
                permissions.Login, DbType.AnsiString, permissions.Login.Length, (object)staryNum ?? DBNull.Value, DbType.AnsiString, staryNum == null ? 1 : staryNum.Length
                );
			// No rows-affected count is read, so a staryNum that matches nothing still yields
			// true.
			return true;
		}

		/// <summary>
		/// Daje kwote ostatniej decyzji wymagalnej lub oryginalna decyzje jezeli zadne decyzje nie sa wymagalne
		/// </summary>
		/// <returns></returns>
		public decimal KwotaDecyzjiPoZmianach() {
			// The later checks overwrite one another in a fixed order: original, then GITD, then
			// court, then instalments. For example, an amount of 500 with GITD 400 and court 300
			// gives 300, unless instalments are flagged with an amount. DecisionAmount, wskGITD,
			// CourtIndicator and wskRaty must hold values, since .Value on an empty nullable
			// throws.
			decimal _default = DecisionAmount.Value;
			if (wskGITD.Value && kwotaGITD.HasValue)
				_default = kwotaGITD.Value;
			if (CourtIndicator.Value && CourtAmount.HasValue)
				_default = CourtAmount.Value;
			if (wskRaty.Value && wskRaty.HasValue && kwotaRaty.HasValue)
				_default = kwotaRaty.Value;
			return _default;
		}

		/// <summary>
		/// Daje termin ostatniej decyzji wymagalnej lub oryginalny termin zaplaty jezeli decyzje nie szly
		/// </summary>
		/// <returns></returns>
		public DateTime? TerminPlatnosciPoZmianach(DateTime? _default = null) {
			// The caller's default is returned untouched only when there is no own due date and
			// neither the GITD nor the court stage is flagged. Instalments play no part in the due
			// date, unlike in KwotaDecyzjiPoZmianach.
			if (!terminPlatnosci.HasValue && !wskGITD.Value && !CourtIndicator.Value)
				return _default;
			_default = terminPlatnosci ?? _default;
			// A stage replaces the date only when it is flagged and has both an amount and a date.
			// Court is checked last, so a court date wins over a GITD date.
			if (wskGITD.Value && kwotaGITD.HasValue && dataGITD.HasValue)
				_default = dataGITD.Value;
			if (CourtIndicator.Value && CourtAmount.HasValue && dataSad.HasValue)
				_default = dataSad.Value;
			return _default;
		}

		/// <summary>
		/// Pobiera termin platnosci po zmianach do danego dnia, np. po wplywie II instancji po dacie
		/// wplywu wylacza wplyw zmian decyzji - dobre na terminy platnosci po wszczeciu EGZEKUCJI Z RACHUNKU BANKOWEGO TYTUŁU WYKONAWCZEGO
		/// Ex. po wplywie II instancji terminy egzekucji powinny byc tylko te ktore zostaly
		/// przypisane wraz z wydzieniem I instancji, zmiana daty II instancji powinna pozostac bez wplywu
		/// na termin przeniesienia do egzekucji!
		/// </summary>
		/// <param name="doDnia">Dzien D, 2017-05-25</param>
		/// <param name="_default"></param>
		/// <returns></returns>
		public DateTime? TerminPlatnosciPoZmianachDoDaty(DateTime doDnia, DateTime? _default = null) {
			// Same rules as TerminPlatnosciPoZmianach, but a stage dated after doDnia is ignored.
			// For example, if the GITD date falls after doDnia, the result stays at the original
			// due date, or at the caller's default if there is none.
			if (!terminPlatnosci.HasValue && !wskGITD.Value && !CourtIndicator.Value)
				return _default;
			_default = terminPlatnosci ?? _default;
			if (wskGITD.Value && kwotaGITD.HasValue && dataGITD.HasValue && dataGITD.Value <= doDnia)
				_default = dataGITD.Value;
			if (CourtIndicator.Value && CourtAmount.HasValue && dataSad.HasValue && dataSad.Value <= doDnia)
				_default = dataSad.Value;
			return _default;
		}

		/// <summary>
		/// True when at least one decision has one of the three listed instalment results but no
		/// rows in MDTRatyWITD. DajDecyzjeDoPoprawki returns those same rows, so the two queries
		/// must keep the same filter.
		/// </summary>
		public static bool CzyPoprawicRaty() {
			return baza.PolDajInt("select count (*) from MDTDecyzjeWITD d where d.WynikRaty IN ('Zwrot podania', 'Dec. o odmowie rat/umorz./odrocz. spłaty', 'Dec. o umorz. postęp. ze wzgl. na bezprz.') and (select count(*) from MDTRatyWITD r where r.NrDec=d.NrDec)=0") > 0;
		}

		/// <summary>
		/// True when some decision has payments and at least one of them has no
		/// MDTWplatySzczegolyWITD row matched on NrDec and NrWplaty = NrKol. The filter must stay
		/// identical to DajDecyzjeDoPoprawkiWplat.
		/// </summary>
		public static bool CzyPoprawicWplaty() {
			return baza.PolDajInt("select count (*) from MDTDecyzjeWITD d where (select count(*) from MDTWplatyWITD w where w.NrDec=d.NrDec)>0 AND (select count(*) from MDTWplatyWITD w where w.NrDec=d.NrDec and (select count(*) from MDTWplatySzczegolyWITD ws where ws.NrDec=w.NrDec and ws.NrWplaty=w.NrKol)=0)>0") > 0;
		}

		/// <summary>
		/// Returns every column of the decisions counted by CzyPoprawicRaty.
		/// </summary>
		public static DataTable DajDecyzjeDoPoprawki() {
			return baza.PolDajDT_DA(
					"select * from MDTDecyzjeWITD d where d.WynikRaty IN('Zwrot podania', 'Dec. o odmowie rat/umorz./odrocz. spłaty', 'Dec. o umorz. postęp. ze wzgl. na bezprz.') and(select count(*) from MDTRatyWITD r where r.NrDec = d.NrDec) = 0"
					);
		}

		/// <summary>
		/// Returns every column of the decisions counted by CzyPoprawicWplaty.
		/// </summary>
		public static DataTable DajDecyzjeDoPoprawkiWplat() {
			return baza.PolDajDT_DA(
					"select * from MDTDecyzjeWITD d where (select count(*) from MDTWplatyWITD w where w.NrDec=d.NrDec)>0 AND (select count(*) from MDTWplatyWITD w where w.NrDec=d.NrDec and (select count(*) from MDTWplatySzczegolyWITD ws where ws.NrDec=w.NrDec and ws.NrWplaty=w.NrKol)=0)>0"
			);
		}

		/// <summary>
		/// Procedura poprawiajca wplaty - wpierw u nas robilismy bezposrednio na wplacie, teraz robimy na mandacie nr dec
		/// </summary>
		/// <param name="dec"></param>
		public static void PoprawWplaty(MDTDecyzjeWITD dec) {
			// A single typed dataset collects every detail row built in this call, and the final
			// loop writes them all. Nothing reaches the database until every payment has been
			// processed.
			DSWITDPoprawWplaty _ds = new DSWITDPoprawWplaty();
			baza.PolDajDS_DA(
					"select *\r\n" +
					"from\r\n" +
					"\r\n" +
					"    MDTWplatyWITD w where NrDec=@0"
					, "MDTWplatyWITD"
					, _ds, dec.nrDec, DbType.String, dec.nrDec.Length
			);
			foreach (DSWITDPoprawWplaty.MDTWplatyWITDRow _rec in _ds.MDTWplatyWITD) {
				// Payments that already have detail rows in the database are skipped, so a
				// repeated run adds nothing for them.
				if (baza.PolDajInt("select count(*) from MDTWplatySzczegolyWITD ws where ws.NrDec=@0 and ws.NrWplaty=@1", dec.nrDec, DbType.String, dec.nrDec.Length, _rec.NrKol, DbType.Int32, 4)
					== 0) {
					// _podnr numbers the detail rows of one payment from 0 upward. _sumaDoplat
					// collects the reminder costs, which are deducted from the main part.
					int _podnr = 0;

					decimal _sumaDoplat = 0;
					// Counts first and loads only if reminders exist that were issued on or before
					// the payment date and are not yet tied to any stored detail row.
					if (baza.PolDajInt(
							"select count(*) from MDTUpomnieniaWITD u where u.NrDec=@0 and u.DataWyst<=@1 and (select count(*) from MDTWplatySzczegolyWITD ws where ws.NrDec=u.nrDec AND ws.NrUpomnienia=u.NrUpomnienia)=0",
							dec.nrDec, DbType.String, dec.nrDec.Length,
							_rec.Data, DbType.DateTime, 4
						) > 0) {
						// The reminder table is reused for each payment, so it is cleared before
						// the next load.
						_ds.MDTUpomnieniaWITD.Clear();
						baza.PolDajDS_DA("select * from MDTUpomnieniaWITD u where u.NrDec=@0 and u.DataWyst<=@1 and (select count(*) from MDTWplatySzczegolyWITD ws where ws.NrDec=u.nrDec AND ws.NrUpomnienia=u.NrUpomnienia)=0",
								"MDTUpomnieniaWITD",
								_ds,
								dec.nrDec, DbType.String, dec.nrDec.Length, _rec.Data, DbType.DateTime, 4);
						foreach (DSWITDPoprawWplaty.MDTUpomnieniaWITDRow _rec2 in _ds.MDTUpomnieniaWITD) {
							// The database query cannot see rows built earlier in this call. This
							// in-memory check stops one reminder from being charged to two
							// payments in the same run.
							if (_ds.MDTWplatySzczegolyWITD.Cast<DSWITDPoprawWplaty.MDTWplatySzczegolyWITDRow>().Any(r => !r.IsNrUpomnieniaNull() && r.NrUpomnienia == _rec2.NrUpomnienia))
								continue;
							// A "U" row carries the reminder's cost. For example, a payment of 100
							// with one reminder costing 12 gives U 12 here and a main row of 88
							// below.
							_ds.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(dec.nrDec, _rec.NrKol, _podnr, 0, _rec2.NrUpomnienia, "U", _rec2.Koszt, _rec.Data, "", 0, 0, _rec.Data, _rec.Data, 0, _rec.Oper, _rec.DataCzas).SetNrRatyNull();
							++_podnr;
							_sumaDoplat += _rec2.Koszt;
						}
					}

					// Exactly one of the "G" and "R" branches runs, chosen by the instalment flag.
					// Its amount is the payment less the reminder costs assigned just above.
					if (!dec.wskRaty.Value) {
						DSWITDPoprawWplaty.MDTWplatySzczegolyWITDRow _szczeg = _ds.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(dec.nrDec, _rec.NrKol, _podnr, 0, "", "G", _rec.Kwota - _sumaDoplat, _rec.Data, "", 0, 0, _rec.Data, _rec.Data, 0, _rec.Oper, _rec.DataCzas);
						_szczeg.SetNrUpomnieniaNull();
						_szczeg.SetNrRatyNull();
						++_podnr;
					}
					if (dec.wskRaty.Value) {
						DSWITDPoprawWplaty.MDTWplatySzczegolyWITDRow _szczeg = _ds.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(dec.nrDec, _rec.NrKol, _podnr, 0, "", "R", _rec.Kwota - _sumaDoplat, _rec.Data, "", 0, 0, _rec.Data, _rec.Data, 0, _rec.Oper, _rec.DataCzas);
						_szczeg.SetNrUpomnieniaNull();
						_szczeg.SetNrRatyNull();
						++_podnr;
					}
					// A separate "1" row is added only when the payment carries a positive
					// OplataKomornicza.
					if (_rec.OplataKomornicza > 0) {
						DSWITDPoprawWplaty.MDTWplatySzczegolyWITDRow _szczeg = _ds.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(dec.nrDec, _rec.NrKol, _podnr, 0, "", "1", _rec.OplataKomornicza, _rec.Data, "", 0, 0, _rec.Data, _rec.Data, 0, _rec.Oper, _rec.DataCzas);
						_szczeg.SetNrUpomnieniaNull();
						_szczeg.SetNrRatyNull();
						++_podnr;
					}
				}
			}

			// Writes the detail rows one by one through Dopisz. When no payment needed repair, the
			// table is empty and nothing is written.
			foreach (DSWITDPoprawWplaty.MDTWplatySzczegolyWITDRow _rec in _ds.MDTWplatySzczegolyWITD) {
				MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(_rec).Dopisz();
			}
		}

        public bool CzyWymagalna() {
            // && binds tighter than ||. A decision is not due when it is suspended, or when the
            // GITD or court stage is flagged but its date is still empty.
            if (SuspendIndicator.Value || wskGITD.Value && dataGITD == null || CourtIndicator.Value && dataSad == null) {
                return false;
            } else {
                return true;
            }
        }

		/// <summary>
		/// Daje sume naleznych odsetek z uwzglednieniem wszelkich wplat jakie wystapily w danym okresie
		/// </summary>
		/// <param name="odDnia"></param>
		/// <param name="doDnia"></param>
		/// <returns></returns>
		public decimal CalkowitaKwotaOdsetek(DateTime odDnia, DateTime doDnia) {
			// 1753-01-01 is the lowest SQL Server datetime, so earlier bounds are raised to it.
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			DSMDTWplatyWITD ds = new DSMDTWplatyWITD();
			MDTWplatyWITD.DajWszystko(this, ds);
			decimal kwotaDecyzji = KwotaDecyzjiPoZmianach();
			decimal kwoitaOdsetek = 0;


			Odsetki.CntrlOdsetki cntrl = new CntrlOdsetki(permissions);
			// Interest starts at the due date after changes, and that date must exist, because
			// .Value throws on null. Each payment then moves the start to its own date.
			DateTime odWplatyPoprzedniej = TerminPlatnosciPoZmianach().Value;
			for (int i = 0; i < ds.MDTWplatyWITD.Rows.Count; i++) {
				// Payments after doDnia are ignored entirely. Payments before odDnia earn no
				// interest here, but they still move the start date and lower the base.
				if (ds.MDTWplatyWITD[i].Data <= doDnia) {
					// For example, take a due date on day 30, odDnia on day 0, doDnia on day 300
					// and one payment on day 120. The loop charges days 30 to 120 on the full
					// amount, and the tail below charges days 120 to 300 on the reduced amount.
					if (ds.MDTWplatyWITD[i].Data >= odDnia) {
						// This lookup runs for each payment by its own NrDec, and its result goes
						// to NaliczOdsetki as the first argument.
						decimal sumaDoplat = MDTWplatySzczegolyWITD.DajSumeOdsetek(FindByDecisionNumber(ds.MDTWplatyWITD[i].NrDec), doDnia);
						DateTime odPoprzOrazOdDnia = odWplatyPoprzedniej > odDnia ? odWplatyPoprzedniej : odDnia;
						kwoitaOdsetek += cntrl.NaliczOdsetki(
							sumaDoplat,
							kwotaDecyzji, odPoprzOrazOdDnia, ds.MDTWplatyWITD[i].Data, "N", false, false);
					}
					odWplatyPoprzedniej = ds.MDTWplatyWITD[i].Data;
					// The base is reduced after interest for this payment is added, so each
					// payment bears interest on the amount still owed before it: the payments are
					// in date order, so that is the amount less everything paid up to this date.
					kwotaDecyzji = KwotaDecyzjiPoZmianach() - MDTWplatySzczegolyWITD.DajSumeWplat(this, new string[] { "G", "R", "1", "3" }, ds.MDTWplatyWITD[i].Data, false);
				}
			}
			// The tail period starts at the later of the last counted payment and odDnia. It is
			// charged only if that start falls before doDnia.
			DateTime odOstatniejOrazOdDnia = odWplatyPoprzedniej > odDnia ? odWplatyPoprzedniej : odDnia;
			if (odOstatniejOrazOdDnia < doDnia) {
				decimal sumaDoplat = MDTWplatySzczegolyWITD.DajSumeOdsetek(FindByDecisionNumber(nrDec), doDnia);
				kwoitaOdsetek += cntrl.NaliczOdsetki(sumaDoplat, kwotaDecyzji, odOstatniejOrazOdDnia, doDnia, "N", false, false);
			}
			return kwoitaOdsetek;
		}


		/// <summary>
		/// Deletes every decision row in one statement and returns true when it succeeds.
		/// </summary>
		public static bool UsunWszystko() {
			baza.OtworzPolaczenie();
			// Commit, rollback and closing happen only when _czytrans is true; otherwise the
			// transaction is left to whoever holds it.
			bool _czytrans = baza.OtworzTransakcje();
			try {
                baza.PolBezW("delete from MDTDecyzjeWITD");
				if (_czytrans) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch (Exception e) {
				// On failure the transaction is rolled back when this method owns it, and the
				// exception is thrown again to the caller.
				if (_czytrans) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw (e);
			}
			return true;
		}

		/// <summary>
		/// Sets DekretTermZapl on postings of the given OkresO and month whose document register is
		/// 'RD' or '08'. The value is the TerminPlatnosci of the decision whose NrDec equals the
		/// posting's DekretDokNr.
		/// </summary>
		public static void AktualizacjaTerminowZaplatyDecyzji(int okresO, int miesiac) {
			// Only rows whose stored date differs from the decision's date are updated, and those
			// rows are also stamped SyRozrachTran 'DO' and Oper. Under SQL <>, a row with a NULL
			// stored date or no matching decision is never updated. Rok is not part of the outer
			// filter, so every year's postings for that OkresO and month are checked.
			baza.PolBezW(
				@"
UPDATE FKRdekrety SET DekretTermZapl = (SELECT TOP(1) MDTDecyzjeWITD.TerminPlatnosci FROM MDTDecyzjeWITD WHERE MDTDecyzjeWITD.NrDec = 
			(SELECT TOP(1) FKDekrety.DekretDokNr FROM FKDekrety 
				WHERE FKRdekrety.OkresO = FKDekrety.OkresO
				  AND FKRdekrety.Rok = FKDekrety.Rok
				  AND FKRdekrety.Mies = FKDekrety.Mies
				  AND FKRdekrety.DowodNr = FKDekrety.DowodNr
				  AND FKRdekrety.NrPozycjiKs = FKDekrety.NrPozycjiKs
				  AND FKRdekrety.NrDekretu = FKDekrety.NrDekretu))
		,SyRozrachTran = 'DO'
		,Oper = @2
		,DataCzas= getdate()
  WHERE OkresO = @0 AND Mies = @1 
   AND (SELECT TOP(1)FKDowNag.SyRejestru FROM FKDowNag
	WHERE FKRdekrety.OkresO = FKDowNag.OkresO
	  AND FKRdekrety.Rok = FKDowNag.Rok
	  AND FKRdekrety.Mies = FKDowNag.Mies
	  AND FKRdekrety.DowodNr = FKDowNag.DowodNr)   in ('RD', '08') 
  AND (SELECT TOP(1) MDTDecyzjeWITD.TerminPlatnosci FROM MDTDecyzjeWITD WHERE MDTDecyzjeWITD.NrDec = 
			(SELECT TOP(1) FKDekrety.DekretDokNr FROM FKDekrety 
				WHERE FKRdekrety.OkresO = FKDekrety.OkresO
				  AND FKRdekrety.Rok = FKDekrety.Rok
				  AND FKRdekrety.Mies = FKDekrety.Mies
				  AND FKRdekrety.DowodNr = FKDekrety.DowodNr
				  AND FKRdekrety.NrPozycjiKs = FKDekrety.NrPozycjiKs
				  AND FKRdekrety.NrDekretu = FKDekrety.NrDekretu)) <> FKRDekrety.DekretTermZapl",
				okresO, DbType.Int32, 4, miesiac, DbType.Int32, 4,
				permissions.Login, DbType.String, permissions.Login.Length);
		}
	}
}
