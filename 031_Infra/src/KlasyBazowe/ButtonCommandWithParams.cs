/*
 * Adapts an action and a predicate that both take the command parameter to ICommand, passing the
 * parameter straight through to each.
 */
using System;
using System.Windows.Input;

namespace Infra.KlasyBazowe
{
    public class ButtonCommandWithParams: CommandBase, ICommand
    {
        private Action<object> WhattoExecute;
        private Func<object,bool> WhentoExecute;

        public ButtonCommandWithParams(Action<object> What, Func<object, bool> When)
        {
            this.WhattoExecute = What;
            this.WhentoExecute = When;
        }

        public bool CanExecute(object parameter)
        {
            // When must not be null; a null What makes Execute do nothing.
            return WhentoExecute.Invoke(parameter);
        }

        public void Execute(object parameter)
        {
            WhattoExecute?.Invoke(parameter);
        }
    }
}
