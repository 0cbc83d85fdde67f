/*
 * Loads and saves which policy each inventory record is assigned to, for a chosen year and month.
 * Pokaz checks the NAM/UBEZP/EDYCJA permission and opens a modal form that receives this
 * controller. The form calls GetData to fill one shared DataSet: AMKatUbezp and AMPolisy data for
 * the year, every record in table AMNKaSTra, and records with their policy rows in table
 * AMNKaSTraP. SwitchData refills AMNKaSTra for the period held by CntrlWyborRoku.
 * ZapiszPrzypodzadkowaniePolisy writes one policy's AMNKaSTraP rows back inside a single
 * transaction. Every query unions AMNKaSTra with AMNKaSTraBA, and the ZENTENOR column records
 * which table a row came from.
 */
using Infra.Zentenor.WyborRoku;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;
using System.Data;

namespace Infra.Zentenor.Ubezpieczenia
{
    [InfraExecutable("NAM", "Ubezpieczenia")]
    public class CntrlUbezpieczenia
    {
        /// <summary>
        /// Permission object from the caller. It is used for the permission check, for every
        /// database access and transaction, and for the login stamped on saved rows.
        /// </summary>
        Uprawnienia upr;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CntrlUbezpieczenia(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Zwraca uchwyt do obiektu kontrolora
        /// </summary>
        public static CntrlUbezpieczenia DajUchwyt(Uprawnienia upr)
        {
            // Each call builds a new controller, so handles share nothing except the permission
            // object passed in.
            return new CntrlUbezpieczenia(upr);
        }

        [InfraExecutable("NAM", "Ubezpieczenia")]
        [InfraPerm("NAM", "UBEZP", "EDYCJA")]
        public void Pokaz()
        {
            // The permission is checked in code as well as declared in the attribute. When it is
            // missing, a dialog is shown and the form is never created.
            if (!upr.CzyUprawniony("NAM", "UBEZP", "EDYCJA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The form is given this controller so it can call GetData, SwitchData and the save.
            // The using block disposes the form once the modal dialog closes.
            using (FrmUbezpieczenia frmUbezpieczenia = new FrmUbezpieczenia(this, this.upr))
            {
                frmUbezpieczenia.ShowDialog();
            }
        }

        /// <summary>
        /// Zwraca dane dla wybranego roku
        /// </summary>
        public void GetData(RokMiesiac rokMiesiacWybrany, DataSet ds)
        {
            // Only the two union fills use the month; the AMKatUbezp and AMPolisy loads go by year
            // alone. The union fills write to tables AMNKaSTra and AMNKaSTraP, and each sets its
            // own primary key right after filling.
            AMKatUbezp.DajWszystko((int)rokMiesiacWybrany.Rok, ds);
            DajWszystkoKastraUnion(rokMiesiacWybrany.Rok, rokMiesiacWybrany.Miesiac, ds);
            DajWszystkoKastraPrzyporzadkowaneUnion(rokMiesiacWybrany.Rok, rokMiesiacWybrany.Miesiac, ds);
            AMPolisy.DajWszystko((int)rokMiesiacWybrany.Rok, ds);
        }

        /// <summary>
        /// Przerzuca pomiedzy przypisanymi i nieprzypisanymi
        /// </summary>
        public void SwitchData(bool przypisane, DataSet ds)
        {
            // The period comes from CntrlWyborRoku, not from an argument, so whatever is selected
            // there is reloaded. Only table AMNKaSTra is refilled; AMNKaSTraP is left as it is.
            if (przypisane)
                DajWszystkoKastraUnion(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies, ds);
            else
                DajWszystkoKastraUnionNieprzypisane(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies, ds);
        }

        /// <summary>
        /// Zwraca dane dla KASTRu - wersja nieprzyporzadkowana do polis
        /// </summary>
        private DataSet DajWszystkoKastraUnionNieprzypisane(int rok, int mies, DataSet ds)
        {
            // Same shape as DajWszystkoKastraUnion, with an extra filter that keeps only assets
            // whose policy-row count is zero. Both branches must keep identical column lists and
            // order for UNION ALL to work. ZENTENOR is 1 for AMNKaSTra rows and 0 for AMNKaSTraBA
            // rows.
            upr.DajDostepBd().PolDajDS_DA(@"select * from (
select 
1 as ZENTENOR,
a.Rok, 
a.Miesiac, 
a.KRST, 
CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst,
a.DSP,
CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP,
a.NrInw,
a.Nazwa,
a.SyZak,
CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak,
a.SyMod,
CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod,
a.SyStan,
CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan,
u.KatUbezp as SyGrUbezp
from AMNKaSTra a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
    left outer join AMNKaSTraKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw
	where a.rok=@0 and a.Miesiac=@1 and (select count(*) from AMNKaSTraPolisy p where a.Rok=p.Rok and a.Miesiac=p.Miesiac and a.KRST=p.KRST and a.NrInw=p.NrInw)=0

union all

select 
0 as ZENTENOR,
a.Rok, 
a.Miesiac, 
a.KRST, 
CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst,
a.DSP,
CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP,
a.NrInw,
a.Nazwa,
a.SyZak,
CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak,
a.SyMod,
CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod,
a.SyStan,
CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan,
u.KatUbezp as SyGrUbezp
from AMNKaSTraBA a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
    left outer join AMNKaSTraBAKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw
	where a.rok=@2 and a.Miesiac=@3 and (select count(*) from AMNKaSTraBAPolisy p where a.Rok=p.Rok and a.Miesiac=p.Miesiac and a.KRST=p.KRST and a.NrInw=p.NrInw)=0) a
order by a.KRST ASC, a.DSP ASC, NrInw ASC", "AMNKaSTra", ds, new object[] { 
                rok, DbType.Int32, 4, mies, DbType.Int32, 4, 
                rok, DbType.Int32, 4, mies, DbType.Int32, 4});
            // The key is set after the fill so the form can find rows by register, year, month,
            // KRST and inventory number. The ZENTENOR flag keeps an inventory number found in both
            // AMNKaSTra and AMNKaSTraBA from giving a duplicate key.
            ds.Tables["AMNKaSTra"].PrimaryKey = new DataColumn[] { 
                ds.Tables["AMNKaSTra"].Columns["ZENTENOR"], 
                ds.Tables["AMNKaSTra"].Columns["Rok"], 
                ds.Tables["AMNKaSTra"].Columns["Miesiac"], 
                ds.Tables["AMNKaSTra"].Columns["KRST"], 
                ds.Tables["AMNKaSTra"].Columns["NrInw"]
                };
            // Returns the same DataSet it was given, so callers may ignore the return value.
            return ds;
        }

        /// <summary>
        /// Wylicza 1 wartosc maksymalna 111, niezero w miesiacu dla danego obiektu
        /// </summary>
        internal decimal DajPierwszaWartoscPuste111DlaKastra(AMNKaSTra obiektKastra)
        {
            // Passes the record's year, month, KRST and inventory number to the static AMNKaSTra
            // method. The first three are read through .Value, so each must be set on the object.
            return AMNKaSTra.DajPierwszaWartoscPuste111NieZero(
                obiektKastra.rok.Value,
                obiektKastra.miesiac.Value,
                obiektKastra.kRST.Value,
                obiektKastra.nrInw);
        }

        /// <summary>
        /// Zwraca dane dla KASTRu
        /// </summary>
        private DataSet DajWszystkoKastraUnion(int rok, int mies, DataSet ds)
        {
            // Parameters are passed as value, DbType, size triplets for @0 to @3. Year and month
            // appear twice because each UNION ALL branch has its own placeholders. The left outer
            // joins keep a record even when a dictionary row is missing, but then its description
            // column comes back NULL, because string concatenation with NULL gives NULL in SQL
            // Server. For example, a KRST with no AMSKRST row yields OKrst NULL. The outer ORDER
            // BY interleaves rows from both tables by KRST, DSP and NrInw.
            upr.DajDostepBd().PolDajDS_DA(@"select * from (
select 
1 as ZENTENOR,
a.Rok, 
a.Miesiac, 
a.KRST, 
CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst,
a.DSP,
CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP,
a.NrInw,
a.Nazwa,
a.SyZak,
CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak,
a.SyMod,
CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod,
a.SyStan,
CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan,
u.KatUbezp as SyGrUbezp
from AMNKaSTra a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
    left outer join AMNKaSTraKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw
	where a.rok=@0 and a.Miesiac=@1

union all

select 
0 as ZENTENOR,
a.Rok, 
a.Miesiac, 
a.KRST, 
CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst,
a.DSP,
CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP,
a.NrInw,
a.Nazwa,
a.SyZak,
CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak,
a.SyMod,
CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod,
a.SyStan,
CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan,
u.KatUbezp as SyGrUbezp
from AMNKaSTraBA a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
    left outer join AMNKaSTraBAKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw
	where a.rok=@2 and a.Miesiac=@3) a
order by a.KRST ASC, a.DSP ASC, NrInw ASC", "AMNKaSTra", ds, new object[] { 
                rok, DbType.Int32, 4, mies, DbType.Int32, 4, 
                rok, DbType.Int32, 4, mies, DbType.Int32, 4});
            // This is the same key as in the unassigned variant. Rows.Find depends on it, and
            // setting PrimaryKey throws if the filled rows already hold duplicate key values.
            ds.Tables["AMNKaSTra"].PrimaryKey = new DataColumn[] { 
                ds.Tables["AMNKaSTra"].Columns["ZENTENOR"], 
                ds.Tables["AMNKaSTra"].Columns["Rok"], 
                ds.Tables["AMNKaSTra"].Columns["Miesiac"], 
                ds.Tables["AMNKaSTra"].Columns["KRST"], 
                ds.Tables["AMNKaSTra"].Columns["NrInw"]
                };
            return ds;
        }

