/*
 * Three Web API actions read or change the realization status of a production order identified by
 * the URL-decoded route id. Each one logs in through Logowanie with the posted credentials. Before
 * any lookup it passes the resulting database access and permissions to the CRM types it uses,
 * through static SetBaza and SetUprawnienia calls. It then loads the order header with
 * CRMZlecNag.DajObiekt and logs out in finally. The read actions answer null on failure, and the
 * change action answers an "OK:" or "ERROR:" text.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Http;
using Infra.Bezpieczenstwo;
using LoginManagerWebServer.Model;

namespace LoginManagerWebServer.Controllers
{
    public class ZleceniaProdukcyjneZmianaStatusuController : ApiController
    {
        /// <summary>
        /// Returns the statuses this operator may choose from the order's current status, mapped
        /// into the JSON model. It returns null when login fails, the order is missing, no table
        /// comes back, or anything throws.
        /// </summary>
        [HttpPost, ActionName("PobierzStatusy")]
        public CRMStatusyRealizacji[] PobierzStatusy([FromBody] Credentials credentials, [FromUri] string id)
        {
            // Route values may arrive encoded, e.g. "A%2F12" decodes to "A/12".
            var idDec = HttpUtility.UrlDecode(id);
            Logowanie logowanie = new Logowanie("IWS", true, credentials.Login, credentials.password);
            try
            {
                logowanie.dontShowWindows = true;
                Uprawnienia up = logowanie.Loguj();
                if (up.error < 0)
                    return null;

                var dostepBd = up.DajDostepBd();
                CRM.CRMStatusyRealizacji.SetBaza(dostepBd);
                CRM.CRMStatusyRealizacji.SetUprawnienia(up);
                CRM.CRMStatusyOperatora.SetBaza(dostepBd);
                CRM.CRMStatusyOperatora.SetUprawnienia(up);
                CRM.CRMZlecNag.SetBaza(dostepBd);
                CRM.CRMZlecNag.SetUprawnienia(up);

                CRM.CRMZlecNag zlec = CRM.CRMZlecNag.DajObiekt(idDec);
                if (zlec == null)
                    return null;

                System.Data.DataSet dsStatusy = new System.Data.DataSet();
                // Allowed transitions are listed per login and current status, and only the first
                // table of the DataSet is read.
                CRM.CRMStatusyOperatora.DajStatusyOperatora(up.Login, zlec.statusRealizacji, dsStatusy);
                // Logout happens before the rows are mapped, and the finally block calls Wyloguj
                // again on every exit.
                logowanie.Wyloguj();

                if (dsStatusy.Tables.Count > 0)
                {
                    // Null flag and timestamp values become false and DateTime.MinValue through
                    // GetValueOrDefault.
                    var data = dsStatusy.Tables[0].AsEnumerable().Select(r =>
                    {
                        var status = CRM.CRMStatusyRealizacji.DataRow2CRMStatusyRealizacji(r);
                        return new CRMStatusyRealizacji()
                        {
                            CzyMailPrzyStarcie = status.czyMailPrzyStarcie.GetValueOrDefault(),
                            DataCzas = status.dataCzas.GetValueOrDefault(),
                            Nazwa = status.nazwa,
                            Oper = status.oper,
                            StatusSymbol = status.statusSymbol
                        };
                    }).ToArray();
                    return data;
                }
            }
            catch
            {
            }
            finally
            {
                logowanie.Wyloguj();
            }

            // Reached when the DataSet has no tables or an exception was swallowed.
            return null;
        }

        /// <summary>
        /// Returns the order's current status as a single model, or null on login failure, an
        /// unknown order or any exception.
        /// </summary>
        [HttpPost, ActionName("PobierzStatusZlecenia")]
        public CRMStatusyRealizacji PobierzStatusZlecenia([FromBody] Credentials credentials, [FromUri] string id)
        {
            var idDec = HttpUtility.UrlDecode(id);
            Logowanie logowanie = new Logowanie("IWS", true, credentials.Login, credentials.password);
            try
            {
                logowanie.dontShowWindows = true;
                Uprawnienia up = logowanie.Loguj();
                if (up.error < 0)
                    return null;

                var dostepBd = up.DajDostepBd();
                CRM.CRMStatusyRealizacji.SetBaza(dostepBd);
                CRM.CRMStatusyRealizacji.SetUprawnienia(up);
                CRM.CRMZlecNag.SetBaza(dostepBd);
                CRM.CRMZlecNag.SetUprawnienia(up);

                CRM.CRMZlecNag zlec = CRM.CRMZlecNag.DajObiekt(idDec);
                if (zlec == null)
                    return null;

                // If this lookup yields null, the member access below throws and the empty catch
                // makes the action return null.
                var statusRealizacji = CRM.CRMStatusyRealizacji.DajObiekt(zlec.statusRealizacji);
                logowanie.Wyloguj();
                return new CRMStatusyRealizacji()
                {
                    CzyMailPrzyStarcie = statusRealizacji.czyMailPrzyStarcie.GetValueOrDefault(),
                    DataCzas = statusRealizacji.dataCzas.GetValueOrDefault(),
                    Nazwa = statusRealizacji.nazwa,
                    Oper = statusRealizacji.oper,
                    StatusSymbol = statusRealizacji.statusSymbol
                };
            }
            catch
            {
            }
            finally
            {
                logowanie.Wyloguj();
            }

            return null;
        }

        /// <summary>
        /// Moves the order to the status given in parametr if the operator may reach it from the
        /// current status, then records history. Every outcome is an "OK:" or "ERROR:" text.
        /// </summary>
        [HttpPost, ActionName("ZmienStatusZlecenia")]
        public string ZmienStatusZlecenia([FromBody] Credentials credentials, [FromUri] string id, [FromUri] string parametr)
        {
            var idDec = HttpUtility.UrlDecode(id);
            // parametr is the optional last route segment. When it is absent, the null value is
            // rejected by CzyStatusDostepny.
            var paramDec = HttpUtility.UrlDecode(parametr);

            Logowanie logowanie = new Logowanie("IWS", true, credentials.Login, credentials.password);

            try
            {
                logowanie.dontShowWindows = true;
                Uprawnienia up = logowanie.Loguj();
                if (up.error < 0)
                    return "ERROR:Błąd logowania";

                Infra.GarmeTor.XOkresy.SetBaza(up.DajDostepBd());
                Infra.GarmeTor.XOkresy.SetUprawnienia(up);

                CRM.CRMParGlob.SetBaza(up.DajDostepBd());
                CRM.CRMParGlob.SetUprawnienia(up);
                CRM.CRMZlecNag.SetBaza(up.DajDostepBd());
                CRM.CRMZlecNag.SetUprawnienia(up);
                CRM.CRMZlecHistoria.SetBaza(up.DajDostepBd());
                CRM.CRMZlecHistoria.SetUprawnienia(up);
                CRM.CRMStatusyRealizacji.SetBaza(up.DajDostepBd());
                CRM.CRMStatusyRealizacji.SetUprawnienia(up);
                CRM.CRMStatusyOperatora.SetBaza(up.DajDostepBd());
                CRM.CRMStatusyOperatora.SetUprawnienia(up);

                CRM.CntrlZlecenia cntrlZlecenia = new CRM.CntrlZlecenia(up);
                CRM.CRMZlecNag zlec = CRM.CRMZlecNag.DajObiekt(idDec);

                if (zlec == null)
                    return "ERROR:Nie odnaleziono zlecenia";

                // Runs after CRMStatusyOperatora was configured above, which CzyStatusDostepny
                // queries.
                if (!CzyStatusDostepny(up.Login, zlec.statusRealizacji, paramDec))
                    return "ERROR:Niedozwolony status dla operatora";

                // The order is stamped with the new status, the logged-in operator and the local
                // current time before saving.
                zlec.statusRealizacji = paramDec;
                zlec.oper = up.Login;
                zlec.dataCzas = DateTime.Now;

                // History is written only after Modyfikuj reports a successful save, so a false
                // result leaves no history entry.
                if (zlec.Modyfikuj())
                {
                    cntrlZlecenia.ZapiszHistorieZmianaStatusu(zlec, "Zmiana statusu. ");
                    return "OK:Zmieniono status zlecenia";
                }
                else
                {
                    return "ERROR:Błędny podczas zapisu";
                }
            }
            catch
            {
                // Any exception becomes one generic error text, and finally still logs out.
                return "ERROR:Nieznany błąd";
            }
            finally
            {
                logowanie.Wyloguj();
            }
        }

        /// <summary>
        /// True when any row allowed for this login and current status has a symbol equal to the
        /// requested one after trimming both, e.g. "A " matches "A". A null request, a missing
        /// table or null symbols never match.
        /// </summary>
        private static bool CzyStatusDostepny(string login, string statusBiezacy, string statusNowy)
        {
            if (statusNowy == null)
                return false;
            System.Data.DataSet dsStatusy = new System.Data.DataSet();
            CRM.CRMStatusyOperatora.DajStatusyOperatora(login, statusBiezacy, dsStatusy);
            if (dsStatusy.Tables.Count == 0)
                return false;
            return dsStatusy.Tables[0].AsEnumerable().Any(r =>
            {
                var status = CRM.CRMStatusyRealizacji.DataRow2CRMStatusyRealizacji(r);
                return status.statusSymbol != null && status.statusSymbol.Trim() == statusNowy.Trim();
            });
        }
    }
}
