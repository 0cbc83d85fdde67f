/*
 * Opens a function from a DLL by reflection on a dedicated STA thread. The DLL is loaded from the
 * application's base directory and the named type is found. Its static DajUchwyt(Uprawnienia)
 * factory is called, then the named parameterless method runs on the returned handle. Failures are
 * shown in an error dialog rather than rethrown.
 */
using System;
using System.Threading;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Reflection;
using System.Reflection;
using System.Windows.Forms;

namespace Wydruki.Wykaz
{
    public class MethodInvoker
    {
        private string klasa;
        private string metoda;
        private string dll;
        private Thread thread;
        private Uprawnienia upr;

        public MethodInvoker(string klasa, string metoda, string dll, Uprawnienia upr)
        {
            // The thread is created once in the constructor, so Start can be called only once per
            // instance.
            thread = new Thread(InvokeMethod);

            //Unhandled exception: System.ObjectDisposedException: Safe handle has been closed.
            //http://support.microsoft.com/kb/313909/pl - tylko .Net1
            thread.SetApartmentState(ApartmentState.STA);
            this.klasa = klasa;
            this.metoda = metoda;
            this.dll = dll;
            this.upr = upr;
        }

        public void Start()
        {
            thread.Start();
        }

        private void InvokeMethod()
        {
            try
            {
                var modul = DajModul(AppDomain.CurrentDomain.BaseDirectory + dll);
                Type t = modul.GetType(klasa);

                // DajUchwyt is static, so it is invoked with a null target, and its result becomes
                // the target of the second call.
                var uchwyt = t.GetMethod("DajUchwyt", new Type[] { typeof(Uprawnienia) }).Invoke(null, BindingFlags.InvokeMethod, new SimpleBinder(), new object[] { upr }, System.Globalization.CultureInfo.CurrentUICulture);

                // The method must take no parameters, because an empty Type array is what
                // GetMethod matches on.
                t.GetMethod(metoda, new Type[] { }).Invoke(uchwyt, BindingFlags.InvokeMethod, new SimpleBinder(), new object[] { }, System.Globalization.CultureInfo.CurrentUICulture);
            }
            catch (Exception ex)
            {
                // Reflection wraps the invoked method's exceptions in a TargetInvocationException,
                // so the real message sits in InnerException. An inner exception with this exact
                // message is ignored silently.
                if (ex.InnerException == null || ex.InnerException.Message != "Nie wybrano słownika do prezentacji")
                {
                    OknaDialogowe.ErrorSzablon("Uruchomienie funkcji nie powiodło się", "Błąd", ex);
                }
            }

        }


        public Assembly DajModul(string fileName)
        {
            // Assembly.LoadFile requires an absolute path, which the base directory prefix
            // supplies.
            return Assembly.LoadFile(fileName);
        }

    }

}
