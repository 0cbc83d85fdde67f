/*
 * Loads insurance-category data into DataSets and opens the two category dialogs after a
 * permission check. Each Pokaz method checks one NAM/KATUBEZP right. If the right is missing, it
 * shows the shared no-permission message and returns. Otherwise it opens its form modally, passing
 * the form this controller and the permissions. The GetData methods read the period from
 * CntrlWyborRoku at call time, so the year and month chosen there decide what gets loaded. The
 * assignment data holds three tables in one DataSet: categories, every asset row for the month,
 * and only the asset rows that already have a category.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor.KategorieUbezpieczeniowe
{
    /// <summary>
    /// Kategorie ubezpieczeniowe
    /// </summary>
    [InfraExecutable("NAM", "Kategorie ubezpieczeniowe")]
    public class CntrlKategorieUbezpieczeniowe
    {
        /// <summary>
        /// Uprawnienia
        /// </summary>
        Uprawnienia upr;

        /// <summary>
        /// Keeps the permissions object, which serves both the access checks and, through
        /// DajDostepBd, the database queries below.
        /// </summary>
        public CntrlKategorieUbezpieczeniowe(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Dajemy uchwyt
        /// </summary>
        /// <param name="upr">uprawnienia</param>
        /// <returns>uchwyt do kontrolera</returns>
        public static CntrlKategorieUbezpieczeniowe DajUchwyt(Uprawnienia upr)
        {
            // Builds a new controller on every call; no instance is cached or shared between
            // calls.
            return new CntrlKategorieUbezpieczeniowe(upr);
        }

        /// <summary>
        /// Pokazujemy edycje kategorii
        /// </summary>
        [InfraExecutable("NAM", "Kategorie ubezpieczeniowe - edycja")]
        [InfraPerm("NAM", "KATUBEZP", "EDYCJA")]
        public void PokazEdycja()
        {
            // Checks the same module, object and action triple as the InfraPerm attribute above,
            // so the declared right and the enforced right stay equal only if both are edited
            // together.
            if (!upr.CzyUprawniony("NAM", "KATUBEZP", "EDYCJA"))
            {
                // Shows the message and then leaves without creating the form.
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The using block disposes the form once ShowDialog returns, because a form shown
            // modally is not disposed when it closes.
            using (FrmKategorieUbezpieczenioweEdycja e = new FrmKategorieUbezpieczenioweEdycja(this, upr))
                e.ShowDialog();
        }

        /// <summary>
        /// Pokazujemy przyporządkowanie kategorii ubezpieczeniowych
        /// </summary>
        [InfraExecutable("NAM", "Kategorie ubezpieczeniowe - przyporządkowanie")]
        [InfraPerm("NAM", "KATUBEZP", "PRZYPORZADKOWANIE")]
        public void PokazPrzyporzadkowanie()
        {
            // The right checked here is PRZYPORZADKOWANIE, separate from EDYCJA, so a user may
            // hold one dialog without the other.
            if (!upr.CzyUprawniony("NAM", "KATUBEZP", "PRZYPORZADKOWANIE"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // Same pattern as the edit dialog: the controller and permissions go in, and the form
            // is disposed after the modal loop ends.
            using (FrmKategorieUbezpieczeniowePrzyporzadkowanie e = new FrmKategorieUbezpieczeniowePrzyporzadkowanie(this, upr))
                e.ShowDialog();
        }

        /// <summary>
        /// Dajemy dane dla edycji kategorii
        /// </summary>
        public void GetDataEdycja(DataSet ds)
        {
            // Only the year is passed; the selected month plays no part in the edit data.
            AMKatUbezp.DajWszystko(CntrlWyborRoku.Rok, ds);
        }

        /// <summary>
        /// Fills ds with three differently named tables, so the calls do not overwrite one another:
        /// the category table from AMKatUbezp, AMNKaSTra with all assets for the period, and
        /// AMNKaSTraP with only the assigned assets.
        /// </summary>
        public void GetDataPrzyporzadkowanie(DataSet ds)
        {
            AMKatUbezp.DajWszystko(CntrlWyborRoku.Rok, ds);
            // Year and month are read again for each call, so both table loads use whatever period
            // CntrlWyborRoku holds at that moment.
            DajWszystkoKastraUnion(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies, ds);
            DajWszystkoKastraUnionPrzydzielone(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies, ds);
        }
        private DataSet DajWszystkoKastraUnion(int rok, int mies, DataSet ds)
        {
            // The ZENTENOR column tells the two registers apart: 1 for rows from AMNKaSTra, 0 for rows
            // from AMNKaSTraBA. Parameters are passed in pairs per value: rok and mies twice, once
            // for each half of the union, bound to @0..@3 in that order.
            upr.DajDostepBd().PolDajDS_DA("select * from (" +
"select " +
"1 as ZENTENOR, " +
"a.Rok, " +
"a.Miesiac, " +
"a.KRST, " +
"CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst, " +
"a.DSP, " +
"CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP, " +
"a.NrInw, " +
"a.Nazwa, " +
"a.SyZak, " +
"CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak, " +
"a.SyMod, " +
"CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod, " +
"a.SyStan, " +
"CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan " +
" from AMNKaSTra a " +
"	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST " +
"	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST " +
"	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak " +
"	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan " +
"	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak " +
"	where a.rok=@0 and a.Miesiac=@1 " +
" " +
"union all " +
" " +
"select " +
"0 as ZENTENOR, " +
"a.Rok, " +
"a.Miesiac, " +
"a.KRST, " +
"CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst, " +
"a.DSP, " +
"CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP, " +
"a.NrInw, " +
"a.Nazwa, " +
"a.SyZak, " +
"CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak, " +
"a.SyMod, " +
"CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod, " +
"a.SyStan, " +
"CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan " +
"from AMNKaSTraBA a " +
"	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST " +
"	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST " +
"	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak " +
"	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan " +
"	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak " +
"	where a.rok=@2 and a.Miesiac=@3) a " +
"order by a.KRST ASC, a.DSP ASC, NrInw ASC", "AMNKaSTra", ds, rok, System.Data.DbType.Int32, 4, mies, System.Data.DbType.Int32, 4, rok, System.Data.DbType.Int32, 4, mies, System.Data.DbType.Int32, 4);

            // The key is Rok, Miesiac, KRST and NrInw together with the ZENTENOR flag, so an inventory
            // number present under the same KRST in both AMNKaSTra and AMNKaSTraBA for one month
            // still gives two distinct keys across the union.
            ds.Tables["AMNKaSTra"].PrimaryKey = new DataColumn[] { ds.Tables["AMNKaSTra"].Columns["ZENTENOR"], ds.Tables["AMNKaSTra"].Columns["Rok"], ds.Tables["AMNKaSTra"].Columns["Miesiac"], ds.Tables["AMNKaSTra"].Columns["KRST"], ds.Tables["AMNKaSTra"].Columns["NrInw"] };

            // Returns the same DataSet it received; GetDataPrzyporzadkowanie ignores this value
            // and relies on ds being filled in place.
            return ds;
        }

        /// <summary>
        /// Runs the same two-register union as DajWszystkoKastraUnion and adds a left join to each
        /// register's own category table. AMNKaSTra joins AMNKaSTraKatUbezp and AMNKaSTraBA joins
        /// AMNKaSTraBAKatUbezp, both matched on Rok, Miesiac, KRST and NrInw. The category comes
        /// back as SyGrUbezp. For example, an asset with no category row gets a NULL SyGrUbezp, and
        /// the outer IS NOT NULL filter drops it. Only assigned assets remain.
        /// </summary>
        private DataSet DajWszystkoKastraUnionPrzydzielone(int rok, int mies, DataSet ds)
        {
            // Uses the same four parameters in the same order, rok and mies for each half. The
            // filtered result goes into the table AMNKaSTraP, so the unfiltered AMNKaSTra table
            // stays as it is.
            upr.DajDostepBd().PolDajDS_DA("select * from (" +
"select " +
"1 as ZENTENOR, " +
"a.Rok, " +
"a.Miesiac, " +
"a.KRST, " +
"CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst, " +
"a.DSP, " +
"CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP, " +
"a.NrInw, " +
"a.Nazwa, " +
"a.SyZak, " +
"CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak, " +
"a.SyMod, " +
"CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod, " +
"a.SyStan, " +
"CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan, " +
"u.KatUbezp as SyGrUbezp " +
"from AMNKaSTra a " +
"	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST " +
"	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST " +
"	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak " +
"	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan " +
"	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak " +
"    left outer join AMNKaSTraKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw " +
"	where a.rok=@0 and a.Miesiac=@1 " +
" " +
"union all " +
" " +
"select " +
"0 as ZENTENOR, " +
"a.Rok, " +
"a.Miesiac, " +
"a.KRST, " +
"CONVERT(VARCHAR, a.krst)+' - '+k.Nazwa1+' '+k.Nazwa2 as OKrst, " +
"a.DSP, " +
"CONVERT(VARCHAR, a.DSP)+' - '+d.NaDSP as ODSP, " +
"a.NrInw, " +
"a.Nazwa, " +
"a.SyZak, " +
"CONVERT(VARCHAR, a.SyZak)+' - '+z.NaZak as OSyZak, " +
"a.SyMod, " +
"CONVERT(VARCHAR, a.SyMod)+' - '+m.NaMOd as OSyMod, " +
"a.SyStan, " +
"CONVERT(VARCHAR, a.SyStan)+' - '+s.NaStan as OSyStan, " +
"u.KatUbezp as SyGrUbezp " +
"from AMNKaSTraBA a " +
"	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST " +
"	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST " +
"	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak " +
"	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan " +
"	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak " +
"    left outer join AMNKaSTraBAKatUbezp u on a.Rok=u.Rok and a.Miesiac=u.Miesiac and a.KRST=u.KRST and a.NrInw=u.NrInw " +
"	where a.rok=@2 and a.Miesiac=@3) a " +
"where a.SyGrUbezp IS NOT NULL " +
"order by a.KRST ASC, a.DSP ASC, NrInw ASC", "AMNKaSTraP", ds, rok, System.Data.DbType.Int32, 4, mies, System.Data.DbType.Int32, 4, rok, System.Data.DbType.Int32, 4, mies, System.Data.DbType.Int32, 4);

            //ustawiamy PK, bo grid nie będzie działał
            ds.Tables["AMNKaSTraP"].PrimaryKey = new DataColumn[] { ds.Tables["AMNKaSTraP"].Columns["ZENTENOR"], ds.Tables["AMNKaSTraP"].Columns["Rok"], ds.Tables["AMNKaSTraP"].Columns["Miesiac"], ds.Tables["AMNKaSTraP"].Columns["KRST"], ds.Tables["AMNKaSTraP"].Columns["NrInw"] };

            // The key set just before this has the same five columns as AMNKaSTra. Setting it
            // succeeds only if each category table holds at most one row per asset key; two rows
            // would duplicate the asset in the result.
            return ds;
        }
    }
}
