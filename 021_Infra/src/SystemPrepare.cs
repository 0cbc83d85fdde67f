/*
 * Prepares the application before use while a splash window reports progress. Prepare checks the
 * database connection, then walks every DLL in the application folder except those with skipped
 * library prefixes. For each file it passes the database access to InitDb classes and the
 * permissions to InitUpr classes, collects Alert methods from InfraAlert classes, and checks the
 * database version against DbVersion attributes; at the end it sets the starting period. For users
 * other than INFRA, a failed connection or a too-old database ends the application, and Prepare
 * returns without throwing. Collected alerts run only when RunAlerty is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;
using Infra.Reflection;
using Infra.Narzedzia;
using Infra.Standardy;

namespace Infra
{
    /// <summary>
    /// Klasa przygotowuj¹ca (inicjujaca) aplikacjê do uruchomienia. Jest to niezbêdny 
    /// element systemu.
    /// </summary>
    public class SystemPrepare
    {
        #region zmienne prywatne
        /// <summary>
        /// Assigned by Prepare before any module is scanned; the Init methods and TestDbVersions
        /// read it.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Set by TestDbVersions; Prepare checks it after each module and stops scanning once it is
        /// true.
        /// </summary>
        bool zlaWersjaBazy;

        static bool pierwsze = true;
        static Dictionary<string, Assembly> libs = new Dictionary<string, Assembly>();
        #endregion

        SplashDialog2 splash;
        private ISplashScreenFactory splashFactory;

        /// <summary>
        /// Definiuje nowy egzemplarz obiektu.
        /// </summary>
        public SystemPrepare()
            : this(null)
        {
            
        }

        /// <summary>
        /// Filled by InitAlerty during Prepare in discovery order, and run by RunAlerty.
        /// </summary>
        List<MethodInfo> Alerty = new List<MethodInfo>();

        public SystemPrepare(Formy.ISplashScreenFactory splashFactory)
        {
            // A null factory falls back to the default splash, which is what the parameterless
            // constructor relies on.
            if (splashFactory == null)
            {
                splashFactory = new SplashScreenFactory();
            }
            this.splashFactory = splashFactory;
        }

        #region mechanizm do zarz¹dzania okienkiem informuj¹cym u¿ytkownika o trwaj¹cym procesie inicjowania.

        public void PokazSplash(string wiadomosc)
        {
            PokazSplash("", wiadomosc);
        }
        public void PokazSplash(string tytul, string wiadomosc)
        {
            // The first call opens the window with its title. Later calls change only the message,
            // so the first title stays.
            if (splash == null)
            {
                splash = new SplashDialog2(tytul, wiadomosc, splashFactory);
                splash.Show();
            }
            else
            {
                splash.ChangeText(wiadomosc);
            }
        }

        

        public void UkryjSplash()
        {
            // When no splash is open, Close throws and the empty catch swallows it, so extra calls
            // have no visible effect.
            try
            {
                splash.Close();
                splash = null;
            }
            catch
            { }
        }

        #endregion


        internal void Prepare(Uprawnienia upr, Form glownaForma)
        {
            //uruchamiamy modu³ splash, w którym bêdziemy informowaæ u¿ytkownika o
            //stanie systemu
            PokazSplash("Inicjalizacja systemu", "Proszę czekać, inicjalizuję system...");
            try
            {
                this.upr = upr;

                //sprawdzamy po³¹czenie z baz¹ danych
                PokazSplash("Sprawdzam połączenie z bazą danych...");
                try
                {
                    // Setting the permissions and database, then reading everything into a
                    // throwaway DataSet, serves as the connection test; any exception counts as no
                    // connection.
                    GarmeTor.XOkresy.SetUprawnienia(upr);
                    GarmeTor.XOkresy.SetBaza(upr.DajDostepBd());
                    GarmeTor.XOkresy.DajWszystko(new System.Data.DataSet());
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Nie można połączyć się z bazą danych", "Brak połączenia z bazą danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UkryjSplash();
                    // Only the INFRA login gets the exception. The outer catch rethrows it again
                    // after another attempt to close the splash.
                    if (upr.Login == "INFRA")
                    {
                        throw ex;
                    }
                    else
                    {
                        // DoEvents processes pending messages before Exit asks the message loops
                        // to end. Prepare then returns normally without scanning any module.
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.Application.Exit();
                        return;
                    }
                }

                DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                foreach (FileInfo file in di.GetFiles("*.dll"))
                {
                    // The comparison is case-insensitive through ToUpper. For example, c1grid.dll
                    // becomes C1GRID.DLL and is skipped, while System.Xml.dll is scanned.
                    if (!file.Name.ToUpper().StartsWith("C1")
                        && !file.Name.ToUpper().StartsWith("MICROSOFT")
                        && !file.Name.ToUpper().StartsWith("INTEROP")
                        && !file.Name.ToUpper().StartsWith("ICSHARP")
                        && !file.Name.ToUpper().StartsWith("ADODB")
                        && !file.Name.ToUpper().StartsWith("SYSTEM.DATA")
                        )
                    {
                        PokazSplash("Inicjalizuję moduł " + file.Name + "...");
                        // Within one file the database access is set before the permissions, and
                        // the version test comes last.
                        InitDataBase(file);
                        InitUprawnienia(file);
                        InitAlerty(file);
                        TestDbVersions(file);
                        // Returning here leaves later DLLs uninitialized and skips setting the
                        // starting period.
                        if (zlaWersjaBazy)
                        {
                            UkryjSplash();
                            return;
                        }
                    }
                }

                //teraz ladujemy okresy i ustalamy startowy
                PokazSplash("Ustalam startowy okres obrachunkowy...");
                try
                {
                    GarmeTor.CntrlXOkresy.UstawOkresStartowy();
                }
                catch (Exception ex)
                {
                    UkryjSplash();
                    throw ex;
                }
            }
            catch (Exception e)
            {
                // The splash may already have been closed by an inner handler; a second close is
                // swallowed.
                try
                {
                    UkryjSplash();
                }
                catch { }
                throw e;
            }

            UkryjSplash();
        }

        /// <summary>
        /// For each type carrying InitDb (inherited attributes count), calls its static SetBaza
        /// with the database access. A failing class is traced and the next one is tried, while a
        /// file that cannot be read is traced as a whole.
        /// </summary>
        private void InitDataBase(FileInfo file)
        {
            try
            {
                DostepBd bd = upr.DajDostepBd();
                Type dbMenager = new InitDb().GetType();
                foreach (Type classType in SystemManager.DajModul(file.FullName).GetTypes())
                {
                    object[] init = classType.GetCustomAttributes(dbMenager, true);
                    if (init.Length > 0)
                    {
                        try
                        {
                            // GetMethod by name alone throws AmbiguousMatchException when SetBaza
                            // is overloaded; the inner catch traces that too.
                            MethodInfo execMethod = classType.GetMethod("SetBaza");
                            if (execMethod != null)
                            {
                                execMethod.Invoke(null, new object[] { bd });
                            }
                        }
                        catch(Exception ex) { System.Diagnostics.Trace.WriteLine("Nie można ustawić bazy danych dla \"" + classType.FullName + "\", błąd: " + ex); }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Nie można załadować pliku \"" + file.Name + "\", błąd: " + e.Message);
            }
        }
        /// <summary>
        /// Same scan as InitDataBase, but for InitUpr and a static SetUprawnienia that receives the
        /// permissions object.
        /// </summary>
        private void InitUprawnienia(FileInfo file)
        {
            try
            {
                Type uprType = new InitUpr().GetType();
                foreach (Type classType in SystemManager.DajModul(file.FullName).GetTypes())
                {
                    object[] init = classType.GetCustomAttributes(uprType, true);
                    if (init.Length > 0)
                    {
                        try
                        {
                            MethodInfo execMethod = classType.GetMethod("SetUprawnienia");
                            if (execMethod != null)
                            {
                                execMethod.Invoke(null, new object[] { upr });
                            }
                        }
                        catch (Exception ex) { System.Diagnostics.Trace.WriteLine("Nie można ustawić uprawnień dla \"" + classType.FullName + "\", błąd: " + ex); }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Nie można załadować pliku \"" + file.Name + "\", błąd: " + ex.Message);
            }
        }
        /// <summary>
        /// Only records each InfraAlert class's public Alert method for RunAlerty; errors here are
        /// dropped without a trace.
        /// </summary>
        private void InitAlerty(FileInfo file)
        {
            try
            {
                Type alertType = new InfraAlert().GetType();
                foreach (Type classType in SystemManager.DajModul(file.FullName).GetTypes())
                {
                    object[] init = classType.GetCustomAttributes(alertType, true);
                    if (init.Length > 0)
                    {
                        try
                        {
                            MethodInfo execMethod = classType.GetMethod("Alert");
                            if (execMethod != null)
                            {
                                Alerty.Add(execMethod);
                            }
                        }
                        catch (Exception ex) { ex.ToString(); }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Invokes each collected Alert statically with no arguments; a failing alert does not stop
        /// the ones after it.
        /// </summary>
        public void RunAlerty()
        {
            foreach (MethodInfo method in Alerty)
            {
                try
                {
                    method.Invoke(null, new object[] { });
                }
                catch (Exception ex) { ex.ToString(); }
            }
        }

        /// <summary>
        /// ustawiona wersja bazy danych, wyœwietlimy odpowiednie
        /// ostrze¿enie.
        /// </summary>
        private void TestDbVersions(FileInfo file)
        {
            try
            {
                // The instance only supplies the attribute type for GetCustomAttributes.
                DbVersion db = new DbVersion(0, 0);
                Type[] Types = SystemManager.DajModul(file.FullName).GetTypes();
                AnalizaBazySql analiza = new AnalizaBazySql(upr.DajDostepBd());

                int x = 0;
                int y = 0;
                // Fills x and y with the database's major and minor version.
                analiza.DajWersjeDb(ref x, ref y);

                foreach (Type classType in Types)
                {
                    object[] init = classType.GetCustomAttributes(db.GetType(), true);
                    foreach (DbVersion v in init)
                    {
                        // Example with database version 2.5: an attribute of 2.7 fails because 5 <
                        // 7, and 3.0 fails because 2 < 3, while 1.9 or 2.5 pass.
                        if ((x == v.numer1 && y < v.numer2) || (x < v.numer1))
                        {
                            // The loop is not left, so each failing attribute shows its own
                            // message.
                            OknaDialogowe.ErrorSzablon("Niektóre funkcje systemu wymagają bazy danych w wersji "
                                + v.numer1 + "." + v.numer2 + ". Skontaktuj się z administratorem w celu dostosowania bazy danych do wymogów nowego systemu", "Zła wersja bazy danych");
                            Application.DoEvents();
                            Application.Exit();
                            zlaWersjaBazy = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, including a failed version read, is dropped, and the module counts as
                // passing.
                ex.ToString();
            }
        }
    }
}
