/*
 * Opens, and in one case closes, an accounting period inside a separately built module that is
 * reached only through reflection at run time. Every public method follows the same steps. It
 * loads the module's DLL from the application base directory with Assembly.LoadFile and looks up a
 * controller type by its full name. It gets an instance from that type's static DajUchwyt method,
 * passing the stored permissions object. It then calls the period method on that instance by name.
 * The methods differ only in the DLL, the type name, the method name and whether a parent window
 * is passed along; upr is the only state they share.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Infra.Formy;
using Infra.Reflection;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Nothing here is checked at compile time. A wrong DLL name, type name, method name or
    /// signature only shows up as an exception when the method runs.
    /// </summary>
    public class CntrlXOkresyRefleksja
    {
        public static string poZalogowaniuUruchomArg1;
        public static string poZalogowaniuUruchomArg2;
        public static string poZalogowaniuUruchomArg3;
        public static bool? poZalogowaniuBoolResult;
        public static string poZalogowaniuStringResult;

        /// <summary>
        /// Passed unchanged as the single argument to every DajUchwyt call; only the first
        /// constructor sets it.
        /// </summary>
        Bezpieczenstwo.Uprawnienia upr;

        public CntrlXOkresyRefleksja(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Leaves upr null, so every later DajUchwyt call receives null as its argument.
        /// </summary>
        public CntrlXOkresyRefleksja()
        { 
        }

        /// <summary>
        /// Opens period okres in GarmeTor.dll; oknoRodzica is handed through to the module
        /// untouched.
        /// </summary>
        public void OtworzOkresGarmeTor(int okres, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // LoadFile needs an absolute path, which BaseDirectory supplies; the plain
            // concatenation relies on BaseDirectory ending with a path separator. A missing file
            // throws FileNotFoundException. An unknown type name makes GetType return null, so the
            // next statement fails with NullReferenceException.
            Type typCntrlXOkresy = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "GarmeTor.dll")
                .GetType("Infra.GarmeTor.OkresyObrachunkowe.CntrlOkresyObrachunkowe");

            // Invoke with a null target works only for a static method. GetMethod gets no
            // parameter types here, so it throws AmbiguousMatchException if the module declares
            // more than one DajUchwyt. Exceptions raised inside DajUchwyt come back wrapped in
            // TargetInvocationException.
            object cntrlXOkresy = typCntrlXOkresy
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            // The type array picks the overload taking exactly (int, IWin32Window). If the module
            // lacks it, GetMethod returns null and the Invoke call throws NullReferenceException.
            typCntrlXOkresy
                .GetMethod("OtworzOkres", new Type[] { typeof(int), typeof(System.Windows.Forms.IWin32Window) })
                .Invoke(cntrlXOkresy,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres, oknoRodzica },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Same steps as OtworzOkresGarmeTor, but against KPNET.dll and its
        /// CntrlKPOkresyObrachunkowe type.
        /// </summary>
        public void OtworzOkresFENLANIX(int okres, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Type typCntrlXOkresy = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "KPNET.dll")
                .GetType("Infra.KP.OkresyObrachunkowe.CntrlKPOkresyObrachunkowe");

            object cntrlXOkresy = typCntrlXOkresy
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            // In this module the method is named OtworzOkresFENLANIX, not OtworzOkres.
            typCntrlXOkresy
                .GetMethod("OtworzOkresFENLANIX", new Type[] { typeof(int), typeof(System.Windows.Forms.IWin32Window) })
                .Invoke(cntrlXOkresy,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres, oknoRodzica },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Same steps against NFK.dll. The NFK controller type has the same short name as the
        /// GarmeTor one but a different namespace, so the full name decides which type is found.
        /// </summary>
        public void OtworzOkresNFK(int okres, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Type typCntrlXOkresy = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll")
                .GetType("Infra.NFK.OkresyObrachunkowe.CntrlOkresyObrachunkowe");

            object cntrlXOkresy = typCntrlXOkresy
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlXOkresy
                .GetMethod("OtworzOkres", new Type[] { typeof(int), typeof(System.Windows.Forms.IWin32Window) })
                .Invoke(cntrlXOkresy,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres, oknoRodzica },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// The only closing operation here. It resolves the same NFK type as OtworzOkresNFK, takes
        /// an instance from DajUchwyt and calls ZamknijOkres with the same (int, IWin32Window)
        /// signature.
        /// </summary>
        public void ZamknijOkresNFK(int okres, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Type typCntrlXOkresy = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll")
                .GetType("Infra.NFK.OkresyObrachunkowe.CntrlOkresyObrachunkowe");

            object cntrlXOkresy = typCntrlXOkresy
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlXOkresy
                .GetMethod("ZamknijOkres", new Type[] { typeof(int), typeof(System.Windows.Forms.IWin32Window) })
                .Invoke(cntrlXOkresy,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres, oknoRodzica },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// From here the single-argument form is used: the module's OtworzOkres must take exactly
        /// one int, and no parent window is passed. The same holds for the Zentenor,
        /// PakietPrzewozowy, Faktura, Czynsze and CRM methods below.
        /// </summary>
        public void OtworzOkresMandaty(int okres)
        {
            Type typCntrlMandaty = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Mandaty.dll")
                .GetType("Infra.Mandaty.CntrlMandaty");

            object cntrlMandaty = typCntrlMandaty
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            // Only an OtworzOkres(int) overload matches. A module offering just (int,
            // IWin32Window) would make GetMethod return null here.
            typCntrlMandaty
                .GetMethod("OtworzOkres", new Type[] { typeof(int) })
                .Invoke(cntrlMandaty,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Zentenor.dll with controller Infra.Zentenor.CntrlZentenor, using the int-only call.
        /// </summary>
        public void OtworzOkresZentenor(int okres)
        {
            Type typCntrlZentenor = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Zentenor.dll")
                .GetType("Infra.Zentenor.CntrlZentenor");

            object cntrlZentenor = typCntrlZentenor
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlZentenor
                .GetMethod("OtworzOkres", new Type[] { typeof(int) })
                .Invoke(cntrlZentenor,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// PakietPrzewozowy.dll with controller Infra.PakietPrzewozowy.CntrlPakietPrzewozowy, using
        /// the int-only call.
        /// </summary>
        public void OtworzOkresPP(int okres)
        {
            Type typCntrlPP = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "PakietPrzewozowy.dll")
                .GetType("Infra.PakietPrzewozowy.CntrlPakietPrzewozowy");

            object cntrlPP = typCntrlPP
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlPP
                .GetMethod("OtworzOkres", new Type[] { typeof(int) })
                .Invoke(cntrlPP,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        public void OtworzOkresFAKT(int okres)
        {
            // This type sits in namespace Faktura, outside Infra, so the lookup name has no Infra
            // prefix.
            Type typCntrlFakt = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Faktura.dll")
                .GetType("Faktura.CntrlOkresy");

            object cntrlFakt = typCntrlFakt
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlFakt
                .GetMethod("OtworzOkres", new Type[] { typeof(int) })
                .Invoke(cntrlFakt,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Czynsze.dll with controller Infra.Czynsze.CntrlCzynsze, using the int-only call.
        /// </summary>
        public void OtworzOkresCZYNSZE(int okres)
        {
            Type typCntrlCzynsze = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Czynsze.dll")
                .GetType("Infra.Czynsze.CntrlCzynsze");

            object cntrlCzynsze = typCntrlCzynsze
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlCzynsze
                .GetMethod("OtworzOkres", new Type[] { typeof(int) })
                .Invoke(cntrlCzynsze,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }

        public void OtworzOkresCRM(int okres)
        {
            // Like Faktura, the CRM controller is looked up without an Infra prefix.
            Type typCntrlCRM = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "CRM.dll")
                .GetType("CRM.CntrlCRM");

            object cntrlCRM = typCntrlCRM
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            typCntrlCRM
                .GetMethod("OtworzOkres", new Type[] { typeof(int) })
                .Invoke(cntrlCRM,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }
        
        /// <summary>
        /// Kasa.dll with controller Infra.Kasa.CntrlKasa, using the two-argument call shape.
        /// </summary>
        public void OtworzOkresKasa(int okres, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Type typCntrlKasa = Assembly
                .LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Kasa.dll")
                .GetType("Infra.Kasa.CntrlKasa");

            object cntrlKasa = typCntrlKasa
                .GetMethod("DajUchwyt")
                .Invoke(null,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { upr },
                    System.Globalization.CultureInfo.CurrentUICulture);

            // The Kasa module takes a parent window, like GarmeTor and NFK.
            typCntrlKasa
                .GetMethod("OtworzOkres", new Type[] { typeof(int), typeof(System.Windows.Forms.IWin32Window) })
                .Invoke(cntrlKasa,
                    BindingFlags.InvokeMethod,
                    new SimpleBinder(),
                    new object[] { okres, oknoRodzica },
                    System.Globalization.CultureInfo.CurrentUICulture);
        }
    }
}
