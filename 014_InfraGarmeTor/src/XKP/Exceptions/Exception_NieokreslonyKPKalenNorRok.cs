/*
 * Builds the message for a missing yearly norm from the XKPSERWIS003 template with "NORMY ROCZNEJ"
 * and the task description, then appends dolacz_komunikat with no separator added.
 */
using System;
using Infra.GarmeTor;
using C1.Win.C1FlexGrid;


namespace Infra.GarmeTor.XKP.Exceptions
{
    // wyjatek - nie znaleziono w  slowniku
    // wartosci normy rocznej
    public class Exception_NieokreslonyKPKalenNorRok : Exception
    {
        public Exception_NieokreslonyKPKalenNorRok(string opis_zadania, string dolacz_komunikat)
            :
            base(KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS003("NORMY ROCZNEJ", opis_zadania) + dolacz_komunikat)
        {}
    }
}
