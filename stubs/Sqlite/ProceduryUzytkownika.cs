// Stand-in for SQL Server (part of SqliteDostepBd): the stored procedures of the database (CREATE PROCEDURE in a
// module's schema script), which SQLite cannot hold. A procedure is kept by name with its body (what follows AS,
// without an enclosing BEGIN..END); a Proc... call of SqliteDostepBd runs that body as one batch with the call's
// parameters. SqlServSQL binds a procedure's parameters by the names @0..@n, so the procedures declare those names
// and the body reads them as they stand.
using System;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;

namespace Infra.Bazy
{
    internal static class ProceduryUzytkownika
    {
        private static readonly ConcurrentDictionary<string, string> procedury = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Wiersze komentarza, nagłówek z nazwą i parametrami, AS, ciało.</summary>
        private static readonly Regex definicja = new Regex(@"^(?:\s*--[^\n]*\n)*\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?[^;]*?\bAS\b(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex blok = new Regex(@"^BEGIN\b(?!\s+TRAN)(.*)\bEND$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>True, gdy wsad jest definicją procedury (zapamiętaną); false - zwykłe polecenie.</summary>
        public static bool Zdefiniuj(string wsad)
        {
            Match m = definicja.Match(wsad);
            if (!m.Success)
                return false;
            string cialo = m.Groups[2].Value.Trim().TrimEnd(';').Trim();
            Match b = blok.Match(cialo);
            procedury[m.Groups[1].Value] = b.Success ? b.Groups[1].Value.Trim() : cialo;
            return true;
        }

        /// <summary>Ciało procedury o tej nazwie (bez dbo. i nawiasów); null, gdy jej nie ma.</summary>
        public static string Cialo(string nazwa)
        {
            string cialo;
            return procedury.TryGetValue(nazwa, out cialo) ? cialo : null;
        }
    }
}
