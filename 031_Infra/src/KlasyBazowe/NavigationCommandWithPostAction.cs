/*
 * Navigation command that runs the Action given as the command parameter, then an optional
 * follow-up action set at construction.
 */
using System;
using System.Windows.Input;

namespace Infra.KlasyBazowe
{
    public class NavigationCommandWithPostAction : CommandBase, ICommand
    {
        private Func<bool> WhentoExecute;
        private Action PostAction;

        public NavigationCommandWithPostAction(Func<bool> When, Action Post)
        {
            this.WhentoExecute = When;
            this.PostAction = Post;
        }

        public bool CanExecute(object parameter)
        {
            return WhentoExecute.Invoke();
        }

        public void Execute(object parameter)
        {
            ((Action)parameter).Invoke();
            // Post is skipped when it is null, and also when the navigation action throws, because
            // nothing here catches the exception.
            if (PostAction != null) PostAction.Invoke();
        }
    }
}
