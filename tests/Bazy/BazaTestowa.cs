using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.Tests.Bazy
{
    /// <summary>
    /// Baza testów i prób: świeża baza zastępcza SQL Servera (SQLite) ze schematów modułów oraz
    /// Uprawnienia, jakie daje logowanie, z tą bazą podaną przez SetBaza.
    /// </summary>
    public static class BazaTestowa
    {
        /// <summary>Katalog repozytorium (ten z Infra.sln).</summary>
        public static string Repo
        {
            get
            {
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (d != null && !File.Exists(Path.Combine(d.FullName, "Infra.sln")))
                    d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>
        /// Folder programu zakończony separatorem, jak obok Infra.exe: moduły dopisują do
        /// AppDomain.BaseDirectory samą nazwę DLL (BaseDirectory + "NFK.dll"), a domena testów xunit
        /// podaje folder bez końcowego separatora.
        /// </summary>
        public static void FolderProgramuJakInfraExe()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                setup.ApplicationBase += Path.DirectorySeparatorChar;
        }

        /// <summary>Nowa baza z tabelami ze schematów, np. "012_Infra/schema.sql".</summary>
        public static SqliteDostepBd Nowa(params string[] schematy)
        {
            return SqliteDostepBd.NowaBaza(Array.ConvertAll(schematy, s => Path.Combine(Repo, s)));
        }

        /// <summary>
        /// Uprawnienia użytkownika w postaci z logowania (tabela Permission/ExpiryDate/Given/InfraSpecyfic/
        /// Description); prawo "M-G-F" jest nadane, "!M-G-F" odebrane.
        /// </summary>
        public static Uprawnienia Zaloguj(DostepBd baza, string login, params string[] prawa)
        {
            DataTable dt = new DataTable("Uprawnienia");
            dt.Columns.Add("Permission", typeof(string));
            dt.Columns.Add("ExpiryDate", typeof(DateTime));
            dt.Columns.Add("Given", typeof(string));
            dt.Columns.Add("InfraSpecyfic", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            foreach (string p in prawa)
                dt.Rows.Add(p.TrimStart('!'), DateTime.Today.AddDays(2), p.StartsWith("!") ? "False" : "True", "False", "");

            DataTable uzytkownicy = new DataTable("Uzytkownicy");
            uzytkownicy.Columns.Add("Login", typeof(string));
            uzytkownicy.Columns.Add("Description", typeof(string));
            uzytkownicy.PrimaryKey = new[] { uzytkownicy.Columns["Login"] };
            uzytkownicy.Rows.Add(login, "Użytkownik " + login);

            Uprawnienia upr = new Uprawnienia(dt, baza.DajConnectionString(), login, "Użytkownik " + login, uzytkownicy);
            upr.SetBaza(baza);
            return upr;
        }

        /// <summary>
        /// Jak SystemPrepare dla modułu: SetBaza(DostepBd) każdej klasy [InitDb] i SetUprawnienia każdej
        /// klasy [InitUpr], z bazą z Uprawnień.
        /// </summary>
        public static void Przygotuj(Assembly modul, Uprawnienia upr)
        {
            foreach (Type t in modul.GetTypes())
            {
                MethodInfo m;
                if (t.GetCustomAttributes(typeof(Infra.Formy.InitDb), true).Length > 0 && (m = t.GetMethod("SetBaza")) != null)
                    m.Invoke(null, new object[] { upr.DajDostepBd() });
                if (t.GetCustomAttributes(typeof(Infra.Formy.InitUpr), true).Length > 0 && (m = t.GetMethod("SetUprawnienia")) != null)
                    m.Invoke(null, new object[] { upr });
            }
        }

        /// <summary>Nazwy widocznych kolumn siatki, w których żaden wiersz danych (od drugiego) nie ma wartości.</summary>
        public static string[] PusteKolumny(Infra.Formy.InfraFlexGrid g)
        {
            return g.Cols.Cast<C1.Win.C1FlexGrid.Column>().Where(k => k.Visible && k.Name != "")
                .Where(k => Enumerable.Range(2, g.Rows.Count - 2).All(w => Convert.ToString(g[w, k.Index]) == "")).Select(k => k.Name).ToArray();
        }
    }
}
