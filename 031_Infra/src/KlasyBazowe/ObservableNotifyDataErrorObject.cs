/*
 * Keeps validation error messages per property name and reports every change through ErrorsChanged
 * and a HasErrors change notification. AddError and ClearErrors are the only writers. Validate<T>
 * turns a property expression into a name and passes it to a public Validate(string) found by
 * reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace Infra.KlasyBazowe
{
    /// <summary>
    /// Widok-model okna edycji: powiadamia o zmianach i zbiera błędy walidacji pól (INotifyDataErrorInfo).
    /// </summary>
    public class ObservableNotifyDataErrorObject : ObservableObject, INotifyDataErrorInfo
    {
        private readonly Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors
        {
            get { return _errors.Any(e => e.Value.Count > 0); }
        }

        public IEnumerable GetErrors(string propertyName)
        {
            List<string> l;
            // A null name gives an empty sequence instead of a lookup.
            if (propertyName != null && _errors.TryGetValue(propertyName, out l)) return l;
            return Enumerable.Empty<string>();
        }

        public void AddError(string propertyName, string error)
        {
            List<string> l;
            // A null name makes the Dictionary throw ArgumentNullException.
            if (!_errors.TryGetValue(propertyName, out l)) _errors[propertyName] = l = new List<string>();
            // A repeated message is ignored with no event, so adding "Wymagane" twice for "Nazwa"
            // leaves one entry and raises one notification.
            if (l.Contains(error)) return;
            l.Add(error);
            OnErrorsChanged(propertyName);
        }

        public void ClearErrors(string propertyName)
        {
            // Raises only if the property had errors, so clearing an error-free property is
            // silent.
            if (_errors.Remove(propertyName)) OnErrorsChanged(propertyName);
        }

        protected void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            // HasErrors is computed and has no setter, so its change is raised after each error
            // change so that bindings read it again.
            OnPropertyChanged(nameof(HasErrors));
        }

        /// <summary>
        /// Waliduje właściwość wskazaną wyrażeniem: woła Validate(string) widoku-modelu z jej nazwą.
        /// </summary>
        public void Validate<T>(Expression<Func<T>> property)
        {
            string name = PropertyName(property);
            var m = GetType().GetMethod("Validate", new[] { typeof(string) });
            // If the runtime type has no public Validate(string), the call does nothing.
            if (m != null) m.Invoke(this, new object[] { name });
        }
    }
}
