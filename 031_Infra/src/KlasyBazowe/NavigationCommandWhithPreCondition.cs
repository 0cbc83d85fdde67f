/*
 * Works like the plain navigation command, but the Action passed as the parameter runs only after
 * the Pre predicate given at construction returns true.
 */
using System;
using System.Windows.Input;

namespace Infra.KlasyBazowe
{
    public class NavigationCommandWhithPreCondition : CommandBase, ICommand
    {
        private Func<bool> WhentoExecute;
        private Func<bool> PreExecute;

        public NavigationCommandWhithPreCondition(Func<bool> When,Func<bool> Pre  )
        {
            this.WhentoExecute = When;
            this.PreExecute = Pre;
        }

        public bool CanExecute(object parameter)
        {
            return WhentoExecute.Invoke();
        }

        public void Execute(object parameter)
        {
            // Pre is evaluated on every Execute and must not be null; when it returns false the
            // action is skipped silently.
            if(PreExecute.Invoke()) ((Action)parameter).Invoke();
        }
    }
}