        /// <summary>
        /// Zwraca dane dla przyporzadkowan KASTRu
        /// </summary>
        private DataSet DajWszystkoKastraPrzyporzadkowaneUnion(int rok, int mies, DataSet ds)
        {
            // The comma join with AMNKaSTraPolisy or AMNKaSTraBAPolisy acts as an inner join. Only
            // records with at least one policy row appear, with one result row per policy row. The
            // AMNKaSTraBA branch reads no value columns from its policy table. Instead it returns
            // indicator 'K' and zeros cast to explicit decimal types, so the branch supplies the
            // same five extra columns as the first branch.
            upr.DajDostepBd().PolDajDS_DA(@"select * from (
select 
1 as ZENTENOR,
a.Rok, 
a.Miesiac, 
a.KRST, 
CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst,
a.DSP,
CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP,
a.NrInw,
a.Nazwa,
a.SyZak,
CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak,
a.SyMod,
CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod,
a.SyStan,
CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan,
u.KatUbezp as SyGrUbezp,
p.NumerPolisy as NumerPolisy,
p.WskWartUbepieczenia as WskWartUbepieczenia,
p.WartoscUbezpieczenia as WartoscUbezpieczenia,
p.WartoscStawki as WartoscStawki,
p.WartoscUbRazyStawka as WartoscUbRazyStawka
from AMNKaSTra a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
    left outer join AMNKaSTraKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw,
AMNKaSTraPolisy p
	where a.rok=@0 and a.Miesiac=@1 AND a.Rok=p.Rok and a.Miesiac=p.Miesiac and a.KRST=p.KRST and a.NrInw=p.NrInw

union all

select 
0 as ZENTENOR,
a.Rok, 
a.Miesiac, 
a.KRST, 
CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst,
a.DSP,
CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP,
a.NrInw,
a.Nazwa,
a.SyZak,
CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak,
a.SyMod,
CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod,
a.SyStan,
CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan,
u.KatUbezp as SyGrUbezp,
p.NumerPolisy as NumerPolisy,
'K' as WskWartUbepieczenia,
CONVERT(DECIMAL(10,2), 0) as WartoscUbezpieczenia,
CONVERT(DECIMAL(14,6), 0) as WartoscStawki,
CONVERT(DECIMAL(12,4), 0) as WartoscUbRazyStawka
from AMNKaSTraBA a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
    left outer join AMNKaSTraBAKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw,
AMNKaSTraBAPolisy p
	where a.rok=@2 and a.Miesiac=@3 AND a.Rok=p.Rok and a.Miesiac=p.Miesiac and a.KRST=p.KRST and a.NrInw=p.NrInw) a
order by a.KRST ASC, a.DSP ASC, NrInw ASC", "AMNKaSTraP", ds, new object[] { 
                rok, DbType.Int32, 4, mies, DbType.Int32, 4, 
                rok, DbType.Int32, 4, mies, DbType.Int32, 4});
            // NumerPolisy is part of the key because a record assigned to two policies appears
            // twice, once per policy. The save reads these rows filtered by policy number.
            ds.Tables["AMNKaSTraP"].PrimaryKey = new DataColumn[] { 
                ds.Tables["AMNKaSTraP"].Columns["ZENTENOR"], 
                ds.Tables["AMNKaSTraP"].Columns["Rok"], 
                ds.Tables["AMNKaSTraP"].Columns["Miesiac"], 
                ds.Tables["AMNKaSTraP"].Columns["KRST"], 
                ds.Tables["AMNKaSTraP"].Columns["NrInw"],
                ds.Tables["AMNKaSTraP"].Columns["NumerPolisy"]
                };
            return ds;
        }

        /// <summary>
        /// Zapisuje przypisania dla polis (w dataset)
        /// </summary>
        internal void ZapiszPrzypodzadkowaniePolisy(string numerPolisy, DSUbezpieczenia ds)
        {
            // Every delete and insert below runs in one transaction built on the permission
            // object's database access.
            using (ITransakcjaBD bd = new TransakcjaBDDostepBd(upr.DajDostepBd()))
            {
                // The deletes run inside the transaction before the re-insert, so a save replaces
                // the policy's whole assignment across all months, in both asset tables. If any
                // insert fails, the transaction is never committed and the old rows stay as they were.
                AMNKaSTraPolisaNaMce.UsunWszystkoDlaPolisy(numerPolisy);
                AMNKaSTraPolisy.UsunWszystkoDlaPolisy(numerPolisy);
                // This table is cleared with direct SQL rather than through a class. The policy
                // number is sent as AnsiString sized to its own length, so a null numerPolisy
                // throws here.
                upr.DajDostepBd().PolBezW("delete from AMNKaSTraBAPolisy where NumerPolisy=@0", numerPolisy, DbType.AnsiString, numerPolisy.Length);

                // The policy record supplies the term. Its dataOd and dataDo are read through
                // .Value, so both must be set.
                AMPolisy polisa = AMPolisy.DajObiekt(numerPolisy);
                RokMiesiac poczatek = new RokMiesiac(polisa.dataOd.Value);

                RokMiesiac koniec = new RokMiesiac(polisa.dataDo.Value);

                // Both ends are inclusive, so a term that starts and ends in the same month writes
                // one month. If koniec is before poczatek, nothing is inserted, yet the deletes
                // above are still committed.
                for (RokMiesiac r = poczatek; r <= koniec; r = r.DodajMiesiace(1))
                {
                    // The whole table is scanned once per month, and each matching row is inserted
                    // once per month. For example, three rows for the policy over a twelve-month
                    // term give 36 inserts.
                    foreach (DSUbezpieczenia.AMNKaSTraPRow obiekt in ds.AMNKaSTraP)
                    {
                        if (obiekt.NumerPolisy == numerPolisy)
                        {
                            // The same asset rows taken from the form are copied into every month
                            // of the term, stamped with the current login and the current time.
                            // WskWartUbepieczenia must be a non-empty string, because only its
                            // first character is stored. Assets of AMNKaSTraBA (ZENTENOR false) go to
                            // their own table, AMNKaSTraBAPolisy, which keeps no values.
                            if (!obiekt.ZENTENOR)
                            {
                                // The continue skips the value-carrying insert, so an AMNKaSTraBA
                                // record gets exactly one row per month.
                                new AMNKaSTraBAPolisy(r.Rok, r.Miesiac, obiekt.KRST, obiekt.NrInw, numerPolisy, upr.Login, System.DateTime.Now).Dopisz();
                                continue;
                            }
                            // Values are copied as the form holds them. Nothing here checks or
                            // recomputes WartoscUbRazyStawka against the insured value and the
                            // rate.
                            AMNKaSTraPolisy pol = new AMNKaSTraPolisy(r.Rok, r.Miesiac, obiekt.KRST, obiekt.NrInw,
                                numerPolisy, obiekt.WskWartUbepieczenia[0], obiekt.WartoscUbezpieczenia, obiekt.WartoscStawki,
                                obiekt.WartoscUbRazyStawka, upr.Login, System.DateTime.Now);
                            pol.Dopisz();
                        }
                    }
                }

                // Commit is requested only when this line is reached. Any exception in the deletes
                // or the loop skips it, which leaves the transaction uncommitted.
                bd.ZatwierdzPrzyDispose();
            }
        }
    }
}
