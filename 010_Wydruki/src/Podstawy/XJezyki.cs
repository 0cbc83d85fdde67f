/*
 * Reads every language except PL from XJezyki (symbol and name) into a table of that name in the
 * caller's DataSet; SetBaza must supply the database access first.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Standardy;
using Infra.Formy;

namespace Wydruki.Podstawy
{
  [InitDb]
  [DbVersion(1, 10)]
  internal class XJezyki
  {
    #region "Metody"
    internal static DataSet DajJezyki(DataSet ds)
    {
      string select = "select SyJezyka, Nazwa from XJezyki where SyJezyka<>'PL'";

      DataSet ds1 = baza.PolDajDS_DA(select, "XJezyki", ds);

      return ds1;
    }
    #endregion

    #region "Baza"
    private static DostepBd baza;
    public static void SetBaza(DostepBd baza)
    {
      XJezyki.baza = baza;
    }
    #endregion
  }
}
