/*
 * Runs one configured method of a module. The assembly named in mic is loaded from the application
 * folder. The class's static DajUchwyt is called with the permissions to get an instance, and the
 * named parameterless method is then invoked on that instance. The work runs on its own STA thread
 * started by Start, or on the caller's thread when no thread was created. Results and errors go
 * back to the FrmInfra form through Invoke, so EndWork and the error display run on the form's
 * thread while the worker waits.
 */
using System;
using System.Collections.Generic;
using Infra.Bezpieczenstwo;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using Infra.Reflection;
using System.Globalization;

namespace Infra
{
    /// <summary>
    /// Odpowiada za ³adowanie okna i uruchamianie metod
    /// </summary>
    public class MethodInvoker
    {
        #region zmienne prywatne

        /// <summary>
        /// Describes what to run: the assembly file, class, method and icon, plus the licence whose
        /// counter is raised while the method runs.
        /// </summary>
        private MethodInfoClass mic;
        private FrmInfra cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Null when the invoker was built to run on the caller's thread; Start uses this to choose
        /// between starting the thread and a direct call.
        /// </summary>
        private Thread thread;
        private static Dictionary<string, int> okna = new Dictionary<string, int>();
        private static Dictionary<string, FrmIconProvider> ikony = new Dictionary<string, FrmIconProvider>();
        #endregion

        #region konstruktory

        public MethodInvoker(MethodInfoClass mic, FrmInfra cntrl, Uprawnienia upr)
            : this(mic, cntrl, upr, true)
        {

        }
        /// <param name="uruchomWNowymWatku">Jeœli <b>true</b> and <b>uruchomWNowymWatku</b> otwarte okno bêdzie uruchomione w nowym w¹tku (u¿ywaj taki opcji tylko je¿eli uruchamiasz samodzielne okna!). Zawsze u¿ywaj <b>false</b>!</param>
        public MethodInvoker(MethodInfoClass mic, FrmInfra cntrl, Uprawnienia upr, bool uruchomWNowymWatku)
        {
            if (uruchomWNowymWatku)
            {
                thread = new Thread(InvokeMethod);
                // The apartment state must be set before the thread starts. Windows Forms windows
                // opened on this thread need STA for COM-based features such as the clipboard and
                // drag-and-drop.
                thread.SetApartmentState(ApartmentState.STA);
            }
            this.mic = mic;
            this.cntrl = cntrl;
            this.upr = upr;
        }
        /// <summary>
        /// Uruchamia okno w osobnym w¹tku
        /// </summary>
        public void Start()
        {
            if (thread != null)
            {
                thread.Start();
            }
            else
            {
                InvokeMethod();
            }
        }
        #endregion

        /// <summary>
        /// Zako³czenie w¹tku
        /// </summary>
        public void Stop()
        {
            try
            {
                thread.Abort();
                mic.licencja.licznik--;
            }
            catch { }
        }

        /// <summary>
        /// Uruchomienie metody znajduj¹cej siê w obiekcie 'mic'
        /// </summary>
        private void InvokeMethod()
        {
            try
            {
                mic.licencja.licznik++;
                // && binds tighter than ||, so this means version 6.1 or later: 6.0 fails, while
                // 6.1 and 10.0 pass.
                if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor >= 1 || System.Environment.OSVersion.Version.Major > 6)
                {
                    //ustalamy nazwê ID aplikacji
                    //http://msdn.microsoft.com/en-us/library/dd378459(VS.85).aspx
                    SetCurrentProcessExplicitAppUserModelID(mic.Icon);
                }
                

                // If the file is missing or fails to load, DajModul returns null, and the
                // resulting exception is handled by the catch below.
                Type classType = SystemManager.DajModul(AppDomain.CurrentDomain.BaseDirectory + mic.Assembly).GetType(mic.ClassName);
                object handle = classType.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
                // The empty Type array selects the public parameterless overload, and the handle
                // returned by DajUchwyt is the target.
                classType.GetMethod(mic.Method, new Type[] { }).Invoke(handle, BindingFlags.InvokeMethod, new SimpleBinder(), new object[] { }, CultureInfo.CurrentUICulture);
                cntrl.Invoke(new WorkerEnd(cntrl.EndWork), new object[] { mic, this });
                

            }
            catch (ThreadAbortException)
            {
                // Rethrowing keeps an abort from being shown as an error or from calling EndWork;
                // finally still lowers the counter.
                throw;
            }
            catch (Exception e)
            {
                // Any failure other than a thread abort is shown and then EndWork is called.
                cntrl.Invoke(new Action<Exception>(cntrl.ShowExecuteErrorException), new object[] { e });
                cntrl.Invoke(new WorkerEnd(cntrl.EndWork), new object[] { mic, this });
            }
            finally
            {
                mic.licencja.licznik--;
            }
        }


        #region shellAPI setAppID

        [DllImport("shell32.dll", SetLastError = true)]
        private static extern void SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string AppID);

        #endregion
    }
}
