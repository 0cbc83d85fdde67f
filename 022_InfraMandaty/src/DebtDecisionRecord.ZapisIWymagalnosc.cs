/*
 * Stores one debt decision record in the MDTDecyzjeW table and derives values from its fields.
 * Dopisz inserts a new row and Modyfikuj rewrites the row found by its old decision number. Both
 * bind the fields as positional parameters and stamp the row with the operator login and the
 * server time. KwotaDecyzjiPoZmianach and TerminPlatnosciPoZmianach find the effective amount and
 * deadline by letting later stages override earlier ones, and CzyWymagalna decides whether the
 * decision can be enforced. Static queries on the shared baza helper look for decisions whose
 * installments or payments need correcting and select decisions in a fixed date window. The
 * interface members load and describe records keyed by the decision number.
 */
using C1.C1Excel;
using C1.Win.C1FlexGrid;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Obsluga;
using Infra.Standardy;
using Infra.Wydruki;
using XOkresy_Gosp;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using util = Infra.Standardy.Util;
using System.Text.RegularExpressions; //do Regex


namespace Infra.Mandaty
{
    public partial class DebtDecisionRecord : IKlasaDziedzinowa
    {

        /// <summary>
        /// Inserts the current field values as a new row and returns true whenever PolBezW returns;
        /// its outcome is not inspected.
        /// </summary>
        public bool Dopisz(bool pobierzNrKol)
        {

            // With pobierzNrKol set, the order number is the highest one already used in the issue
            // year plus one: a highest number of 41 gives "42". dataWystawienia must then hold a
            // value, because .Value is read.
            if (pobierzNrKol)
                OrderNumber = (DajMaxNumerPorz((int)dataWystawienia.Value.Year) + 1).ToString();

            // Each parameter is a triple of value, DbType and size, bound in order to @0..@39, so
            // the triples must follow the column list exactly. A null value goes as DBNull with
            // size 1. Otherwise strings use their length, dates and integers use 4, and booleans
            // use 1. Decimals are wrapped in DecimalParameter with the arguments 8 and 2 and size
            // 5. DataCzas comes from the server's GetDate(), and Oper from permissions.Login.
            baza.PolBezW(@"insert into MDTDecyzjeW(Dluznik, NrDec, NrPorz, DataWystawienia, DataWprowadzenia, 
                DataOtrzymania, TerminPlatnosci, KwotaDecyzji, NrPary, NrKonta, WskGITD, DataWplGITD, DataRozstGITD, DataGITD, 
                DataOtrzGITD, WynikGITD, NrDecGITD, KwotaGITD, WskSad, DataRozstSad, DataPrawomSad, DataSad, WynikSad, KwotaSad, 
                WskWstrzymaj, WskRaty, DataWplywuRaty, DataRozstRaty, WynikRaty, KwotaRaty, WskTytul, KwotaTytul, DataTytul, NrTyt, Uwagi, 
                WskOdsetki, ZarzDrogi, DataUmorzenia, DataSkutCzyn, Oper, DataCzas) 
                values
                (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25,
                @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())",
                      DebtorId == null ? DBNull.Value : (object)DebtorId, DbType.Int32, DebtorId == null ? 1 : 4,
                      nrDec ?? (object)DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                      OrderNumber ?? (object)DBNull.Value, DbType.AnsiString, OrderNumber == null ? 1 : OrderNumber.Length,
                      dataWystawienia == null ? DBNull.Value : (object)dataWystawienia, DbType.DateTime, dataWystawienia == null ? 1 : 4,
                      dataWprowadzenia == null ? DBNull.Value : (object)dataWprowadzenia, DbType.DateTime, dataWprowadzenia == null ? 1 : 4,
                      dataOtrzymania == null ? DBNull.Value : (object)dataOtrzymania, DbType.DateTime, dataOtrzymania == null ? 1 : 4,
                      terminPlatnosci == null ? DBNull.Value : (object)terminPlatnosci, DbType.DateTime, terminPlatnosci == null ? 1 : 4,
                      new DecimalParameter(DecisionAmount == null ? DBNull.Value : (object)DecisionAmount, 8, 2), DbType.Decimal, 5,
                      nrPary ?? (object)DBNull.Value, DbType.AnsiString, nrPary == null ? 1 : nrPary.Length,
                      nrKonta ?? (object)DBNull.Value, DbType.AnsiString, nrKonta == null ? 1 : nrKonta.Length,
                      wskGITD == null ? DBNull.Value : (object)wskGITD, DbType.Boolean, wskGITD == null ? 1 : 1,
                      dataWplGITD == null ? DBNull.Value : (object)dataWplGITD, DbType.DateTime, dataWplGITD == null ? 1 : 4,
                      dataRozstGITD == null ? DBNull.Value : (object)dataRozstGITD, DbType.DateTime, dataRozstGITD == null ? 1 : 4,
                      dataGITD == null ? DBNull.Value : (object)dataGITD, DbType.DateTime, dataGITD == null ? 1 : 4,
                      dataOtrzGITD == null ? DBNull.Value : (object)dataOtrzGITD, DbType.DateTime, dataOtrzGITD == null ? 1 : 4,
                      wynikGITD ?? (object)DBNull.Value, DbType.AnsiString, wynikGITD == null ? 1 : wynikGITD.Length,
                      nrDecGITD ?? (object)DBNull.Value, DbType.AnsiString, nrDecGITD == null ? 1 : nrDecGITD.Length,
                      new DecimalParameter(kwotaGITD == null ? DBNull.Value : (object)kwotaGITD, 8, 2), DbType.Decimal, 5,
                      CourtFlag == null ? DBNull.Value : (object)CourtFlag, DbType.Boolean, CourtFlag == null ? 1 : 1,
                      dataRozstSad == null ? DBNull.Value : (object)dataRozstSad, DbType.DateTime, dataRozstSad == null ? 1 : 4,
                      dataPrawomSad == null ? DBNull.Value : (object)dataPrawomSad, DbType.DateTime, dataPrawomSad == null ? 1 : 4,
                      dataSad == null ? DBNull.Value : (object)dataSad, DbType.DateTime, dataSad == null ? 1 : 4,
                      CourtResult ?? (object)DBNull.Value, DbType.AnsiString, CourtResult == null ? 1 : CourtResult.Length,
                      new DecimalParameter(CourtAmount == null ? DBNull.Value : (object)CourtAmount, 8, 2), DbType.Decimal, 5,
                      SuspendFlag == null ? DBNull.Value : (object)SuspendFlag, DbType.Boolean, SuspendFlag == null ? 1 : 1,
                      wskRaty == null ? DBNull.Value : (object)wskRaty, DbType.Boolean, wskRaty == null ? 1 : 1,
                      dataWplywuRaty == null ? DBNull.Value : (object)dataWplywuRaty, DbType.DateTime, dataWplywuRaty == null ? 1 : 4,
                      dataRozstRaty == null ? DBNull.Value : (object)dataRozstRaty, DbType.DateTime, dataRozstRaty == null ? 1 : 4,
                      wynikRaty ?? (object)DBNull.Value, DbType.AnsiString, wynikRaty == null ? 1 : wynikRaty.Length,
                      new DecimalParameter(kwotaRaty == null ? DBNull.Value : (object)kwotaRaty, 8, 2), DbType.Decimal, 5,
                      wskTytul == null ? DBNull.Value : (object)wskTytul, DbType.Boolean, wskTytul == null ? 1 : 1,
                      new DecimalParameter(kwotaTytul == null ? DBNull.Value : (object)kwotaTytul, 8, 2), DbType.Decimal, 5,//wspołczynnik 5 trzeba
                      dataTytul == null ? DBNull.Value : (object)dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4,
                      TitleNumber ?? (object)DBNull.Value, DbType.AnsiString, TitleNumber == null ? 1 : TitleNumber.Length,
                      Remarks ?? (object)DBNull.Value, DbType.AnsiString, Remarks == null ? 1 : Remarks.Length,
                      InterestFlag == null ? DBNull.Value : (object)InterestFlag, DbType.Boolean, InterestFlag == null ? 1 : 1,
                      zarzDrogi == null ? DBNull.Value : (object)zarzDrogi, DbType.Int32, zarzDrogi == null ? 1 : 4,
                      dataUmorzenia == null ? DBNull.Value : (object)dataUmorzenia, DbType.DateTime, dataUmorzenia == null ? 1 : 4,
                      dataSkutCzyn == null ? DBNull.Value : (object)dataSkutCzyn, DbType.DateTime, dataSkutCzyn == null ? 1 : 4,
                      permissions.Login, DbType.AnsiString, permissions.Login.Length
                );
            return true;
        }

