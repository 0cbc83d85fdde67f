/*
 * Checks the user's permission, then opens FrmWartoscOdtworzeniowa as a modal dialog, passing it
 * this controller. GetData fills a caller-supplied DataSet with asset rows for one year and month.
 * Those values come from CntrlWyborRoku's static Rok and Mies, so changing the working year there
 * changes what GetData loads. The query reads two tables with the same shape and joins dictionary
 * names onto both.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Zentenor.WartoscOdtworzeniowa
{
    [InfraExecutable("NAM", "Wartość odtworzeniowa")]
    public class CntrlWartoscOdtworzeniowa
    {
        /// <summary>
        /// Used for the permission check in Pokaz and for database access in
        /// DajWszystkoKastraUnion. It is not checked for null, so a null fails at first use.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        public CntrlWartoscOdtworzeniowa(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }
        /// <summary>
        /// Creates a new controller on every call. Nothing is cached between calls.
        /// </summary>
        public static CntrlWartoscOdtworzeniowa DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlWartoscOdtworzeniowa(upr);
        }

        [InfraExecutable("NAM", "Wartość odtworzeniowa")]
        [InfraPerm("NAM", "WARTUB", "EDYCJA")]
        public void Pokaz()
        {
            // The check runs before any form exists. Without the right, only the message is shown
            // and no data is read.
            if (!upr.CzyUprawniony("NAM", "WARTUB", "EDYCJA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // ShowDialog blocks until the form closes, and the using block then disposes it.
            using (var frmwo = new FrmWartoscOdtworzeniowa(this, upr))
            {
                frmwo.ShowDialog();
            }
        }

        public void GetData(DataSet ds)
        {
            // Rok is read before Mies, and Mies filters by Rok, so both may load lazily here. With
            // no parameter rows, both are 0 and the query matches only rows stored with year 0 and
            // month 0.
            DajWszystkoKastraUnion(Zentenor.WyborRoku.CntrlWyborRoku.Rok, Zentenor.WyborRoku.CntrlWyborRoku.Mies, ds);
        }

        private DataSet DajWszystkoKastraUnion(int rok, int mies, DataSet ds)
        {
            // Both branches share one column list, and ZENTENOR marks the source: 1 for AMNKaSTra, 0
            // for AMNKaSTraBA. Left joins keep assets that lack a dictionary name, but under SQL
            // Server's default null concatenation their label is then NULL. For example, KRST 4
            // with names A and B gives "4 - A B".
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
a.WPBrutto,
a.Puste111
from AMNKaSTra a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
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
a.WPBrutto,
a.Puste111
from AMNKaSTraBA a 
	left outer join AMSKRST k on a.rok=k.rok and a.KRST=k.KRST
	left outer join AMSDSP d on a.rok=d.rok and a.DSP=d.DSP and a.KRST=d.KRST
	left outer join AMSZakl z on a.rok=z.Rok and a.SyZak=z.SyZak
	left outer join AMSMOd m on a.Rok=m.Rok and a.SyMod=m.SyMOd and a.SyZak=m.SyZak and a.SyStan=m.SyStan
	left outer join AMStanKosz s on a.Rok=s.Rok and a.SyStan=s.SyStan and a.SyZak=s.SyZak
	where a.rok=@2 and a.Miesiac=@3) a
order by a.KRST ASC, a.DSP ASC, NrInw ASC", "AMNKaSTra", ds, rok, DbType.Int32, 4, mies, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4);
            // Returns the same DataSet it was given. GetData ignores this return value.
            return ds;
        }
    }    
}
