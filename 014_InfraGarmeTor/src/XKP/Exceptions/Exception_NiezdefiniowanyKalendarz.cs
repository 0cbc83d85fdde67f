using System;

namespace Infra.GarmeTor.XKP.Exceptions
{
    // wyjatek - nie okreslony kalendarz dla roku powinien byc domyslnie
    // obecny rok
    public class Exception_NiezdefiniowanyKalendarz : Exception
    {
        /// <summary>
        /// The message is built from the contract start date, so it shows which date found no
        /// calendar.
        /// </summary>
        public Exception_NiezdefiniowanyKalendarz( DateTime dataumowyod)
            :base(KomunikatyGARMETOR.XKPSlowniki.XKPSL007(dataumowyod))
        {}
    }
}