        public bool Modyfikuj(string staryNum)
        {
            // In this statement DataUmorzenia, DataSkutCzyn and ZarzDrogi are @36, @37 and @38, an
            // order that differs from the insert, so the triples below follow it. Oper is @39 and
            // staryNum comes last as @40.
            baza.PolBezW(@"update MDTDecyzjeW set Dluznik=@0, NrDec=@1, NrPorz=@2,
                DataWystawienia=@3, DataWprowadzenia=@4, DataOtrzymania=@5, 
                TerminPlatnosci=@6, KwotaDecyzji=@7, NrPary=@8, NrKonta=@9, WskGITD=@10, 
                DataWplGITD=@11, DataRozstGITD=@12, DataGITD=@13, DataOtrzGITD=@14,
                WynikGITD=@15, NrDecGITD=@16, KwotaGITD=@17, WskSad=@18, DataRozstSad=@19, 
                DataPrawomSad=@20, DataSad=@21, WynikSad=@22, KwotaSad=@23,WskWstrzymaj=@24, 
                WskRaty=@25, DataWplywuRaty=@26, DataRozstRaty=@27, WynikRaty=@28, KwotaRaty=@29, 
                WskTytul=@30, KwotaTytul=@31, DataTytul=@32, NrTyt=@33, Uwagi=@34, WskOdsetki=@35, 
                DataUmorzenia=@36, DataSkutCzyn=@37, ZarzDrogi=@38,
                Oper=@39,DataCzas=GetDate()  where NrDec=@40",
                DebtorId == null ? DBNull.Value : (object)DebtorId, DbType.Int32, DebtorId == null ? 1 : 4,
                nrDec ?? (object)DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                OrderNumber ?? (object)DBNull.Value, DbType.AnsiString, OrderNumber == null ? 1 : OrderNumber.Length,
                dataWystawienia == null ? DBNull.Value : (object)dataWystawienia, DbType.DateTime, dataWystawienia == null ? 1 : 4,
                dataWprowadzenia == null ? DBNull.Value : (object)dataWprowadzenia, DbType.DateTime, dataWprowadzenia == null ? 1 : 4,
                dataOtrzymania == null ? DBNull.Value : (object)dataOtrzymania, DbType.DateTime, dataOtrzymania == null ? 1 : 4,
                terminPlatnosci == null ? DBNull.Value : (object)terminPlatnosci, DbType.DateTime, terminPlatnosci == null ? 1 : 4,
                new DecimalParameter(DecisionAmount == null ? DBNull.Value : (object)DecisionAmount, 8, 2), DbType.Decimal, 5,
                nrPary ?? (object)DBNull.Value, DbType.AnsiString, nrPary == null ? 1 : nrPary.Length,
                nrKonta ?? (object)DBNull.Value, DbType.AnsiString, nrKonta == null ? 1 : nrKonta.Length,
                wskGITD == null ? DBNull.Value : (object)wskGITD, DbType.Boolean, wskGITD == null ? 1 : 1,
                dataWplGITD == null ? DBNull.Value : (object)dataWplGITD, DbType.DateTime, dataWplGITD == null ? 1 : 4,
                dataRozstGITD == null ? DBNull.Value : (object)dataRozstGITD, DbType.DateTime, dataRozstGITD == null ? 1 : 4,
                dataGITD == null ? DBNull.Value : (object)dataGITD, DbType.DateTime, dataGITD == null ? 1 : 4,
                dataOtrzGITD == null ? DBNull.Value : (object)dataOtrzGITD, DbType.DateTime, dataOtrzGITD == null ? 1 : 4,
                wynikGITD ?? (object)DBNull.Value, DbType.AnsiString, wynikGITD == null ? 1 : wynikGITD.Length,
                nrDecGITD ?? (object)DBNull.Value, DbType.AnsiString, nrDecGITD == null ? 1 : nrDecGITD.Length,
                new DecimalParameter(kwotaGITD == null ? DBNull.Value : (object)kwotaGITD, 8, 2), DbType.Decimal, 5,
                CourtFlag == null ? DBNull.Value : (object)CourtFlag, DbType.Boolean, CourtFlag == null ? 1 : 1,
                dataRozstSad == null ? DBNull.Value : (object)dataRozstSad, DbType.DateTime, dataRozstSad == null ? 1 : 4,
                dataPrawomSad == null ? DBNull.Value : (object)dataPrawomSad, DbType.DateTime, dataPrawomSad == null ? 1 : 4,
                dataSad == null ? DBNull.Value : (object)dataSad, DbType.DateTime, dataSad == null ? 1 : 4,
                CourtResult ?? (object)DBNull.Value, DbType.AnsiString, CourtResult == null ? 1 : CourtResult.Length,
                new DecimalParameter(CourtAmount == null ? DBNull.Value : (object)CourtAmount, 8, 2), DbType.Decimal, 5,
                SuspendFlag == null ? DBNull.Value : (object)SuspendFlag, DbType.Boolean, SuspendFlag == null ? 1 : 1,
                wskRaty == null ? DBNull.Value : (object)wskRaty, DbType.Boolean, wskRaty == null ? 1 : 1,
                dataWplywuRaty == null ? DBNull.Value : (object)dataWplywuRaty, DbType.DateTime, dataWplywuRaty == null ? 1 : 4,
                dataRozstRaty == null ? DBNull.Value : (object)dataRozstRaty, DbType.DateTime, dataRozstRaty == null ? 1 : 4,
                wynikRaty ?? (object)DBNull.Value, DbType.AnsiString, wynikRaty == null ? 1 : wynikRaty.Length,
                new DecimalParameter(kwotaRaty == null ? DBNull.Value : (object)kwotaRaty, 8, 2), DbType.Decimal, 5,
                wskTytul == null ? DBNull.Value : (object)wskTytul, DbType.Boolean, wskTytul == null ? 1 : 1,
                new DecimalParameter(kwotaTytul == null ? DBNull.Value : (object)kwotaTytul, 8, 2), DbType.Decimal, 5,
                dataTytul == null ? DBNull.Value : (object)dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4,
                TitleNumber ?? (object)DBNull.Value, DbType.AnsiString, TitleNumber == null ? 1 : TitleNumber.Length,
                Remarks ?? (object)DBNull.Value, DbType.AnsiString, Remarks == null ? 1 : Remarks.Length,
                InterestFlag == null ? DBNull.Value : (object)InterestFlag, DbType.Boolean, InterestFlag == null ? 1 : 1,
                dataUmorzenia == null ? DBNull.Value : (object)dataUmorzenia, DbType.DateTime, dataUmorzenia == null ? 1 : 4,
                dataSkutCzyn == null ? DBNull.Value : (object)dataSkutCzyn, DbType.DateTime, dataSkutCzyn == null ? 1 : 4,
                zarzDrogi == null ? DBNull.Value : (object)zarzDrogi, DbType.Int32, zarzDrogi == null ? 1 : 4,
                permissions.Login, DbType.AnsiString, permissions.Login.Length,
                staryNum ?? (object)DBNull.Value, DbType.AnsiString, staryNum == null ? 1 : staryNum.Length
                );


            return true;

        }


