/*
 * Exposes lookups of GUS unit-of-measure records by passing each call on to static methods of
 * XJeMiaryGUS. Instances come from the constructor or GetInstance, and both store the given
 * Uprawnienia.
 */
using System.Data;
using System.Data.SqlClient;
using Infra;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
   public class CntrlXJeMiaryGUS
    {
       private Uprawnienia upr;
       public CntrlXJeMiaryGUS(Uprawnienia upr)
       {
           this.upr = upr;
       }
       //-------------------------------------------------------------------------------------------
       public static CntrlXJeMiaryGUS GetInstance(Uprawnienia upr)
       {
           return new CntrlXJeMiaryGUS(upr);
       }
       //-------------------------------------------------------------------------------------------
       /// <summary>Zwraca string z syJmGUS - naJmGUS</summary>
       /// <param name="syJmGUS">Symbol jednostki miary GUS</param>
       /// <returns>Pełną nazwę jm</returns>
       public string DajOpisJednostkiGUS(string syJmGUS)
       {
           XJeMiaryGUS jmgus = XJeMiaryGUS.DajObiekt(syJmGUS);
           // The result is the symbol, then " - ", then the name from the record loaded for that
           // symbol.
           return syJmGUS +   " - "   + jmgus.naJmGUS;
       }
       //---------------------------------------------------------------------------------
       public DataSet DajWszystkoZOpisemSort(DataSet ds)
       {
           // Clear removes the rows from every table but keeps the schema. The same DataSet is
           // then handed on and returned.
           ds.Clear();
           return XJeMiaryGUS.DajWszystkoZOpisemSort(ds);
       }
    }
}
