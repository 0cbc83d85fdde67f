namespace LoginManagerWebServiceContracts
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security.Policy;
    using System.Linq;
    using System.ComponentModel;
    using System.Diagnostics;


    /// <summary>
    /// Klasa używana do tworzenia odrębnego AppDomain z załadowanym assembly dla SelfHostedWebServer.
    /// </summary>
    public class SHWSAppDomainObsluga : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Folder dla usługi SHWS
        /// </summary>
        private string katalogSHWS = null;

        /// <summary>
        /// Obiekt usługi.
        /// </summary>
        private ISelfHostedWebServer obiektUslugi = null;

        /// <summary>
        /// Obsługiwany AppDomain.
        /// </summary>
        private AppDomain appDomain = null;



        /// <summary>
        /// Parameterless constructor is needed because CreateInstanceAndUnwrap builds this class
        /// inside the new domain with no arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SHWSAppDomainObsluga()
        {

        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public SHWSAppDomainObsluga(string katalogSHWS)
        {
            this.katalogSHWS = katalogSHWS;
        }



        /// <summary>
        /// Używa katalogu SHWS do utworzenia nowego AppDomain oraz utworzenia w nim obiektu usługi z pierwszej pasującej biblioteki w katalogu lub jego podkatalogach.
        /// </summary>
        public void ZaladujBibliotekeWNowymAppDomain()
        {
            if (appDomain != null) return;

            AppDomainSetup ads = new AppDomainSetup();

            // The folder is used both as the probing base and, below, as the domain's friendly
            // name, which the child side reads back as its search folder.
            ads.ApplicationBase = katalogSHWS;

            ads.LoaderOptimization = LoaderOptimization.SingleDomain;

            appDomain = AppDomain.CreateDomain(
                katalogSHWS, //string friendlyName
                (Evidence)null, //Evidence securityInfo
                ads); //AppDomainSetup info

            try
            {
                // Loads this contracts assembly into the child domain so the proxy type below can
                // be created there.
                appDomain.Load(typeof(SHWSAppDomainObsluga).Assembly.FullName);

                // This instance lives in the child domain, so the plugin search and its assembly
                // loads happen there and are discarded on unload.
                SHWSAppDomainObsluga AD = (SHWSAppDomainObsluga)appDomain.CreateInstanceAndUnwrap(
                    typeof(SHWSAppDomainObsluga).Assembly.FullName,
                    typeof(SHWSAppDomainObsluga).FullName);

                obiektUslugi = AD.DajObiektUslugi(katalogSHWS);

                // A null result means no type in the folder implements the contract; the domain is
                // then unloaded by the catch below.
                if (obiektUslugi == null)
                    throw new InvalidOperationException("Nie można odnaleźć klasy do usługi SHWS w folderze SHWS");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Wystąpił błąd przy ładowaniu SHWS: " + ex.ToString());
                // Unloads a half-built domain so a later call can retry, since the early return
                // only skips when a domain exists.
                if (appDomain != null)
                {
                    AppDomain.Unload(appDomain);
                    appDomain = null;
                }
                throw;
            }
        }

        /// <summary>
        /// Usuwa zainicjowany appDomain ale musi zostać wykonany w appDomain parent.
        /// </summary>
        public void UsunAppDomain()
        {
            if (appDomain != null)
            {
                AppDomain.Unload(appDomain);
                appDomain = null;
                obiektUslugi = null;
            }
        }

        public ISelfHostedWebServer ObiektUslugi { get { return obiektUslugi; } }

        public Boolean CzyBibliotekaZaladowana { get { return appDomain != null; } }




        /// <summary>
        /// Przeszukuje pliki w katalogu bieżącej domeny (katalog SHWS) i zwraca instancję pierwszego typu zgodnego z interface ISelfHostedWebServer znalezionego w plikach .dll.
        /// </summary>
        /// <returns>Instancja usługi lub null jeżeli nie odnaleziono.</returns>
        private ISelfHostedWebServer DajObiektUslugi(string katalog)
        {
            // Removing before adding keeps the handler registered once if this method runs again
            // in the same domain.
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;



            ISelfHostedWebServer iWreck = null;
            Type iType = typeof(ISelfHostedWebServer);

            // The friendly name is the SHWS folder set by the parent when creating the domain.
            foreach (var f in Directory.GetFiles(AppDomain.CurrentDomain.FriendlyName, "*.dll", SearchOption.AllDirectories))     //AppDomain.CurrentDomain to domena SHWS
            {
                try
                {
                    Type[] iwr = Assembly.LoadFrom(f).GetTypes().
                        Where(p => iType.IsAssignableFrom(p) && !p.IsInterface).ToArray(); //biblioteka musi zostać załadowana przez LoadFrom, aby pobrać jej typy
                    if (iwr != null && iwr.Length > 0)
                    {
                        // Only the first matching type is used; further files are not scanned.
                        iWreck = (ISelfHostedWebServer)Activator.CreateInstance(iwr[0]);

                        break;
                    }
                }
                catch (BadImageFormatException)
                {
                }
                catch
                {
                    throw;
                }
            }

            return iWreck;
        }


        /// <summary>
        /// Handler dla AppDomain.AssemblyResolve - zwraca zlokalizowane assemblies dla AppDomain.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            //1. zdefiniuj katalog

            Assembly a = null;

            // Dependencies are looked up only directly in the SHWS folder, not its subfolders; a
            // null return lets resolution fail.
            String katalog = AppDomain.CurrentDomain.FriendlyName;

            //2. formatuj to co w Args dostałeś
            String nazwaPliku = new AssemblyName(args.Name).Name;

            //3. sprawdź czy istnieje dll w naszym assemblies
            String sciezkaPlikuDLL = Path.Combine(katalog, nazwaPliku + ".dll");

            if (File.Exists(sciezkaPlikuDLL))
            {
                a = Assembly.LoadFrom(sciezkaPlikuDLL);
            }

            //4. lub plik EXE
            if (a == null)
            {
                String sciezkaPlikuEXE = Path.Combine(katalog, nazwaPliku + ".exe");
                if (File.Exists(sciezkaPlikuEXE)) a = Assembly.LoadFrom(sciezkaPlikuEXE);
            }
            return a;
        }


        /// <summary>
        /// Null gives the remote object an unlimited lease, so the proxy does not expire while the
        /// server runs.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            return null;
        }




        public void Dispose()
        {
            UsunAppDomain();
        }

    }
}