        /// <summary>
        /// Returns the amount currently owed. It starts from the decision amount, and each later
        /// stage that is flagged and carries an amount replaces it.
        /// </summary>
        public decimal KwotaDecyzjiPoZmianach()
        {
            // DecisionAmount and the flags read below through .Value must be non-null, or
            // InvalidOperationException is thrown.
            decimal kw = DecisionAmount.Value;

            if (wskGITD.Value && kwotaGITD != null)
                kw = kwotaGITD.Value;

            // Later checks override earlier ones, so a court amount replaces a GITD amount when
            // both apply.
            if (CourtFlag.Value && CourtAmount != null)
                kw = CourtAmount.Value;

            // The installment amount wins over all the others. With decision 500, GITD 300, court
            // 200 and installments 150, and every flag set, the result is 150. Clear the
            // installment flag and it is 200.
            if (wskRaty.Value && wskRaty != null && kwotaRaty != null)
                kw = kwotaRaty.Value;

            return kw;
        }

        /// <summary>
        /// Returns the deadline currently in force, using the same override order as the amount for
        /// the GITD and court stages only. _default stands in for a missing original deadline.
        /// </summary>
        public DateTime? TerminPlatnosciPoZmianach(DateTime? _default = null)
        {
            // The default comes back unchanged only when there is no original deadline and neither
            // the GITD flag nor the court flag is set.
            if (!(terminPlatnosci.HasValue || wskGITD.Value || CourtFlag.Value))
                return _default;// zwracamy dzień dzisiejszy ... aby podpowiadało że wysyłamy dziś

            // Otherwise the original deadline, or the default in its place, is the starting value.
            // It can still be null when both are null and only a stage flag is set.
            DateTime? dt = terminPlatnosci ?? _default;//ze zmianą z DateTime? intentionally pusty termin pl


            // The GITD date replaces the deadline only when the GITD flag is set, a GITD amount
            // exists and the GITD date has a value. Installments play no part here, unlike in the
            // amount.
            if (wskGITD.Value && kwotaGITD != null && dataGITD.HasValue)
                dt = dataGITD.Value;

            // The court date is checked last and so wins. An original deadline on day A, a GITD
            // date on day B and a court date on day C, with every condition met, yield day C.
            if (CourtFlag.Value && CourtAmount != null && dataSad.HasValue)
                dt = dataSad.Value;

            return dt;
        }

