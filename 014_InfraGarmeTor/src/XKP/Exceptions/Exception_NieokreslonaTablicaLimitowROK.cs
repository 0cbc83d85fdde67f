using System;
using Infra.GarmeTor;
using C1.Win.C1FlexGrid;


namespace Infra.GarmeTor.XKP.Exceptions
{
    // wyjatek - nie okreslona tablica limitow na rok 
    public class Exception_NieokreslonaTablicaLimitowROK : Exception
    {
        /// <summary>
        /// Takes no arguments, so the message is fixed and does not name the year whose limit table
        /// is missing.
        /// </summary>
        public Exception_NieokreslonaTablicaLimitowROK()
            :base(KomunikatyGARMETOR.XKPSlowniki.XKPSL006)
        {}
    }
}
