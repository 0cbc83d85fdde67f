using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Infra.KlasyBazowe
{
    /// <summary>
    /// Baza modeli i widoków-modeli: powiadamia o zmianie właściwości.
    /// </summary>
    [Serializable]
    public class ObservableObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Ustawia pole i powiadamia o zmianie; zwraca false, gdy wartość się nie zmieniła.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null, Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Powiadamia o zmianie właściwości wskazanej wyrażeniem (() => Wlasciwosc).
        /// </summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(PropertyName(property));
        }

        /// <summary>
        /// Ustawia pole i powiadamia o zmianie właściwości wskazanej wyrażeniem.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, Expression<Func<T>> property)
        {
            return SetProperty(ref field, value, PropertyName(property));
        }

        protected static string PropertyName<T>(Expression<Func<T>> property)
        {
            var body = property.Body as MemberExpression ?? (property.Body as UnaryExpression)?.Operand as MemberExpression;
            return body?.Member.Name;
        }
    }
}
