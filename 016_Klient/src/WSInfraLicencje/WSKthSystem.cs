/*
 * Carries one licensed system of a customer, sent as an array item to the licence web service.
 * Each public field becomes an element of the same name.
 */
using System;

namespace Klient.WSInfraLicencje
{
    /// <summary>System (licencja) klienta wysyłany do usługi WWW licencji.</summary>
    [System.Xml.Serialization.XmlType(Namespace = WSInfraLicencje.Przestrzen)]
    public class WSKthSystem
    {
        public string RdKth;
        public string SlKth;
        public string SymbolSystemu;
        public string Licencja;
        /// <summary>
        /// The DateTime fields are value types, so XmlSerializer always writes them, even when no
        /// date was set.
        /// </summary>
        public DateTime DataZakupu;
        public int IloscStanowisk;
        public bool CzyOplataLicencyjna;
        public bool CzyUKO;
        public bool CzyOLwUKO;
        public DateTime OplataLicencyjnaOd;
        public string Oper;
        public string Error;
    }
}
