/*
 * Reads data from the e-service: each method creates a fresh proxy through CntrlEInfraUzytkowe,
 * makes one call and disposes the proxy, returning the table or set the service sent.
 */
using System.Data;
using Infra.GarmeTor.InfraWWW;
using SyvaTia;
using Infra.Typy.Wyjatki;
using Infra.GarmeTor.EInfra.Import.PlikiXML;
using Infra.GarmeTor.EInfra.Uzytkowe;

namespace Infra.GarmeTor.EInfra.Import
{
    public class CntrlEInfraImport 
    {
        /// <summary>
        /// Stays empty until DajFaktury runs, which stores the upper-cased company name from the
        /// key here.
        /// </summary>
        public string userWWW = "";

        public DataTable KPDajWnioski()
        {
            DataTable dta = new DataTable();
            CntrlEInfraUzytkowe cntrlUzytkoweEInfra = new CntrlEInfraUzytkowe();
            using (var ws = cntrlUzytkoweEInfra.DajWebService())
            {
                dta = ws.KPDajWnioski();
            }
            return dta;
        }

        public DataTable DajNowychEdytowanychKth()
        {
            DataTable dta = new DataTable();
            CntrlEInfraUzytkowe cntrlUzytkoweEInfra = new CntrlEInfraUzytkowe();
            using (var ws = cntrlUzytkoweEInfra.DajWebService())
            {
                dta = ws.DajNowychEdytowanychKontrah();
            }
            return dta;
        }

        public DataSet DajFaktury()
        {
            DataSet dts = new DataSet();
            CntrlEInfraUzytkowe cntrlUzytkoweEInfra = new CntrlEInfraUzytkowe();
            // The name is read before the proxy is built, so a key that fails its test throws here
            // before any service call.
            userWWW = cntrlUzytkoweEInfra.DajNazweFirmyWWW();
            using (var ws = cntrlUzytkoweEInfra.DajWebService())
            {
                dts = ws.DajFaktury();
            }
            return dts;
        }

    }
}
