using System;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Urząd skarbowy (tabela XSlUS) pod nazwą, którą znają moduły (kadry i płace); w GarmeTor nosi nazwę TaxOffice.
    /// </summary>
    public class XSlUS : TaxOffice
    {
        public String nzUS1 { get { return OfficeName1; } set { OfficeName1 = value; } }
        public String nzUS2 { get { return OfficeName2; } set { OfficeName2 = value; } }
        public String kodPoczt { get { return PostalCode; } set { PostalCode = value; } }
        public String kodEUS { get { return OfficeCode; } set { OfficeCode = value; } }

        public XSlUS(String nrUS, String nzUS1, String nzUS2, String nazwaSkr, String kodPoczt, Int32? nrMiasta, String ulica, String nrDomu, String nrMieszk, String kodEUS, String oper, DateTime? dataCzas)
            : base(nrUS, nzUS1, nzUS2, nazwaSkr, kodPoczt, nrMiasta, ulica, nrDomu, nrMieszk, kodEUS, oper, dataCzas)
        {
        }

        /// <summary>
        /// Urząd o podanym numerze (GetByNumber) albo null, gdy takiego nie ma.
        /// </summary>
        public static XSlUS DajObiekt(String nrUS)
        {
            TaxOffice t = GetByNumber(nrUS);
            if (t == null)
                return null;
            return new XSlUS(t.OfficeNumber, t.OfficeName1, t.OfficeName2, t.ShortName, t.PostalCode, t.nrMiasta, t.ulica, t.nrDomu, t.ApartmentNumber, t.OfficeCode, t.oper, t.dataCzas);
        }
    }
}
