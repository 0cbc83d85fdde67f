/*
 * Keeps a BindingList whose items can be sorted in place by whatever property a bound control
 * picks. ApplySortCore reorders the underlying list and stores the property and direction that the
 * IsSorted, SortProperty and SortDirection queries report. It then raises a Reset so the control
 * redraws every row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infra.Formy
{
    /// <summary>
    /// Lista obiektów do wiązania z kontrolkami (siatki, listy), sortowana po właściwości, którą
    /// wskaże kontrolka (kliknięcie nagłówka kolumny).
    /// </summary>
    public class ObjectBindingList<T> : BindingList<T>
    {
        private bool posortowana;
        private PropertyDescriptor wlasciwoscSortowania;
        private ListSortDirection kierunekSortowania;

        public ObjectBindingList()
        {
        }

        public ObjectBindingList(IEnumerable<T> elementy)
            : base(elementy.ToList())
        {
        }

        /// <summary>Lista podanych elementów (np. stałe pozycje KodOpis listy wyboru).</summary>
        public ObjectBindingList(params T[] elementy)
            : this((IEnumerable<T>)elementy)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return posortowana; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return wlasciwoscSortowania; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return kierunekSortowania; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> lista = (List<T>)Items;
            Comparer<object> porownanie = Comparer<object>.Default;
            // Property values are compared with Comparer<object>.Default, and the result is
            // negated for Descending. List.Sort is unstable, so rows with equal values may change
            // their relative order.
            lista.Sort((a, b) => (direction == ListSortDirection.Ascending ? 1 : -1) * porownanie.Compare(prop.GetValue(a), prop.GetValue(b)));
            wlasciwoscSortowania = prop;
            kierunekSortowania = direction;
            posortowana = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only the sort state is cleared. Items keep their current order, and no ListChanged
            // event is raised.
            posortowana = false;
            wlasciwoscSortowania = null;
        }
    }
}
