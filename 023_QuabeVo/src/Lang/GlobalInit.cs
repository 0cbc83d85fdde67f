/*
 * Reads appSettings at startup to set the current thread's cultures, the starting date in Dates,
 * and whether Databases.ValidateDatabases runs; each step does nothing when its setting is missing
 * or empty.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using QuabeVo.Prod;

namespace QuabeVo.Lang {
    public static class GlobalInit {
        public static void ConfigureCulture() {
            string defaultCulture = ConfigurationManager.AppSettings["DefaultCulture"];
            if (!String.IsNullOrEmpty(defaultCulture)) {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(defaultCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultCulture);
                // The group separator is forced to a dot, whatever the configured culture uses,
                // and only on the formatting culture.
                Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ".";
            }
        }
        public static void ConfigureParameters() {
            string defaultDate = ConfigurationManager.AppSettings["DefaultDate"];
            if (String.IsNullOrEmpty(defaultDate))
                return;
            DateTime resultDate;
            // TryParse reads the text with the current culture, so calling ConfigureCulture first
            // matters; text that does not parse leaves InitialDate as it was.
            if (DateTime.TryParse(defaultDate, out resultDate))
                Dates.InitialDate = resultDate;
        }
        public static void ValidateDatabases(){
            // The compare is case-sensitive: only the exact text "true" enables the check.
            if (String.Equals("true", ConfigurationManager.AppSettings["ValidateDB"]))
                Databases.ValidateDatabases();
        }
    }
}
