/*
 * On first access, lazily creates one application domain whose base and private bin path are the
 * WPFApps folder beside this assembly, and returns that same domain to every later caller. All WPF
 * screens are therefore loaded and resolve their dependencies there.
 */
using System;
using System.Reflection;
using System.IO;

namespace WPFInterop
{
    [Serializable]
    public static class WPFAppDomain
    {
        static AppDomain _Instance;
        public static AppDomain Instance
        {
            get
            {
                if (_Instance == null)
                {
                    var sciezkaKatalogu = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");
                    var par = new AppDomainSetup()
                    {
                        PrivateBinPath = sciezkaKatalogu,
                        ApplicationBase = sciezkaKatalogu,
                        LoaderOptimization = LoaderOptimization.SingleDomain
                    };
                    _Instance = AppDomain.CreateDomain(sciezkaKatalogu, null, par);
                }
                return _Instance;
            }
        }
    }
}