        /// <summary>
        /// True when at least one decision has one of three fixed installment outcome texts in
        /// WynikRaty and no row in MDTRatyW with the same NrDec.
        /// </summary>
        static public bool CzyPoprawicRaty()
        {// podejrzane
            return baza.PolDajInt("select count (*) from MDTDecyzjeW d where d.WynikRaty IN ('Zwrot podania', 'Dec. o odmowie rat/umorz./odrocz. spłaty', 'Dec. o umorz. postęp. ze wzgl. na bezprz.') " +
                                                                        " and (select count(*) from MDTRatyW r where r.NrDec=d.NrDec)=0") > 0;
        }

        /// <summary>
        /// Sprawdza czy istnieją wpłaty do zinwendaryzowania
        /// </summary>
        /// <returns></returns>
        static public bool CzyPoprawicWplaty()
        {// podejrzane 
            // True when at least one decision has payments in MDTWplatyW and at least one of those
            // payments has no detail row in MDTWplatySzczegolyW, matched on NrDec and NrWplaty =
            // NrKol.
            return baza.PolDajInt("select count (*) from MDTDecyzjeW d where (select count(*) from MDTWplatyW w where w.NrDec=d.NrDec)>0 " +
                                                                                    "AND (select count(*) from MDTWplatyW w where w.NrDec=d.NrDec and (select count(*) from MDTWplatySzczegolyW ws where ws.NrDec=w.NrDec and ws.NrWplaty=w.NrKol)=0)>0") > 0;
        }

