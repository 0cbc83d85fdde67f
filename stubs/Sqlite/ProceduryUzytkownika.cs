// Stand-in for SQL Server (part of SqliteDostepBd): the stored procedures of one database (CREATE PROCEDURE in a
// module's schema script), which SQLite cannot hold (kept in the database's file by ModulyBazy). A procedure is kept by name with its body (what follows AS,
// without an enclosing BEGIN..END); a Proc... call of SqliteDostepBd runs that body as one batch with the call's
// parameters. SqlServSQL binds a procedure's parameters by the names @0..@n, so the procedures declare those names
// and the body reads them as they stand.
using System;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;

namespace Infra.Bazy
{
    internal sealed class ProceduryUzytkownika
    {
        private readonly ConcurrentDictionary<string, string> procedury = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Wiersze komentarza, nagłówek z nazwą i parametrami, AS, ciało.</summary>
        private static readonly Regex definicja = new Regex(@"^(?:\s*--[^\n]*\n)*\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?[^;]*?\bAS\b(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex blok = new Regex(@"^BEGIN\b(?!\s+TRAN)(.*)\bEND$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>Nazwa procedury, gdy wsad jest jej definicją (zapamiętaną); null - zwykłe polecenie.</summary>
        public string Zdefiniuj(string wsad)
        {
            Match m = definicja.Match(wsad);
            if (!m.Success)
                return null;
            string cialo = m.Groups[2].Value.Trim().TrimEnd(';').Trim();
            Match b = blok.Match(cialo);
            procedury[m.Groups[1].Value] = b.Success ? b.Groups[1].Value.Trim() : cialo;
            return m.Groups[1].Value;
        }

        /// <summary>Ciało procedury o tej nazwie (bez dbo. i nawiasów); null, gdy jej nie ma.</summary>
        public string Cialo(string nazwa)
        {
            string cialo;
            return procedury.TryGetValue(nazwa, out cialo) ? cialo : null;
        }
    }
}
