/*
 * Holds one record's fields in memory; the initializers are the values a field keeps when
 * DataRow2MDTKaucjeWITD cannot read its column.
 */
using System;

namespace Infra.Mandaty
{
    public partial class MDTKaucjeWITD
    {
        public string decyzja;
        public DateTime? dataWplaty;
        public string dokumentWplaty = "";
        public string wB = "";
        public string numerProtokolu = "";
        public decimal? kwota = (decimal)0;
        public DateTime? dataPrzeksiegowania;
        public int? dluznik;
        public string uwagi = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
    }
}