        /// <summary>
        /// A decision is enforceable unless it is suspended, or a GITD or court stage is flagged
        /// but its result text is empty. All three flags must be non-null, because .Value is read.
        /// </summary>
        public bool CzyWymagalna()
        {
            // The results are compared with "" only. A null result is not equal to "", so a null
            // result does not block enforceability.
            if ((SuspendFlag.Value) || ((wskGITD.Value && wynikGITD == "") || (CourtFlag.Value && CourtResult == "")))
            {
                return false; //jeżeli wstrzymanie lub nie podano wyniku dla GITD lub dla sądu
            }


            return true;
        }


        public static DataSet ZnajdzCOVID19(DataSet ds)
        {
            // The dates are bound as parameters, so their reading does not depend on the server's
            // date format. A row is selected when the issue date, the GITD ruling date or the
            // court ruling date falls before 24 May 2020 and the related deadline falls after 30
            // March 2020. The constant column Modyfikuj = 1 is returned on every row.
            return baza.PolDajDS_DA(@"select 1 Modyfikuj,* from MDTDecyzjeW d
where
(d.DataWystawienia<@0 and d.TerminPlatnosci>@1)
or
(d.DataRozstGITD IS NOT NULL and d.DataRozstGITD<@0 and d.DataGITD>@1)
or
(d.DataRozstSad IS NOT NULL and d.DataRozstSad<@0 and d.DataSad>@1)",
            "Decyzje", ds, new DateTime(2020, 5, 24), DbType.DateTime, 4, new DateTime(2020, 3, 30), DbType.DateTime, 4);

        }

        // IKlasaDziedzinowa - implementacja interfejsu
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key is the decision number, looked up through GetByNumber.
            return GetByNumber(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // A key counts as valid exactly when CzyIstnieje finds a record with it.
            return CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            // The description is the stored decision number of the loaded record. For a key that
            // loads, this is the key itself.
            return GetByNumber(klucz).nrDec;
        }

        public string I_DajKlucz()
        {
            // Returns the same number that the members above accept as a key, so passing it back
            // to I_PobierzObiekt reloads this record.
            return nrDec;
        }

    }//koniec DebtDecisionRecord
}
