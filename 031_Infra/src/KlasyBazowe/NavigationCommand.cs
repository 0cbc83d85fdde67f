/*
 * Command whose action arrives as the command parameter instead of through the constructor.
 */
using System;
using System.Windows.Input;

namespace Infra.KlasyBazowe
{
    public class NavigationCommand : CommandBase, ICommand
    {
        private Func<bool> WhentoExecute;

        public NavigationCommand(Func<bool> When)
        {
            this.WhentoExecute = When;
        }

        public bool CanExecute(object parameter)
        {
            return WhentoExecute.Invoke();
        }

        /// <summary>
        /// The parameter must be an Action: another type throws InvalidCastException and null
        /// throws NullReferenceException.
        /// </summary>
        public void Execute(object parameter)
        {
            ((Action)parameter).Invoke();
        }
    }
}
