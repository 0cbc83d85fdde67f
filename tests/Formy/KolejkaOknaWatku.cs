using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

// Każdy test: kolejka WindowsFormsSynchronizationContext na wątku testu.
[assembly: Infra.Tests.Formy.KolejkaOknaWatku]

namespace Infra.Tests.Formy
{
    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts to one static control, made on the thread that first used it.
    /// xunit runs each test on whichever pool thread is free, so a test on another thread never got its posted calls
    /// (BackgroundWorker progress and completion, continuations of await in forms) and a later test ran them on the
    /// wrong thread. Before each test the control is made again on the test's thread when it belongs to another.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class KolejkaOknaWatku : BeforeAfterTestAttribute
    {
        private static readonly FieldInfo kontrolka = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);

        public override void Before(MethodInfo methodUnderTest)
        {
            Control c = kontrolka == null ? null : (Control)kontrolka.GetValue(null);
            if (c == null || !c.InvokeRequired)
                return;
            Control nowa = new Control();
            nowa.CreateControl();
            kontrolka.SetValue(null, nowa);
        }
    }
}
