using System;
using System.Diagnostics;

namespace Infra.Standardy
{
    /// <summary>Zapis błędów, których nie pokazuje się użytkownikowi, na wyjście diagnostyczne.</summary>
    public static class KonsolaBledow
    {
        /// <summary>Opis błędu: miejsce, typ i komunikat wyjątku z wyjątkami wewnętrznymi oraz stos wywołań.</summary>
        public static string OpisBledu(string miejsce, Exception ex)
        {
            string opis = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + miejsce;
            for (var e = ex; e != null; e = e.InnerException)
                opis += Environment.NewLine + "  " + e.GetType().FullName + ": " + e.Message;
            if (ex != null && ex.StackTrace != null)
                opis += Environment.NewLine + ex.StackTrace;
            return opis;
        }

        /// <summary>Błąd na wyjście Debug (tylko w kompilacji z DEBUG).</summary>
        public static void WypiszBladNaDebug(string miejsce, Exception ex)
        {
            Debug.WriteLine(OpisBledu(miejsce, ex));
        }

        /// <summary>Błąd na wyjście Trace (do skonfigurowanych odbiorników śledzenia).</summary>
        public static void WypiszBladNaTrace(string miejsce, Exception ex)
        {
            Trace.WriteLine(OpisBledu(miejsce, ex));
        }
    }
}
