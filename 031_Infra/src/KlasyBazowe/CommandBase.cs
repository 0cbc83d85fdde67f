/*
 * Supplies CanExecuteChanged to the command classes.
 */
using System;
using System.Threading;

namespace Infra.KlasyBazowe
{
    public class CommandBase
    {

        public event EventHandler CanExecuteChanged;


        public void RaiseCanExecuteChanged()
        {
            // Calls from background threads, thread-pool threads included, are dropped without
            // raising the event.
            if (!Thread.CurrentThread.IsBackground) CanExecuteChanged?.Invoke (this, new EventArgs());
        }

    }
}
