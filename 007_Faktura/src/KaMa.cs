/*
 * Maps one row of the KaMa table, keyed by SyZak, SyMag, SyMat and WyrCen, to public nullable
 * fields and back. All database access goes through one static DostepBd, shared by all instances,
 * which SetBaza must set before any other call. DajObiekt reads a single card together with the
 * item name joined from KaIM. Modyfikuj writes prices and the IloDysP/IloDysR quantities back
 * under the same key. DajWszystkoZakMag fills a DataSet with the cards of one plant and warehouse,
 * adding a computed Stan column.
 */
using System;
using System.Data;
using Infra.Bazy;

namespace Faktura
{
    /// <summary>
    /// Kartoteka magazynowa (tabela KaMa bazy magazynowej, jak KaIM): stan i ceny indeksu w zakładzie i magazynie.
    /// </summary>
    public class KaMa
    {
        public int? syZak;
        public int? syMag;
        public string syMat;
        public int? wyrCen;
        public string naMat;
        public decimal? cenaEw;
        public decimal? cenaUm_Fabr;
        public decimal? cenaSp1;
        public decimal? cenaSp2;
        public decimal? cenaSp3;
        public decimal? iBZOO;
        public decimal? wBZOO;
        public decimal? iloDysP;
        public decimal? iloDysR;

        static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            KaMa.baza = baza1;
        }

        public static KaMa DajObiekt(int? pSyZak, int? pSyMag, string pSyMat, int? pWyrCen)
        {
            // The left join keeps a card even when KaIM has no matching item, in which case NaMat
            // comes back as DBNull. The string parameter is sized to the actual text length, or 1
            // for DBNull.
            DataTable dt = baza.PolDajDT_DA("select k.*, i.NaMat from KaMa k left outer join KaIM i on i.SyMat=k.SyMat and i.WyrCen=k.WyrCen " +
                "where k.SyZak=@0 and k.SyMag=@1 and k.SyMat=@2 and k.WyrCen=@3",
                pSyZak, DbType.Int32, 4, pSyMag, DbType.Int32, 4, (object)pSyMat ?? DBNull.Value, DbType.AnsiString, pSyMat == null ? 1 : pSyMat.Length, pWyrCen, DbType.Int32, 4);
            // No matching card gives null; if several rows match, only the first is used.
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            KaMa v = new KaMa();
            v.syZak = Wart<int>(dr, "SyZak");
            v.syMag = Wart<int>(dr, "SyMag");
            // A DBNull SyMat becomes an empty string here, not null.
            v.syMat = dr["SyMat"].ToString();
            v.wyrCen = Wart<int>(dr, "WyrCen");
            v.naMat = dr["NaMat"] == DBNull.Value ? null : dr["NaMat"].ToString();
            v.cenaEw = Wart<decimal>(dr, "CenaEw");
            v.cenaUm_Fabr = Wart<decimal>(dr, "CenaUm_Fabr");
            v.cenaSp1 = Wart<decimal>(dr, "CenaSp1");
            v.cenaSp2 = Wart<decimal>(dr, "CenaSp2");
            v.cenaSp3 = Wart<decimal>(dr, "CenaSp3");
            v.iBZOO = Wart<decimal>(dr, "IBZOO");
            v.wBZOO = Wart<decimal>(dr, "WBZOO");
            v.iloDysP = Wart<decimal>(dr, "IloDysP");
            v.iloDysR = Wart<decimal>(dr, "IloDysR");
            return v;
        }

        /// <summary>
        /// Turns DBNull into null and converts any other value with Convert.ChangeType. This lets a
        /// numeric column read back as a different numeric type still fill an int? or decimal?
        /// field.
        /// </summary>
        static T? Wart<T>(DataRow dr, string kol) where T : struct
        {
            return dr[kol] == DBNull.Value ? (T?)null : (T)Convert.ChangeType(dr[kol], typeof(T));
        }

        public bool Modyfikuj()
        {
            // Writes only the five prices and IloDysP/IloDysR. The iBZOO, wBZOO and naMat values
            // read by DajObiekt are never written back. Null fields are sent as DBNull, which
            // stores SQL NULL.
            baza.PolBezW("update KaMa set CenaEw=@0, CenaUm_Fabr=@1, CenaSp1=@2, CenaSp2=@3, CenaSp3=@4, IloDysP=@5, IloDysR=@6 " +
                "where SyZak=@7 and SyMag=@8 and SyMat=@9 and WyrCen=@10",
                (object)cenaEw ?? DBNull.Value, DbType.Decimal, 9, (object)cenaUm_Fabr ?? DBNull.Value, DbType.Decimal, 9,
                (object)cenaSp1 ?? DBNull.Value, DbType.Decimal, 9, (object)cenaSp2 ?? DBNull.Value, DbType.Decimal, 9,
                (object)cenaSp3 ?? DBNull.Value, DbType.Decimal, 9, (object)iloDysP ?? DBNull.Value, DbType.Decimal, 9,
                (object)iloDysR ?? DBNull.Value, DbType.Decimal, 9,
                syZak, DbType.Int32, 4, syMag, DbType.Int32, 4, syMat, DbType.AnsiString, syMat.Length, wyrCen, DbType.Int32, 4);
            return true;
        }

        // karty zakładu i magazynu do podpowiedzi; pWszystkie=false: tylko ze stanem różnym od zera
        public static DataSet DajWszystkoZakMag(int pSyZak, int pSyMag, DataSet ds, bool pWszystkie)
        {
            // Stan = IBZOO + IloDysP − IloDysR; for example, 10 + 5 − 3 = 12. In SQL, a NULL in
            // any of the three makes Stan NULL, and such a row fails the "<> 0" test, so it is
            // left out when pWszystkie is false. Rows go into the "KaMa" table of ds, ordered by
            // SyMat and WyrCen.
            baza.PolDajDS_DA("select k.SyZak, k.SyMag, k.SyMat, k.WyrCen, i.NaMat, k.CenaEw, k.CenaUm_Fabr, k.IBZOO, k.IloDysP, k.IloDysR, " +
                "k.IBZOO + k.IloDysP - k.IloDysR as Stan from KaMa k left outer join KaIM i on i.SyMat=k.SyMat and i.WyrCen=k.WyrCen " +
                "where k.SyZak=@0 and k.SyMag=@1" + (pWszystkie ? "" : " and k.IBZOO + k.IloDysP - k.IloDysR <> 0") + " order by k.SyMat, k.WyrCen",
                "KaMa", ds, pSyZak, DbType.Int32, 4, pSyMag, DbType.Int32, 4);
            return ds;
        }

        // cena ewidencyjna średnia ważona na dzień (yyyyMMdd): wartość przez ilość bilansu otwarcia karty; 0 gdy ilości brak
        public decimal DajCeneEwidSrednioWazona(string pData)
        {
            // Guards against a missing or zero quantity and a missing value, so no division by
            // zero can occur. For example, wBZOO 100.00 / iBZOO 3 = 33.333…, which becomes 33.33.
            if (!iBZOO.HasValue || iBZOO.Value == 0 || !wBZOO.HasValue) return 0;
            return Math.Round(wBZOO.Value / iBZOO.Value, 2, MidpointRounding.AwayFromZero);
        }
    }
}
