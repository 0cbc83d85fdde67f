/*
 * Adapts a parameterless action and predicate to ICommand, ignoring the command parameter.
 */
using System;
using System.Windows.Input;

namespace Infra.KlasyBazowe
{
    public class ButtonCommandNoParams : CommandBase, ICommand
    {
 
        private Action WhattoExecute;
        private Func<bool> WhentoExecute;

        public ButtonCommandNoParams(Action What, Func<bool> When)
        {
            this.WhattoExecute = What;
            this.WhentoExecute = When;
        }

        public bool CanExecute(object parameter)
        {
            // When must not be null, while a null What makes Execute a no-op.
            return WhentoExecute.Invoke();
        }

        public void Execute(object parameter)
        {
            WhattoExecute?.Invoke();
        }
    }
}
