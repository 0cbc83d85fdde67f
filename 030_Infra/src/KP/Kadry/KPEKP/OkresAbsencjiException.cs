/*
 * Carries one general message plus separate messages for the start date, end date, start hour and
 * end hour. Message returns only the general text. FullMessage appends the non-empty field
 * messages, each on its own line.
 */
using System;

namespace Infra.KP.Kadry.KPEKP
{
    public class OkresAbsencjiException : Exception
    {
        public string OkresAbsencjiExceptionMessage = "Nieprawidłowy okres absencji.";
        public string DataOdMessage = "";
        public string DataDoMessage = "";
        public string GodzRozpoczMessage = "";
        public string GodzZakonczMessage = "";

        public override string Message
        {
            get
            {
                return OkresAbsencjiExceptionMessage;
            }
        }

        public string FullMessage
        {
            get
            {
                return Message + (DetailsMessage.Length < 1 ? "" : "\n") + DetailsMessage;
            }
        }

        public string DetailsMessage
        {
            get
            {
                // Each non-empty part is preceded by a newline, so FullMessage adds a second one.
                // With only DataOdMessage "A", the result is Message + "\n\nA".
                return (DataOdMessage.Length < 1 ? "" : "\n") + DataOdMessage + (DataDoMessage.Length < 1 ? "" : "\n") + DataDoMessage + (GodzRozpoczMessage.Length < 1 ? "" : "\n") + GodzRozpoczMessage + (GodzZakonczMessage.Length < 1 ? "" : "\n") + GodzZakonczMessage;
            }
        }
    }
}
