/*
 * Turns a parameterless button command into one that refreshes itself. It subscribes to the parent
 * object's PropertyChanged when built and raises CanExecuteChanged whenever one of the listed
 * property names changes, until Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KlasyBazowe
{
    public class AutoRaiseCanExecuteChangedButtonCommandNoParams : ButtonCommandNoParams, IDisposable
    {
        private System.ComponentModel.INotifyPropertyChanged parentObject;
        /// <summary>
        /// Duplicate names collapse. A notification with a null or empty name fires only if that
        /// exact name was listed.
        /// </summary>
        System.Collections.Generic.HashSet<string> properties = new System.Collections.Generic.HashSet<string>();
        public AutoRaiseCanExecuteChangedButtonCommandNoParams(Action What, Func<bool> When,System.ComponentModel.INotifyPropertyChanged parentObject, params string[] PropertiesWhenRaiseCanExecuteChanged) : base(What, When)
        {
            this.parentObject = parentObject;
            parentObject.PropertyChanged += ParentObject_PropertyChanged;
            foreach (string st in PropertiesWhenRaiseCanExecuteChanged) properties.Add(st);
        }

        private void ParentObject_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (properties.Contains(e.PropertyName)) 
            {
                RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Until Dispose runs, the parent's event keeps this command referenced for as long as the
        /// parent lives.
        /// </summary>
        public void Dispose()
        {
            if (parentObject != null) parentObject.PropertyChanged -= ParentObject_PropertyChanged;
        }
    }
}
